/*
 * Shows a community's house lease records in a paged, read-only grid where the user can filter,
 * view, delete and export them. The filter controls build the shared clause fragment wh.
 * pagebtnclass wraps the joined query in tablename inside nested TOP queries to fetch one page,
 * then calls getrowcount to refresh RowCount and PageCount, which the next page request and
 * setpagebtn depend on. Grid clicks store the selected row's LeaseHouse_ID in EditID for the view
 * dialogs. A deletion first checks for newer records and settled fees, then removes receivables
 * and the lease row and resets the room status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class HouseLeaseItem : Form
    {
        #region 变量定义
        //编辑的对象ID
        private string EditID = "";
        /// <summary>
        /// Placeholder shown in txtsele by SetDefaultText; btnsele_Click treats this exact text the
        /// same as an empty box, so it never becomes a search keyword.
        /// </summary>
        private const string DEFAULT_TEXT = "车位/房间/业主/电话";
        //每页显示的行数
        private int PageRowNum = 25;
        //设置要用到的变量
        private int RowCount = 0;
        /// <summary>
        /// Recomputed by getrowcount after every page load; the 后页 and 尾页 branches of pagebtnclass
        /// use the value from the previous count.
        /// </summary>
        private int PageCount = 0;
        /// <summary>
        /// One-based page number kept in step with the ndpageCurrent spinner; pagebtnclass moves it
        /// before it builds the page query.
        /// </summary>
        private int PageCurrent = 1;
        /// <summary>
        /// Holds the last count or page query; several methods declare a local sqlstr that hides
        /// this field.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Derived table filtered by the current community, joining lease rows to lease type, room,
        /// unit and building names, with Chinese column aliases that the wh filters and the grid
        /// use. LeaseHouse_ID comes first and Room_ID last so pagebtnclass can hide them. The TOP
        /// lets SQL Server accept the ORDER BY inside a derived table.
        /// </summary>
        private string tablename = "(select top 99999999 TA.LeaseHouse_ID,TE.Floor_Name '楼座',TD.Unit_Name '单元',TC.Room_Code '房间',LeaseHouse_ContractCode '合同编号',convert(char(10),LeaseHouse_SDate,120) '租赁开始日期',LeaseHouse_MonthNum '租赁周期',convert(char(10),LeaseHouse_EDate,120) '租赁截止日期',CAST(TA.LeaseHouse_Price as Decimal(20,2)) '单价',CAST(TA.LeaseHouse_LeaseMoney as Decimal(20,2)) '租金金额',TB.HouseLeaseType_Name '操作类型',TA.LeaseHouse_Name '租户姓名',TA.LeaseHouse_Tel '联系电话',TA.LeaseHouse_User '操作人',TA.LeaseHouse_Date  '操作日期',TC.Room_ID from (select LeaseHouse_ID,Room_ID,LeaseHouse_Name,LeaseHouse_Tel,HouseLeaseType_ID,LeaseHouse_Price,LeaseHouse_ContractCode,LeaseHouse_SDate,LeaseHouse_EDate,LeaseHouse_MonthNum,LeaseHouse_LeaseMoney,LeaseHouse_DepositMoney,LeaseHouse_OutDate,LeaseHouse_MoneyT,LeaseHouse_User,LeaseHouse_Date from E_Fee_LeaseHouse where Community_ID=" + Main.CommunityID + ") as TA left join (select HouseLeaseType_ID,HouseLeaseType_Name from Sys_HouseLeaseType) as TB on TA.HouseLeaseType_ID=TB.HouseLeaseType_ID left join (select Room_ID,Unit_ID,Room_Code,Room_LeasePrice from E_Basic_Info_Room) as TC on TA.Room_ID=TC.Room_ID left join (select Unit_ID,Unit_Name,Floor_ID from E_Basic_Info_Unit) as TD on TC.Unit_ID=TD.Unit_ID left join (select Floor_ID,Floor_Name from E_Basic_Info_Floor) as TE on TD.Floor_ID=TE.Floor_ID order by LeaseHouse_ID Desc) as TableA";
        /// <summary>
        /// Display order, newest ID first; paging queries end with this order so each page reads
        /// top-down.
        /// </summary>
        private string sortfield = "LeaseHouse_ID Desc";
        /// <summary>
        /// Reverse of sortfield, used in the middle of the nested paging queries to pick the tail
        /// of the first N rows.
        /// </summary>
        private string sortingpage = "LeaseHouse_ID Asc";
        /// <summary>
        /// Extra filter clauses, each starting with " and ", appended after "where 1=1" in the
        /// count, page and export queries; it is rebuilt only by btnsele_Click.
        /// </summary>
        private string wh = "";
        //租赁收费项目
        private string HouseChargeID;
        /// <summary>
        /// The eight ID/name fields below are filled only by GetHouseLeaseIDName when exactly four
        /// lease charge items exist.
        /// </summary>
        private string HouseChargeName;
        //押金收费项目
        private string HouseDepositID;
        private string HouseDepositName;
        //租赁收费项目（代交）
        private string HouseChargeIDT;
        private string HouseChargeNameT;
        //押金收费项目（代交）
        private string HouseDepositIDT;
        private string HouseDepositNameT;
        #endregion

        public HouseLeaseItem()
        {
            InitializeComponent();

            //设置dataGridView控件的可视化样式
            GvStyle.SetGridViewType(dtgv);
        }
        /// <summary>
        /// 刷新form
        /// </summary>
        public void Refresh_Method()
        {
            // The count must run first, so that btnjump_Click compares the spinner against the
            // current PageCount and the 后页/尾页 queries use the current RowCount, for example after
            // a deletion shrinks the result.
            getrowcount();
            btnjump_Click(null, null);
        }
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Logs the view action before anything else runs, so it is logged even when the form
            // later closes for lack of charge items.
            InitForm.AddLog("房屋租赁记录", "查看");
  
            //判断登录用户所拥有的权限
            CheckRole();

            //绑定收费类型下拉框
            bindcmbCharge();
            //绑定楼座下拉框
            bindcmbFloor();
            //设置日期框
            InitDate();

            // Runs after both combos are bound and InitDate has blanked the pickers, so the first
            // page is unfiltered: index 0 is the placeholder row and the date texts trim to empty.
            btnsele_Click(null, null);

            // Runs after the first page is shown; when the charge setup is incomplete it shows a
            // message and closes the form.
            GetHouseLeaseIDName();
        }
        //判断登录用户所拥有的权限
        private void CheckRole()
        {
            // Permissions are matched as values in Main.HP of the form "HouseLeaseItem-btndelete";
            // one grant enables both the delete button and its context menu item.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btndelete"))
            {
                btndelete.Enabled = true;
                删除ToolStripMenuItem.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                btnexport.Enabled = true;
            }
        }

        private void SetDefaultText()
        {
            txtsele.Text = DEFAULT_TEXT;
            txtsele.ForeColor = Color.Gray;
        } 
        private void txtsele_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder only when it is showing, so text the user typed is kept when
            // the box gets focus again.
            if (txtsele.Text == DEFAULT_TEXT)
            {
                txtsele.Text = "";
                txtsele.ForeColor = Color.Black;
            }
        }
        private void txtsele_Leave(object sender, EventArgs e)
        {
            // Restores the grey placeholder only when the box is left empty.
            if (string.IsNullOrEmpty(txtsele.Text))
                SetDefaultText ();
        }

        /// <summary>
        /// 设置日期选择控件
        /// </summary>
        private void InitDate()
        {
            // 日期框先空着（不按日期过滤），选过日期后才显示并参与查询。
            EventHandler show = (s, e) => ((DateTimePicker)s).CustomFormat = "yyyy-MM-dd";
            foreach (DateTimePicker d in new[] { TxtSDate, TxtEDate })
            {
                // A single-space format makes the picker's Text trim to "", which btnsele_Click
                // reads as no date filter; once the "yyyy-MM-dd" format is set by ValueChanged or
                // CloseUp, the text is non-empty and the date takes part in the query.
                d.CustomFormat = " ";
                d.ValueChanged += show;
                d.CloseUp += show;
            }
        }
        #region  ====查找租售的收费编号
        //查找租售的收费编号
        private void GetHouseLeaseIDName()
        {
            string sqlstr = "";

            sqlstr = "select Charging_Item_ID,Charging_Item_Name,Charging_Item_HouseLeaseType,Charging_Item_ID_Contact from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Community_ID=" + Main .CommunityID + " order by Charging_Item_ID ASC";

            DataTable dt = SQLHelper.GetDatatable(sqlstr);

            // The setup is accepted only when exactly four lease-tagged charge items exist; any
            // other count, including zero or five, shows the error and closes the form.
            if (dt.Rows.Count == 4)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row is sorted by Charging_Item_HouseLeaseType (1 for rent, 2 for
                    // deposit) and by whether Charging_Item_ID_Contact is "0" (normal) or anything
                    // else (the 代交 variant). If two rows fall in the same class, the later one by
                    // ID wins.
                    if (dt.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "1" && dt.Rows[i]["Charging_Item_ID_Contact"].ToString() == "0")
                    {
                        //租赁收费项目
                        HouseChargeID = dt.Rows[i]["Charging_Item_ID"].ToString();
                        HouseChargeName = dt.Rows[i]["Charging_Item_Name"].ToString();
                    }
                    else if (dt.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "1" && dt.Rows[i]["Charging_Item_ID_Contact"].ToString() != "0")
                    {
                        //租赁收费项目（代交）
                        HouseChargeIDT = dt.Rows[i]["Charging_Item_ID"].ToString();
                        HouseChargeNameT = dt.Rows[i]["Charging_Item_Name"].ToString();
                    }
                    else if (dt.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "2" && dt.Rows[i]["Charging_Item_ID_Contact"].ToString() == "0")
                    {
                        //押金收费项目
                        HouseDepositID = dt.Rows[i]["Charging_Item_ID"].ToString();
                        HouseDepositName = dt.Rows[i]["Charging_Item_Name"].ToString();
                    }
                    else if (dt.Rows[i]["Charging_Item_HouseLeaseType"].ToString() == "2" && dt.Rows[i]["Charging_Item_ID_Contact"].ToString() != "0")
                    {
                        //押金收费项目（代交）
                        HouseDepositIDT = dt.Rows[i]["Charging_Item_ID"].ToString();
                        HouseDepositNameT = dt.Rows[i]["Charging_Item_Name"].ToString();
                    }
                }
            }
            else
            {
                MessageBox.Show("错误：缺少房屋租金、押金费用信息，无法进行租赁、续租操作!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }
        #endregion

        #region  ====绑定下拉框事件
        /// <summary>
        /// 绑定收费类型下拉框
        /// </summary>
        private void bindcmbCharge()
        {
            #region 收费类型绑定
            string sqlstr = "select HouseLeaseType_ID,HouseLeaseType_Name from Sys_HouseLeaseType order by HouseLeaseType_ID Asc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // A placeholder row with ID "0" is inserted at index 0; btnsele_Click depends on index
            // 0 meaning no type is chosen.
            DataRow dr = dt.NewRow();
            dr["HouseLeaseType_ID"] = "0";
            dr["HouseLeaseType_Name"] = "选择操作类型";
            dt.Rows.InsertAt(dr, 0);
            CmbLeaseType.DataSource = dt;
            CmbLeaseType.DisplayMember = "HouseLeaseType_Name";
            CmbLeaseType.ValueMember = "HouseLeaseType_ID";
            #endregion
        }
        /// <summary>
        /// 根据物业管理公司绑定楼座下拉框
        /// </summary>
        private void bindcmbFloor()
        {

            #region 楼座绑定
            string sqlstr = "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // Same placeholder pattern as the type combo: index 0 is "选择楼座", and btnsele_Click
            // skips the building filter while it is selected.
            DataRow dr = dt.NewRow();
            dr["Floor_ID"] = "0";
            dr["Floor_Name"] = "选择楼座";
            dt.Rows.InsertAt(dr, 0);
            CmbFloor.DataSource = dt;
            CmbFloor.DisplayMember = "Floor_Name";
            CmbFloor.ValueMember = "Floor_ID";
            #endregion

        }
        #endregion
        /// <summary>
        /// 删除记录
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            // The delete attempt is logged before the selection check, so cancelled or refused
            // attempts are logged too.
            InitForm.AddLog("房屋租赁记录", "删除");

            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult d = MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel);
            if (d == DialogResult.OK)
            {
                // Both IDs come from the hidden columns, by name, so they still work with the
                // columns invisible.
                string LeaseID = dtgv.SelectedRows[0].Cells["LeaseHouse_ID"].Value.ToString();
                string RoomID = dtgv.SelectedRows[0].Cells["Room_ID"].Value.ToString();

                //判断该房间的后续记录
                if (CheckExist(LeaseID, RoomID))
                {
                    MessageBox.Show("删除失败，只允许删除每个车位最新的一条租售记录！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Refresh_Method();
                }
                else
                {
                    //判断费用是否结算过
                    if (!CheckFee(LeaseID, RoomID))
                    {
                        //房间状态
                        string HouseLeaseStatusID = "";
                        if (dtgv.SelectedRows[0].Cells["操作类型"].Value.ToString() == "租赁")
                        {
                            HouseLeaseStatusID = "1";
                        }
                        else if (dtgv.SelectedRows[0].Cells["操作类型"].Value.ToString() == "续租")
                        {
                            HouseLeaseStatusID = "2";
                        }
                        else if (dtgv.SelectedRows[0].Cells["操作类型"].Value.ToString() == "退租")
                        {
                            HouseLeaseStatusID = "2";
                        }
                        else if (dtgv.SelectedRows[0].Cells["操作类型"].Value.ToString() == "收费")
                        {
                            HouseLeaseStatusID = "2";
                        }

                        //删除费用
                        DeleteFee(LeaseID, RoomID);

                        //删除房屋租赁信息
                        int c = SQLHelper.Getcmd("delete from E_Fee_LeaseHouse where LeaseHouse_ID=" + LeaseID);
                        // The room status is changed only when exactly one lease row was reported
                        // deleted; any other count shows the retry message and leaves the room as
                        // it was.
                        if (c == 1)
                        {
                            //更新房间状态                       
                            UpdateStatus(RoomID, HouseLeaseStatusID);

                            MessageBox.Show("删除成功", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Refresh_Method();
                        }
                        else
                        {
                            MessageBox.Show("删除失败，请刷新页面后重试", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        MessageBox.Show("费用已经结算了，不能删除了！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                }
            }
        }
        #region 删除后相关的更新及校验操作
        /// <summary>
        /// 判断删除租售信息时，相关租售是否存在 租售信息ID，房间ID
        /// </summary>
        /// <param name="BillID"></param>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        private bool CheckExist(string BillID, string RoomID)
        {
            // True when the same room in this community has any lease record with a larger
            // LeaseHouse_ID than the one being deleted.
            DataTable dt = SQLHelper.GetDatatable("select LeaseHouse_ID from E_Fee_LeaseHouse where Community_ID=" + Main.CommunityID + " and Room_ID=" + RoomID + " and LeaseHouse_ID>" + BillID);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 判断租售费用是否结算过，租售信息ID，房间ID
        /// </summary>
        /// <param name="BillID"></param>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        private bool CheckFee(string BillID, string RoomID)
        {
            string sqlstr = "";
            // Links receivables to the lease record through Contact_ID and limits them to
            // lease-tagged charge items of the current community, so other fees on the same room
            // are ignored.
            sqlstr = "select Accounts_Receivable_ID from E_Fee_Accounts_Receivable where Receive_Fee_Void=0 and Receive_Fee_Status=1 and Room_ID=" + RoomID + " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Community_ID=" + Main.CommunityID + ") and Contact_ID=" + BillID + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void UpdateStatus(string RoomID, string StatusID)
        {
            // StatusID goes into the SQL unquoted, so the empty string that btndelete_Click leaves
            // for an unknown type produces an invalid statement.
            SQLHelper.Getcmd("update E_Basic_Info_Room set HouseLeaseStatus_ID=" + StatusID + " where Room_ID=" + RoomID);
        }
        //删除租金押金费用
        private void DeleteFee(string BillID, string RoomID)
        {
            SQLHelper.Getcmd("delete from E_Fee_Accounts_Receivable where Contact_ID=" + BillID + " and Receive_Fee_Void=0 and Receive_Fee_Status=0 and Room_ID=" + RoomID + " and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Community_ID=" + Main.CommunityID + ")");
        }

        #endregion

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("房屋租赁记录", "关闭");
            this.Close();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            // wh is rebuilt from scratch on every search, so clearing a control drops its filter.
            wh = "";
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                // Single quotes are doubled so a keyword such as O'Neil stays inside the SQL
                // string literal. The keyword is matched as a substring of the room, tenant name
                // or phone.
                string keyword = txtsele.Text.Trim().Replace("'", "''");
                wh = wh + " and (房间 like '%" + keyword + "%' or 租户姓名 like '%" + keyword + "%' or 联系电话 like '%" + keyword + "%')";
            }
            // The pickers' Text is blank until a date is chosen (see InitDate), so an untouched
            // picker adds no bound.
            if (TxtSDate.Text.Trim().ToString() != "")
            {
                wh = wh + " and 操作日期 >= '" + InitForm.FormatSDateStr(TxtSDate.Value) + "'";
            }
            if (TxtEDate.Text.Trim().ToString() != "")
            {
                wh = wh + " and 操作日期 <= '" + InitForm.FormatEDateStr(TxtEDate.Value) + "'";
            }
            // The filter compares displayed names against the aliased columns of TableA, not IDs,
            // because the derived table exposes only names.
            if (CmbLeaseType.SelectedIndex != 0)
            {
                wh = wh + " and 操作类型='" + CmbLeaseType.Text.ToString().Replace("'", "''") + "'";
            }
            if (CmbFloor.SelectedIndex != 0)
            {
                wh = wh + " and 楼座='" + CmbFloor.Text.ToString().Replace("'", "''") + "'";
            }
            //获取记录总数，并计算出总页数
            pagebtnclass("首页");
        }
        //双击编辑
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // Column 0 is the hidden LeaseHouse_ID.
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                openwindow();
            }
        }
        //选中一行，存储该行的ID
        private void dtgv_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }
        //打开编辑窗口
        private void openwindow()
        {
            // Needs both a stored EditID and exactly one selected row. dtgv_DataBindingComplete
            // clears EditID after each reload, so a new click or right-click is needed before
            // viewing.
            if (EditID != "" && dtgv.SelectedRows.Count == 1)
            {
                // The dialog is chosen by operation type: 租赁 and 续租 share HouseLeaseSee, 退租 opens
                // HouseTuiEdit and 收费 opens HouseFeeSee. A row of any other type opens nothing and
                // shows no message.
                if (dtgv.SelectedRows[0].Cells["操作类型"].Value.ToString() == "租赁" || dtgv.SelectedRows[0].Cells["操作类型"].Value.ToString() == "续租")
                {
                    HouseLeaseSee u = new HouseLeaseSee();
                    u.Owner = this;
                    u.StartPosition = FormStartPosition.CenterScreen;
                    u.EditID = this.EditID = EditID;
                    u.FormType = "查看";
                    u.Text = "租赁查看";
                    u.ShowDialog();
                }
                else if (dtgv.SelectedRows[0].Cells["操作类型"].Value.ToString() == "退租")
                {
                    HouseTuiEdit u = new HouseTuiEdit();
                    u.Owner = this;
                    u.StartPosition = FormStartPosition.CenterScreen;
                    u.EditID = this.EditID = EditID;
                    u.FormType = "查看";
                    u.Text = "退租查看";
                    u.ShowDialog();
                }
                else if (dtgv.SelectedRows[0].Cells["操作类型"].Value.ToString() == "收费")
                {
                    HouseFeeSee u = new HouseFeeSee();
                    u.Owner = this;
                    u.StartPosition = FormStartPosition.CenterScreen;
                    u.EditID = this.EditID = EditID;
                    u.FormType = "查看";
                    u.Text = "收租金查看";
                    u.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("请选中一条明细再进行查看", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        #region 分页按钮
        private void btnfirstpage_Click(object sender, EventArgs e)
        {
            //首页
            pagebtnclass("首页");
        }

        private void btnprepage_Click(object sender, EventArgs e)
        {
            //前页
            pagebtnclass("前页");
        }

        private void btnnextpage_Click(object sender, EventArgs e)
        {
            //后页
            pagebtnclass("后页");
        }

        private void btnlastpage_Click(object sender, EventArgs e)
        {
            //尾页
            pagebtnclass("尾页");
        }

        /// <summary>
        /// The form's AcceptButton is this 2×2 button, so pressing Enter in the page spinner jumps
        /// to the typed page.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
            //跳转
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            //判断输入的页码是不是大于最大页
            if (PageCurrent >= PageCount)
            {
                pagebtnclass("尾页");
            }
            //判断输入的页码是不是等于开始页
            else if (PageCurrent == 0)
            {
                pagebtnclass("首页");
            }
            else
            {
                // Steps back one page so that the 后页 branch, which adds one, builds the query for
                // the requested page. For example, typing 2 sets PageCurrent to 1, and 后页 loads
                // page 2.
                PageCurrent--;
                pagebtnclass("后页");
            }
        }
        #endregion

        #region 分页公共方法
        /// <summary>
        /// 分页及统计方法
        /// </summary>
        private void getrowcount()
        {
            //获取记录总数，并计算出总页数
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            // Converts to decimal before dividing so the ceiling is not lost to integer division:
            // 60 / 25 gives 2.4, which rounds up to 3, and 0 rows give 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // The spinner's maximum follows the page count, so the user cannot pick a page beyond
            // the last one.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }
        /// <summary>
        /// 分页按钮方法及记录总数方法
        /// </summary>
        /// <param name="btnname">按钮名称</param>
        public void pagebtnclass(string btnname)
        {

            if (btnname == "首页")
            {
                // PageCurrent and the spinner are reset to 1 only when the spinner is not already
                // at 0.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            }
            else if (btnname == "前页")
            {
                PageCurrent--;
                ndpageCurrent.Value = PageCurrent;
                // Previous page by nesting: the first PageRowNum×PageCurrent rows in display
                // order, the last PageRowNum of those taken by reversing the order, then put back
                // into display order. With 25 rows per page and a move to page 2, this reads rows
                // 26–50.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent++;
                ndpageCurrent.Value = PageCurrent;
                // On the last page only the remainder is fetched. With 60 rows and 3 pages,
                // RowCount − 2×25 = 10, so the tail of all 60 rows gives the last 10 records.
                if (PageCurrent == PageCount)
                {
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                // Uses the same remainder query as the final 后页 step, based on the RowCount from
                // the previous count.
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;
            // The hidden columns are the first and the Room_ID column. They stay in the table
            // because the delete, view and export code read them.
            dtgv.Columns[0].Visible = false;
            dtgv.Columns["Room_ID"].Visible = false;
            // The count runs after the page is loaded, so the label, the spinner maximum and the
            // button states reflect the current filter.
            getrowcount();
            setpagebtn();
        }

        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush v_SolidBrush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int v_Width = 0;

                // Row indexes start at 0, so the header shows index + 1, drawn 10 px right of and
                // 5 px below the row's top-left corner.
                v_Width = e.RowIndex + 1;

                string v_Line_No = v_Width.ToString();

                e.Graphics.DrawString(v_Line_No, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        //根据使用情况分页按钮事件管理
        private void setpagebtn()
        {
            // With zero or one page all four navigation buttons are disabled. This check comes
            // first, so a single page never enables first or previous through the later branches.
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
        #endregion

        #region 右键菜单事件
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btndelete_Click(null, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }

        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // Right-clicking makes the row under the cursor the only selected row, so menu
                    // actions act on that row and not on an earlier selection.
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    // A click on the row header has column index −1, so the current cell is moved
                    // only for a real cell.
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // EditID is set here because a right-click does not raise the grid's Click
                    // handler that normally sets it.
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    //采用此方法弹出菜单，弹出坐标默认是在屏幕左上角，顾用光标当前的位置。这样弹出的坐标就不是位置坐标，而是绝对坐标了。
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openwindow();
        }
        #endregion

        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every rebind clears the selection and EditID, so an ID from the previous page cannot
            // be viewed by mistake.
            EditID = "";
            dtgv.ClearSelection();
        }

        private void CmbLeaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbLeaseType.SelectedIndex > -1)
            {
 
            }
        }

        private void CmbParkArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbFloor.SelectedIndex > -1)
            {
 
            }
        }

        private void btnexport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("房屋租赁记录", "导出");

            // Exports every row that matches the current filter, not just the page shown, in
            // display order.
            string sqlstr = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // The two internal ID columns are dropped so that only the labelled Chinese
                // columns reach the Excel file.
                dt.Columns.Remove("LeaseHouse_ID");
                dt.Columns.Remove("Room_ID");
                ExcelHelper.ExportToExcel(dt, true);
            }
            else
            {
                // An empty result shows a message and creates no file.
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

    }
}
