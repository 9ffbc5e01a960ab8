/*
 * Collects a void remark for one charge record and appends it to that record's existing remark
 * text. Save requires non-blank text and closes the form only when exactly one row was updated;
 * Close leaves without writing.
 */
using System;
using System.Windows.Forms;
using PropertyMS.DAL;
using System.Configuration;
using PropertyMS.Properties;

namespace PropertyMS.Setting
{
    public class FeeVoidRemark : Form
    {
        public FeeVoidRemark()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Spliced into the update as a number, so it must be set before Save is used.
        /// </summary>
        public string EditID = "";//选中的收费记录id

        private GroupBox groupBox1;
        private Button btnsave;
        private Button btnclose;
        private TextBox TxtRemark;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bound to Load, but the form needs no setup.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
        }
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "不保存作废说明");
            this.Close();
        }
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "保存作废说明");
            // Logs before validating, so a rejected save is still logged.
            adddata();
        }
        /// <summary>
        ///保存作废说明
        /// </summary>
        protected void adddata()
        {
            //判断是否能保存
            if (checknull())
            {
                //执行保存交易作废说明操作
                string sqlstr = "update E_Fee_Charge_Record set Charge_Record_Mark=Charge_Record_Mark+'；作废说明：'+'" + TxtRemark.Text.Trim().ToString().Replace("'", "''") + "' where Charge_Record_ID=" + EditID;

                int contemp = 0;
                // Count of rows the update changed, returned by Getcmd.
                contemp = SQLHelper.Getcmd(sqlstr);

                // A missing record ID gives 0 and reports failure; the text is kept for another
                // try.
                if (contemp == 1)
                {
                    // Disabling save first stops a second click from appending the remark again
                    // while the message box is open.
                    btnsave.Enabled = false;


                    MessageBox.Show("保存成功！");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("保存失败！");
                }
            }
        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private bool checknull()
        {
            // Trimming means text made only of whitespace is rejected too.
            if (TxtRemark.Text.Trim().ToString() == "")
            {
                MessageBox.Show("保存失败：作废说明不能为空！");
                return false;
            }
            else
            {
                return true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeeVoidRemark));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TxtRemark = new System.Windows.Forms.TextBox();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TxtRemark);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.groupBox1.Location = new System.Drawing.Point(20, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 175);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "作废说明";
            // 
            // TxtRemark
            // 
            this.TxtRemark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtRemark.ForeColor = System.Drawing.Color.Black;
            this.TxtRemark.Location = new System.Drawing.Point(6, 23);
            this.TxtRemark.Multiline = true;
            this.TxtRemark.Name = "TxtRemark";
            this.TxtRemark.Size = new System.Drawing.Size(408, 145);
            this.TxtRemark.TabIndex = 18;
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(283, 204);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "保存";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(375, 204);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "不写";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // FeeVoidRemark
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(461, 247);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeeVoidRemark";
            this.Text = "作废说明";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
