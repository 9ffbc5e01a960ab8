/*
 * Lists the current community's repair orders with status 2 in a paged, read-only grid, filters
 * them by a keyword, and records reminder notices for the repairers assigned to selected orders.
 * On load it writes a log entry, reads the WeChat host URL, enables the reminder and view buttons
 * by permission, shows the search placeholder and runs the first query. Each query is built by
 * pagebtnclass as nested TOP queries over the derived table in tablename, filtered by wh, then
 * bound to the grid, after which the row and page counts and the paging buttons are refreshed. A
 * reminder looks up each selected order's repairer and WeChat binding, inserts a row into
 * Wechat_MessageList and U_Basic_Repair_Notice, then points the hidden browser at a page on
 * HostUrl with the community ID. The handlers share EditID, wh, sqlstr, RowCount, PageCount and
 * PageCurrent, so paging depends on counts left by the previous query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class RepairNoticeManage : System.Windows.Forms.Form
    {

        /// <summary>
        /// Usual_Repair_ID of the row being acted on, read from the hidden first grid column; an
        /// empty string means no row is chosen, and openwindow refuses to open then.
        /// </summary>
        private string EditID = "";                     //编辑ID
        private int PageRowNum = 25;                    //分页每页行数
        /// <summary>
        /// Total rows matching the current filter, set by getrowcount and used to size the TOP of
        /// the last-page query.
        /// </summary>
        private int RowCount = 0;                       //查询出所有数据行数，方便分页输出
        /// <summary>
        /// Number of pages, computed as the ceiling of RowCount / PageRowNum; for example 60 rows
        /// at 25 per page gives 3, and 0 rows gives 0.
        /// </summary>
        private int PageCount = 0;                      //查询出所有数据行数，方便分页输出
        private int PageCurrent = 1;                    //当前页数
        /// <summary>
        /// Holds the last SQL text run, shared by getrowcount and pagebtnclass; the tablename field
        /// is built from Main.CommunityID when the form is constructed, so the community is fixed
        /// per form instance.
        /// </summary>
        private string sqlstr = "";                     //当前查询SQL语句
        //要查询的表或视图名，必须指定
        private string tablename = "(select top 99999999 TA.Usual_Repair_ID,'维修中' as '状态',Usual_Repair_Code '工单编号',TA.楼座,TA.单元,TA.房间,TA.业主,TA.联系电话,TA.报修日期,TA.故障描述,维修员,ISNULL(催办次数,0) as 催办次数 from (select top 99999999 R.Usual_Repair_ID,R.Usual_Repair_Code,F.Floor_Name as '楼座',U.Unit_Name as '单元',Rm.Room_Code as '房间',Rm.Room_Owner as '业主',R.Link_Tel as '联系电话',R.Appointment_Date as '预约维修时间',R.Usual_Repair_Reason as '故障描述',Usual_Repair_Update '报修日期',Repair_Type_Title '类型',R.Usual_Repair_User as '操作员',R.Usual_Repair_Date as '操作日期',Repairer_ID from U_Basic_Repair_Record R,E_Basic_Info_Floor F,E_Basic_Info_Unit U,E_Basic_Info_Room Rm,U_Basic_Repair_Type RT where R.Room_ID=Rm.Room_ID and Rm.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and R.Repair_Type_ID=RT.Repair_Type_ID and R.Community_ID=" + Main.CommunityID + " and Usual_Repair_Status=2) as TA left join (select Repairer_ID,Repairer_Name '维修员' from Sys_Basic_Repairer where Community_ID=" + Main.CommunityID + ") as TB on TA.Repairer_ID=TB.Repairer_ID left join (select Usual_Repair_ID,COUNT(Repair_Notice_ID) as '催办次数' from U_Basic_Repair_Notice where Community_ID=" + Main.CommunityID + " group by Usual_Repair_ID) as TC on TA.Usual_Repair_ID=TC.Usual_Repair_ID order by Usual_Repair_ID Desc) as TableA";
        //查询结果用来进行排序的字段，必须指定(因采用了首先按顺序分页，最后又按desc倒序的方式，故此处如果是字符型数据，请注意能够正确排序)
        private string sortfield = "Usual_Repair_ID Desc";
        //查询结果用来进行顺序筛选的字段，必须指定
        private string sortingpage = "Usual_Repair_ID Asc";
        //查询条件！ 在分页查询语句中，只能是 where 条件一 and [或 or] 条件二 的形式，不支持后跟 order by group by排序等操作  记住是结尾，order by 可以做
        private string wh = "";
        /// <summary>
        /// Placeholder shown in the search box; btnsele_Click treats this exact text the same as an
        /// empty box, so no filter is applied.
        /// </summary>
        private string DEFAULT_TEXT = "楼座/单元/房间/业主/问题/工单编号";

        public RepairNoticeManage()
        {
            // Must run before GvStyle.SetGridViewType so that dtgv already exists when its style
            // is set.
            InitializeComponent();

            // 设置下表格的默认样式
            GvStyle.SetGridViewType(dtgv);
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        public void Refresh_Method()
        {
            // Counts first so that btnjump_Click compares the spinner against the up-to-date
            // PageCount; the page shown in the spinner is then reloaded rather than going back to
            // page one.
            getrowcount();
            btnjump_Click(null, null);
        }

        /// <summary>
        /// Steps run in this order: log, host URL, permissions, placeholder, query; the placeholder
        /// has to be in place before btnsele_Click, otherwise an empty box is not yet reset and the
        /// first query would read whatever text it holds.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // 进入对应界面时，记录一条日志
            InitForm.AddLog("报修催办", "查看");

            GetHostUrl();

            // 判断操作权限
            CheckRole();

            // 设置默认内容
            SetDefaultText();

            // 查询所有信息
            btnsele_Click(null, null);
        }

        /// <summary>
        /// Static, so one value is shared by every instance of this form; when no setting row
        /// exists it keeps whatever value it already had.
        /// </summary>
        public static string HostUrl = "";

        private void GetHostUrl()
        {
            string sql = "";
            // Reads the host URL configured for the current community; only the first column of
            // the first row is used.
            sql = "select Setting_Url from Wechat_Setting where Community_ID=" + Main.CommunityID ?? "";
            DataTable dtUrl = SQLHelper.GetDatatable(sql);
            if (dtUrl.Rows.Count > 0)
            {
                HostUrl = dtUrl.Rows[0][0].ToString();
            }
        }

        /// <summary>
        /// 检测用户是否有对应功能按钮的权限
        /// </summary>
        private void CheckRole()
        {
            // Main.HP is searched by value for "<form name>-btnadd"; the reminder button and its
            // menu item stay disabled, as set in the designer, unless that entry is present.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnadd"))
            {
                btnadd.Enabled = true;
                新增ToolStripMenuItem.Enabled = true;
            }

            // Same check for the view-order permission, which enables both the toolbar button and
            // the context menu item.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnshow"))
            {
                btnshow.Enabled = true;
                查看ToolStripMenuItem.Enabled = true;
            }

        }

        /// <summary>
        /// 设置默认内容
        /// </summary>
        private void SetDefaultText()
        {
            // Gray text marks the placeholder state; txtsele_Enter clears it only while the text
            // still equals DEFAULT_TEXT.
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        }

        private void txtsele_Enter(object sender, EventArgs e)
        {
            if (txtsele.Text == DEFAULT_TEXT)
            {
                // Clearing the placeholder on focus lets the user type a keyword without first
                // deleting the hint.
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }

        private void txtsele_Leave(object sender, EventArgs e)
        {
            // Restores the gray hint whenever focus leaves an empty box.
            if (string.IsNullOrEmpty(txtsele.Text)) SetDefaultText();
        }

        /// <summary>
        /// 绑定查行状态combo
        /// </summary>
        private void bindcmbStatus()
        {
            //绑定数据源
            string combosql = "select Repair_Status_ID,Repair_Status_Name from Sys_Repair_Status";
            combosql += " order by Repair_Status_ID Asc";
            DataTable dtcombo = SQLHelper.GetDatatable(combosql);
            // A placeholder row with ID "0" is inserted at index 0 so the first item in the list
            // reads as "no status chosen" and sorts ahead of the real statuses.
            DataRow dr = dtcombo.NewRow();
            dr["Repair_Status_ID"] = "0";
            dr["Repair_Status_Name"] = "选择进度";
            dtcombo.Rows.InsertAt(dr, 0);
            cmbStatus.DataSource = dtcombo;
            cmbStatus.DisplayMember = "Repair_Status_Name";
            cmbStatus.ValueMember = "Repair_Status_ID";
        }
        /// <summary>
        /// 绑定报修类型combo
        /// </summary>
        private void bindcmbRepairType()
        {
            //绑定数据源
            string combosql = "select Repair_Type_ID,Repair_Type_Title from U_Basic_Repair_Type";
            combosql += " order by Repair_Type_Index Asc";
            DataTable dtcombo = SQLHelper.GetDatatable(combosql);
            // Same placeholder technique for repair types, whose real rows are ordered by
            // Repair_Type_Index.
            DataRow dr = dtcombo.NewRow();
            dr["Repair_Type_ID"] = "0";
            dr["Repair_Type_Title"] = "选择类型";
            dtcombo.Rows.InsertAt(dr, 0);
            cmbRepairType.DataSource = dtcombo;
            cmbRepairType.DisplayMember = "Repair_Type_Title";
            cmbRepairType.ValueMember = "Repair_Type_ID";
        }

        /// <summary>
        /// 绑定报修属性combo
        /// </summary>
        private void bindcmbRepairAttribute()
        {
            //绑定数据源
            string combosql = "select RepairAttribute_ID,RepairAttribute_Name from Sys_RepairAttribute";
            combosql += " order by RepairAttribute_ID Asc";
            DataTable dtcombo = SQLHelper.GetDatatable(combosql);
            // Same placeholder technique for repair attributes, ordered by ID.
            DataRow dr = dtcombo.NewRow();
            dr["RepairAttribute_ID"] = "0";
            dr["RepairAttribute_Name"] = "选择属性";
            dtcombo.Rows.InsertAt(dr, 0);
            cmbRepairAttribute.DataSource = dtcombo;
            cmbRepairAttribute.DisplayMember = "RepairAttribute_Name";
            cmbRepairAttribute.ValueMember = "RepairAttribute_ID";
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            // 进入对应界面时，记录一条日志
            InitForm.AddLog("报修催办", "催办");


            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                int allSendCount = 0;
                int successCount = 0;
                int failCount = 0;

                // Every selected row is processed; allSendCount counts each attempt, so a row
                // whose order lookup returns nothing is counted in the total but in neither
                // success nor failure. For example 3 selected rows, one without a bound repairer
                // and one with no lookup result, report total 3, success 1, failure 1.
                for (int i2 = 0; i2 < dtgv.SelectedRows.Count; i2++)
                {
                    if (dtgv.SelectedRows[i2].Selected == true)
                    {
                        allSendCount += 1;
                        // Cell 0 holds Usual_Repair_ID, the first column of the derived table;
                        // EditID ends the loop holding the last row processed.
                        this.EditID = dtgv.SelectedRows[i2].Cells[0].Value.ToString();

                        DataTable dt = GetRepairerDT(this.EditID);
                        if (dt.Rows.Count > 0)
                        {
                            // A reminder is only written when the repairer's WeChat binding status
                            // is "2" and an OpenID is present; otherwise the row counts as a
                            // failure.
                            if (dt.Rows[0]["Wechat_BindStatus_ID"].ToString() != "2" || dt.Rows[0]["RepairerOpenid_OpenID"].ToString() == "")
                            {
                                failCount++;
                            }
                            else
                            {
                                string MessageList_MessageType = "Message3";
                                string MessageList_CommunityID = Main.CommunityID;
                                // The repairer ID is stored in the MessageList_RoomID column, and
                                // the order ID in MessageList_LinkID.
                                string MessageList_RoomID = dt.Rows[0]["Repairer_ID"].ToString();
                                string MessageList_OpenID = dt.Rows[0]["RepairerOpenid_OpenID"].ToString();
                                string MessageList_FirstTitle = dt.Rows[0]["Repairer_Name"].ToString() + "您好，您有一个维修工单等待您处理。";
                                string MessageList_Key1 = dt.Rows[0]["Usual_Repair_Code"].ToString();
                                string MessageList_Key2 = dt.Rows[0]["Usual_Repair_Reason"].ToString();
                                string MessageList_Key3 = System.DateTime.Now.ToString();
                                string MessageList_Key4 = "";
                                string MessageList_Key5 = "";
                                string MessageList_Key6 = "";
                                string MessageList_LinkID = this.EditID;
                                string MessageList_Remark = "点击查看工单详情";
                                // Send status "0" is written with each new message row.
                                string MessageList_SendStatus = "0";

                                SaveMessageList(
                                    MessageList_MessageType,
                                    MessageList_CommunityID,
                                    MessageList_RoomID,
                                    MessageList_OpenID,
                                    MessageList_FirstTitle,
                                    MessageList_Key1,
                                    MessageList_Key2,
                                    MessageList_Key3,
                                    MessageList_Key4,
                                    MessageList_Key5,
                                    MessageList_Key6,
                                    MessageList_LinkID,
                                    MessageList_Remark,
                                    MessageList_SendStatus
                                    );

                                // Records the reminder itself; the list's 催办次数 column counts these
                                // rows per order, so the refresh at the end shows the new total.
                                SaveNoticeList(Main.CommunityID, this.EditID, MessageList_RoomID);
                                successCount += 1;
                            }
                        }
                    }
                }

                // Requests the host page with the community ID in the hidden browser after all
                // rows are stored, so a single request follows the whole batch.
                webBrowser1.Navigate(HostUrl + "/Message/MessageSendProperty.aspx?PCID=" + Main.CommunityID);

                string msg = "催收通知发送完毕！\n共发送：" + allSendCount.ToString() + "条。\n" + "发送成功：" + successCount.ToString() + "条。\n";
                if (failCount > 0)
                {
                    msg += "发送失败：" + failCount.ToString() + "条（请检查维修人员是否未绑定微信账号！）";
                }

                MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Re-runs the current search from the first page so the reminder counts are
                // reloaded.
                btnsele_Click(null, null);
            }
            else
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //SQL 文本值中的单引号转义
        private static string SqlText(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal; for
            // example O'Neil becomes O''Neil, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        //写入推送列表
        private void SaveNoticeList(string Community_ID, string Usual_Repair_ID, string Repairer_ID)
        {
            string sql = "";
            // IDs are concatenated unquoted as numbers, the user name is quoted, and both dates
            // come from the database clock formatted with CONVERT style 120.
            sql = "insert into U_Basic_Repair_Notice(Community_ID,Usual_Repair_ID,Repairer_ID,Repair_Notice_SendDate,Repair_Notice_User,Repair_Notice_Date) values(" + Community_ID + "," + Usual_Repair_ID + "," + Repairer_ID + ",CONVERT(varchar(100), GETDATE(), 120),'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120))";
            SQLHelper.Getcmd(sql);

        }
        //写入消息列表
        private void SaveMessageList(string MessageList_MessageType, string MessageList_CommunityID, string MessageList_RoomID, string MessageList_OpenID, string MessageList_FirstTitle, string MessageList_Key1, string MessageList_Key2, string MessageList_Key3, string MessageList_Key4, string MessageList_Key5, string MessageList_Key6, string MessageList_LinkID, string MessageList_Remark, string MessageList_SendStatus)
        {
            string sql = "";
            // Text fields pass through SqlText and are quoted, while the community, repairer, link
            // and status values are inserted unquoted as numbers.
            sql = "insert into Wechat_MessageList(MessageList_MessageType,MessageList_CommunityID,MessageList_RoomID,MessageList_OpenID,MessageList_FirstTitle,MessageList_Key1,MessageList_Key2,MessageList_Key3,MessageList_Key4,MessageList_Key5,MessageList_Key6,MessageList_LinkID,MessageList_Remark,MessageList_SendStatus) values('" + SqlText(MessageList_MessageType) + "'," + MessageList_CommunityID + "," + MessageList_RoomID + ",'" + SqlText(MessageList_OpenID) + "','" + SqlText(MessageList_FirstTitle) + "','" + SqlText(MessageList_Key1) + "','" + SqlText(MessageList_Key2) + "','" + SqlText(MessageList_Key3) + "','" + SqlText(MessageList_Key4) + "','" + SqlText(MessageList_Key5) + "','" + SqlText(MessageList_Key6) + "'," + MessageList_LinkID + ",'" + SqlText(MessageList_Remark) + "'," + MessageList_SendStatus + ")";
            SQLHelper.Getcmd(sql);
        }

        //获取维修人和openid关系
        private DataTable GetRepairerDT(string BillID)
        {
            string sql = "";
            sql += "select *";
            sql += " from(";
            sql += "select Usual_Repair_ID, Usual_Repair_Code, Link_Tel, Usual_Repair_Reason, Repairer_ID from U_Basic_Repair_Record";
            // Selects a single repair record by ID, then left-joins its repairer and the
            // repairer's WeChat OpenID record, so a missing repairer or binding yields null
            // columns rather than no row.
            sql += " where Usual_Repair_ID = " + BillID ?? "";
            sql += ") as TA left join (";
            sql += "select Repairer_ID, Community_ID, Repairer_Name, Repairer_Tel from Sys_Basic_Repairer";
            sql += ") as TB on TA.Repairer_ID = TB.Repairer_ID left join(";
            sql += "select Repairer_ID, RepairerOpenid_OpenID, Wechat_BindStatus_ID from Wechat_RepairerOpenid";
            sql += ") as TC on TB.Repairer_ID = TC.Repairer_ID";
            DataTable dt = SQLHelper.GetDatatable(sql);
            return dt;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // 进入对应界面时，记录一条日志
            InitForm.AddLog("报修催办", "关闭");

            this.Close();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            // The filter is rebuilt from scratch on every search, so an empty or placeholder box
            // clears any earlier filter.
            this.wh = "";
            //判空
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                string key = SqlText(txtsele.Text.Trim());
                // Building, unit and room must match exactly, while owner, order number and fault
                // description match as substrings; the leading space and the closing parenthesis
                // let this be appended directly after "where 1=1" and before "order by" in the
                // page queries.
                wh = " and (楼座 = '" + key + "' or 单元 = '" + key + "' or 房间 = '" + key + "' or 业主 like '%" + key + "%' or 工单编号 like '%" + key + "%' or 故障描述 like '%" + key + "%')";
            }
            //默认显示首页列表
            pagebtnclass("首页");
        }

        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            // 显示前先判断该行是否选中状态
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // Only the first selected row is opened, even when several are selected.
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                openwindow("查看");
            }
        }

        private void dtgv_Click(object sender, EventArgs e)
        {
            // 显示前先判断该行是否选中状态
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// 打开编辑界面
        /// </summary>
        /// <param name="opentype">编辑界面类型</param>
        private void openwindow(string opentype)
        {
            // The dialog is always set to 查看 mode with the chosen EditID and this form as its
            // source, and is shown modally with this form as owner.
            RepairRecordManageAddEdit dig = new RepairRecordManageAddEdit();
            dig.Owner = this;
            dig.StartPosition = FormStartPosition.CenterScreen;
            if (EditID != "")
            {
                dig.Text = "查看";
                dig.FormType = "查看";
                dig.EditID = EditID;
                dig.SourceType = "RepairNoticeManage";
            }
            else
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dig.ShowDialog();
        }

        private void btnfirstpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("首页");
        }

        private void btnprepage_Click(object sender, EventArgs e)
        {
            pagebtnclass("前页");
        }

        private void btnnextpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("后页");
        }

        private void btnlastpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("尾页");
        }

        private void btnjump_Click(object sender, EventArgs e)
        {
            // The form's AcceptButton is this hidden button, so pressing Enter jumps to the page
            // in the spinner.
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            // Any number at or past the last page loads the last page, and 0 loads the first.
            if (PageCurrent >= PageCount)
            {
                pagebtnclass("尾页");
            }
            else if (PageCurrent == 0)
            {
                pagebtnclass("首页");
            }
            else
            {
                // Steps back one page because the 后页 branch adds one again; for example asking for
                // page 2 of 3 sets PageCurrent to 1, and 后页 then loads page 2.
                PageCurrent -= 1;
                pagebtnclass("后页");
            }
        }

        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            // Divides as decimals before the ceiling, so 60 rows at 25 per page gives 2.4, rounded
            // up to 3 pages.
            PageCount = Convert.ToInt32(Math.Ceiling((Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum))));
            // Limits the spinner to the real page count; with no rows the maximum becomes 0.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        /// <summary>
        /// 列表的分页按钮
        /// </summary>
        /// <param name="btnname">按钮文字</param>
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")   //通过判断按下按钮的标题选择在那条数据上开始显示
            {
                // When the spinner is at 0, which happens after a query with no rows, it and
                // PageCurrent are left unchanged.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                // The first page needs no nesting: the top 25 rows in descending ID order.
                sqlstr = "select top " + this.PageRowNum.ToString() + " * from " + this.tablename + " where 1 = 1 " + this.wh + "order by " + this.sortfield;
            }
            else if (btnname == "前页")
            {
                PageCurrent -= 1;
                ndpageCurrent.Value = PageCurrent;
                // Takes the top PageRowNum * PageCurrent rows descending, keeps the lowest
                // PageRowNum of them by sorting ascending, then restores descending order; for
                // page 2 at 25 rows that yields rows 26 to 50 of the descending list.
                sqlstr = "select * from (select top " + this.PageRowNum.ToString() + " * from (select top " + Convert.ToString(this.PageRowNum * PageCurrent) + " * from " + this.tablename + " where 1=1 " + wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent += 1;
                ndpageCurrent.Value = PageCurrent;
                // On the last page the inner TOP uses only the rows left over, so a short final
                // page does not repeat rows from the page before.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString(this.RowCount - (this.PageCurrent - 1) * PageRowNum) + " * from (select top " + this.RowCount.ToString() + " * from " + this.tablename + " where 1=1 " + wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + this.PageRowNum.ToString() + " * from (select top " + Convert.ToString(this.PageRowNum * PageCurrent) + " * from " + this.tablename + " where 1=1 " + wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                // With 60 rows and 3 pages, 60 - 2 * 25 = 10, so the last page shows the 10 lowest
                // IDs, sorted descending.
                sqlstr = "select * from (select top " + Convert.ToString(this.RowCount - (this.PageCurrent - 1) * PageRowNum) + " * from (select top " + this.RowCount.ToString() + " * from " + this.tablename + " where 1=1 " + wh + "order by " + this.sortfield + ") as A order by " + this.sortingpage + ") as B order by " + this.sortfield;
            }

            DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
            // Binding raises DataBindingComplete, which clears EditID and the selection.
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;

            // Hides Usual_Repair_ID; the code still reads it from cell 0.
            dtgv.Columns[0].Visible = false;

            // Counts are refreshed after each page load, so the 后页 and 尾页 branches use RowCount
            // and PageCount from the previous call.
            getrowcount();
            setpagebtn();
        }

        /// <summary>
        /// DataGridView 行号自添加函数
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush v_SolidBrush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                // Row numbers restart at 1 on every page because they come from the row index
                // within the bound page.
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                // Draws the number in the row header 10 pixels right of and 5 pixels below the
                // row's top-left corner, falling back to the grid's font when the row style has
                // none.
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// 是否禁用前后首尾按钮
        /// </summary>
        private void setpagebtn()
        {
            // With zero or one page every paging button is disabled; the other branches disable
            // the forward buttons on the last page and the backward buttons on the first.
            if (PageCount == 1 || PageCount == 0)
            {
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == PageCount)
            {
                btnfirstpage.Enabled = true;
                btnprepage.Enabled = true;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == 1 || PageCurrent == 0)
            {
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = true;
                btnlastpage.Enabled = true;
            }
            else
            {
                btnfirstpage.Enabled = true;
                btnprepage.Enabled = true;
                btnnextpage.Enabled = true;
                btnlastpage.Enabled = true;
            }
        }

        //表格右键菜单
        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnadd_Click(null, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }

        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Header clicks have a row index of -1 and are ignored, so the menu only opens
                // over data rows.
                if (e.RowIndex >= 0)
                {
                    // A right-click replaces any multi-row selection with the clicked row, so a
                    // reminder from the menu acts on that single row.
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0) dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Sets EditID so 查看 from the menu opens the clicked order.
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                }
            }
        }
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openwindow("查看");
        }

        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each rebind clears the chosen row, so openwindow shows its warning until a new row
            // is picked.
            EditID = "";
            dtgv.ClearSelection();
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStatus.SelectedIndex > -1)
            {
            }
        }

        private void btnshow_Click(object sender, EventArgs e)
        {
            // Opens the row last chosen by a click, double-click or right-click, through EditID.
            openwindow("查看");
        }
    }
}
