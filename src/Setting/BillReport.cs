/*
 * Shows a paged, filterable list of payment receipts for one community and lets the user open a
 * receipt, export the full list to Excel or refine the filters in a separate dialog.
 * Refresh_Method builds one SQL derived table from the date range, the chosen community and the
 * public filter fields, storing it in tablename. getrowcount then counts that table to set
 * RowCount and PageCount, and pagebtnclass wraps the same table in nested TOP queries to fetch a
 * single page. Each page load recounts and calls setpagebtn, which enables navigation buttons
 * according to PageCurrent against PageCount. Refresh_Method must run before paging or export,
 * because both read tablename and sortfield.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 收据查询界面
    /// </summary>
    public partial class BillReport : Form
    {
        #region 定义变量
        /// <summary>
        /// Receipt ID of the row last right-clicked, read from hidden column 0.
        /// </summary>
        string EditID = "";
        #region 分页
        /// <summary>
        /// Rows per page; every TOP size in the paging queries is derived from it.
        /// </summary>
        int PageRowNum = 25;
        /// <summary>
        /// Total rows and page count, both set only by getrowcount; with 60 rows, PageCount is
        /// ceil(60 / 25) = 3.
        /// </summary>
        int RowCount = 0;
        int PageCount = 0;
        /// <summary>
        /// One-based page currently shown, kept in step with ndpageCurrent by pagebtnclass.
        /// </summary>
        int PageCurrent = 1;
        string sqlstr = "";
        /// <summary>
        /// Parenthesised derived table aliased TableA, built by Refresh_Method and reused by the
        /// count, page and export queries.
        /// </summary>
        string tablename = "";
        /// <summary>
        /// Opposite sort orders: paging takes TOP rows in sortfield order, then the last slice of
        /// those in sortingpage order.
        /// </summary>
        string sortfield = "";
        string sortingpage = "";
        /// <summary>
        /// Extra condition appended after "where 1=1" in every query; since it is followed directly
        /// by "order by", any non-empty value must end with a space.
        /// </summary>
        string wh = "";
        #endregion
        #region 查询条件
        /// <summary>
        /// Filter values, mostly set from outside this class. Fields used after "in" must hold a
        /// parenthesised list, those used after "=" a single value, and "-1" means no filter for
        /// the status and type fields.
        /// </summary>
        public string CID = "";//小区ID
        public string ChargeDivideID = "";//收费大类ID
        public string ChargeID = "";//收费项目Id
        public string FloorID = "";//楼座
        public string RoomID = "";//房间ID
        public string ChargeRecordID = "";//收费记录ID
        public string AccountStatusID = "-1";//账单状态ID
        public string BillStatusID = "-1";//单据状态ID
        public string DepositStatusID = "-1";//押金状态ID
        public string UserID = "";//操作员ID
        public string ReceiveTypeID = "";//收款方式ID
        public string AccountTypeID = "-1";//06:正常账 07:预收账 08:欠费账
        #endregion

        #endregion
        public BillReport()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that dtgv already exists.
            GvStyle.SetGridViewType(this.dtgv);//设置DataGridView样式
        }

        #region 初始
        private void UserInfo_Load(object sender, EventArgs e)
        {            
            // Order matters: permissions first, then the community list must be bound and
            // preselected before btnsele_Click, which refuses the placeholder at index 0.
            InitForm.AddLog("收据查询", "查看");
            CheckRole();//权限
            bindCmbCommunity();//小区
            CmbCommunity.SelectedValue = Convert.ToInt32(Main.CommunityID);
            InitWindow();
            this.btnsele_Click(null, null);
        }
        #region 权限
        private void CheckRole()
        {
            // Export stays disabled, as set in the designer, unless Main.HP holds this form's name
            // followed by "-btnExport".
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnExport"))
            {
                this.BtnExport.Enabled = true;
            }
        }
        #endregion
        public void Refresh_Method()
        {
            // Both strings are rebuilt from scratch, so filters removed since the last run no
            // longer apply.
            wh = "";
            tablename = "";
            #region 这是表的信息，让我联接起来的，我没动
            tablename += "(";
            // The TOP is needed because SQL Server rejects ORDER BY inside a derived table without
            // TOP; the Chinese aliases become grid and Excel column headers.
            tablename += "select top 99999999 Charge_Record_ID,TA.Community_ID,Community_Name '小区',TF.Floor_ID,Floor_Name '楼座',TE.Unit_ID,Unit_Name '单元',TA.Room_ID,Room_Code '房间'";
            tablename += ",Room_Owner '业主',Charge_Record_No '单据编号',Charging_Item_Name '收费项目',TA.ReceiveMoney1_ID,TB.ReceiveMoney_Name '收款方式1',TA.Charge_Record1_Money '收款金额1'";
            tablename += ",TA.ReceiveMoney2_ID,TC.ReceiveMoney_Name '收款方式2',TA.Charge_Record2_Money '收款金额2',Charge_Record_Balance '余额抵扣',Charge_Record_OutMoney '收款结余'";
            tablename += ",Charge_Record_Status,case Charge_Record_Status when 0 then '正常' else '已作废' end as '状态',Charge_Record_VoidDate '作废时间',Print_Record '打印次数'";
            tablename += ",Charge_Record_Mark '备注',Charge_Record_User '操作员',Charge_Record_Date '操作日期'";
            tablename += " from(";
                tablename += "select Charge_Record_ID, Community_ID, Room_ID, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record1_Money, Charge_Record2_Money, Charging_Item_Name, Charge_Record_No";
                tablename += ", Charge_Record_Balance, Charge_Record_OutMoney, Charge_Record_Status, Charge_Record_VoidDate, Print_Record, Charge_Record_Mark, Charge_Record_User, Charge_Record_Date";//收款记录
                tablename += " from E_Fee_Charge_Record";
                // Date and community limits are applied in the innermost query on
                // E_Fee_Charge_Record, before any joins.
                tablename += " where Charge_Record_Date >= '" + InitForm.FormatSDateStr(TxtSDate.Value) + "'";
                tablename += " and Charge_Record_Date <= '" + InitForm.FormatEDateStr(TxtEDate.Value) + "'";
                tablename += " and Community_ID = "+ CmbCommunity.SelectedValue.ToString() + "";
                //收款大类
                if (ChargeDivideID != "")
                {
                    // A receipt passes if any of its E_Fee_Accounts_Receivable rows has a charging
                    // item belonging to one of the listed divides.
                    tablename += " and Charge_Record_ID in (select Charge_Record_ID from E_Fee_Accounts_Receivable where Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Divide_ID in " + ChargeDivideID + "))";
                }
                //收款项目
                if (ChargeID != "")
                {
                    tablename += " and Charge_Record_ID in (select Charge_Record_ID from E_Fee_Accounts_Receivable where Charging_Item_ID in " + ChargeID + ")";
                }
                //收款记录
                if (ChargeRecordID != "")
                {
                    tablename += " and Charge_Record_ID="+  ChargeRecordID;
                }
                //单据状态
                if (BillStatusID != "-1")
                {
                    // BillStatusID is compared with Charge_Record_Status, the same field shown as
                    // 正常 when 0 and 已作废 otherwise.
                    tablename += " and Charge_Record_Status="+  BillStatusID;
                }
                //操作员
                if (UserID != "")
                {
                    tablename += " and Charge_Record_User in "+  UserID;
                }
                //收款方式
                if (ReceiveTypeID != "")
                {
                    // A receipt matches if either of its two payment methods is in the list.
                    tablename += " and (ReceiveMoney1_ID in " + ReceiveTypeID + " or ReceiveMoney2_ID in " + ReceiveTypeID + ")";
                }
                //账单类型
                if (AccountTypeID != "-1")
                {
                    // Compares one character at position 13 of the receipt number with
                    // AccountTypeID.
                    tablename += " and SUBSTRING(Charge_Record_No,13,1)='" + AccountTypeID + "'";
                }
            // Left joins keep every receipt even when a payment method, room, unit, floor or
            // community row is missing; those columns then come back null.
            tablename += ") as TA left join (";
            tablename += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";//收款方式
            tablename += ") as TB on TA.ReceiveMoney1_ID = TB.ReceiveMoney_ID left join(";
            tablename += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            tablename += ") as TC on TA.ReceiveMoney2_ID = TC.ReceiveMoney_ID left join(";
            tablename += "select Room_ID, Room_Code, Room_Owner, Unit_ID from E_Basic_Info_Room";//楼层信息-房间
            tablename += ") as TD on TA.Room_ID = TD.Room_ID left join(";
            tablename += "select Unit_ID, Unit_Name, Floor_ID from E_Basic_Info_Unit";
            tablename += ") as TE on TD.Unit_ID = TE.Unit_ID left join(";
            tablename += "select Floor_ID, Floor_Name from E_Basic_Info_Floor";
            tablename += ") as TF on TE.Floor_ID = TF.Floor_ID left join(";
            tablename += "select Community_ID, Community_Name from E_Basic_Info_Community";
            tablename += ") as TG on TA.Community_ID = TG.Community_ID";
            tablename += " where 1=1";
            //楼座
            if (FloorID != "")
            {
                // Floor and room filters apply after the joins because Floor_ID is reached only
                // through room and unit.
                tablename += " and TF.Floor_ID in " + FloorID;
            }
            //房间
            if (RoomID != "")
            {
                tablename += " and TA.Room_ID =" + RoomID;
            }
            tablename += " order by Charge_Record_ID Desc";
            tablename += ") as TableA";
            #endregion
            // Newest receipts come first; the ascending order is used only to cut a page from the
            // end of a TOP set.
            sortfield = "Charge_Record_ID Desc";
            sortingpage = "Charge_Record_ID Asc";
            // Counting must come first, since btnjump_Click compares the requested page with
            // PageCount.
            getrowcount();
            btnjump_Click(null, null);
        }

        #region 小区
        private void bindCmbCommunity()
        {
            // Lists only communities linked to the current user, ordered by Community_Ord.
            DataTable dt = SQLHelper.GetDatatable("select C.Community_ID,C.Community_Name from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID=" + Main.UserID + " order by C.Community_Ord ASC");
            DataRow dr = dt.NewRow();
            // Placeholder with ID 0 at index 0; both query buttons treat index 0 as no selection.
            dr["Community_ID"] = "0";
            dr["Community_Name"] = "选择小区";
            dt.Rows.InsertAt(dr, 0);//用户表绑定小区下拉
            this.CmbCommunity.DataSource = dt;
            this.CmbCommunity.DisplayMember = "Community_Name";
            this.CmbCommunity.ValueMember = "Community_ID";
        }
        #endregion

        private void InitWindow()
        {

        }
        #endregion

        #region 控件事件

        #region 查询
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收据查询", "关闭");
            this.Close();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            if (this.CmbCommunity.SelectedIndex == 0)
            {
                MessageBox.Show("请选择一个小区，再生成报表", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The ToShortDateString round trip drops the time of day, so an equal start and
                // end date on the same day pass.
                if (System.Convert.ToDateTime(TxtSDate.Value.ToShortDateString()) > System.Convert.ToDateTime(TxtEDate.Value.ToShortDateString()))
                {
                    MessageBox.Show("开始日期不能大于截止日期！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    this.Refresh_Method();
                }
            }
        }

        #endregion
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            BtnEdit_Click(null, null);
        }
        private void openwindow(string opentype)
        {
        }
        #region 翻页按钮点击事件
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
            // Reloads from the page box, so Enter (AcceptButton) and a refresh land on the typed
            // page.
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            // Any value at or beyond the last page, including every value when PageCount is 0,
            // takes the last-page branch.
            if (PageCurrent >= PageCount)
            {
                pagebtnclass("尾页");
            }
            else
            {
                if (PageCurrent == 0)
                {
                    pagebtnclass("首页");
                }
                else
                {
                    // Steps back one so the 后页 branch advances to the requested page; asking for
                    // page 2 sets PageCurrent to 1 and then loads page 2.
                    PageCurrent = PageCurrent - 1;
                    pagebtnclass("后页");
                }
            }
        }
        #endregion
        #region 获取总行数
        private void getrowcount()
        {
            // Counts rows of the whole derived table using the same wh as the page queries.
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = new DataTable();
            dt = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // Keeps the page box from going past the last page.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount + " 条数据，每页 " + PageRowNum + " 条，共 " + PageCount + " 页";
        }
        #endregion

        #region 分页按钮类
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                // First page is simply the top PageRowNum rows in sortfield order.
                sqlstr = "select top " + PageRowNum + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield + "";
            }
            else if (btnname == "前页")
            {
                PageCurrent = PageCurrent - 1;
                ndpageCurrent.Value = PageCurrent;
                // With PageCurrent 2 and 25 rows per page: top 50 descending, then the top 25 of
                // those ascending (rows 26-50 reversed), then re-sorted descending.
                sqlstr = "select * from (select top " + PageRowNum + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent = PageCurrent + 1;
                ndpageCurrent.Value = PageCurrent;
                // The last page may be short, so its size is computed instead of using PageRowNum.
                if (PageCurrent == PageCount)
                {
                    // With 60 rows and PageCurrent 3 this takes 60 - 2 × 25 = 10 rows from the
                    // ascending end of all 60.
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }

            DataTable dt = new DataTable();
            dt = SQLHelper.GetDatatable(sqlstr);
            // Binding the table rebuilds the grid columns, so the hidden ID columns must be hidden
            // again on every load.
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;//禁止用户添加行
            // Column 0 (Charge_Record_ID) stays in the grid although hidden; dtgv_CellMouseDown
            // and OpenBill read the receipt ID from it.
            dtgv.Columns["Charge_Record_ID"].Visible = false;
            dtgv.Columns["Community_ID"].Visible = false;
            dtgv.Columns["Floor_ID"].Visible = false;
            dtgv.Columns["Unit_ID"].Visible = false;
            dtgv.Columns["Room_ID"].Visible = false;
            dtgv.Columns["ReceiveMoney1_ID"].Visible = false;
            dtgv.Columns["ReceiveMoney2_ID"].Visible = false;
            dtgv.Columns["Charge_Record_Status"].Visible = false;
            // Recounting after every page refreshes the totals label and the page-box maximum
            // before the buttons are reset.
            getrowcount();
            setpagebtn();
        }
        #endregion
        #region dgv添加行号与右键菜单
        
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                //对DataGridView添加行号的方法 
                SolidBrush brush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int result = 0;
                #region 添加行号
                // e.RowIndex restarts at 0 on each page, so numbers run 1 to 25 on every page
                // rather than continuing across pages.
                result = e.RowIndex + 1;
                string rowIdx = (result).ToString();
                // Draws in the row header, offset 10 and 5 pixels from the row's top-left corner.
                e.Graphics.DrawString(rowIdx, e.InheritedRowStyle.Font ?? ((Control)sender).Font, brush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        #endregion

        #region 导出Excel
        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收据查询", "导出");
            // tablename and sortfield are empty until Refresh_Method has run, which needs a
            // community.
            if (tablename == "" || sortfield == "")
            {
                MessageBox.Show("请选择一个小区，再生成报表", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Same query as the pages but without TOP, so every matching row is exported.
            string exportsql = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield + "";
            DataTable dt = new DataTable();
            dt = SQLHelper.GetDatatable(exportsql);
            // Drops the same ID and status columns the grid hides, leaving only the aliased
            // display columns.
            dt.Columns.Remove("Charge_Record_ID");
            dt.Columns.Remove("Community_ID");
            dt.Columns.Remove("Floor_ID");
            dt.Columns.Remove("Unit_ID");
            dt.Columns.Remove("Room_ID");
            dt.Columns.Remove("ReceiveMoney1_ID");
            dt.Columns.Remove("ReceiveMoney2_ID");
            dt.Columns.Remove("Charge_Record_Status");
            ExcelHelper.ToExcel(dt);
        }

        #endregion

        #region 小区绑定搜索
        private void CmbCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region 设置分页按钮
        private void setpagebtn()
        {
            // Zero or one page: every navigation button is off.
            if (PageCount == 1 || PageCount == 0)
            {
                this.btnfirstpage.Enabled = false;
                this.btnprepage.Enabled = false;
                this.btnnextpage.Enabled = false;
                this.btnlastpage.Enabled = false;
            }
            else
            {
                // On the last page only forward movement is blocked; on the first page only
                // backward movement is blocked.
                if (PageCurrent == PageCount)
                {
                    this.btnfirstpage.Enabled = true;
                    this.btnprepage.Enabled = true;
                    this.btnnextpage.Enabled = false;
                    this.btnlastpage.Enabled = false;
                }
                else
                {
                    if (PageCurrent == 1 || PageCurrent == 0)
                    {
                        this.btnfirstpage.Enabled = false;
                        this.btnprepage.Enabled = false;
                        this.btnnextpage.Enabled = true;
                        this.btnlastpage.Enabled = true;
                    }
                    else
                    {
                        this.btnfirstpage.Enabled = true;
                        this.btnprepage.Enabled = true;
                        this.btnnextpage.Enabled = true;
                        this.btnlastpage.Enabled = true;
                    }
                }
            }
        }
        #endregion

        #region 右键菜单事件
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnclose_Click(null, null);
        }
        /// <summary>
        /// 鼠标右键出现菜单
        /// </summary>
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on data rows act; RowIndex is -1 on the column header row.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // Clears other selections so the one-row check in OpenBill passes for the
                    // clicked row.
                    this.dtgv.ClearSelection();
                    this.dtgv.Rows[e.RowIndex].Selected = true;
                    // ColumnIndex is -1 on the row header, which has no cell to make current.
                    if (e.ColumnIndex >= 0)
                    {
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    }
                    EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads directly, without the community and date checks in btnsele_Click.
            this.Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BtnEdit_Click(null, null);
        }
        private void BtnEdit_Click(object sender, EventArgs e)//查看
        {
            InitForm.AddLog("收据查询", "查看收据");
            // Both viewers go through OpenBill; only the SeeType string differs ("Bill" here,
            // "Seal" for the electronic receipt).
            OpenBill("Bill");
        }

        private void 查看电子收据toolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收据查询", "查看电子收据");
            OpenBill("Seal");
        }


        /// <summary>
        /// 打开收据或者印章界面
        /// </summary>
        /// <param name="SeeType"></param>
        private void OpenBill(string SeeType)
        {

            // Exactly one selected row is required; none or several shows a warning instead.
            if (this.dtgv.SelectedRows != null && dtgv.SelectedRows.Count == 1)
            {
                Bill wa = new Bill();
                wa.StartPosition = FormStartPosition.CenterScreen;
                // Passes the receipt ID from hidden column 0 and opens the form modally, so this
                // form waits until it closes.
                wa.EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                wa.SeeType = SeeType;
                wa.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选中一条单据后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 高级查询
        private void BtnMoreSele_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收据查询", "高级查询");
            // Same placeholder check as btnsele_Click, since the dialog receives the community ID.
            if (this.CmbCommunity.SelectedIndex == 0)
            {
                MessageBox.Show("请选择一个小区，在进行查询操作！");
            }
            else
            {
                ReportSeleNew ProtectSeleForm = new ReportSeleNew();
                ProtectSeleForm.Owner = this;
                ProtectSeleForm.StartPosition = FormStartPosition.CenterScreen;
                // PageName identifies this screen to the shared filter dialog.
                ProtectSeleForm.PageName = "BillReport";//收据查询
                // Copies the current community and filter fields into the dialog so it opens with
                // the filters now in force.
                ProtectSeleForm.CID = this.CmbCommunity.SelectedValue.ToString();
                ProtectSeleForm.ChargeDivideID = ChargeDivideID;
                ProtectSeleForm.ChargeID = ChargeID;
                ProtectSeleForm.FloorID = FloorID;
                ProtectSeleForm.RoomID = RoomID;
                ProtectSeleForm.ChargeRecordID = ChargeRecordID;
                ProtectSeleForm.AccountStatusID = AccountStatusID;
                ProtectSeleForm.BillStatusID = BillStatusID;
                ProtectSeleForm.DepositStatusID = DepositStatusID;
                ProtectSeleForm.UserID = UserID;
                ProtectSeleForm.ReceiveTypeID = ReceiveTypeID;
                ProtectSeleForm.AccountTypeID = AccountTypeID;
                ProtectSeleForm.ShowDialog();

            }
        }

        #endregion

        #endregion
    }
}
