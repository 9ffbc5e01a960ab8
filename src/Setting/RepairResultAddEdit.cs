/*
 * Records the result of a repair job. On load it reads the WeChat host URL, fills a two-level
 * fee-type picker and sets the form up for one of three modes depending on FormType. Picking a
 * parent fee type refills the child list, and picking a child fills the read-only price. Saving
 * inserts a result row, writes status, fee and price back to the repair record, and queues one
 * message row per WeChat OpenID bound to the room. It then points a hidden browser at the host's
 * send page, refreshes the owning list and closes. ResultStatus is the shared state: the radio
 * clicks and getdata set it, and AddResult and SetRepairStatus read it.
 */
using PropertyMS.DAL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public partial class RepairResultAddEdit : Form
    {
        public static string AppID = "";
        public static string AppSecret = "";
        /// <summary>
        /// Static, so it is shared by every instance; GetHostUrl overwrites it only when a
        /// Wechat_Setting row exists, and otherwise the earlier value stays.
        /// </summary>
        public static string HostUrl = "";
        string sqlstr = "";
        /// <summary>
        /// Starts at 3 to match Rbt3, which the designer checks by default. Only the radio Click
        /// handlers and getdata change it, because setting Checked in code raises no Click.
        /// </summary>
        int ResultStatus = 3;
        public static string RepairStatusModel = "";

        /// <summary>
        /// The caller sets these before showing the form. Both IDs are pasted unquoted into SQL, so
        /// they must be numeric text.
        /// </summary>
        public string FormType = "";
        public string RepairEditID = "";
        public string ResultEditID = "";
        public RepairResultAddEdit()
        {
            InitializeComponent();
        }
        //加载选中的记录信息到表单中
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            GetHostUrl();
            // Must run before initwindow, because the fee lookups there assign SelectedValue on
            // the parent combo and need its rows to be bound already.
            bindcmbRepairFeeParent();
            initwindow();
        }
        //获取网址
        private void GetHostUrl()
        {
            string sqlstr = "";
            sqlstr = "select Setting_Url from Wechat_Setting where Community_ID=" + Main.CommunityID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                HostUrl = dt.Rows[0][0].ToString();
            }
        }
        //初始化窗口显示
        private void initwindow()
        {
            // In view mode the inputs are locked, and both the stored result and the fee chosen
            // for its repair are shown. Edit mode loads only the result, so the fee combos stay on
            // their placeholder rows until the user picks one.
            if (this.FormType == "查看")
            {
                this.btnsave.Enabled = false;
                this.Rbt2.Enabled = false;
                this.Rbt3.Enabled = false;
                this.TxtContent.ReadOnly = true;
                this.cmbRepairFee.Enabled = false;
                this.cmbRepairFeeParent.Enabled = false;
                this.getdata();
                GetRepairFeeByResultID();
            }
            else if (this.FormType == "修改")
            {
                getdata();
            }
            else
            {
                // New-result mode shrinks the group box to 208 so the picture row (at y 213) is
                // cut off, moves both buttons up by 99 and shortens the form to match.
                GetRepairFeeByRepairID();
                groupBox1.Height = 208;
                btnsave.Location = new Point(423, 250);
                btnclose.Location = new Point(515, 250);
                this.Height = 335;
            }
        }
        //根据结果ID获取工费类型ID
        private void GetRepairFeeByResultID()
        {
            string sqlstr = "";
            // The nested subqueries walk from the result to its repair record to that record's fee
            // row, giving the parent and child fee IDs. If any step finds nothing, the table is
            // empty and the combos keep their placeholders.
            sqlstr = "select Repair_ParentFee_ID,Repair_Fee_ID from U_Basic_Repair_Fee where Repair_Fee_ID=(select Repair_Fee_ID from U_Basic_Repair_Record where Usual_Repair_ID=(select Usual_Repair_ID from U_Basic_Repair_Result where Repair_Result_ID=" + ResultEditID + "))";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                cmbRepairFeeParent.SelectedValue = dt.Rows[0]["Repair_ParentFee_ID"];   //Mono 按值的类型匹配（int 列）
                // The handler is called directly so the child list is rebuilt for the new parent
                // before the child ID is assigned. Without that, the child value would be looked
                // up in the old list. Assigning the child then raises
                // cmbRepairFee_SelectedIndexChanged, which fills the price.
                cmbRepairFeeParent_SelectedIndexChanged(null, null);
                cmbRepairFee.SelectedValue = dt.Rows[0]["Repair_Fee_ID"];   //Mono 按值的类型匹配（int 列）
            }
        }
        //根据报修ID获取工费类型ID
        private void GetRepairFeeByRepairID()
        {
            string sqlstr = "";
            sqlstr = "select Repair_ParentFee_ID,Repair_Fee_ID from U_Basic_Repair_Fee where Repair_Fee_ID=(select Repair_Fee_ID from U_Basic_Repair_Record where Usual_Repair_ID=" + RepairEditID + ")";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                cmbRepairFeeParent.SelectedValue = dt.Rows[0]["Repair_ParentFee_ID"];   //Mono 按值的类型匹配（int 列）
                // Same order as GetRepairFeeByResultID: set the parent, rebuild the child list,
                // then select the child so the price fills in.
                cmbRepairFeeParent_SelectedIndexChanged(null, null);
                cmbRepairFee.SelectedValue = dt.Rows[0]["Repair_Fee_ID"];   //Mono 按值的类型匹配（int 列）
            }
        }
        //加载选中的记录信息到表单中
        protected void getdata()
        {
            string strsql = "select Repair_Result_ID,Repair_Result_Content,Repair_Status_ID,Repair_Result_Img1,Repair_Result_Img2,Repair_Result_Img3 from U_Basic_Repair_Result where Repair_Result_ID=" + this.ResultEditID;
            DataTable dt = SQLHelper.GetDatatable(strsql);
            if (dt.Rows.Count > 0)
            {
                // A stored status of "3" checks Rbt3; "2" and any other value fall back to Rbt2.
                if (dt.Rows[0]["Repair_Status_ID"].ToString() == "3")
                {
                    this.Rbt3.Checked = true;
                }
                else if (dt.Rows[0]["Repair_Status_ID"].ToString() == "2")
                {
                    this.Rbt2.Checked = true;
                }
                else
                {
                    this.Rbt2.Checked = true;
                }
                // ResultStatus is recomputed here because assigning Checked in code does not run
                // the Click handlers that normally keep it in step.
                this.ResultStatus = this.Rbt3.Checked ? 3 : 2;
                this.TxtContent.Text = dt.Rows[0]["Repair_Result_Content"].ToString();
                // Each picture box is shown only when its image column holds text; a database null
                // also becomes "" through ToString, so it stays hidden.
                if (dt.Rows[0]["Repair_Result_Img1"].ToString() != "")
                {
                    this.PicResult1.Visible = true;
                }
                if (dt.Rows[0]["Repair_Result_Img2"].ToString() != "")
                {
                    this.PicResult2.Visible = true;
                }
                if (dt.Rows[0]["Repair_Result_Img3"].ToString() != "")
                {
                    this.PicResult3.Visible = true;
                }
            }

        }
        //关闭
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "报修处理结果-关闭");
            this.Close();
        }
        //保存
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "报修处理结果-保存");
            // Index 0 is the "select second level" placeholder row inserted by
            // cmbRepairFeeParent_SelectedIndexChanged, whose value is 0.
            if (cmbRepairFee.SelectedIndex == 0)
            {
                MessageBox.Show("请选择工费类型!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.AddResult();
        }
        //添加报修结果
        private void AddResult()
        {
            // The IDs and the status go in unquoted as numbers, and the text fields go through
            // SqlText. The date comes from the server's GETDATE in CONVERT style 120, i.e.
            // yyyy-mm-dd hh:mi:ss.
            this.sqlstr = "insert into U_Basic_Repair_Result(Usual_Repair_ID,Repair_Result_Content,Community_ID,Repair_Result_User,Repair_Result_Date,Repair_Status_ID) values("
                                                        + this.RepairEditID + ",'"
                                                        + SqlText(this.TxtContent.Text.Trim().ToString()) + "',"
                                                        + Main.CommunityID + ",'"
                                                        + SqlText(Main.UserName) + "',"
                                                        + "CONVERT(varchar(100), GETDATE(), 120),"
                                                        + this.ResultStatus + ")";
            int i = SQLHelper.Getcmd(sqlstr);
            // Only exactly one affected row counts as success. The repair-record update and the
            // notifications run only in that case, and the update's own result is not checked.
            if (i == 1)
            {
                SetRepairStatus();
                // GetRoomList already drops rows without an OpenID, so a non-empty table means at
                // least one bound owner. The check inside the loop filters the same way again.
                DataTable dt = GetRoomList(RepairEditID);
                if (dt.Rows.Count > 0)
                {
                    for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                    {
                        if (dt.Rows[i1]["RoomOpenid_OpenID"].ToString() != "")
                        {
                            // Each queued message has type "Message4", send status "0", the repair
                            // ID as its link and the local current time as Key3; Keys 4 to 6 are
                            // left empty.
                            string MessageList_MessageType = "Message4";
                            string MessageList_CommunityID = Main.CommunityID;
                            string MessageList_RoomID = dt.Rows[i1]["Room_ID"].ToString();
                            string MessageList_OpenID = dt.Rows[i1]["RoomOpenid_OpenID"].ToString();
                            string MessageList_FirstTitle = dt.Rows[i1]["Room_Code"].ToString() + "业主您好，您的报修单有了新的进展。";
                            string MessageList_Key1 = dt.Rows[i1]["Usual_Repair_Code"].ToString();
                            string MessageList_Key2 = dt.Rows[i1]["Usual_Repair_Reason"].ToString();
                            string MessageList_Key3 = System.DateTime.Now.ToString();
                            string MessageList_Key4 = "";
                            string MessageList_Key5 = "";
                            string MessageList_Key6 = "";
                            string MessageList_LinkID = this.RepairEditID;
                            string MessageList_Remark = "点击查看报修单详情";
                            string MessageList_SendStatus = "0";
                            SaveMessageList(MessageList_MessageType, MessageList_CommunityID, MessageList_RoomID, MessageList_OpenID,
                           MessageList_FirstTitle, MessageList_Key1, MessageList_Key2, MessageList_Key3, MessageList_Key4,
                           MessageList_Key5, MessageList_Key6, MessageList_LinkID, MessageList_Remark, MessageList_SendStatus);
                        }
                    }
                    // The navigation is not awaited; the message box and Close follow straight
                    // after, with only the queued rows carrying the content.
                    webBrowser1.Navigate(HostUrl + "/Message/MessageSendProperty.aspx?PCID=" + Main.CommunityID);
                    MessageBox.Show("提交成功，并发送提醒通知！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // refreshwindow casts Owner to RepairRecordManage, so the caller must set
                    // Owner to that form before showing this one.
                    refreshwindow();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("提交成功，未发送通知提醒（业主未绑定微信）！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    refreshwindow();
                    this.Close();
                }

            }
            else
            {
                MessageBox.Show("提交失败！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //转义SQL字符串中的单引号
        private static string SqlText(string value)
        {
            // Doubles each single quote, so it's becomes it''s inside a quoted SQL literal; a null
            // input becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        //保存将要发送的消息到数据表
        private void SaveMessageList(string MessageList_MessageType, string MessageList_CommunityID, string MessageList_RoomID, string MessageList_OpenID,
            string MessageList_FirstTitle, string MessageList_Key1, string MessageList_Key2, string MessageList_Key3, string MessageList_Key4,
            string MessageList_Key5, string MessageList_Key6, string MessageList_LinkID, string MessageList_Remark, string MessageList_SendStatus)
        {
            string sqlstr = "";
            // CommunityID, RoomID, LinkID and SendStatus go in unquoted as numbers, and every
            // other value is quoted after SqlText. The affected-row count is ignored.
            sqlstr = "insert into Wechat_MessageList(MessageList_MessageType,MessageList_CommunityID,MessageList_RoomID,MessageList_OpenID,MessageList_FirstTitle,MessageList_Key1,MessageList_Key2,MessageList_Key3,MessageList_Key4,MessageList_Key5,MessageList_Key6,MessageList_LinkID,MessageList_Remark,MessageList_SendStatus) values('" +
                SqlText(MessageList_MessageType) + "'," + MessageList_CommunityID + "," + MessageList_RoomID + ",'" +
                SqlText(MessageList_OpenID) + "','" + SqlText(MessageList_FirstTitle) + "','" + SqlText(MessageList_Key1) + "','" + SqlText(MessageList_Key2) + "','" + SqlText(MessageList_Key3) + "','" +
                SqlText(MessageList_Key4) + "','" + SqlText(MessageList_Key5) + "','" + SqlText(MessageList_Key6) + "'," + MessageList_LinkID + ",'" + SqlText(MessageList_Remark) + "'," + MessageList_SendStatus + ")";
            SQLHelper.Getcmd(sqlstr);
        }
        //修改报修单状态
        private void SetRepairStatus()
        {
            // TxtPrice is read-only and holds either "0.00" or a Repair_Fee_Money value, so it
            // goes in unquoted. Example: status 3, fee 5, price 120.00 gives
            // "Usual_Repair_Status=3,Repair_Fee_ID=5,Repair_Fee_Money=120.00 where
            // Usual_Repair_ID=…".
            sqlstr = "update U_Basic_Repair_Record set Usual_Repair_Status=" + this.ResultStatus + ",Repair_Fee_ID=" + cmbRepairFee.SelectedValue.ToString() + ",Repair_Fee_Money=" + TxtPrice.Text.ToString() + " where Usual_Repair_ID=" + this.RepairEditID;
            SQLHelper.Getcmd(sqlstr);
        }
        //刷新列表
        private void refreshwindow()
        {
            RepairRecordManage owner= (RepairRecordManage)Owner;
            owner.Refresh_Method();
        }
        //选择维修中
        private void Rbt2_Click(object sender, EventArgs e)
        {
            this.ResultStatus = 2;
        }
        //选择已完成
        private void Rbt3_Click(object sender, EventArgs e)
        {
            this.ResultStatus = 3;
        }
        //获取已绑定微信的业主列表
        private static DataTable GetRoomList(string BillID)
        {
            string sqlstr = "";
            // Joins the repair record to its room and to the room's OpenID bindings. The final
            // where also drops rows whose left join found no binding, because NULL <> '' is not
            // true. A room bound to several OpenIDs yields one row, and so one message, per
            // OpenID.
            sqlstr += "select *";
            sqlstr += " from(";
            sqlstr += "select Usual_Repair_ID, Usual_Repair_Code, Link_Tel, Usual_Repair_Reason, Room_ID from U_Basic_Repair_Record";
            sqlstr += " where Usual_Repair_ID = " + BillID;
            sqlstr += ") as TA left join (";
            sqlstr += "select Room_ID, Community_ID, Room_Code, Room_Owner from E_Basic_Info_Room";
            sqlstr += ") as TB on TA.Room_ID = TB.Room_ID left join(";
            sqlstr += "select Room_ID, RoomOpenid_OpenID from Wechat_RoomOpenid";
            sqlstr += ") as TC on TB.Room_ID = TC.Room_ID where TC.RoomOpenid_OpenID <> ''";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }
        //图片1
        private void PicResult1_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "查看维修结果图片1");
            OpenPicForm("Repair_Result_Img1", "U_Basic_Repair_Result");
        }
        //图片2
        private void PicResult2_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "查看维修结果图片2");
            OpenPicForm("Repair_Result_Img2", "U_Basic_Repair_Result");
        }
        //图片3
        private void PicResult3_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "查看维修结果图片3");
            OpenPicForm("Repair_Result_Img3", "U_Basic_Repair_Result");
        }
        //打开图片窗体内
        private void OpenPicForm(string ImgID, string TypeBase)
        {
            // Opens modally; the picture form gets the result ID plus the column and table to read
            // the image from.
            RepairResultPicShow newinfo = new RepairResultPicShow();
            newinfo.Owner = this;
            newinfo.StartPosition = FormStartPosition.CenterScreen;
            newinfo.EditID = this.ResultEditID;
            newinfo.PicID = ImgID;
            newinfo.TypeBase = TypeBase;
            newinfo.ShowDialog();
        }
        //绑定维修费用类型
        private void bindcmbRepairFeeParent()
        {
            string str = "select Repair_ParentFee_ID,Repair_ParentFee_Name from U_Basic_Repair_ParentFee where Community_ID=" + Main.CommunityID;
            str += " order by Repair_ParentFee_Name ASC";
            DataTable dt = SQLHelper.GetDatatable(str);
            // A placeholder row with ID 0 is put at index 0 so the list starts with a prompt
            // rather than a real fee type.
            DataRow dr = dt.NewRow();
            dr["Repair_ParentFee_ID"] = "0";
            dr["Repair_ParentFee_Name"] = "选择一级类型";
            dt.Rows.InsertAt(dr, 0);
            this.cmbRepairFeeParent.DataSource = dt;
            this.cmbRepairFeeParent.DisplayMember = "Repair_ParentFee_Name";
            this.cmbRepairFeeParent.ValueMember = "Repair_ParentFee_ID";
        }
        //查询二级维修费用类型
        private void cmbRepairFeeParent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRepairFeeParent.SelectedIndex > -1)
            {
                // The ID is read from the row itself rather than SelectedValue. The event can fire
                // while DataSource is being assigned in bindcmbRepairFeeParent, before ValueMember
                // is set.
                DataRowView dataRowV = (DataRowView)cmbRepairFeeParent.SelectedItem;
                string ParentFeeID = dataRowV.Row["Repair_ParentFee_ID"].ToString();
                DataTable ddt = SQLHelper.GetDatatable("select Repair_Fee_ID,Repair_Fee_Name from U_Basic_Repair_Fee where Repair_ParentFee_ID=" + ParentFeeID + " order by Repair_Fee_Name Asc");
                DataRow dr = ddt.NewRow();
                dr["Repair_Fee_ID"] = "0";
                dr["Repair_Fee_Name"] = "选择二级类型";
                ddt.Rows.InsertAt(dr, 0);
                // DisplayMember and ValueMember are set before DataSource, so SelectedValue
                // already yields the ID when binding raises cmbRepairFee_SelectedIndexChanged.
                this.cmbRepairFee.DisplayMember = "Repair_Fee_Name";
                this.cmbRepairFee.ValueMember = "Repair_Fee_ID";
                this.cmbRepairFee.DataSource = ddt;
            }
        }

        /// <summary>
        /// Keeps TxtPrice in step with the chosen fee type; SetRepairStatus later writes this text
        /// into the repair record.
        /// </summary>
        private void cmbRepairFee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbRepairFee.SelectedIndex != -1)
            {
                // The placeholder value "0" resets the price to 0.00; a real fee ID reads its
                // money from the fee table. If that lookup finds no row, the previous price stays.
                if (this.cmbRepairFee.SelectedValue.ToString() != "0")
                {
                    DataTable ddt = SQLHelper.GetDatatable("select Repair_Fee_Money from U_Basic_Repair_Fee where Repair_Fee_ID=" + this.cmbRepairFee.SelectedValue.ToString());
                    if (ddt.Rows.Count > 0)
                    {
                        this.TxtPrice.Text = ddt.Rows[0][0].ToString();
                    }
                }
                else
                {
                    this.TxtPrice.Text = "0.00";
                }
            }
        }
    }
}
