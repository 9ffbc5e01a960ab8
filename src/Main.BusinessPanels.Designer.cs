using PropertyMS.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS
{
    public partial class Main : Form
    {
        #region 自动生成部分

        /// <summary>
        /// Needs every control field already constructed; each panel set here starts hidden.
        /// </summary>
        private void InitializeComponentPart3()
        {
            BtnDepositReport.FlatAppearance.BorderSize = 0;
            BtnDepositReport.FlatStyle = FlatStyle.Flat;
            BtnDepositReport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            BtnDepositReport.Image = Resources.押金分析表;
            BtnDepositReport.ImageAlign = ContentAlignment.TopCenter;
            BtnDepositReport.Location = new Point(470, 440);
            BtnDepositReport.Name = "BtnDepositReport";
            BtnDepositReport.Size = new Size(110, 80);
            BtnDepositReport.TabIndex = 43;
            BtnDepositReport.Text = "押金分析表";
            BtnDepositReport.TextAlign = ContentAlignment.BottomCenter;
            BtnDepositReport.UseVisualStyleBackColor = true;
            BtnDepositReport.Click += new EventHandler(BtnDepositReport_Click);
            BtnAllReport.FlatAppearance.BorderSize = 0;
            BtnAllReport.FlatStyle = FlatStyle.Flat;
            BtnAllReport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            BtnAllReport.Image = Resources.小区收费汇总;
            BtnAllReport.ImageAlign = ContentAlignment.TopCenter;
            BtnAllReport.Location = new Point(690, 20);
            BtnAllReport.Name = "BtnAllReport";
            BtnAllReport.Size = new Size(110, 80);
            BtnAllReport.TabIndex = 40;
            BtnAllReport.Text = "小区收费汇总";
            BtnAllReport.TextAlign = ContentAlignment.BottomCenter;
            toolTip1.SetToolTip(BtnAllReport, "汇总指定时间段内本账号所管理小区的各项费用结算金额、合计金额");
            BtnAllReport.UseVisualStyleBackColor = true;
            BtnAllReport.Click += new EventHandler(BtnAllReport_Click);
            BtnArrearsItemReport.FlatAppearance.BorderSize = 0;
            BtnArrearsItemReport.FlatStyle = FlatStyle.Flat;
            BtnArrearsItemReport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            BtnArrearsItemReport.Image = Resources.欠费明细表;
            BtnArrearsItemReport.ImageAlign = ContentAlignment.TopCenter;
            BtnArrearsItemReport.Location = new Point(690, 160);
            BtnArrearsItemReport.Name = "BtnArrearsItemReport";
            BtnArrearsItemReport.Size = new Size(110, 80);
            BtnArrearsItemReport.TabIndex = 38;
            BtnArrearsItemReport.Text = "欠费明细表";
            BtnArrearsItemReport.TextAlign = ContentAlignment.BottomCenter;
            BtnArrearsItemReport.UseVisualStyleBackColor = true;
            BtnArrearsItemReport.Click += new EventHandler(BtnArrearsItemReport_Click);
            BtnArrearsReport.FlatAppearance.BorderSize = 0;
            BtnArrearsReport.FlatStyle = FlatStyle.Flat;
            BtnArrearsReport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            BtnArrearsReport.Image = Resources.欠费汇总表;
            BtnArrearsReport.ImageAlign = ContentAlignment.TopCenter;
            BtnArrearsReport.Location = new Point(470, 160);
            BtnArrearsReport.Name = "BtnArrearsReport";
            BtnArrearsReport.Size = new Size(110, 80);
            BtnArrearsReport.TabIndex = 37;
            BtnArrearsReport.Text = "欠费汇总表";
            BtnArrearsReport.TextAlign = ContentAlignment.BottomCenter;
            BtnArrearsReport.UseVisualStyleBackColor = true;
            BtnArrearsReport.Click += new EventHandler(BtnArrearsReport_Click);
            BtnChargeItemReport.FlatAppearance.BorderSize = 0;
            BtnChargeItemReport.FlatStyle = FlatStyle.Flat;
            BtnChargeItemReport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            BtnChargeItemReport.Image = Resources.结算明细表;
            BtnChargeItemReport.ImageAlign = ContentAlignment.TopCenter;
            BtnChargeItemReport.Location = new Point(250, 160);
            BtnChargeItemReport.Name = "BtnChargeItemReport";
            BtnChargeItemReport.Size = new Size(110, 80);
            BtnChargeItemReport.TabIndex = 36;
            BtnChargeItemReport.Text = "结算明细表";
            BtnChargeItemReport.TextAlign = ContentAlignment.BottomCenter;
            BtnChargeItemReport.UseVisualStyleBackColor = true;
            BtnChargeItemReport.Click += new EventHandler(BtnChargeItemReport_Click);
            BtnChargeReport.FlatAppearance.BorderSize = 0;
            BtnChargeReport.FlatStyle = FlatStyle.Flat;
            BtnChargeReport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            BtnChargeReport.Image = Resources.结算汇总表;
            BtnChargeReport.ImageAlign = ContentAlignment.TopCenter;
            BtnChargeReport.Location = new Point(30, 160);
            BtnChargeReport.Name = "BtnChargeReport";
            BtnChargeReport.Size = new Size(110, 80);
            BtnChargeReport.TabIndex = 34;
            BtnChargeReport.Text = "结算汇总表";
            BtnChargeReport.TextAlign = ContentAlignment.BottomCenter;
            BtnChargeReport.UseVisualStyleBackColor = true;
            BtnChargeReport.Click += new EventHandler(BtnChargeReport_Click);
            BtnBillReport.FlatAppearance.BorderSize = 0;
            BtnBillReport.FlatStyle = FlatStyle.Flat;
            BtnBillReport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            BtnBillReport.Image = Resources.收据查询;
            BtnBillReport.ImageAlign = ContentAlignment.TopCenter;
            BtnBillReport.Location = new Point(30, 300);
            BtnBillReport.Name = "BtnBillReport";
            BtnBillReport.Size = new Size(110, 80);
            BtnBillReport.TabIndex = 33;
            BtnBillReport.Text = "收据查询";
            BtnBillReport.TextAlign = ContentAlignment.BottomCenter;
            BtnBillReport.UseVisualStyleBackColor = true;
            BtnBillReport.Click += new EventHandler(BtnBillReport_Click);
            BtnMonthReport.FlatAppearance.BorderSize = 0;
            BtnMonthReport.FlatStyle = FlatStyle.Flat;
            BtnMonthReport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            BtnMonthReport.Image = Resources.月度收费汇总;
            BtnMonthReport.ImageAlign = ContentAlignment.TopCenter;
            BtnMonthReport.Location = new Point(470, 20);
            BtnMonthReport.Name = "BtnMonthReport";
            BtnMonthReport.Size = new Size(110, 80);
            BtnMonthReport.TabIndex = 32;
            BtnMonthReport.Text = "月度收费汇总";
            BtnMonthReport.TextAlign = ContentAlignment.BottomCenter;
            toolTip1.SetToolTip(BtnMonthReport, "汇总指定月份内各项费用的结算金额、合计金额");
            BtnMonthReport.UseVisualStyleBackColor = true;
            BtnMonthReport.Click += new EventHandler(BtnMonthReport_Click);
            BtnBusinessReport.FlatAppearance.BorderSize = 0;
            BtnBusinessReport.FlatStyle = FlatStyle.Flat;
            BtnBusinessReport.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            BtnBusinessReport.Image = Resources.营业报表;
            BtnBusinessReport.ImageAlign = ContentAlignment.TopCenter;
            BtnBusinessReport.Location = new Point(30, 20);
            BtnBusinessReport.Name = "BtnBusinessReport";
            BtnBusinessReport.Size = new Size(110, 80);
            BtnBusinessReport.TabIndex = 31;
            BtnBusinessReport.Text = "营业报表";
            BtnBusinessReport.TextAlign = ContentAlignment.BottomCenter;
            toolTip1.SetToolTip(BtnBusinessReport, "汇总查询指定时间段内各项费用的收费金额");
            BtnBusinessReport.UseVisualStyleBackColor = true;
            BtnBusinessReport.Click += new EventHandler(BtnBusinessReport_Click);
            PanelDaily.Controls.Add(this.btnRepairConfirmManagent);
            PanelDaily.Controls.Add(this.btnRepairFeeItemReport);
            PanelDaily.Controls.Add(this.btnRepairFeeReport);
            PanelDaily.Controls.Add(this.btnRepairNoticeListManagent);
            PanelDaily.Controls.Add(this.btnRepairNoticeManagent);
            PanelDaily.Controls.Add(this.btnRepairEvaluateReport);
            PanelDaily.Controls.Add(this.btnRepairBillStatusReport);
            PanelDaily.Controls.Add(this.btnRepairEvaluateManagent);
            PanelDaily.Controls.Add(this.btnRepairResultManagent);
            PanelDaily.Controls.Add(this.btnButlerProduceManagent);
            PanelDaily.Controls.Add(this.btnRepairAssignManagent);
            PanelDaily.Controls.Add(this.btnRepairerManagent);
            PanelDaily.Controls.Add(this.btnRepairManagent);
            PanelDaily.Location = new Point(765, 321);
            PanelDaily.Name = "PanelDaily";
            PanelDaily.Size = new Size(40, 31);
            PanelDaily.TabIndex = 6;
            PanelDaily.Visible = false;
            this.btnRepairConfirmManagent.FlatAppearance.BorderSize = 0;
            this.btnRepairConfirmManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairConfirmManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairConfirmManagent.Image = global::PropertyMS.Properties.Resources.产品资料;
            this.btnRepairConfirmManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairConfirmManagent.Location = new System.Drawing.Point(470, 20);
            this.btnRepairConfirmManagent.Name = "btnRepairConfirmManagent";
            this.btnRepairConfirmManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRepairConfirmManagent.TabIndex = 46;
            this.btnRepairConfirmManagent.Text = "报修单查验";
            this.btnRepairConfirmManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairConfirmManagent.UseVisualStyleBackColor = true;
            this.btnRepairConfirmManagent.Click += new System.EventHandler(this.btnRepairConfirmManagent_Click);
            // 
            // btnRepairFeeItemReport
            // 
            this.btnRepairFeeItemReport.FlatAppearance.BorderSize = 0;
            this.btnRepairFeeItemReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairFeeItemReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairFeeItemReport.Image = global::PropertyMS.Properties.Resources.分户月度欠费;
            this.btnRepairFeeItemReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairFeeItemReport.Location = new System.Drawing.Point(250, 440);
            this.btnRepairFeeItemReport.Name = "btnRepairFeeItemReport";
            this.btnRepairFeeItemReport.Size = new System.Drawing.Size(110, 80);
            this.btnRepairFeeItemReport.TabIndex = 45;
            this.btnRepairFeeItemReport.Text = "工费明细表";
            this.btnRepairFeeItemReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairFeeItemReport.UseVisualStyleBackColor = true;
            this.btnRepairFeeItemReport.Click += new System.EventHandler(this.btnRepairFeeItemReport_Click);
            // 
            // btnRepairFeeReport
            // 
            this.btnRepairFeeReport.FlatAppearance.BorderSize = 0;
            this.btnRepairFeeReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairFeeReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairFeeReport.Image = global::PropertyMS.Properties.Resources.费用支出汇总;
            this.btnRepairFeeReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairFeeReport.Location = new System.Drawing.Point(30, 440);
            this.btnRepairFeeReport.Name = "btnRepairFeeReport";
            this.btnRepairFeeReport.Size = new System.Drawing.Size(110, 80);
            this.btnRepairFeeReport.TabIndex = 44;
            this.btnRepairFeeReport.Text = "工费汇总表";
            this.btnRepairFeeReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairFeeReport.UseVisualStyleBackColor = true;
            this.btnRepairFeeReport.Click += new System.EventHandler(this.btnRepairFeeReport_Click);
            // 
            // btnRepairNoticeListManagent
            // 
            this.btnRepairNoticeListManagent.FlatAppearance.BorderSize = 0;
            this.btnRepairNoticeListManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairNoticeListManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairNoticeListManagent.Image = global::PropertyMS.Properties.Resources.结算明细表;
            this.btnRepairNoticeListManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairNoticeListManagent.Location = new System.Drawing.Point(690, 300);
            this.btnRepairNoticeListManagent.Name = "btnRepairNoticeListManagent";
            this.btnRepairNoticeListManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRepairNoticeListManagent.TabIndex = 43;
            this.btnRepairNoticeListManagent.Text = "催办记录";
            this.btnRepairNoticeListManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairNoticeListManagent.UseVisualStyleBackColor = true;
            this.btnRepairNoticeListManagent.Click += new System.EventHandler(this.btnRepairNoticeListManagent_Click);
            // 
            // btnRepairNoticeManagent
            // 
            this.btnRepairNoticeManagent.FlatAppearance.BorderSize = 0;
            this.btnRepairNoticeManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairNoticeManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairNoticeManagent.Image = global::PropertyMS.Properties.Resources.通知推送;
            this.btnRepairNoticeManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairNoticeManagent.Location = new System.Drawing.Point(250, 20);
            this.btnRepairNoticeManagent.Name = "btnRepairNoticeManagent";
            this.btnRepairNoticeManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRepairNoticeManagent.TabIndex = 42;
            this.btnRepairNoticeManagent.Text = "报修催办";
            this.btnRepairNoticeManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairNoticeManagent.UseVisualStyleBackColor = true;
            this.btnRepairNoticeManagent.Click += new System.EventHandler(this.btnRepairNoticeManagent_Click);
            // 
            // btnRepairEvaluateReport
            // 
            this.btnRepairEvaluateReport.FlatAppearance.BorderSize = 0;
            this.btnRepairEvaluateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairEvaluateReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairEvaluateReport.Image = global::PropertyMS.Properties.Resources.维修员管理;
            this.btnRepairEvaluateReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairEvaluateReport.Location = new System.Drawing.Point(558, 408);
            this.btnRepairEvaluateReport.Name = "btnRepairEvaluateReport";
            this.btnRepairEvaluateReport.Size = new System.Drawing.Size(110, 80);
            this.btnRepairEvaluateReport.TabIndex = 41;
            this.btnRepairEvaluateReport.Text = "业主评价分析";
            this.btnRepairEvaluateReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairEvaluateReport.UseVisualStyleBackColor = true;
            this.btnRepairEvaluateReport.Visible = false;
            this.btnRepairEvaluateReport.Click += new System.EventHandler(this.btnRepairEvaluateReport_Click);
            // 
            // btnRepairBillStatusReport
            // 
            this.btnRepairBillStatusReport.FlatAppearance.BorderSize = 0;
            this.btnRepairBillStatusReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairBillStatusReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairBillStatusReport.Image = global::PropertyMS.Properties.Resources.维修员管理;
            this.btnRepairBillStatusReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairBillStatusReport.Location = new System.Drawing.Point(470, 409);
            this.btnRepairBillStatusReport.Name = "btnRepairBillStatusReport";
            this.btnRepairBillStatusReport.Size = new System.Drawing.Size(110, 80);
            this.btnRepairBillStatusReport.TabIndex = 40;
            this.btnRepairBillStatusReport.Text = "工单状态分析";
            this.btnRepairBillStatusReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairBillStatusReport.UseVisualStyleBackColor = true;
            this.btnRepairBillStatusReport.Visible = false;
            this.btnRepairBillStatusReport.Click += new System.EventHandler(this.btnRepairBillStatusReport_Click);
            // 
            // btnRepairEvaluateManagent
            // 
            this.btnRepairEvaluateManagent.FlatAppearance.BorderSize = 0;
            this.btnRepairEvaluateManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairEvaluateManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairEvaluateManagent.Image = global::PropertyMS.Properties.Resources.业主评价查询;
            this.btnRepairEvaluateManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairEvaluateManagent.Location = new System.Drawing.Point(250, 300);
            this.btnRepairEvaluateManagent.Name = "btnRepairEvaluateManagent";
            this.btnRepairEvaluateManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRepairEvaluateManagent.TabIndex = 39;
            this.btnRepairEvaluateManagent.Text = "业主评价查询";
            this.btnRepairEvaluateManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairEvaluateManagent.UseVisualStyleBackColor = true;
            this.btnRepairEvaluateManagent.Click += new System.EventHandler(this.btnRepairEvaluateManagent_Click);
            // 
            // btnRepairResultManagent
            // 
            this.btnRepairResultManagent.FlatAppearance.BorderSize = 0;
            this.btnRepairResultManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairResultManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairResultManagent.Image = global::PropertyMS.Properties.Resources.维修结果查询;
            this.btnRepairResultManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairResultManagent.Location = new System.Drawing.Point(30, 300);
            this.btnRepairResultManagent.Name = "btnRepairResultManagent";
            this.btnRepairResultManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRepairResultManagent.TabIndex = 38;
            this.btnRepairResultManagent.Text = "维修结果查询";
            this.btnRepairResultManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairResultManagent.UseVisualStyleBackColor = true;
            this.btnRepairResultManagent.Click += new System.EventHandler(this.btnRepairResultManagent_Click);
            // 
            // btnButlerProduceManagent
            // 
            this.btnButlerProduceManagent.FlatAppearance.BorderSize = 0;
            this.btnButlerProduceManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnButlerProduceManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnButlerProduceManagent.Image = global::PropertyMS.Properties.Resources.租客登记;
            this.btnButlerProduceManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnButlerProduceManagent.Location = new System.Drawing.Point(250, 160);
            this.btnButlerProduceManagent.Name = "btnButlerProduceManagent";
            this.btnButlerProduceManagent.Size = new System.Drawing.Size(110, 80);
            this.btnButlerProduceManagent.TabIndex = 37;
            this.btnButlerProduceManagent.Text = "物业管家匹配";
            this.btnButlerProduceManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnButlerProduceManagent.UseVisualStyleBackColor = true;
            this.btnButlerProduceManagent.Click += new System.EventHandler(this.btnButlerProduceManagent_Click);
            // 
            // btnRepairAssignManagent
            // 
            this.btnRepairAssignManagent.FlatAppearance.BorderSize = 0;
            this.btnRepairAssignManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairAssignManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairAssignManagent.Image = global::PropertyMS.Properties.Resources.车位租赁记录;
            this.btnRepairAssignManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairAssignManagent.Location = new System.Drawing.Point(470, 300);
            this.btnRepairAssignManagent.Name = "btnRepairAssignManagent";
            this.btnRepairAssignManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRepairAssignManagent.TabIndex = 36;
            this.btnRepairAssignManagent.Text = "指派记录查询";
            this.btnRepairAssignManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairAssignManagent.UseVisualStyleBackColor = true;
            this.btnRepairAssignManagent.Click += new System.EventHandler(this.btnRepairAssignManagent_Click);
            // 
            // btnRepairerManagent
            // 
            this.btnRepairerManagent.FlatAppearance.BorderSize = 0;
            this.btnRepairerManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairerManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairerManagent.Image = global::PropertyMS.Properties.Resources.维修员管理;
            this.btnRepairerManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairerManagent.Location = new System.Drawing.Point(30, 160);
            this.btnRepairerManagent.Name = "btnRepairerManagent";
            this.btnRepairerManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRepairerManagent.TabIndex = 35;
            this.btnRepairerManagent.Text = "维修员管理";
            this.btnRepairerManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairerManagent.UseVisualStyleBackColor = true;
            this.btnRepairerManagent.Click += new System.EventHandler(this.btnRepairerManagent_Click);
            // 
            // btnRepairManagent
            // 
            this.btnRepairManagent.FlatAppearance.BorderSize = 0;
            this.btnRepairManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRepairManagent.Image = global::PropertyMS.Properties.Resources.报修管理;
            this.btnRepairManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRepairManagent.Location = new System.Drawing.Point(30, 20);
            this.btnRepairManagent.Name = "btnRepairManagent";
            this.btnRepairManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRepairManagent.TabIndex = 25;
            this.btnRepairManagent.Text = "报修单管理";
            this.btnRepairManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRepairManagent.UseVisualStyleBackColor = true;
            this.btnRepairManagent.Click += new System.EventHandler(this.btn62_Click);
            // 
            // PanelCharge
            // 
            this.PanelCharge.Controls.Add(this.btnJieZhuanReport);
            this.PanelCharge.Controls.Add(this.btnBillProofManagent);
            this.PanelCharge.Controls.Add(this.btnJieZhuanSettingManagent);
            this.PanelCharge.Controls.Add(this.btnJieZhuanDetailManagent);
            this.PanelCharge.Controls.Add(this.btnJieZhuanMonthManagent);
            this.PanelCharge.Controls.Add(this.btnJieZhuanInComeManagent);
            this.PanelCharge.Controls.Add(this.btnInvoiceManagent);
            this.PanelCharge.Controls.Add(this.btnOtherManagent);
            this.PanelCharge.Controls.Add(this.pictureBox5);
            this.PanelCharge.Controls.Add(this.BtnDepositManagent);
            this.PanelCharge.Controls.Add(this.pictureBox15);
            this.PanelCharge.Controls.Add(this.btnChargingUpManagent);
            this.PanelCharge.Controls.Add(this.btnCashierManagent);
            this.PanelCharge.Location = new Point(16, 61);
            this.PanelCharge.Name = "PanelCharge";
            this.PanelCharge.Size = new Size(789, 402);
            this.PanelCharge.TabIndex = 5;
            this.PanelCharge.Visible = false;
            // 
            // btnBillProofManagent
            // 
            this.btnBillProofManagent.FlatAppearance.BorderSize = 0;
            this.btnBillProofManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBillProofManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBillProofManagent.Image = global::PropertyMS.Properties.Resources.资料初始化;
            this.btnBillProofManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBillProofManagent.Location = new System.Drawing.Point(30, 440);
            this.btnBillProofManagent.Name = "btnBillProofManagent";
            this.btnBillProofManagent.Size = new System.Drawing.Size(110, 80);
            this.btnBillProofManagent.TabIndex = 41;
            this.btnBillProofManagent.Text = "收据生成凭证";
            this.btnBillProofManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBillProofManagent.UseVisualStyleBackColor = true;
            this.btnBillProofManagent.Click += new System.EventHandler(this.btnBillProofManagent_Click);
            // 
            // btnJieZhuanSettingManagent
            // 
            this.btnJieZhuanSettingManagent.FlatAppearance.BorderSize = 0;
            this.btnJieZhuanSettingManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJieZhuanSettingManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhuanSettingManagent.Image = global::PropertyMS.Properties.Resources.其他收支;
            this.btnJieZhuanSettingManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnJieZhuanSettingManagent.Location = new System.Drawing.Point(344, 257);
            this.btnJieZhuanSettingManagent.Name = "btnJieZhuanSettingManagent";
            this.btnJieZhuanSettingManagent.Size = new System.Drawing.Size(110, 80);
            this.btnJieZhuanSettingManagent.TabIndex = 40;
            this.btnJieZhuanSettingManagent.Text = "结转参数配置";
            this.btnJieZhuanSettingManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJieZhuanSettingManagent.UseVisualStyleBackColor = true;
            this.btnJieZhuanSettingManagent.Visible = false;
            this.btnJieZhuanSettingManagent.Click += new System.EventHandler(this.btnJieZhuanSettingManagent_Click);
            // 
            // btnJieZhuanDetailManagent
            // 
            this.btnJieZhuanDetailManagent.FlatAppearance.BorderSize = 0;
            this.btnJieZhuanDetailManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJieZhuanDetailManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhuanDetailManagent.Image = global::PropertyMS.Properties.Resources.欠费明细表;
            this.btnJieZhuanDetailManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnJieZhuanDetailManagent.Location = new System.Drawing.Point(470, 300);
            this.btnJieZhuanDetailManagent.Name = "btnJieZhuanDetailManagent";
            this.btnJieZhuanDetailManagent.Size = new System.Drawing.Size(110, 80);
            this.btnJieZhuanDetailManagent.TabIndex = 39;
            this.btnJieZhuanDetailManagent.Text = "结转明细查询";
            this.btnJieZhuanDetailManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJieZhuanDetailManagent.UseVisualStyleBackColor = true;
            this.btnJieZhuanDetailManagent.Click += new System.EventHandler(this.btnJieZhuanDetailManagent_Click);
            // 
            // btnJieZhuanMonthManagent
            // 
            this.btnJieZhuanMonthManagent.FlatAppearance.BorderSize = 0;
            this.btnJieZhuanMonthManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJieZhuanMonthManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhuanMonthManagent.Image = global::PropertyMS.Properties.Resources.月度收费汇总;
            this.btnJieZhuanMonthManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnJieZhuanMonthManagent.Location = new System.Drawing.Point(250, 300);
            this.btnJieZhuanMonthManagent.Name = "btnJieZhuanMonthManagent";
            this.btnJieZhuanMonthManagent.Size = new System.Drawing.Size(110, 80);
            this.btnJieZhuanMonthManagent.TabIndex = 38;
            this.btnJieZhuanMonthManagent.Text = "结转月份汇总";
            this.btnJieZhuanMonthManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJieZhuanMonthManagent.UseVisualStyleBackColor = true;
            this.btnJieZhuanMonthManagent.Click += new System.EventHandler(this.btnJieZhuanMonthManagent_Click);
            // 
            // btnJieZhuanInComeManagent
            // 
            this.btnJieZhuanInComeManagent.FlatAppearance.BorderSize = 0;
            this.btnJieZhuanInComeManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJieZhuanInComeManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJieZhuanInComeManagent.Image = global::PropertyMS.Properties.Resources.欠费明细查询;
            this.btnJieZhuanInComeManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnJieZhuanInComeManagent.Location = new System.Drawing.Point(30, 300);
            this.btnJieZhuanInComeManagent.Name = "btnJieZhuanInComeManagent";
            this.btnJieZhuanInComeManagent.Size = new System.Drawing.Size(110, 80);
            this.btnJieZhuanInComeManagent.TabIndex = 37;
            this.btnJieZhuanInComeManagent.Text = "结转收入";
            this.btnJieZhuanInComeManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJieZhuanInComeManagent.UseVisualStyleBackColor = true;
            this.btnJieZhuanInComeManagent.Click += new System.EventHandler(this.btnJieZhuanInComeManagent_Click);
            // 
            // btnInvoiceManagent
            // 
            this.btnInvoiceManagent.FlatAppearance.BorderSize = 0;
            this.btnInvoiceManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvoiceManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInvoiceManagent.Image = global::PropertyMS.Properties.Resources.资料初始化;
            this.btnInvoiceManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnInvoiceManagent.Location = new System.Drawing.Point(250, 160);
            this.btnInvoiceManagent.Name = "btnInvoiceManagent";
            this.btnInvoiceManagent.Size = new System.Drawing.Size(110, 80);
            this.btnInvoiceManagent.TabIndex = 36;
            this.btnInvoiceManagent.Text = "发票管理";
            this.btnInvoiceManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnInvoiceManagent.UseVisualStyleBackColor = true;
            this.btnInvoiceManagent.Click += new System.EventHandler(this.btnInvoiceManagent_Click);
            // 
            // btnOtherManagent
            // 
            this.btnOtherManagent.FlatAppearance.BorderSize = 0;
            this.btnOtherManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOtherManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOtherManagent.Image = global::PropertyMS.Properties.Resources.其他收支;
            this.btnOtherManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOtherManagent.Location = new System.Drawing.Point(470, 160);
            this.btnOtherManagent.Name = "btnOtherManagent";
            this.btnOtherManagent.Size = new System.Drawing.Size(110, 80);
            this.btnOtherManagent.TabIndex = 35;
            this.btnOtherManagent.Text = "其他收支";
            this.btnOtherManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOtherManagent.UseVisualStyleBackColor = true;
            this.btnOtherManagent.Click += new System.EventHandler(this.btn66_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::PropertyMS.Properties.Resources.箭头向下;
            this.pictureBox5.Location = new System.Drawing.Point(73, 101);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(25, 60);
            this.pictureBox5.TabIndex = 34;
            this.pictureBox5.TabStop = false;
            // 
            // BtnDepositManagent
            // 
            this.BtnDepositManagent.FlatAppearance.BorderSize = 0;
            this.BtnDepositManagent.FlatStyle = FlatStyle.Flat;
            this.BtnDepositManagent.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.BtnDepositManagent.Image = Resources.退押金支付;
            this.BtnDepositManagent.ImageAlign = ContentAlignment.TopCenter;
            this.BtnDepositManagent.Location = new Point(30, 160);
            this.BtnDepositManagent.Name = "BtnDepositManagent";
            this.BtnDepositManagent.Size = new Size(110, 80);
            this.BtnDepositManagent.TabIndex = 8;
            this.BtnDepositManagent.Text = " 退押金支付";
            this.BtnDepositManagent.TextAlign = ContentAlignment.BottomCenter;
            this.BtnDepositManagent.UseVisualStyleBackColor = true;
            this.BtnDepositManagent.Click += new EventHandler(this.BtnDepositManagent_Click);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox15.Location = new System.Drawing.Point(151, 46);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(90, 25);
            this.pictureBox15.TabIndex = 7;
            this.pictureBox15.TabStop = false;
            // 
            // btnChargingUpManagent
            // 
            this.btnChargingUpManagent.FlatAppearance.BorderSize = 0;
            this.btnChargingUpManagent.FlatStyle = FlatStyle.Flat;
            this.btnChargingUpManagent.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnChargingUpManagent.Image = Resources.交账单;
            this.btnChargingUpManagent.ImageAlign = ContentAlignment.TopCenter;
            this.btnChargingUpManagent.Location = new Point(250, 20);
            this.btnChargingUpManagent.Name = "btnChargingUpManagent";
            this.btnChargingUpManagent.Size = new Size(110, 80);
            this.btnChargingUpManagent.TabIndex = 6;
            this.btnChargingUpManagent.Text = "交账单";
            this.btnChargingUpManagent.TextAlign = ContentAlignment.BottomCenter;
            this.btnChargingUpManagent.UseVisualStyleBackColor = true;
            this.btnChargingUpManagent.Click += new EventHandler(this.btn52_Click);
            // 
            // btnCashierManagent
            // 
            this.btnCashierManagent.FlatAppearance.BorderSize = 0;
            this.btnCashierManagent.FlatStyle = FlatStyle.Flat;
            this.btnCashierManagent.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnCashierManagent.Image = Resources.收银台;
            this.btnCashierManagent.ImageAlign = ContentAlignment.TopCenter;
            this.btnCashierManagent.Location = new Point(30, 20);
            this.btnCashierManagent.Name = "btnCashierManagent";
            this.btnCashierManagent.Size = new Size(110, 80);
            this.btnCashierManagent.TabIndex = 5;
            this.btnCashierManagent.Text = "收银台";
            this.btnCashierManagent.TextAlign = ContentAlignment.BottomCenter;
            this.btnCashierManagent.UseVisualStyleBackColor = true;
            this.btnCashierManagent.Click += new EventHandler(this.btn51_Click);
            // 
            // PanelLease
            // 
            this.PanelLease.Controls.Add(this.btnParkingLeaseReport);
            this.PanelLease.Controls.Add(this.pictureBox9);
            this.PanelLease.Controls.Add(this.btnParkingItemManagent);
            this.PanelLease.Controls.Add(this.btnParkingAreaManagent);
            this.PanelLease.Controls.Add(this.btnParkChargeManagent);
            this.PanelLease.Controls.Add(this.btnParkingLeaseListManagent);
            this.PanelLease.Controls.Add(this.pictureBox14);
            this.PanelLease.Controls.Add(this.btnParkingLeaseManagent);
            this.PanelLease.Location = new Point(765, 180);
            this.PanelLease.Name = "PanelLease";
            this.PanelLease.Size = new Size(40, 40);
            this.PanelLease.TabIndex = 4;
            this.PanelLease.Visible = false;
            // 
            // btnParkingLeaseReport
            // 
            this.btnParkingLeaseReport.FlatAppearance.BorderSize = 0;
            this.btnParkingLeaseReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParkingLeaseReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnParkingLeaseReport.Image = global::PropertyMS.Properties.Resources.车位租售分析表;
            this.btnParkingLeaseReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnParkingLeaseReport.Location = new System.Drawing.Point(30, 440);
            this.btnParkingLeaseReport.Name = "btnParkingLeaseReport";
            this.btnParkingLeaseReport.Size = new System.Drawing.Size(110, 80);
            this.btnParkingLeaseReport.TabIndex = 40;
            this.btnParkingLeaseReport.Text = "车位租售分析";
            this.btnParkingLeaseReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnParkingLeaseReport.UseVisualStyleBackColor = true;
            this.btnParkingLeaseReport.Click += new System.EventHandler(this.btnParkingLeaseReport_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox9.Location = new System.Drawing.Point(151, 326);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(90, 25);
            this.pictureBox9.TabIndex = 39;
            this.pictureBox9.TabStop = false;
            // 
            // btnParkingItemManagent
            // 
            this.btnParkingItemManagent.FlatAppearance.BorderSize = 0;
            this.btnParkingItemManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParkingItemManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnParkingItemManagent.Image = global::PropertyMS.Properties.Resources.车位管理;
            this.btnParkingItemManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnParkingItemManagent.Location = new System.Drawing.Point(250, 300);
            this.btnParkingItemManagent.Name = "btnParkingItemManagent";
            this.btnParkingItemManagent.Size = new System.Drawing.Size(110, 80);
            this.btnParkingItemManagent.TabIndex = 38;
            this.btnParkingItemManagent.Text = "车位管理";
            this.btnParkingItemManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnParkingItemManagent.UseVisualStyleBackColor = true;
            this.btnParkingItemManagent.Click += new System.EventHandler(this.btn17_Click);
            // 
            // btnParkingAreaManagent
            // 
            this.btnParkingAreaManagent.FlatAppearance.BorderSize = 0;
            this.btnParkingAreaManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParkingAreaManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnParkingAreaManagent.Image = global::PropertyMS.Properties.Resources.车位区域;
            this.btnParkingAreaManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnParkingAreaManagent.Location = new System.Drawing.Point(30, 300);
            this.btnParkingAreaManagent.Name = "btnParkingAreaManagent";
            this.btnParkingAreaManagent.Size = new System.Drawing.Size(110, 80);
            this.btnParkingAreaManagent.TabIndex = 37;
            this.btnParkingAreaManagent.Text = "车位区域";
            this.btnParkingAreaManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnParkingAreaManagent.UseVisualStyleBackColor = true;
            this.btnParkingAreaManagent.Click += new System.EventHandler(this.btn16_Click);
            // 
            // btnParkChargeManagent
            // 
            this.btnParkChargeManagent.FlatAppearance.BorderSize = 0;
            this.btnParkChargeManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParkChargeManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnParkChargeManagent.Image = global::PropertyMS.Properties.Resources.车位费用;
            this.btnParkChargeManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnParkChargeManagent.Location = new System.Drawing.Point(30, 160);
            this.btnParkChargeManagent.Name = "btnParkChargeManagent";
            this.btnParkChargeManagent.Size = new System.Drawing.Size(110, 80);
            this.btnParkChargeManagent.TabIndex = 36;
            this.btnParkChargeManagent.Text = "车位费用";
            this.btnParkChargeManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnParkChargeManagent.UseVisualStyleBackColor = true;
            this.btnParkChargeManagent.Click += new System.EventHandler(this.btnParkChargeManagent_Click);
            // 
            // btnParkingLeaseListManagent
            // 
            this.btnParkingLeaseListManagent.FlatAppearance.BorderSize = 0;
            this.btnParkingLeaseListManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParkingLeaseListManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnParkingLeaseListManagent.Image = global::PropertyMS.Properties.Resources.车位租赁记录;
            this.btnParkingLeaseListManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnParkingLeaseListManagent.Location = new System.Drawing.Point(250, 20);
            this.btnParkingLeaseListManagent.Name = "btnParkingLeaseListManagent";
            this.btnParkingLeaseListManagent.Size = new System.Drawing.Size(110, 80);
            this.btnParkingLeaseListManagent.TabIndex = 27;
            this.btnParkingLeaseListManagent.Text = " 车位租售记录";
            this.btnParkingLeaseListManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnParkingLeaseListManagent.UseVisualStyleBackColor = true;
            this.btnParkingLeaseListManagent.Click += new System.EventHandler(this.btn43_Click);
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox14.Location = new System.Drawing.Point(151, 46);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(90, 25);
            this.pictureBox14.TabIndex = 26;
            this.pictureBox14.TabStop = false;
            // 
            // btnParkingLeaseManagent
            // 
            this.btnParkingLeaseManagent.FlatAppearance.BorderSize = 0;
            this.btnParkingLeaseManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParkingLeaseManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnParkingLeaseManagent.Image = global::PropertyMS.Properties.Resources.车位租赁;
            this.btnParkingLeaseManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnParkingLeaseManagent.Location = new System.Drawing.Point(30, 20);
            this.btnParkingLeaseManagent.Name = "btnParkingLeaseManagent";
            this.btnParkingLeaseManagent.Size = new System.Drawing.Size(110, 80);
            this.btnParkingLeaseManagent.TabIndex = 24;
            this.btnParkingLeaseManagent.Text = "车位租售";
            this.btnParkingLeaseManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnParkingLeaseManagent.UseVisualStyleBackColor = true;
            this.btnParkingLeaseManagent.Click += new System.EventHandler(this.btn41_Click);
            // 
            // PanelCharging
            // 
            this.PanelCharging.Controls.Add(this.pictureBox13);
            this.PanelCharging.Controls.Add(this.btnImportReceivableManagent);
            this.PanelCharging.Controls.Add(this.ReceivableManagentProduceMeterBtn);
            this.PanelCharging.Controls.Add(this.pictureBox11);
            this.PanelCharging.Controls.Add(this.pictureBox12);
            this.PanelCharging.Controls.Add(this.btnReceivableManagent);
            this.PanelCharging.Controls.Add(this.ReceivableManagentProduceCycleBtn);
            this.PanelCharging.Controls.Add(this.btnDistributChargingManagent);
            this.PanelCharging.Location = new Point(765, 145);
            this.PanelCharging.Name = "PanelCharging";
            this.PanelCharging.Size = new Size(40, 28);
            this.PanelCharging.TabIndex = 3;
            this.PanelCharging.Visible = false;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = global::PropertyMS.Properties.Resources.箭头向下;
            this.pictureBox13.Location = new System.Drawing.Point(511, 101);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(25, 60);
            this.pictureBox13.TabIndex = 34;
            this.pictureBox13.TabStop = false;
            // 
            // btnImportReceivableManagent
            // 
            this.btnImportReceivableManagent.FlatAppearance.BorderSize = 0;
            this.btnImportReceivableManagent.FlatStyle = FlatStyle.Flat;
            this.btnImportReceivableManagent.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnImportReceivableManagent.Image = Resources.导入账单;
            this.btnImportReceivableManagent.ImageAlign = ContentAlignment.TopCenter;
            this.btnImportReceivableManagent.Location = new Point(470, 20);
            this.btnImportReceivableManagent.Name = "btnImportReceivableManagent";
            this.btnImportReceivableManagent.Size = new Size(110, 80);
            this.btnImportReceivableManagent.TabIndex = 22;
            this.btnImportReceivableManagent.Text = "导入账单";
            this.btnImportReceivableManagent.TextAlign = ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnImportReceivableManagent, "通过模板，将应收明细导入进系统中");
            this.btnImportReceivableManagent.UseVisualStyleBackColor = true;
            this.btnImportReceivableManagent.Click += new EventHandler(this.btnImportReceivableManagent_Click);
            // 
            // ReceivableManagentProduceMeterBtn
            // 
            this.ReceivableManagentProduceMeterBtn.FlatAppearance.BorderSize = 0;
            this.ReceivableManagentProduceMeterBtn.FlatStyle = FlatStyle.Flat;
            this.ReceivableManagentProduceMeterBtn.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.ReceivableManagentProduceMeterBtn.Image = Resources.生成仪表费用;
            this.ReceivableManagentProduceMeterBtn.ImageAlign = ContentAlignment.TopCenter;
            this.ReceivableManagentProduceMeterBtn.Location = new Point(30, 315);
            this.ReceivableManagentProduceMeterBtn.Name = "ReceivableManagentProduceMeterBtn";
            this.ReceivableManagentProduceMeterBtn.Size = new Size(110, 80);
            this.ReceivableManagentProduceMeterBtn.TabIndex = 21;
            this.ReceivableManagentProduceMeterBtn.Text = " 生成仪表费用";
            this.ReceivableManagentProduceMeterBtn.TextAlign = ContentAlignment.BottomCenter;
            this.ReceivableManagentProduceMeterBtn.UseVisualStyleBackColor = true;
            this.ReceivableManagentProduceMeterBtn.Visible = false;
            this.ReceivableManagentProduceMeterBtn.Click += new EventHandler(this.btn34_Click);
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox11.Location = new System.Drawing.Point(370, 185);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(90, 25);
            this.pictureBox11.TabIndex = 20;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox12.Location = new System.Drawing.Point(151, 185);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(90, 25);
            this.pictureBox12.TabIndex = 19;
            this.pictureBox12.TabStop = false;
            // 
            // btnReceivableManagent
            // 
            this.btnReceivableManagent.FlatAppearance.BorderSize = 0;
            this.btnReceivableManagent.FlatStyle = FlatStyle.Flat;
            this.btnReceivableManagent.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnReceivableManagent.Image = Resources.应收管理;
            this.btnReceivableManagent.ImageAlign = ContentAlignment.TopCenter;
            this.btnReceivableManagent.Location = new Point(470, 160);
            this.btnReceivableManagent.Name = "btnReceivableManagent";
            this.btnReceivableManagent.Size = new Size(110, 80);
            this.btnReceivableManagent.TabIndex = 18;
            this.btnReceivableManagent.Text = "应收管理";
            this.btnReceivableManagent.TextAlign = ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnReceivableManagent, "列表排序规则：最新生成的费用，在本列表中的显示位置越靠前。");
            this.btnReceivableManagent.UseVisualStyleBackColor = true;
            this.btnReceivableManagent.Click += new EventHandler(this.btn33_Click);
            // 
            // ReceivableManagentProduceCycleBtn
            // 
            this.ReceivableManagentProduceCycleBtn.FlatAppearance.BorderSize = 0;
            this.ReceivableManagentProduceCycleBtn.FlatStyle = FlatStyle.Flat;
            this.ReceivableManagentProduceCycleBtn.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.ReceivableManagentProduceCycleBtn.Image = Resources.生成周期费用;
            this.ReceivableManagentProduceCycleBtn.ImageAlign = ContentAlignment.TopCenter;
            this.ReceivableManagentProduceCycleBtn.Location = new Point(250, 160);
            this.ReceivableManagentProduceCycleBtn.Name = "ReceivableManagentProduceCycleBtn";
            this.ReceivableManagentProduceCycleBtn.Size = new Size(110, 80);
            this.ReceivableManagentProduceCycleBtn.TabIndex = 17;
            this.ReceivableManagentProduceCycleBtn.Text = "生成周期费用";
            this.ReceivableManagentProduceCycleBtn.TextAlign = ContentAlignment.BottomCenter;
            this.ReceivableManagentProduceCycleBtn.UseVisualStyleBackColor = true;
            this.ReceivableManagentProduceCycleBtn.Click += new EventHandler(this.btn31_Click);
            // 
            // btnDistributChargingManagent
            // 
            this.btnDistributChargingManagent.FlatAppearance.BorderSize = 0;
            this.btnDistributChargingManagent.FlatStyle = FlatStyle.Flat;
            this.btnDistributChargingManagent.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnDistributChargingManagent.Image = Resources.分配收费项目;
            this.btnDistributChargingManagent.ImageAlign = ContentAlignment.TopCenter;
            this.btnDistributChargingManagent.Location = new Point(30, 160);
            this.btnDistributChargingManagent.Name = "btnDistributChargingManagent";
            this.btnDistributChargingManagent.Size = new Size(110, 80);
            this.btnDistributChargingManagent.TabIndex = 16;
            this.btnDistributChargingManagent.Text = "分配收费项目";
            this.btnDistributChargingManagent.TextAlign = ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnDistributChargingManagent, "列表排序规则：楼座、单元、房间编号排序，编号越小，显示顺序越靠前。");
            this.btnDistributChargingManagent.UseVisualStyleBackColor = true;
            this.btnDistributChargingManagent.Click += new EventHandler(this.btn32_Click);
            // 
            // PanelMeter
            // 
            this.PanelMeter.Controls.Add(this.btnHotMeterItemManagent);
            this.PanelMeter.Controls.Add(this.pictureBox6);
            this.PanelMeter.Controls.Add(this.btnHotMeterManagent);
            this.PanelMeter.Controls.Add(this.btnPublicMeterItemManagent);
            this.PanelMeter.Controls.Add(this.pictureBox8);
            this.PanelMeter.Controls.Add(this.btnPublicMeterManagent);
            this.PanelMeter.Controls.Add(this.btnRoomMeterItemManagent);
            this.PanelMeter.Controls.Add(this.pictureBox10);
            this.PanelMeter.Controls.Add(this.btnRoomMeterManagent);
            this.PanelMeter.Location = new Point(765, 99);
            this.PanelMeter.Name = "PanelMeter";
            this.PanelMeter.Size = new Size(40, 37);
            this.PanelMeter.TabIndex = 2;
            this.PanelMeter.Visible = false;
            // 
            // btnHotMeterItemManagent
            // 
            this.btnHotMeterItemManagent.FlatAppearance.BorderSize = 0;
            this.btnHotMeterItemManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHotMeterItemManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHotMeterItemManagent.Image = global::PropertyMS.Properties.Resources.分户抄表明细;
            this.btnHotMeterItemManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHotMeterItemManagent.Location = new System.Drawing.Point(250, 300);
            this.btnHotMeterItemManagent.Name = "btnHotMeterItemManagent";
            this.btnHotMeterItemManagent.Size = new System.Drawing.Size(110, 80);
            this.btnHotMeterItemManagent.TabIndex = 34;
            this.btnHotMeterItemManagent.Text = "供暖抄表明细";
            this.btnHotMeterItemManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHotMeterItemManagent.UseVisualStyleBackColor = true;
            this.btnHotMeterItemManagent.Click += new System.EventHandler(this.btnHotMeterItemManagent_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox6.Location = new System.Drawing.Point(151, 324);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(90, 25);
            this.pictureBox6.TabIndex = 33;
            this.pictureBox6.TabStop = false;
            // 
            // btnHotMeterManagent
            // 
            this.btnHotMeterManagent.FlatAppearance.BorderSize = 0;
            this.btnHotMeterManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHotMeterManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHotMeterManagent.Image = global::PropertyMS.Properties.Resources.抄分户表;
            this.btnHotMeterManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHotMeterManagent.Location = new System.Drawing.Point(30, 300);
            this.btnHotMeterManagent.Name = "btnHotMeterManagent";
            this.btnHotMeterManagent.Size = new System.Drawing.Size(110, 80);
            this.btnHotMeterManagent.TabIndex = 32;
            this.btnHotMeterManagent.Text = " 抄供暖表";
            this.btnHotMeterManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHotMeterManagent.UseVisualStyleBackColor = true;
            this.btnHotMeterManagent.Click += new System.EventHandler(this.btnHotMeterManagent_Click);
            // 
            // btnPublicMeterItemManagent
            // 
            this.btnPublicMeterItemManagent.FlatAppearance.BorderSize = 0;
            this.btnPublicMeterItemManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPublicMeterItemManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPublicMeterItemManagent.Image = global::PropertyMS.Properties.Resources.公摊抄表明细;
            this.btnPublicMeterItemManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPublicMeterItemManagent.Location = new System.Drawing.Point(250, 160);
            this.btnPublicMeterItemManagent.Name = "btnPublicMeterItemManagent";
            this.btnPublicMeterItemManagent.Size = new System.Drawing.Size(110, 80);
            this.btnPublicMeterItemManagent.TabIndex = 31;
            this.btnPublicMeterItemManagent.Text = " 公摊抄表明细";
            this.btnPublicMeterItemManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPublicMeterItemManagent.UseVisualStyleBackColor = true;
            this.btnPublicMeterItemManagent.Click += new System.EventHandler(this.btn26_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::PropertyMS.Properties.Resources.箭头向右;
            this.pictureBox8.Location = new System.Drawing.Point(151, 184);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(90, 25);
            this.pictureBox8.TabIndex = 30;
            this.pictureBox8.TabStop = false;
            // 
            // btnPublicMeterManagent
            // 
            this.btnPublicMeterManagent.FlatAppearance.BorderSize = 0;
            this.btnPublicMeterManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPublicMeterManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPublicMeterManagent.Image = global::PropertyMS.Properties.Resources.抄公摊表;
            this.btnPublicMeterManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPublicMeterManagent.Location = new System.Drawing.Point(30, 160);
            this.btnPublicMeterManagent.Name = "btnPublicMeterManagent";
            this.btnPublicMeterManagent.Size = new System.Drawing.Size(110, 80);
            this.btnPublicMeterManagent.TabIndex = 28;
            this.btnPublicMeterManagent.Text = " 抄公摊表";
            this.btnPublicMeterManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPublicMeterManagent.UseVisualStyleBackColor = true;
            this.btnPublicMeterManagent.Click += new System.EventHandler(this.btn24_Click);
            // 
            // btnRoomMeterItemManagent
            // 
            this.btnRoomMeterItemManagent.FlatAppearance.BorderSize = 0;
            this.btnRoomMeterItemManagent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoomMeterItemManagent.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRoomMeterItemManagent.Image = global::PropertyMS.Properties.Resources.分户抄表明细;
            this.btnRoomMeterItemManagent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRoomMeterItemManagent.Location = new System.Drawing.Point(250, 20);
            this.btnRoomMeterItemManagent.Name = "btnRoomMeterItemManagent";
            this.btnRoomMeterItemManagent.Size = new System.Drawing.Size(110, 80);
            this.btnRoomMeterItemManagent.TabIndex = 27;
            this.btnRoomMeterItemManagent.Text = " 分户抄表明细";
            this.btnRoomMeterItemManagent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRoomMeterItemManagent.UseVisualStyleBackColor = true;
            this.btnRoomMeterItemManagent.Click += new System.EventHandler(this.btn23_Click);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::PropertyMS.Properties.Resources.箭头向右;
        }
 
        #endregion
    }
}
