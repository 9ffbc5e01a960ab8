/*
 * Edits one stock-in bill and moves warehouse stock in Stock_Account when that bill is approved or
 * unapproved. The bill is a header row in Stock_In_Bill with item rows in Stock_In_BillItem. The
 * opener sets FormType, EditID and the Unit* fields before showing the form. Load binds the four
 * combo boxes, builds a fixed 100-row item grid and, when viewing or editing, reads the bill back
 * into the controls. Saving writes the header, rewrites the item rows from the grid and then runs
 * approval, which flips the status from 2 to 1 and adds each row into stock. Unapproving flips the
 * status back and subtracts the same quantities, and each change ends by asking the owning
 * StockInManage window to refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PropertyMS.DAL;
using PropertyMS.Setting;
namespace PropertyMS.Setting
{
    /// <summary>
    /// Modal editor for a single stock-in bill. Database access goes through SQLHelper with SQL
    /// text built by concatenation, and the item grid is the only in-memory copy of the bill lines.
    /// Approval and unapproval both read those lines from the grid, not from the database.
    /// </summary>
    public class StockInManageAddEdit : Form
    {
        private System.Windows.Forms.TextBox TxtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.ComboBox CmbStock;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtUnit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TxtUser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CmbAccountType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TxtAddress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CmbInType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CmbInvoiceStatus;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TxtContact;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtTel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker TxtDate;
        private System.Windows.Forms.TextBox TxtMark;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Item grid bound to the DataTable built in InitBillItem. Column indexes used throughout:
        /// 0 row number, 1 product ID (hidden), 2 code, 3 name, 4 model, 5 unit ID (hidden), 6
        /// unit, 7 brand ID (hidden), 8 brand, 9 price, 10 count, 11 money, 12 remark.
        /// </summary>
        private DataGridViewButton dataGridViewButton1;
        private System.Windows.Forms.Button BtnSeleUnit;
        private System.Windows.Forms.Label LblStockInfo;
        private System.Windows.Forms.PictureBox PicInvoice;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnApprovalNo;
        private System.Windows.Forms.Button BtnApproval;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Context menu item that clears the current item row; it is disabled by the designer and
        /// enabled only by initwindow for a new bill.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 删除明细ToolStripMenuItem;

        /// <summary>
        /// Counterparty fields, written by whoever selects the unit and copied into the text boxes
        /// by Refresh_Method. UnitID must be non-empty before checknull lets a save through, and it
        /// is placed unquoted into the SQL as a number.
        /// </summary>
        public string UnitID = "";
        public string UnitName = "";
        public string UnitContact = "";
        public string UnitTel = "";
        public string UnitAddress = "";
        /// <summary>
        /// Primary key of the bill being shown. It is empty for a new bill until adddata fills it
        /// from the inserted identity; approval, unapproval and delete all act on this value.
        /// </summary>
        public string EditID = "";
        /// <summary>
        /// Mode chosen by the opener: "查看" makes the form read-only, "修改" edits an existing bill,
        /// and any other value is treated as a new bill. btnsave_Click inserts only when the value
        /// is exactly "新增".
        /// </summary>
        public string FormType = "";
        /// <summary>
        /// Scratch SQL string shared by most methods; each one overwrites it before running it, so
        /// its value has no meaning between calls.
        /// </summary>
        string sqlstr = "";
        /// <summary>
        /// Product picked in the StockProductSelect dialog; SelectProduct reads it after the modal
        /// dialog closes.
        /// </summary>
        public string ProductID = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event.
        /// </summary>
        public StockInManageAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the combo boxes must be bound before getdata sets their
        /// SelectedValue, and InitBillItem must create the 100 grid rows before GetBillItem writes
        /// into them by index.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            BindCmbAccountType();
            BindCmbInStock();
            BindCmbInType();
            BindCmbInvoiceStatus();
            InitBillItem();
            initwindow();
        }

        #region 初始化窗口
        /// <summary>
        /// Sets the buttons for the mode in FormType. For view and edit it then calls getdata,
        /// which overrides these states again according to the bill's approval status.
        /// </summary>
        private void initwindow()
        {
            // View mode disables every action, including grid editing, before the data is loaded.
            if (FormType == "查看")
            {
                btnsave.Enabled = false;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = false;
                BtnDelete.Enabled = false;
                dataGridViewButton1.Enabled = false;
                getdata();

            }
            else if (FormType == "修改")
            {
                btnsave.Enabled = true;
                BtnApproval.Enabled = true;
                BtnApprovalNo.Enabled = true;
                BtnDelete.Enabled = true;
                // Edit mode loads the bill; getdata then narrows the enabled buttons by approval
                // state.
                getdata();
            }
            else
            {
                // New bill: only Save is possible, because approve, unapprove and delete all need
                // an EditID that does not exist yet.
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = false;
                BtnDelete.Enabled = false;
                // Clearing item rows is enabled only in this branch; for view and edit the menu
                // item keeps the disabled state set by the designer.
                删除明细ToolStripMenuItem.Enabled = true;
                // Defaults the handler field to the logged-in user; the user can still overwrite
                // it, and the typed value is what gets saved as In_Bill_User.
                TxtUser.Text = Main.UserName;
            }
        }

        /// <summary>
        /// Public hook that pushes the Unit* fields into the visible text boxes. UnitID is not
        /// displayed, yet it is the value the save SQL uses.
        /// </summary>
        public void Refresh_Method()
        {
            TxtUnit.Text = UnitName;
            TxtContact.Text = UnitContact;
            TxtTel.Text = UnitTel;
            TxtAddress.Text = UnitAddress;
        }
        #endregion

        #region 绑定下拉框
        /// <summary>
        /// Warehouse list, limited to active rows (Status_ID=1) of the current community and
        /// ordered by Stock_Ord. The selected Stock_ID decides which warehouse receives the stock.
        /// </summary>
        private void BindCmbInStock()
        {
            // Main.CommunityID is concatenated unquoted, so it has to be a numeric string.
            string sql = "select Stock_ID,Stock_Name from Stock_Stock where Status_ID=1 and Community_ID=" + Main.CommunityID + " order by Stock_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(sql);
            CmbStock.DataSource = dt;
            CmbStock.DisplayMember = "Stock_Name";
            CmbStock.ValueMember = "Stock_ID";
        }

        /// <summary>
        /// Stock-in type list, shown by name with In_Type_ID as the stored value.
        /// </summary>
        private void BindCmbInType()
        {
            string sql = "select In_Type_ID,In_Type_Name from Stock_In_Type order by In_Type_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(sql);
            CmbInType.DataSource = dt;
            CmbInType.DisplayMember = "In_Type_Name";
            CmbInType.ValueMember = "In_Type_ID";
        }

        /// <summary>
        /// Invoice status list, shown by name with Invoice_Status_ID as the stored value.
        /// </summary>
        private void BindCmbInvoiceStatus()
        {
            string sql = "select Invoice_Status_ID,Invoice_Status_Name from Sys_Invoice_Status order by Invoice_Status_ID Asc";
            DataTable dt = SQLHelper.GetDatatable(sql);
            CmbInvoiceStatus.DataSource = dt;
            CmbInvoiceStatus.DisplayMember = "Invoice_Status_Name";
            CmbInvoiceStatus.ValueMember = "Invoice_Status_ID";
        }

        /// <summary>
        /// Settlement type list, shown by name with AccountType_ID as the stored value.
        /// </summary>
        private void BindCmbAccountType()
        {
            string sql = "select AccountType_ID,AccountType_Name from Stock_In_AccountType order by AccountType_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(sql);
            CmbAccountType.DataSource = dt;
            CmbAccountType.DisplayMember = "AccountType_Name";
            CmbAccountType.ValueMember = "AccountType_ID";
        }
        #endregion

        #region 获取数据
        /// <summary>
        /// Loads the bill header for EditID into the controls, sets the buttons from the approval
        /// status and then loads the item rows. If no row comes back (unknown ID, or a Custom_ID
        /// with no matching Stock_Custom row because of the inner join), the form is left blank.
        /// </summary>
        protected void getdata()
        {
            // Inner join with Stock_Custom supplies the counterparty name; the bill is matched by
            // the numeric EditID.
            sqlstr = "select In_Bill_ID,In_Bill_Code,In_Bill_Date,IB.Custom_ID,SC.Custom_Name,In_Bill_Address,In_Bill_Contacter,In_Bill_Tel,Stock_ID," +
            "In_Type_ID,AccountType_ID,Invoice_Status_ID,In_Bill_Mark,Approval_Status_ID,In_Bill_User from Stock_In_Bill IB,Stock_Custom SC where IB.Custom_ID=SC.Custom_ID and In_Bill_ID=" + EditID ?? "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                TxtCode.Text = dt.Rows[0]["In_Bill_Code"].ToString();
                TxtDate.Value = Convert.ToDateTime(dt.Rows[0]["In_Bill_Date"]);   //Mono 的 DateTimePicker.Text 只按显示格式解析
                TxtUnit.Text = dt.Rows[0]["Custom_Name"].ToString();
                // UnitID is restored so that a later update writes the same Custom_ID back unless
                // another unit is chosen.
                UnitID = dt.Rows[0]["Custom_ID"].ToString();
                TxtAddress.Text = dt.Rows[0]["In_Bill_Address"].ToString();
                TxtContact.Text = dt.Rows[0]["In_Bill_Contacter"].ToString();
                TxtTel.Text = dt.Rows[0]["In_Bill_Tel"].ToString();
                CmbStock.SelectedValue = dt.Rows[0]["Stock_ID"];   //Mono 按值的类型匹配（int 列）
                CmbInType.SelectedValue = dt.Rows[0]["In_Type_ID"];   //Mono 按值的类型匹配（int 列）
                CmbAccountType.SelectedValue = dt.Rows[0]["AccountType_ID"];   //Mono 按值的类型匹配（int 列）
                CmbInvoiceStatus.SelectedValue = dt.Rows[0]["Invoice_Status_ID"];   //Mono 按值的类型匹配（int 列）
                TxtMark.Text = dt.Rows[0]["In_Bill_Mark"].ToString();
                TxtUser.Text = dt.Rows[0]["In_Bill_User"].ToString();
                // Status 1 is the approved state (SetBillApproval moves 2 to 1). An approved bill
                // shows the approval picture and can only be unapproved, never saved or deleted;
                // in view mode nothing at all is enabled.
                if (dt.Rows[0]["Approval_Status_ID"].ToString() == "1")
                {
                    PicInvoice.Visible = true;
                    if (FormType == "查看")
                    {
                        btnsave.Enabled = false;
                        BtnApproval.Enabled = false;
                        BtnDelete.Enabled = false;
                        BtnApprovalNo.Enabled = false;
                        dataGridViewButton1.Enabled = false;
                    }
                    else
                    {
                        // Approved bill in edit mode: only unapprove stays enabled, and the grid
                        // is locked so the stocked quantities cannot drift from the saved lines.
                        btnsave.Enabled = false;
                        BtnApproval.Enabled = false;
                        BtnApprovalNo.Enabled = true;
                        BtnDelete.Enabled = false;
                        dataGridViewButton1.Enabled = false;
                    }
                }
                else
                {
                    PicInvoice.Visible = false;
                    if (FormType == "查看")
                    {
                        btnsave.Enabled = false;
                        BtnApproval.Enabled = false;
                        BtnDelete.Enabled = false;
                        BtnApprovalNo.Enabled = false;
                        dataGridViewButton1.Enabled = false;
                    }
                    else
                    {
                        // Unapproved bill in edit mode: it can be saved or deleted. Approve stays
                        // disabled because saving runs approval itself.
                        btnsave.Enabled = true;
                        BtnApproval.Enabled = false;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                    }
                }
                // Items are loaded last, after the header has set the buttons.
                GetBillItem();
            }
            else
            {//查询单据失败
            }
        }
        /// <summary>
        /// Reads the bill's item rows joined to product, brand and unit, ordered by item ID, and
        /// writes them into grid rows 0, 1, 2... by position. It relies on InitBillItem having
        /// already created the empty rows, and anything beyond the grid's 100 rows has no row to
        /// land in.
        /// </summary>
        private void GetBillItem()
        {
            // All four joins are inner, so an item whose product, brand or unit row is missing is
            // left out of the result.
            sqlstr = "select BI.In_BillItem_ID,BI.Product_ID,SP.Product_Code,SP.Product_Name,SP.Product_Logo_ID,PL.Product_Logo_Name," +
                     "SP.Product_Model,SP.Product_Unit_ID,PU.Product_Unit_Name,In_BillItem_Price,In_BillItem_Count,In_BillItem_Money," +
                     "In_BillItem_Mark from Stock_In_BillItem BI,Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU where " +
                     "BI.Product_ID=SP.Product_ID and SP.Product_Logo_ID=PL.Product_Logo_ID and SP.Product_Unit_ID=PU.Product_Unit_ID " +
                     "and BI.In_Bill_ID=" + EditID + " order by BI.In_BillItem_ID ASC";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Cell indexes follow the grid layout; cell 0 keeps its preset row number.
                    dataGridViewButton1.Rows[i].Cells[1].Value = dt.Rows[i]["Product_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[2].Value = dt.Rows[i]["Product_Code"].ToString();
                    dataGridViewButton1.Rows[i].Cells[3].Value = dt.Rows[i]["Product_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[4].Value = dt.Rows[i]["Product_Model"].ToString();
                    dataGridViewButton1.Rows[i].Cells[5].Value = dt.Rows[i]["Product_Unit_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[6].Value = dt.Rows[i]["Product_Unit_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[7].Value = dt.Rows[i]["Product_Logo_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[8].Value = dt.Rows[i]["Product_Logo_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[9].Value = dt.Rows[i]["In_BillItem_Price"].ToString();
                    dataGridViewButton1.Rows[i].Cells[10].Value = dt.Rows[i]["In_BillItem_Count"].ToString();
                    dataGridViewButton1.Rows[i].Cells[11].Value = dt.Rows[i]["In_BillItem_Money"].ToString();
                    dataGridViewButton1.Rows[i].Cells[12].Value = dt.Rows[i]["In_BillItem_Mark"].ToString();
                }
            }
            else
            {//获取单据明细失败
            }
        }
        #endregion

        #region 单据保存、审核、修改、取消操作
        //关闭窗体
        private void btnclose_Click(object sender, EventArgs e)
        {
            // Writes a log entry before the form closes.
            InitForm.AddLog("商品入库单", "关闭");
            this.Close();
        }
        //保存
        private void btnsave_Click(object sender, EventArgs e)
        {
            // Anything other than "新增" updates, so FormType has to be "修改" for an existing bill by
            // the time Save is pressed.
            InitForm.AddLog("商品入库单", "保存");
            if (FormType == "新增")
            {
                adddata();
            }
            else
            {
                updatedata();
            }
        }
        //SQL文本转义
        private static string SqlText(string value)
        {
            // Doubles single quotes so the text can sit inside a quoted SQL literal, for example
            // a'b becomes a''b; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        //SQL数值文本
        private static string SqlNumber(string value)
        {
            // Parses with the current culture and prints with the invariant one, so the SQL always
            // gets a dot as decimal separator; for example "12.50" becomes 12.50. An empty or
            // non-numeric string makes Convert.ToDecimal throw FormatException.
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }
        //修改操作
        protected void updatedata()
        {
            // Rewrites the header of bill EditID from the controls and, when exactly one row
            // changed, replaces all its items and approves at once. The SQL has no approval-status
            // condition, so the update relies on Save being disabled while a bill is approved.
            if (checknull())
            {
                if (checknull())
                {
                    // The date goes in as TxtDate.Value.ToString(), which uses the current
                    // culture's format, while numbers from the combo boxes go in unquoted.
                    // UserName and UserDate record who changed the row and when.
                    sqlstr = "update Stock_In_Bill set In_Bill_Date='" + TxtDate.Value.ToString() + "',Custom_ID=" + UnitID + ",In_Bill_Address='" + SqlText(TxtAddress.Text.Trim().ToString()) + "'," +
                    "In_Bill_Contacter='" + SqlText(TxtContact.Text.Trim().ToString()) + "',In_Bill_Tel='" + SqlText(TxtTel.Text.Trim().ToString()) + "',Stock_ID=" + CmbStock.SelectedValue.ToString() + "," +
                    "In_Type_ID=" + CmbInType.SelectedValue.ToString() + ",AccountType_ID=" + CmbAccountType.SelectedValue.ToString() + ",Invoice_Status_ID=" + CmbInvoiceStatus.SelectedValue.ToString() + ",In_Bill_Mark='" + SqlText(TxtMark.Text.Trim().ToString()) + "',In_Bill_User='" +
                    SqlText(TxtUser.Text.Trim().ToString()) + "',UserName='" + Main.UserName + "',UserDate=CONVERT(varchar(100), GETDATE(), 120) where In_Bill_ID=" + EditID;
                    int result = 0;
                    result = SQLHelper.Getcmd(sqlstr);
                    // Exactly one affected row counts as success; zero means the bill no longer
                    // exists.
                    if (result == 1)
                    {
                        // Old items are deleted first and then reinserted from the grid, so the
                        // database ends up matching the grid exactly rather than being merged row
                        // by row.
                        InitForm.DeleteBillItem("Stock_In_BillItem", "In_Bill_ID", EditID);
                        SaveBillItem(EditID,CmbStock.SelectedValue.ToString());
                        btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                        MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Saving doubles as approval: the stock for the rewritten lines is added
                        // here. Called with null arguments because the handler does not use them.
                        BtnApproval_Click(null, null);
                        // Refreshes the owner after approval has finished.
                        refreshwindow();
                    }
                    else
                    {
                        MessageBox.Show("修改失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }
        //新增操作
        protected void adddata()
        {
            // Validates, asks for a new bill code with the "RK" prefix, checks it is not already
            // used, inserts the header as unapproved (status 2), stores the items, then approves.
            // On any failure a message is shown and nothing further is written.
            if (checknull())
            {
                //商品入库单给前2位RK
                string BillCode = InitForm.GetBillCode("RK", "0", "Stock_In_Bill", "In_Bill_Code", "In_Bill_ID");
                // A code that already exists, for instance one taken by another user between
                // generation and insert, stops the save; the user can simply retry.
                int chk = Checkinfo.checkrepeatintadd("Stock_In_Bill", "In_Bill_Code", BillCode);
                if (chk == 0)
                {
                    // The batch ends with select @@IDENTITY, so GetDatatable returns the new
                    // In_Bill_ID as the single cell of its first row.
                    sqlstr = "insert into Stock_In_Bill(Community_ID,In_Bill_Code,In_Bill_Date,Custom_ID,In_Bill_Address,In_Bill_Contacter,In_Bill_Tel,Stock_ID," +
                    "In_Type_ID,AccountType_ID,Invoice_Status_ID,In_Bill_Mark,Approval_Status_ID,In_Bill_User,UserName,UserDate)values(" + Main.CommunityID + ",'" + BillCode + "','" + TxtDate.Value.ToString() + "'," + UnitID + ",'" + SqlText(TxtAddress.Text.Trim().ToString()) + "'," +
                    "'" + SqlText(TxtContact.Text.Trim().ToString()) + "','" + SqlText(TxtTel.Text.Trim().ToString()) + "'," + CmbStock.SelectedValue.ToString() + "," + CmbInType.SelectedValue.ToString() + "," + CmbAccountType.SelectedValue.ToString() + "," + CmbInvoiceStatus.SelectedValue.ToString() + ",'" + SqlText(TxtMark.Text.Trim().ToString()) + "',2,'" + Main.UserName + "','" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120));select @@IDENTITY";
                    DataTable dt = SQLHelper.GetDatatable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        // From here on EditID identifies the new bill, which is what SaveBillItem,
                        // the approval and any later unapprove or delete use.
                        EditID = dt.Rows[0][0].ToString();
                        // Item rows are written before approval because approval reads the
                        // warehouse from the stored header and the lines from the grid.
                        SaveBillItem(EditID, CmbStock.SelectedValue.ToString());
                        btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                        TxtCode.Text = BillCode; 
                        MessageBox.Show("保存成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The new bill is approved straight away, so stock is added as soon as it
                        // is saved.
                        BtnApproval_Click(null, null);
                        refreshwindow();
                    }
                    else
                    {
                        MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("编号已存在，请稍后重试!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        //提交单据明细
        private void SaveBillItem(string BillID,string StockID)
        {
            // Inserts one Stock_In_BillItem row per filled grid row. It stops at the first row
            // whose product ID is empty; because entry is enforced in order, that row marks the
            // end of the lines. StockID is accepted but not used in the insert.
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                // Blank rows come from NewRow without a value, and their DBNull cell gives an
                // empty string when converted.
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    return;
                }
                string PID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                string Price = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                string Count = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                string Money = dataGridViewButton1.Rows[i].Cells[11].Value.ToString();
                string Mark = dataGridViewButton1.Rows[i].Cells[12].Value.ToString();

                // Price, count and money go through SqlNumber, so an empty value in any of them
                // throws instead of inserting; checknull only guards the count.
                sqlstr = "insert into Stock_In_BillItem(In_Bill_ID,Product_ID,In_BillItem_Price,In_BillItem_Count,In_BillItem_Money," +
                         "In_BillItem_Mark,UserName,UserDate) values("+BillID+","+PID+","+SqlNumber(Price)+","+SqlNumber(Count)+","+SqlNumber(Money)+",'"+SqlText(Mark)+"','"+Main.UserName+"',CONVERT(varchar(100), GETDATE(), 120))";
                // The affected-row count is ignored, so a failing line insert does not stop the
                // loop or undo the header.
                SQLHelper.Getcmd(sqlstr);
            }
        }

        //审核单据
        private void BtnApproval_Click(object sender, EventArgs e)
        {
            // Approves bill EditID. The conditional status flip runs first, and stock is added
            // only if that flip actually changed a row, which keeps a second approval from adding
            // the same quantities again.
            InitForm.AddLog("商品入库单", "审核");
            if (SetBillApproval(EditID))
            {
                // The warehouse is read from the saved header, not from the combo box, so stock
                // goes to the warehouse the bill was stored with.
                string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_In_Bill where In_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                // Walks the grid until the first blank product row and adds each line's count and
                // price to stock.
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        break;
                    }
                    string PID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string Price = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string Count = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                    UpdateStock(PID, StockID, Count, Price);
                }
                MessageBox.Show("审核成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Shows the approval picture and locks the form the same way getdata does for an
                // approved bill in edit mode.
                PicInvoice.Visible = true;
                refreshwindow();
                btnsave.Enabled = false;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = true;
                BtnDelete.Enabled = false;
                dataGridViewButton1.Enabled = false;
            }
            else
            {//单据被审核或删除
                MessageBox.Show("单据已被审核或删除，请刷新后重新!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        //设置单据状态为审核
        private bool SetBillApproval(string BillID)
        {
            // Moves the status from 2 to 1 only if it is still 2; an already approved or deleted
            // bill updates no row, and the method then returns false.
            sqlstr = "update Stock_In_Bill set Approval_Status_ID=1 where In_Bill_ID=" + BillID + " and Approval_Status_ID=2";
            int result = 0;
            result = SQLHelper.Getcmd(sqlstr);
            if (result == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        //更新库存数据
        private void UpdateStock(string Product_ID, string StockID, string In_BillItem_Count, string In_BillItem_Price)
        {
            // A zero result from the duplicate check is taken to mean there is no Stock_Account
            // row yet for this warehouse and product.
            int chk = Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID", Convert.ToInt32(Product_ID));
            // First receipt for this warehouse and product: the row starts with the incoming count
            // and price.
            if (chk == 0)
            {//库存表中不存在该产品
                sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values("+StockID+","+Product_ID+","+SqlNumber(In_BillItem_Count)+","+SqlNumber(In_BillItem_Price)+")";
            }
            else
            {//库存表中存在该产品
                //入库后数量为0时（如负库存补回）保留原均价，避免除以0
                sqlstr = "update Stock_Account set Account_Price=case when Account_Num+"+SqlNumber(In_BillItem_Count)+"=0 then Account_Price else ((Account_Num*Account_Price)+"+(Convert.ToDecimal(In_BillItem_Count)*Convert.ToDecimal(In_BillItem_Price)).ToString(CultureInfo.InvariantCulture)+")/(Account_Num+"+SqlNumber(In_BillItem_Count)+") end,Account_Num=Account_Num+"+SqlNumber(In_BillItem_Count)+" where Stock_ID="+StockID+" and Product_ID="+Product_ID;
            }
            // Otherwise the new average is the old value plus the incoming value over the new
            // count. For example 10 at 5.00 plus 2 at 8.00 gives (50 + 16) / 12 = 5.50, and the
            // count becomes 12.
            SQLHelper.Getcmd(sqlstr);
        }
        //检查必填项
        private bool checknull()
        {
            // Returns false after showing a message when no counterparty is chosen, when the first
            // grid row has no product, or when any filled row has an empty or zero count.
            if (UnitID == "")
            {
                MessageBox.Show("往来单位不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (dataGridViewButton1.Rows[0].Cells[1].Value.ToString() == "")
            {
                MessageBox.Show("产品明细不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (!CheckItemNum())
            {
                MessageBox.Show("产品数量不能为空或0!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                return true;
            }
        }
        //检查明细里面的数量
        private bool CheckItemNum()
        {
            // Scans the grid up to the first blank product row; every row before it must have a
            // count that is not empty and not zero. Negative counts pass this check.
            bool resault = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    break;
                }
                // An empty count fails the row here, before Convert.ToDecimal could throw on it.
                if (dataGridViewButton1.Rows[i].Cells[10].Value.ToString() == "" || dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    resault = false;
                }
                else
                {
                    // A count such as "0.00" also parses to zero and fails.
                    if (Convert.ToDecimal(dataGridViewButton1.Rows[i].Cells[10].Value.ToString()) == 0)
                    {
                        resault = false;
                    }
                }
            }
            return resault;
        }
        //刷新主窗体
        private void refreshwindow()
        {
            // The form must have been opened with its Owner set to a StockInManage; any other
            // owner makes this cast throw.
            StockInManage parent = (StockInManage)(this.Owner);
            parent.Refresh_Method();
        }
        #endregion

        #region 单据表格数据操作
        //初始化单据表格
        private void InitBillItem()
        {
            // Builds a 13-column string table with 100 numbered blank rows and binds it to the
            // grid. The number of rows is fixed, since the designer disallows adding or deleting
            // grid rows.
            DataTable dt = new DataTable();
            DataColumn c1 = new DataColumn("序号", typeof(string));
            dt.Columns.Add(c1);
            DataColumn c2 = new DataColumn("产品ID", typeof(string));
            dt.Columns.Add(c2);
            DataColumn c3 = new DataColumn("产品编码", typeof(string));
            dt.Columns.Add(c3);
            DataColumn c4 = new DataColumn("产品名称", typeof(string));
            dt.Columns.Add(c4);
            DataColumn c5 = new DataColumn("规格型号", typeof(string));
            dt.Columns.Add(c5);
            DataColumn c6 = new DataColumn("计量单位ID", typeof(string));
            dt.Columns.Add(c6);
            DataColumn c7 = new DataColumn("计量单位", typeof(string));
            dt.Columns.Add(c7);
            DataColumn c8 = new DataColumn("品牌ID", typeof(string));
            dt.Columns.Add(c8);
            DataColumn c9 = new DataColumn("品牌", typeof(string));
            dt.Columns.Add(c9);
            DataColumn c10 = new DataColumn("单价", typeof(string));
            dt.Columns.Add(c10);
            DataColumn c11 = new DataColumn("数量", typeof(string));
            dt.Columns.Add(c11);
            DataColumn c12 = new DataColumn("金额", typeof(string));
            dt.Columns.Add(c12);
            DataColumn c13 = new DataColumn("备注", typeof(string));
            dt.Columns.Add(c13);
            // Only the row number column is filled; the other cells stay DBNull and read as empty
            // strings until a product is chosen.
            for (int i = 1; i <= 100; i++)
            {
                DataRow dr = dt.NewRow();
                dr[0] = i.ToString();
                dt.Rows.Add(dr);
            }
            string[] array = new string[] { "产品编码", "产品名称" };//添加要启用Button的列名
            // Passes the grid the names of the columns that get a selection button; it is set
            // before DataSource.
            dataGridViewButton1.SetParam(array);
            // The grid columns exist only after this binding, so every width, visibility, sort and
            // read-only setting below has to come after it.
            dataGridViewButton1.DataSource = dt;
            // Editing starts as soon as a cell is entered, with no extra click or key needed.
            this.dataGridViewButton1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                dataGridViewButton1.Rows[i].Cells[0].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            }
            for (int k = 0; k < dataGridViewButton1.Columns.Count; k++)
            {
                //禁止列排序
                this.dataGridViewButton1.Columns[k].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Columns 1, 5 and 7 get no width because they are hidden just below.
            dataGridViewButton1.Columns[0].Width = 45;
            dataGridViewButton1.Columns[2].Width = 65;
            dataGridViewButton1.Columns[3].Width = 165;
            dataGridViewButton1.Columns[4].Width = 85;
            dataGridViewButton1.Columns[6].Width = 70;
            dataGridViewButton1.Columns[8].Width = 70;
            dataGridViewButton1.Columns[9].Width = 70;
            dataGridViewButton1.Columns[10].Width = 70;
            dataGridViewButton1.Columns[11].Width = 70;
            dataGridViewButton1.Columns[12].Width = 122;
            //设置隐藏列
            dataGridViewButton1.Columns[1].Visible = false;
            // Hidden ID columns keep the keys that SaveBillItem and the stock methods read.
            dataGridViewButton1.Columns[5].Visible = false;
            dataGridViewButton1.Columns[7].Visible = false;
            //最后需要对原Colums的ReadOnly属性重新赋值  只读或可编辑
            dataGridViewButton1.Columns[0].ReadOnly = true;   //只读
            dataGridViewButton1.Columns[1].ReadOnly = true;
            dataGridViewButton1.Columns[2].ReadOnly = true;
            dataGridViewButton1.Columns[3].ReadOnly = true;
            dataGridViewButton1.Columns[4].ReadOnly = false;
            dataGridViewButton1.Columns[5].ReadOnly = true;
            dataGridViewButton1.Columns[6].ReadOnly = true;
            dataGridViewButton1.Columns[7].ReadOnly = true;
            dataGridViewButton1.Columns[8].ReadOnly = true;
            // Only model, price, count, money and remark can be typed into; product fields change
            // only through SelectProduct.
            dataGridViewButton1.Columns[9].ReadOnly = false; //可编辑
            dataGridViewButton1.Columns[10].ReadOnly = false;
            dataGridViewButton1.Columns[11].ReadOnly = false;
            dataGridViewButton1.Columns[12].ReadOnly = false;
        }
        //产品选择
        private void dataGridViewButton1_ButtonSelectClick()
        {
            // Picks a product for the current row, but for any row below the first only if the row
            // above already has a product code, so the filled rows stay contiguous from the top.
            if (dataGridViewButton1.CurrentRow.Index == 0)
            {
                SelectProduct();
            }
            else
            {
                // Row 0 needs no check because no row comes before it.
                if (dataGridViewButton1.Rows[dataGridViewButton1.CurrentRow.Index - 1].Cells[2].Value.ToString() == "")
                {
                    MessageBox.Show("请按照顺序依次录入!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    SelectProduct();
                }
            }
        }

        private void SelectProduct()
        {
            // Opens the product picker modally and, when it leaves a ProductID that is not already
            // in the grid, fills the current row with that product's details, its purchase price,
            // and zero count and money.
            StockProductSelect ChildFrm = new StockProductSelect();
            ChildFrm.Owner = this;
            ChildFrm.StartPosition = FormStartPosition.CenterScreen;
            // Tells the picker which form called it.
            ChildFrm.RequestType = "StockInManageAddEdit";
            // ShowDialog blocks until the picker closes, so ProductID is read only after the
            // choice is made.
            ChildFrm.ShowDialog();
            // ProductID is not reset before the dialog opens, so it keeps the previous choice if
            // the picker sets nothing; the duplicate check then refuses that repeat.
            if (ProductID != "")
            {
                // The same product may appear only once per bill, which keeps one stock update per
                // product for each approval.
                if (CheckProductIDSame(ProductID))
                {
                    // Only active products (Status_ID=1) with a matching brand and unit row are
                    // returned.
                    DataTable dt = GetProductInfo(ProductID);
                    if (dt.Rows.Count > 0)
                    {
                        // These programmatic writes each raise CellValueChanged, which runs the
                        // price, count and money recalculation for the current row.
                        dataGridViewButton1.CurrentRow.Cells[1].Value = dt.Rows[0]["Product_ID"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[2].Value = dt.Rows[0]["Product_Code"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[3].Value = dt.Rows[0]["Product_Name"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[4].Value = dt.Rows[0]["Product_Model"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[5].Value = dt.Rows[0]["Product_Unit_ID"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[6].Value = dt.Rows[0]["Product_Unit_Name"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[7].Value = dt.Rows[0]["Product_Logo_ID"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[8].Value = dt.Rows[0]["Product_Logo_Name"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[9].Value = dt.Rows[0]["Product_InPrice"].ToString();
                        // Count and money start at zero, so checknull blocks the save until the
                        // user enters a count.
                        dataGridViewButton1.CurrentRow.Cells[10].Value = "0.00";
                        dataGridViewButton1.CurrentRow.Cells[11].Value = "0.00";
                    }
                    else
                    {//获取产品失败
                        MessageBox.Show("产品信息读取失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("产品添加失败：您已经选过本产品了!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        //检查产品是否已经在明细里面存在
        private bool CheckProductIDSame(string NewPID)
        {
            // Returns true when NewPID is not among the filled rows above the first blank one, and
            // false on the first match.
            bool result = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                // Reading stops at the first empty product ID, relying on rows being filled in
                // order.
                string OldPID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                if (OldPID == "")
                {
                    break;
                }
                if (OldPID == NewPID)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }
        //获取产品信息
        private DataTable GetProductInfo(string ProductID)
        {
            // ProductID is placed in the SQL unquoted, so it must be numeric.
            sqlstr = "select SP.Product_ID,Product_Code,Product_Name,Product_Model,PL.Product_Logo_ID,PL.Product_Logo_Name,PU.Product_Unit_ID,PU.Product_Unit_Name,Product_InPrice from Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU where SP.Product_Logo_ID=PL.Product_Logo_ID and SP.Product_Unit_ID=PU.Product_Unit_ID and SP.Status_ID=1 and Product_ID=" + ProductID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }

        //单价、数量与金额数据改变事件(只允许输入数字跟小数点)
        private void dataGridViewButton1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches a key filter to the editing text box of the price, count and money columns
            // only.
            if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10 || dataGridViewButton1.CurrentCell.ColumnIndex == 11)
            {
                TextBox tx = e.Control as TextBox;
                // The grid reuses one editing TextBox for many cells, so the handler is removed
                // before it is added to keep it from being attached twice.
                tx.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                tx.KeyPress += new KeyPressEventHandler(tx_KeyPress);
            }
        }
        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When InitForm.CheckPoint returns true the key is marked handled and never reaches
            // the cell.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }
        //单元格点击事件
        private void dataGridViewButton1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Shows current stock and average price for the clicked row's product in the warehouse
            // chosen in the combo box, or zeros for a blank row.
            if (dataGridViewButton1.CurrentRow.Cells[1].Value.ToString() != "")
            {
                GetStockInfo(dataGridViewButton1.CurrentRow.Cells[1].Value.ToString(),CmbStock.SelectedValue.ToString());
            }
            else
            {//产品ID为空
                LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
            }

        }
        //加载库存信息
        private void GetStockInfo(string ProductID,string StockID)
        { 
            // Reads the stock row for this warehouse and product; when there is none the label
            // falls back to zeros.
            sqlstr="select Account_Num,Account_Price from Stock_Account where Stock_ID="+StockID+" and Product_ID="+ProductID;
            DataTable dt=SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                LblStockInfo.Text = "所选产品当前库存：" + dt.Rows[0]["Account_Num"].ToString() + "，库存均价：" + dt.Rows[0]["Account_Price"].ToString(); 
            }
            else
            {
                LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
            }
        }
        #endregion

        #region 单据去审操作
        //单据去审
        private void BtnApprovalNo_Click(object sender, EventArgs e)
        {
            // Unapproves bill EditID. It first checks whether current stock covers each line's
            // count, and if any line would go negative it asks for confirmation before calling
            // SetApprovalNo.
            InitForm.AddLog("商品入库单", "去审");
            string result = "";
            // The warehouse comes from the saved header, matching the one used when the bill was
            // approved.
            string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_In_Bill where In_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
            // The loop stops at the first blank row or at the first line whose stock is short.
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                string PID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                string Count = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                if (PID == "")
                {
                    break;
                }
                // A missing Stock_Account row also counts as "小", so a product with no stock
                // record triggers the warning.
                result=CheckStockNum(StockID, PID,Count);   //检查库存数量
                if (result == "小")
                {//当前库存小于去审数量
                    break;
                }
            }
            // Only "小" prompts; "大" and "等" go straight to unapproving.
            if (result == "小")
            {
                // Cancel leaves the bill approved and the stock untouched.
                DialogResult dr = MessageBox.Show("库存不足，继续去审会产生负库存，是否继续去审？", "提示", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    SetApprovalNo();
                }
                else
                {
                    return;
                }
            }
            else
            {
                SetApprovalNo();
            }
        }
        //检查当前库存数量
        private string CheckStockNum(string StockID, string PID, string ProductNum)
        {
            // Compares the Stock_Account count for the warehouse and product with ProductNum and
            // returns "大" when stock is larger, "小" when smaller or when there is no row, and "等"
            // when equal. ProductNum must parse as a decimal.
            string result = "";
            sqlstr = "select Account_Num from Stock_Account where Stock_ID=" + StockID + " and Product_ID=" + PID;
            DataTable dt=SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // The stored count is turned into a string and parsed again, so it follows the
                // current culture's number format.
                if (Convert.ToDecimal(dt.Rows[0][0].ToString()) > Convert.ToDecimal(ProductNum))
                {
                    result = "大";
                }
                else if (Convert.ToDecimal(dt.Rows[0][0].ToString()) < Convert.ToDecimal(ProductNum))
                {
                    result = "小";
                }
                else
                {
                    result = "等";
                }
            }
            else
            {
                // No stock row is handled the same as too little stock.
                result = "小";
            }
            return result;
        }
        //设置单据状态为去审
        private void SetApprovalNo()
        {
            // Flips the status back to unapproved and, only if that flip changed a row, takes
            // every grid line's count and value back out of stock. It then unlocks the form for
            // editing.
            if (SetBillApprovalNo(EditID))
            {
                // Uses the saved warehouse so the quantities come out of the same place they went
                // into.
                string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_In_Bill where In_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        break;
                    }
                    string PID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string Price = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string Count = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                    // The price passed in is the line price, so the value removed matches what
                    // approval added.
                    ReduceStock(PID, StockID, Count, Price);         
                }
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnDelete.Enabled = true;
                BtnApprovalNo.Enabled = false;
                dataGridViewButton1.Enabled = true;
                // Moves the form into edit mode, so the next Save calls updatedata instead of
                // inserting a second bill.
                FormType = "修改";
                MessageBox.Show("去审成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                PicInvoice.Visible = false;
                refreshwindow();
            }
            else
            {//单据被去审或删除
                MessageBox.Show("单据已被去审或删除，请刷新后重新!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        //设置单据状态为去审
        private bool SetBillApprovalNo(string BillID)
        {
            // Moves the status from 1 to 2 only if it is still 1; a bill that was already
            // unapproved or deleted returns false.
            sqlstr = "update Stock_In_Bill set Approval_Status_ID=2 where In_Bill_ID=" + BillID + " and Approval_Status_ID=1";
            int result = 0;
            result = SQLHelper.Getcmd(sqlstr);
            if (result == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        //更新库存数据
        private void ReduceStock(string PID, string StockID, string ProductCount, string ProductPrice)
        {
            // Compares stock with the outgoing count to choose how to update the row.
            string Checking=CheckStockNum(StockID,PID,ProductCount);
            // When stock and the count differ, the average is recomputed by removing the line's
            // value. For example 12 at 5.50 minus 2 at 8.00 gives (66 - 16) / 10 = 5.00, and the
            // count becomes 10.
            if (Checking == "大" || Checking == "小")
            {
                sqlstr = "update Stock_Account set Account_Price=((Account_Num*Account_Price)-" + (Convert.ToDecimal(ProductCount) * Convert.ToDecimal(ProductPrice)).ToString(CultureInfo.InvariantCulture) + ")/(Account_Num-" + SqlNumber(ProductCount) + "),Account_Num=Account_Num-" + SqlNumber(ProductCount) + " where Stock_ID=" + StockID + " and Product_ID=" + PID;
            }
            else
            {
                // When stock equals the count the divisor would be zero, so only the count is set
                // to 0 and the last average price is kept.
                sqlstr = "update Stock_Account set Account_Num=0 where Stock_ID=" + StockID + " and Product_ID=" + PID;
            }
            SQLHelper.Getcmd(sqlstr);
        }
        #endregion

        #region 删除单据
        //删除单据
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the items and then the header of bill EditID after confirmation, refreshes
            // the owner and closes. Stock is not changed here; Delete is only enabled while the
            // bill is unapproved.
            InitForm.AddLog("商品入库单", "删除");
            DialogResult dr=MessageBox.Show("确定要删除单据吗？","提示",MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                // Items go first, so no item rows remain pointing at a deleted header.
                InitForm.DeleteBillItem("Stock_In_BillItem", "In_Bill_ID", EditID);
                InitForm.DeleteBill("Stock_In_Bill", "In_Bill_ID", EditID);
                MessageBox.Show("单据删除成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                refreshwindow();
                this.Close();
            }
            else
            {
            }
        }
        #endregion

        #region 右键菜单管理
        //清空明细
        private void 删除明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Blanks every cell of the current row except column 0, so the row number stays, then
            // passes the row index to the grid's MoveLinesUp.
            for (int k = 1; k < dataGridViewButton1.Columns.Count; k++)
            {
                dataGridViewButton1.CurrentRow.Cells[k].Value = "";
            }
            dataGridViewButton1.MoveLinesUp(dataGridViewButton1.CurrentRow.Index);
        }
        //右键菜单
        private void dataGridViewButton1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click on a data row makes that cell current before the menu opens, so the
            // clear command acts on the row under the mouse and not on an earlier selection.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // Header clicks give RowIndex -1 and are ignored by the check above.
                    dataGridViewButton1.ClearSelection();
                    dataGridViewButton1.CurrentCell = dataGridViewButton1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    dataGridViewButton1.CurrentCell.Selected = true;
                    // Refreshes the stock label for the row under the mouse, the same way
                    // CellClick does.
                    if (dataGridViewButton1.CurrentRow.Cells[1].Value.ToString() != "")
                    {
                        GetStockInfo(dataGridViewButton1.CurrentRow.Cells[1].Value.ToString(), CmbStock.SelectedValue.ToString());
                    }
                    else
                    {
                        LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
                    }
                    // The menu opens at the mouse position; its single item only responds when
                    // initwindow has enabled it.
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }
        #endregion

        #region 产品数据处理
        //表格内容发生改变事件
        private void dataGridViewButton1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts to edits in the current row. Clearing a cell returns at once, which also
            // stops the blanking done a few lines below from starting a loop.
            if (dataGridViewButton1.CurrentCell.Value.ToString() == "")
            {
                return;
            }
            // Row 0 is always allowed; a lower row is accepted only when the row above has a
            // product code.
            if (dataGridViewButton1.CurrentRow.Index == 0)
            {
                SetCellValue();
            }
            else
            {
                // An edit in a row below a blank row is undone by clearing the cell, then a
                // message is shown.
                if (dataGridViewButton1.Rows[dataGridViewButton1.CurrentRow.Index - 1].Cells[2].Value.ToString() == "")
                {
                    // This write raises CellValueChanged again, which the empty-value check at the
                    // top ends straight away.
                    dataGridViewButton1.CurrentCell.Value = "";
                    MessageBox.Show("请按照顺序依次录入!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    SetCellValue();
                }
            }

        }

        // 设置每行的值
        private void SetCellValue()
        {
            // Fills empty price, count and money with "0.00" so GetUseCount always has three
            // numbers to work with.
            if (dataGridViewButton1.CurrentRow.Cells[9].Value.ToString() == "")
            {
                dataGridViewButton1.CurrentRow.Cells[9].Value = "0.00";
            }
            if (dataGridViewButton1.CurrentRow.Cells[10].Value.ToString() == "")
            {
                dataGridViewButton1.CurrentRow.Cells[10].Value = "0.00";
            }
            if (dataGridViewButton1.CurrentRow.Cells[11].Value.ToString() == "")
            {
                dataGridViewButton1.CurrentRow.Cells[11].Value = "0.00";
            }
            // The recalculation uses whichever column is current to decide which value to derive.
            GetUseCount();
        }
        //改变表格中的单价，数量，金额
        private void GetUseCount()
        {
            // Derives money or price from the other two values in the current row, then writes all
            // three back rounded to two places through InitForm.SetDecimalPointRound.
            string PRICE = dataGridViewButton1.CurrentRow.Cells[9].Value.ToString();
            string COUNT = dataGridViewButton1.CurrentRow.Cells[10].Value.ToString();
            string MONTH = dataGridViewButton1.CurrentRow.Cells[11].Value.ToString();
            if (PRICE == "" || COUNT == "" || MONTH == "")
            {
                MessageBox.Show("单价、数量、金额不能为空", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            decimal change;
            // Editing price or count recomputes money: price 3.50 and count 2 give money 7.00.
            if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10)
            {
                change = Convert.ToDecimal(PRICE) * Convert.ToDecimal(COUNT);
                change = InitForm.SetDecimalPointRound(change.ToString(), 2);
                MONTH = change.ToString();
            }
            // Editing money recomputes price when the count is not zero: money 10.00 with count 4
            // gives price 2.50. With a zero count the price is left as it is.
            if (dataGridViewButton1.CurrentCell.ColumnIndex == 11 && Convert.ToDecimal(COUNT) != 0)
            {
                change = Convert.ToDecimal(MONTH) / Convert.ToDecimal(COUNT);
                change = InitForm.SetDecimalPointRound(change.ToString(), 2);
                PRICE = change.ToString();
            }
            //防止输入很长的小数，自动四舍五入
            dataGridViewButton1.CurrentRow.Cells[9].Value = InitForm.SetDecimalPointRound(PRICE, 2).ToString();
            // Rewriting the count also rounds a long decimal that was typed in, for example 1.005
            // to two places.
            dataGridViewButton1.CurrentRow.Cells[10].Value = InitForm.SetDecimalPointRound(COUNT, 2).ToString();
            dataGridViewButton1.CurrentRow.Cells[11].Value = InitForm.SetDecimalPointRound(MONTH, 2).ToString();
        }
        #endregion

        #region 往来单位选择
        private void BtnSeleCustom_Click(object sender, EventArgs e)
        {
            // Opens the counterparty picker modally with this form as its Owner; the chosen unit
            // comes back through the public Unit* fields and Refresh_Method.
            StockUnitSelect ChildFrm = new StockUnitSelect(); //创建窗体实例
            ChildFrm.Owner = this;
            ChildFrm.StartPosition = FormStartPosition.CenterScreen;
            ChildFrm.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Standard form disposal: the designer components container is disposed along with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. It creates every control, starts Save, Approve, Unapprove,
        /// Delete and the clear-row menu item disabled, stops users adding or deleting grid rows,
        /// attaches the context menu to the grid, and wires the button, grid and Load events to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockInManageAddEdit));
            this.CmbStock = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtUnit = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtUser = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CmbAccountType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtAddress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CmbInType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CmbInvoiceStatus = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtContact = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtTel = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtDate = new System.Windows.Forms.DateTimePicker();
            this.TxtMark = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnApprovalNo = new System.Windows.Forms.Button();
            this.BtnApproval = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.BtnSeleUnit = new System.Windows.Forms.Button();
            this.LblStockInfo = new System.Windows.Forms.Label();
            this.PicInvoice = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewButton1 = new DataGridViewButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicInvoice)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // CmbStock
            // 
            this.CmbStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbStock.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbStock.FormattingEnabled = true;
            this.CmbStock.Location = new System.Drawing.Point(83, 166);
            this.CmbStock.Name = "CmbStock";
            this.CmbStock.Size = new System.Drawing.Size(180, 21);
            this.CmbStock.TabIndex = 58;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "入库仓库";
            // 
            // TxtCode
            // 
            this.TxtCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCode.ForeColor = System.Drawing.Color.Black;
            this.TxtCode.Location = new System.Drawing.Point(688, 101);
            this.TxtCode.Name = "TxtCode";
            this.TxtCode.ReadOnly = true;
            this.TxtCode.Size = new System.Drawing.Size(180, 23);
            this.TxtCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(382, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 25);
            this.label2.TabIndex = 59;
            this.label2.Text = "商品入库单";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(617, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 60;
            this.label3.Text = "单据编号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(317, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 61;
            this.label4.Text = "业务日期";
            // 
            // TxtUnit
            // 
            this.TxtUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtUnit.ForeColor = System.Drawing.Color.Black;
            this.TxtUnit.Location = new System.Drawing.Point(83, 101);
            this.TxtUnit.Name = "TxtUnit";
            this.TxtUnit.ReadOnly = true;
            this.TxtUnit.Size = new System.Drawing.Size(180, 23);
            this.TxtUnit.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(12, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 63;
            this.label5.Text = "单位名称";
            // 
            // TxtUser
            // 
            this.TxtUser.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtUser.ForeColor = System.Drawing.Color.Black;
            this.TxtUser.Location = new System.Drawing.Point(388, 200);
            this.TxtUser.Name = "TxtUser";
            this.TxtUser.Size = new System.Drawing.Size(180, 23);
            this.TxtUser.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(317, 202);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 20);
            this.label6.TabIndex = 65;
            this.label6.Text = "经手人";
            // 
            // CmbAccountType
            // 
            this.CmbAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbAccountType.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbAccountType.FormattingEnabled = true;
            this.CmbAccountType.Location = new System.Drawing.Point(688, 168);
            this.CmbAccountType.Name = "CmbAccountType";
            this.CmbAccountType.Size = new System.Drawing.Size(180, 21);
            this.CmbAccountType.TabIndex = 68;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(617, 169);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 67;
            this.label7.Text = "结算方式";
            // 
            // TxtAddress
            // 
            this.TxtAddress.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtAddress.ForeColor = System.Drawing.Color.Black;
            this.TxtAddress.Location = new System.Drawing.Point(688, 134);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Size = new System.Drawing.Size(180, 23);
            this.TxtAddress.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(617, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 69;
            this.label8.Text = "联系地址";
            // 
            // CmbInType
            // 
            this.CmbInType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbInType.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbInType.FormattingEnabled = true;
            this.CmbInType.Location = new System.Drawing.Point(387, 167);
            this.CmbInType.Name = "CmbInType";
            this.CmbInType.Size = new System.Drawing.Size(180, 21);
            this.CmbInType.TabIndex = 72;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(317, 169);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 71;
            this.label9.Text = "入库类型";
            // 
            // CmbInvoiceStatus
            // 
            this.CmbInvoiceStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbInvoiceStatus.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbInvoiceStatus.FormattingEnabled = true;
            this.CmbInvoiceStatus.Location = new System.Drawing.Point(83, 200);
            this.CmbInvoiceStatus.Name = "CmbInvoiceStatus";
            this.CmbInvoiceStatus.Size = new System.Drawing.Size(180, 21);
            this.CmbInvoiceStatus.TabIndex = 76;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(12, 202);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 75;
            this.label11.Text = "开票状态";
            // 
            // TxtContact
            // 
            this.TxtContact.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtContact.ForeColor = System.Drawing.Color.Black;
            this.TxtContact.Location = new System.Drawing.Point(83, 133);
            this.TxtContact.Name = "TxtContact";
            this.TxtContact.Size = new System.Drawing.Size(180, 23);
            this.TxtContact.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(12, 136);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 20);
            this.label12.TabIndex = 77;
            this.label12.Text = "联系人";
            // 
            // TxtTel
            // 
            this.TxtTel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtTel.ForeColor = System.Drawing.Color.Black;
            this.TxtTel.Location = new System.Drawing.Point(388, 133);
            this.TxtTel.Name = "TxtTel";
            this.TxtTel.Size = new System.Drawing.Size(180, 23);
            this.TxtTel.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(317, 136);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 20);
            this.label13.TabIndex = 79;
            this.label13.Text = "联系电话";
            // 
            // TxtDate
            // 
            this.TxtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtDate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtDate.Location = new System.Drawing.Point(388, 101);
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.Size = new System.Drawing.Size(180, 23);
            this.TxtDate.TabIndex = 2;
            // 
            // TxtMark
            // 
            this.TxtMark.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMark.ForeColor = System.Drawing.Color.Black;
            this.TxtMark.Location = new System.Drawing.Point(688, 200);
            this.TxtMark.Name = "TxtMark";
            this.TxtMark.Size = new System.Drawing.Size(180, 23);
            this.TxtMark.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(617, 202);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 20);
            this.label10.TabIndex = 82;
            this.label10.Text = "摘要说明";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.BtnDelete);
            this.panel1.Controls.Add(this.BtnApprovalNo);
            this.panel1.Controls.Add(this.BtnApproval);
            this.panel1.Controls.Add(this.btnsave);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 50);
            this.panel1.TabIndex = 85;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Enabled = false;
            this.BtnDelete.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDelete.Image = global::PropertyMS.Properties.Resources.按钮删除;
            this.BtnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDelete.Location = new System.Drawing.Point(220, 12);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(65, 27);
            this.BtnDelete.TabIndex = 7;
            this.BtnDelete.Text = "删除";
            this.BtnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnApprovalNo
            // 
            this.BtnApprovalNo.Enabled = false;
            this.BtnApprovalNo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnApprovalNo.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.BtnApprovalNo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnApprovalNo.Location = new System.Drawing.Point(150, 12);
            this.BtnApprovalNo.Name = "BtnApprovalNo";
            this.BtnApprovalNo.Size = new System.Drawing.Size(65, 27);
            this.BtnApprovalNo.TabIndex = 6;
            this.BtnApprovalNo.Text = "去审";
            this.BtnApprovalNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnApprovalNo.UseVisualStyleBackColor = true;
            this.BtnApprovalNo.Click += new System.EventHandler(this.BtnApprovalNo_Click);
            // 
            // BtnApproval
            // 
            this.BtnApproval.Enabled = false;
            this.BtnApproval.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnApproval.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.BtnApproval.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnApproval.Location = new System.Drawing.Point(80, 12);
            this.BtnApproval.Name = "BtnApproval";
            this.BtnApproval.Size = new System.Drawing.Size(65, 27);
            this.BtnApproval.TabIndex = 5;
            this.BtnApproval.Text = "审核";
            this.BtnApproval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnApproval.UseVisualStyleBackColor = true;
            this.BtnApproval.Click += new System.EventHandler(this.BtnApproval_Click);
            // 
            // btnsave
            // 
            this.btnsave.Enabled = false;
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(10, 12);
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
            this.btnclose.Location = new System.Drawing.Point(290, 12);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // BtnSeleUnit
            // 
            this.BtnSeleUnit.ForeColor = System.Drawing.Color.Black;
            this.BtnSeleUnit.Location = new System.Drawing.Point(230, 102);
            this.BtnSeleUnit.Name = "BtnSeleUnit";
            this.BtnSeleUnit.Size = new System.Drawing.Size(32, 21);
            this.BtnSeleUnit.TabIndex = 87;
            this.BtnSeleUnit.Text = "...";
            this.BtnSeleUnit.UseVisualStyleBackColor = true;
            this.BtnSeleUnit.Click += new System.EventHandler(this.BtnSeleCustom_Click);
            // 
            // LblStockInfo
            // 
            this.LblStockInfo.AutoSize = true;
            this.LblStockInfo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblStockInfo.Location = new System.Drawing.Point(16, 569);
            this.LblStockInfo.Name = "LblStockInfo";
            this.LblStockInfo.Size = new System.Drawing.Size(273, 20);
            this.LblStockInfo.TabIndex = 88;
            this.LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
            // 
            // PicInvoice
            // 
            this.PicInvoice.Image = global::PropertyMS.Properties.Resources.审核;
            this.PicInvoice.Location = new System.Drawing.Point(487, 57);
            this.PicInvoice.Name = "PicInvoice";
            this.PicInvoice.Size = new System.Drawing.Size(80, 35);
            this.PicInvoice.TabIndex = 89;
            this.PicInvoice.TabStop = false;
            this.PicInvoice.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除明细ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 删除明细ToolStripMenuItem
            // 
            this.删除明细ToolStripMenuItem.Enabled = false;
            this.删除明细ToolStripMenuItem.Name = "删除明细ToolStripMenuItem";
            this.删除明细ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除明细ToolStripMenuItem.Text = "删除明细";
            this.删除明细ToolStripMenuItem.Click += new System.EventHandler(this.删除明细ToolStripMenuItem_Click);
            // 
            // dataGridViewButton1
            // 
            this.dataGridViewButton1.AllowUserToAddRows = false;
            this.dataGridViewButton1.AllowUserToDeleteRows = false;
            this.dataGridViewButton1.AllowUserToResizeRows = false;
            this.dataGridViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewButton1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButton1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewButton1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewButton1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewButton1.Location = new System.Drawing.Point(16, 235);
            this.dataGridViewButton1.Name = "dataGridViewButton1";
            this.dataGridViewButton1.RowHeadersVisible = false;
            this.dataGridViewButton1.RowTemplate.Height = 23;
            this.dataGridViewButton1.Size = new System.Drawing.Size(852, 328);
            this.dataGridViewButton1.TabIndex = 86;
            this.dataGridViewButton1.ButtonSelectClick += new DataGridViewButton.ButtonClick(this.dataGridViewButton1_ButtonSelectClick);
            this.dataGridViewButton1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewButton1_CellClick);
            this.dataGridViewButton1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewButton1_CellMouseDown);
            this.dataGridViewButton1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewButton1_CellValueChanged);
            this.dataGridViewButton1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewButton1_EditingControlShowing);
            // 
            // StockInManageAddEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 596);
            this.Controls.Add(this.PicInvoice);
            this.Controls.Add(this.LblStockInfo);
            this.Controls.Add(this.BtnSeleUnit);
            this.Controls.Add(this.dataGridViewButton1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TxtMark);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TxtDate);
            this.Controls.Add(this.TxtTel);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TxtContact);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.CmbInvoiceStatus);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.CmbInType);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TxtAddress);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.CmbAccountType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TxtUser);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TxtUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TxtCode);
            this.Controls.Add(this.CmbStock);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StockInManageAddEdit";
            this.Text = "AddEdit";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicInvoice)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewButton1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
