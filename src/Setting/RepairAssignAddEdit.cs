/*
 * Assigns a repair order to a repairer. On load it reads the WeChat host URL for the current
 * community and fills the repairer list with active repairers after a placeholder whose ID is 0.
 * Saving writes the repairer and a status into the repair record. If Getcmd then returns 1, it
 * reads the repairer's WeChat binding; when bound, it queues a message row and has a hidden
 * browser ask the host site to send it. It then records the assignment history, refreshes the
 * owning list and closes. The owner must be a RepairRecordManage, and EditID must be set before
 * saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public class RepairAssignAddEdit : Form
    {
        private GroupBox groupBox1;
        private Button btnsave;
        private Button btnclose;
        private Label label1;
        private ComboBox CmbRepairer;
        /// <summary>
        /// Usual_Repair_ID of the record being assigned; it goes unquoted into the UPDATE, the
        /// lookup query and the message row's link ID.
        /// </summary>
        public string EditID = "";
        /// <summary>
        /// Shared by AddResult and SaveAssignRecord; each assigns it afresh before use.
        /// </summary>
        private string sqlstr = "";
        public static string AppID = "";
        public static string AppSecret = "";
        /// <summary>
        /// Static, so a value read for one community stays in place for later instances of this
        /// form.
        /// </summary>
        public static string HostUrl = "";
        private WebBrowser webBrowser1;
        public static string RepairModel = "";
        private System.ComponentModel.IContainer components = null;
        public RepairAssignAddEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads the host URL first, then fills the list; initwindow has an empty body.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            GetHostUrl();
            initwindow();
            BindRepairer();
        }
        /// <summary>
        /// 获取url
        /// </summary>
        private void GetHostUrl()
        {

            string sql = "";
            // Main.CommunityID goes in unquoted. Only the first column of the first row is used;
            // with no rows, HostUrl keeps whatever value it already had.
            sql = "select Setting_Url from Wechat_Setting where Community_ID=" + Main.CommunityID + "";
            DataTable temptab = SQLHelper.GetDatatable(sql);
            if (temptab.Rows.Count > 0)
            {
                HostUrl = temptab.Rows[0][0].ToString();
            }

        }
        /// <summary>
        /// 窗口初始化
        /// </summary>
        private void initwindow()
        {

        }
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "指派维修人员-关闭");
            this.Close();
        }
        /// <summary>
        /// The log entry is written before the check, so it is recorded even when no repairer is
        /// chosen.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "指派维修人员-保存");
            // ID 0 is the placeholder row, so a save is refused until a real repairer is picked.
            if (CmbRepairer.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("请选择要指派的维修人员！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                AddResult();
            }

        }
        /// <summary>
        /// 绑定维修人员
        /// </summary>
        private void BindRepairer()
        {
            //绑定维修人员
            DataTable dt = SQLHelper.GetDatatable("select Repairer_ID,Repairer_Name from Sys_Basic_Repairer where Community_ID=" + Main.CommunityID + " and Code_Status_ID=1 order by Repairer_ID Asc");
            // The placeholder is inserted at index 0 before binding, so the list opens on it; both
            // save checks compare against its ID.
            DataRow dr = dt.NewRow();
            dr["Repairer_ID"] = "0";
            dr["Repairer_Name"] = "选择维修人员";
            dt.Rows.InsertAt(dr, 0);//增加一条数据
            CmbRepairer.DataSource = dt;
            CmbRepairer.DisplayMember = "Repairer_Name";
            CmbRepairer.ValueMember = "Repairer_ID";
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void AddResult()
        {
            // A chosen repairer gives status 2 and the placeholder gives 1; since btnsave_Click
            // blocks ID 0, a call from the button always writes 2.
            int status = 2;
            if (CmbRepairer.SelectedValue.ToString() == "0")
            {
                status = 1;
            }
            sqlstr = "update U_Basic_Repair_Record set Repairer_ID=" + CmbRepairer.SelectedValue.ToString() + ",Usual_Repair_Status=" + status + " where Usual_Repair_ID=" + EditID + "";
            int k = SQLHelper.Getcmd(sqlstr);
            // Only a result of exactly 1 from Getcmd leads to the follow-up steps; any other value
            // shows the failure message and leaves the form open.
            if (k == 1)
            {
                DataTable dt = GetRepairerDT(EditID);
                // If the lookup returns no rows, nothing more happens: no history row, no refresh,
                // and the form stays open.
                if (dt.Rows.Count > 0)
                {
                    //发送模板提示消息
                    if (dt.Rows[0]["Wechat_BindStatus_ID"].ToString() != "2"
                        || dt.Rows[0]["RepairerOpenid_OpenID"].ToString() == "")
                    {
                        MessageBox.Show("已指派，但未发送通知：因维修人员未绑定微信账号！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        string MessageType = "Message3"; string communityid = Main.CommunityID;
                        // The repairer ID is written into the room-ID column of the message row.
                        string roomId = dt.Rows[0]["Repairer_ID"].ToString();
                        string RepairerOpenid_OpenID = dt.Rows[0]["RepairerOpenid_OpenID"].ToString();
                        string title = dt.Rows[0]["Repairer_Name"].ToString() + "您好，您收到一个指派的报修工单，请尽快处理。";
                        string key1 = dt.Rows[0]["Usual_Repair_Code"].ToString();
                        string key2 = dt.Rows[0]["Usual_Repair_Reason"].ToString();
                        // key3 carries the local time in the current culture's default format;
                        // keys 4 to 6 stay empty.
                        string key3 = System.DateTime.Now.ToString();
                        string key4 = "";
                        string key5 = "";
                        string key6 = "";
                        string id = EditID;
                        string remark = "点击查看工单详情";
                        string sendstatus = "0";
                        // The row is inserted before the hidden browser requests
                        // MessageSendProperty.aspx on HostUrl for this community. The result of
                        // that request is not waited for before the success message appears.
                        SaveMessageList(MessageType, communityid, roomId, RepairerOpenid_OpenID, title, key1, key2, key3, key4, key5, key6, id, remark, sendstatus);
                        //调用子域名下发消息任务
                        webBrowser1.Navigate(HostUrl + "/Message/MessageSendProperty.aspx?PCID=" + Main.CommunityID + "");
                        MessageBox.Show("指派成功，并发送提醒通知！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    // History and refresh run in both branches, so an assignment is recorded even
                    // when no notice is sent.
                    SaveAssignRecord(EditID, CmbRepairer.SelectedValue.ToString());//存历史记录
                    refreshwindow();
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("指派失败！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }
        /// <summary>
        /// 查询维修人信息
        /// </summary>
        /// <param name="BillID"></param>
        /// <returns></returns>
        private DataTable GetRepairerDT(string BillID)
        {
            // Starts from the repair record and left-joins the repairer and the WeChat binding, so
            // the record row stays even when either is missing. If a repairer has several binding
            // rows, several rows come back, and AddResult reads only the first.
            string sql = "";
            sql += "select *";
            sql += " from(";
            sql += "select Usual_Repair_ID, Usual_Repair_Code, Link_Tel, Usual_Repair_Reason, Repairer_ID from U_Basic_Repair_Record";
            sql += " where Usual_Repair_ID = " + BillID + "";
            sql += ") as TA left join (";
            sql += "select Repairer_ID, Community_ID, Repairer_Name, Repairer_Tel from Sys_Basic_Repairer";
            sql += ") as TB on TA.Repairer_ID = TB.Repairer_ID left join(";
            sql += "select Repairer_ID, RepairerOpenid_OpenID, Wechat_BindStatus_ID from Wechat_RepairerOpenid";
            sql += ") as TC on TB.Repairer_ID = TC.Repairer_ID";
            DataTable dt = SQLHelper.GetDatatable(sql);
            return dt;
        }
        /// <summary>
        /// 转义SQL字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the text fits inside a quoted SQL literal; for example,
            // O'Neil becomes O''Neil. Null becomes empty text.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 保存消息记录
        /// </summary>
        private void SaveMessageList(string MessageList_MessageType, string MessageList_CommunityID, string MessageList_RoomID, string MessageList_OpenID, string MessageList_FirstTitle, string MessageList_Key1, string MessageList_Key2, string MessageList_Key3, string MessageList_Key4, string MessageList_Key5, string MessageList_Key6, string MessageList_LinkID, string MessageList_Remark, string MessageList_SendStatus)
        {
            // Text values go through SqlText and inside quotes. Community ID, room ID, link ID and
            // send status go in unquoted, so they must already be numeric text. The Getcmd result
            // is not checked.
            string sqlstr = "";
            sqlstr = "insert into Wechat_MessageList(MessageList_MessageType,MessageList_CommunityID,MessageList_RoomID,MessageList_OpenID,MessageList_FirstTitle,MessageList_Key1,MessageList_Key2,MessageList_Key3,MessageList_Key4,MessageList_Key5,MessageList_Key6,MessageList_LinkID,MessageList_Remark,MessageList_SendStatus) values('" + SqlText(MessageList_MessageType) + "'," + MessageList_CommunityID + "," + MessageList_RoomID + ",'" + SqlText(MessageList_OpenID) + "','" + SqlText(MessageList_FirstTitle) + "','" + SqlText(MessageList_Key1) + "','" + SqlText(MessageList_Key2) + "','" + SqlText(MessageList_Key3) + "','" + SqlText(MessageList_Key4) + "','" + SqlText(MessageList_Key5) + "','" + SqlText(MessageList_Key6) + "'," + MessageList_LinkID + ",'" + SqlText(MessageList_Remark) + "'," + MessageList_SendStatus + ")";
            SQLHelper.Getcmd(sqlstr);


        }
        /// <summary>
        /// 保存指派记录
        /// </summary>
        /// <param name="Usual_Repair_ID"></param>
        /// <param name="Repairer_ID"></param>
        private void SaveAssignRecord(string Usual_Repair_ID, string Repairer_ID)
        {
            // The database supplies the date through GETDATE converted with style 120, giving
            // yyyy-mm-dd hh:mi:ss text. The user name is quoted through SqlText, and the IDs are
            // unquoted.
            sqlstr = "insert into U_Basic_Repair_Assign(Usual_Repair_ID,Repairer_ID,Repair_Assign_User,Repair_Assign_Date,Community_ID) values(" + Usual_Repair_ID + "," + Repairer_ID + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            SQLHelper.Getcmd(sqlstr);
        }
        /// <summary>
        /// 窗口刷新
        /// </summary>
        private void refreshwindow()
        {
            // The cast needs the form to be shown with a RepairRecordManage as its Owner. Another
            // owner type throws InvalidCastException, and no owner leaves a null whose method call
            // throws.
            RepairRecordManage a = (RepairRecordManage)this.Owner;
            a.Refresh_Method();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose call, then lets Form release
        /// its controls, the hidden browser included.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepairAssignAddEdit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmbRepairer = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CmbRepairer);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.groupBox1.Location = new System.Drawing.Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(343, 88);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报修指派";
            // 
            // CmbRepairer
            // 
            this.CmbRepairer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRepairer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbRepairer.FormattingEnabled = true;
            this.CmbRepairer.Location = new System.Drawing.Point(82, 35);
            this.CmbRepairer.Name = "CmbRepairer";
            this.CmbRepairer.Size = new System.Drawing.Size(245, 25);
            this.CmbRepairer.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "维修人员";
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(206, 123);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 7;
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
            this.btnclose.Location = new System.Drawing.Point(298, 123);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 8;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(20, 119);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(140, 34);
            this.webBrowser1.TabIndex = 56;
            this.webBrowser1.Visible = false;
            // 
            // RepairAssignAddEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(386, 165);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RepairAssignAddEdit";
            this.Text = "报修指派";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
