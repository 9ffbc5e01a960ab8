/*
 * Edits one stock-count bill: the user picks a warehouse, starts a count that fills a grid with
 * that warehouse's account rows, enters actual quantities, and saves a Stock_Inventory_Bill header
 * plus one Stock_Inventory_BillItem row per filled grid row. A successful save calls approval at
 * once. Approval moves the bill from status 2 to 1 and applies each row with a nonzero difference
 * to Stock_Account, and un-approval moves it back from 1 to 2 and reverses those changes. Every
 * method reads and writes the grid by fixed column index (0 to 15) as laid out by InitBillItem,
 * and shares the fields EditID, FormType, InventoryStatus and the scratch string sqlstr. The load
 * order is combo binding, then initwindow, then either getdata for an existing bill or BtnStart
 * for a new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using PropertyMS.DAL;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 盘点单编辑界面
    /// </summary>
    public class StockInventoryManageAddEdit : System.Windows.Forms.Form
    {
        private TextBox TxtCode;
        private Button btnsave;
        private Button btnclose;
        private ComboBox CmbStock;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label12;
        private DateTimePicker TxtDate;
        private TextBox TxtMark;
        private Panel panel1;
        /// <summary>
        /// Detail grid whose columns are built by InitBillItem. Column 1 holds the product ID, and
        /// an empty column 1 marks a blank row that every loop skips.
        /// </summary>
        private DataGridViewButton dataGridViewButton1;
        private PictureBox PicInvoice;
        private Button BtnDelete;
        private Button BtnApprovalNo;
        private Button BtnApproval;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 删除明细ToolStripMenuItem;
        private Button BtnStart;
        /// <summary>
        /// Gate for the count: "0" until a count has been started or a bill loaded, then "1".
        /// BtnStart refuses to run again once it is "1", and Save refuses while it is still "0".
        /// </summary>
        private string InventoryStatus = "0";

        /// <summary>
        /// 修改的单据ID
        /// </summary>
        public string EditID = "";
        /// <summary>
        /// 窗口状态
        /// </summary>
        public string FormType = "";
        /// <summary>
        /// Scratch SQL text shared by almost every query method, each of which overwrites it before
        /// use. BindCmbInStock declares its own local of the same name instead.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// 产品ID
        /// </summary>
        public string ProductID = "";//产品ID

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// StockInventoryManageAddEdit
        /// </summary>
        public StockInventoryManageAddEdit()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 用户界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserInfoAddEdit_Load(object sender, System.EventArgs e)
        {
            // The grid stays hidden until a count is started or an existing bill is loaded, since
            // it has no rows or columns before InitBillItem runs.
            dataGridViewButton1.Visible = false;
            // The combo must be bound before initwindow, because getdata selects the stored
            // warehouse by value and needs the list to be present.
            BindCmbInStock();
            initwindow();

        }

        /// <summary>
        /// 初始化窗口：根据EditID和FormType初始化相关内容
        /// </summary>
        private void initwindow()
        {
            // FormType "查看" is read-only, "修改" edits an existing bill, and any other value is
            // handled as a new bill here. btnsave_Click only inserts when FormType is exactly
            // "新增".
            if (FormType == "查看")
            {
                btnsave.Enabled = false;

                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = false;
                BtnDelete.Enabled = false;
                dataGridViewButton1.Enabled = false;
                BtnStart.Enabled = false;
                // getdata runs last and resets the button states again from the stored approval
                // status, so the values set just above are provisional.
                getdata();
            }
            else if (FormType == "修改")
            {
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = true;
                BtnDelete.Enabled = true;
                BtnStart.Enabled = false;
                // BtnStart stays off for an existing bill: its rows come from the saved items, not
                // from a fresh read of the warehouse.
                getdata();
            }
            else
            {
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = false;
                BtnDelete.Enabled = false;
                // The "delete detail" menu item starts disabled in the designer and is turned on
                // only on this new-bill path.
                删除明细ToolStripMenuItem.Enabled = true;

            }
        }

        /// <summary>
        /// Refresh_Method刷新主窗口
        /// </summary>
        public void Refresh_Method()
        {
        }

        /// <summary>
        /// 绑定仓库
        /// </summary>
        private void BindCmbInStock()
        {
            // Lists only warehouses with Status_ID=1 that belong to the current community, ordered
            // by Stock_Ord.
            string sqlstr = "select Stock_ID,Stock_Name from Stock_Stock where Status_ID=1 and Community_ID=" + Main.CommunityID + " order by Stock_Ord Asc";
            DataTable dt001 = SQLHelper.GetDatatable(sqlstr);
            // A placeholder row with Stock_ID "0" is put first. Every later check compares
            // SelectedValue with "0" to mean "no warehouse chosen".
            DataRow dr = dt001.NewRow();
            dr["Stock_ID"] = "0";
            dr["Stock_Name"] = "选择仓库";
            dt001.Rows.InsertAt(dr, 0);

            CmbStock.DataSource = dt001;
            CmbStock.DisplayMember = "Stock_Name";
            CmbStock.ValueMember = "Stock_ID";
        }


        /// <summary>
        /// 开始盘点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnStart_Click(object sender, EventArgs e)
        {
            // "0" is the placeholder row inserted by BindCmbInStock.
            if (CmbStock.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("请选择要盘点的仓库！", "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            // A second click after a count has started would rebuild the grid and discard edits,
            // so it is refused.
            if (InventoryStatus == "0")
            {
                StartInventory();
            }
            else
            {
                MessageBox.Show("已开始盘点，禁止重复生成空盘点单！", "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
        }

        /// <summary>
        /// 开始盘点
        /// </summary>
        private void StartInventory()
        {
            // The warehouse is locked so the grid rows stay tied to the warehouse they were read
            // from.
            CmbStock.Enabled = false;

            // The grid gets one row per account row of the warehouse plus 100 spare rows for
            // products added by hand. For example, 37 account rows give 137 grid rows, with the
            // first 37 filled.
            int InitCount = 100;
            InitCount += GetStockProductCount(CmbStock.SelectedValue.ToString());
            InitBillItem(InitCount);
            // Must run after InitBillItem, because it writes into grid rows that already exist, by
            // index, and creates none.
            GetStockProductList(CmbStock.SelectedValue.ToString());

            dataGridViewButton1.Visible = true;
            // Marks the count as started, which unlocks Save and blocks BtnStart.
            InventoryStatus = "1";
        }

        /// <summary>
        /// 获取仓库产品列表
        /// </summary>
        /// <param name="StockID"></param>
        private void GetStockProductList(string StockID)
        {
            sqlstr = "";
            // Joins each account row of the warehouse with its product, brand (logo) and unit. The
            // joins are inner joins, so an account row with no matching product, brand or unit is
            // left out.
            sqlstr += "select SA.Account_ID,SA.Product_ID,SP.Product_Code,SP.Product_Name,SP.Product_Logo_ID,PL.Product_Logo_Name";
            sqlstr += ",SP.Product_Model,SP.Product_Unit_ID,PU.Product_Unit_Name,Account_Price,Account_Num";
            // Stock value is computed in SQL as price times quantity.
            sqlstr += ",Account_Price* Account_Num 'Account_Money'";
            sqlstr += " from Stock_Account SA,Stock_Product SP, Stock_Product_Logo PL,Stock_Product_Unit PU";
            sqlstr += " where SA.Product_ID = SP.Product_ID and SP.Product_Logo_ID = PL.Product_Logo_ID";
            sqlstr += " and SP.Product_Unit_ID = PU.Product_Unit_ID and SA.Stock_ID = " + StockID;
            sqlstr += " order by Product_Code ASC, SA.Product_ID Asc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // An empty warehouse leaves all grid rows blank.
            if (dt.Rows.Count > 0)
            {
                // Row i of the result goes into grid row i. The grid was sized from a COUNT over
                // the same Stock_Account rows, so it has at least as many rows as this joined
                // result.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dataGridViewButton1.Rows[i].Cells[1].Value = dt.Rows[i]["Product_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[2].Value = dt.Rows[i]["Product_Code"].ToString();
                    dataGridViewButton1.Rows[i].Cells[3].Value = dt.Rows[i]["Product_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[4].Value = dt.Rows[i]["Product_Model"].ToString();
                    dataGridViewButton1.Rows[i].Cells[5].Value = dt.Rows[i]["Product_Unit_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[6].Value = dt.Rows[i]["Product_Unit_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[7].Value = dt.Rows[i]["Product_Logo_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[8].Value = dt.Rows[i]["Product_Logo_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[9].Value = dt.Rows[i]["Account_Price"].ToString();
                    // Values are passed through InitForm.SetDecimalPointRound with 2 before
                    // display.
                    dataGridViewButton1.Rows[i].Cells[10].Value = InitForm.SetDecimalPointRound(dt.Rows[i]["Account_Num"].ToString(), 2);
                    dataGridViewButton1.Rows[i].Cells[11].Value = InitForm.SetDecimalPointRound(dt.Rows[i]["Account_Money"].ToString(), 2);
                    // The actual quantity (column 12) is seeded with the system quantity, so the
                    // difference starts at zero until the user edits it.
                    dataGridViewButton1.Rows[i].Cells[12].Value = InitForm.SetDecimalPointRound(dt.Rows[i]["Account_Num"].ToString(), 2);
                    // The difference quantity and difference money start at "0.00", which keeps
                    // CheckNumMoney and ApprovalCS from tripping on unedited rows.
                    dataGridViewButton1.Rows[i].Cells[13].Value = "0.00";
                    dataGridViewButton1.Rows[i].Cells[14].Value = "0.00";
                    dataGridViewButton1.Rows[i].Cells[15].Value = "";
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 获取仓库产品个数
        /// </summary>
        /// <param name="StockID"></param>
        private int GetStockProductCount(string StockID)
        {
            // Counts Stock_Account rows for the warehouse, which is the number of rows
            // GetStockProductList can fill.
            sqlstr = "select COUNT(Account_ID) '产品种类' from Stock_Account where Stock_ID=" + StockID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // A COUNT aggregate returns one row even when nothing matches, in which case the
                // value is 0. The else branch only guards against no row at all.
                return Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// 获得修改数据
        /// </summary>
        protected void getdata()
        {
            // Loads an existing bill (EditID) into the form, then builds and fills the grid from
            // its stored items.
            dataGridViewButton1.Visible = true;
            // Reads the header row: code, date, warehouse, remark and approval status.
            sqlstr = "select Inventory_Bill_Code,Inventory_Bill_Date,Stock_ID,Inventory_Bill_Mark,Approval_Status_ID from Stock_Inventory_Bill where Inventory_Bill_ID=" + EditID + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                TxtDate.Value = Convert.ToDateTime(dt.Rows[0]["Inventory_Bill_Date"]);   //Mono 的 DateTimePicker.Text 只按显示格式解析
                TxtCode.Text = dt.Rows[0]["Inventory_Bill_Code"].ToString();
                TxtMark.Text = dt.Rows[0]["Inventory_Bill_Mark"].ToString();
                CmbStock.SelectedValue = dt.Rows[0]["Stock_ID"];   //Mono 按值的类型匹配（int 列）
                // A loaded bill keeps its warehouse and date fixed, because its item rows and any
                // stock changes belong to that warehouse.
                CmbStock.Enabled = false;
                TxtDate.Enabled = false;
                // Approval_Status_ID "1" is approved and "2" is pending, matching the values
                // written by SetBillApproval and SetBillApprovalNo.
                if (dt.Rows[0]["Approval_Status_ID"].ToString() == "1")
                {
                    // The approval stamp image is shown for approved bills.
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
                        // An approved bill opened for editing can only be un-approved. Save,
                        // Delete and the grid stay locked until SetApprovalNo runs.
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
                        // A pending bill opened for editing allows Save and Delete. Approve stays
                        // off because saving approves the bill itself.
                        btnsave.Enabled = true;

                        BtnApproval.Enabled = false;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                    }
                }
                // The grid is sized before being filled: stored item count plus 100 spare rows,
                // then GetBillItem writes the items into the first rows.
                SetNullBillItem();
                GetBillItem();
            }
            else
            {

            }

            // Set even when no header row was found, so the Save gate in btnsave_Click does not
            // block an edited bill.
            this.InventoryStatus = "1";
        }

        /// <summary>
        /// 设置空白的单据
        /// </summary>
        private void SetNullBillItem()
        {
            // Same sizing rule as StartInventory. For example, 12 stored items give a 112-row
            // grid.
            int InitCount = 100;
            InitCount += GetBillItemCount(EditID);
            InitBillItem(InitCount);
        }

        /// <summary>
        /// 获取BillID单据里的明细个数
        /// </summary>
        /// <param name="BillID"></param>
        private int GetBillItemCount(string BillID)
        {
            // Counts the stored items of the bill. COUNT returns a single row, which is 0 when the
            // bill has no items.
            sqlstr = "select Count(Inventory_BillItem_ID) from Stock_Inventory_BillItem where Inventory_Bill_ID=" + BillID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 获得单据明细
        /// </summary>
        private void GetBillItem()
        {
            // Reads the stored items together with product, brand and unit names. System money is
            // recomputed from the stored price times the stored system quantity and is not read
            // from a column.
            sqlstr = "";
            sqlstr += "select BI.Inventory_BillItem_ID,BI.Product_ID,SP.Product_Code,SP.Product_Name,SP.Product_Logo_ID,PL.Product_Logo_Name";
            sqlstr += ",SP.Product_Model,SP.Product_Unit_ID,PU.Product_Unit_Name,Inventory_BillItem_ProductPrice";
            sqlstr += ",Inventory_BillItem_SystemAmount,Inventory_BillItem_ProductPrice*Inventory_BillItem_SystemAmount 'Inventory_BillItem_SystemMoney'";
            sqlstr += ",Inventory_BillItem_ActualAmount,Inventory_BillItem_DifferenceAccount,Inventory_BillItem_DifferenceMoney";
            sqlstr += ",Inventory_BillItem_Mark";
            sqlstr += " from Stock_Inventory_BillItem BI,Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU";
            sqlstr += " where BI.Product_ID=SP.Product_ID and SP.Product_Logo_ID=PL.Product_Logo_ID";
            sqlstr += " and SP.Product_Unit_ID=PU.Product_Unit_ID";
            // Ordered by item ID, so rows come back in the order SaveBillItem inserted them, which
            // is grid order.
            sqlstr += " and BI.Inventory_Bill_ID=" + EditID + " order by BI.Inventory_BillItem_ID ASC";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // Row i of the result goes into grid row i, which SetNullBillItem created.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dataGridViewButton1.Rows[i].Cells[1].Value = dt.Rows[i]["Product_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[2].Value = dt.Rows[i]["Product_Code"].ToString();
                    dataGridViewButton1.Rows[i].Cells[3].Value = dt.Rows[i]["Product_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[4].Value = dt.Rows[i]["Product_Model"].ToString();
                    dataGridViewButton1.Rows[i].Cells[5].Value = dt.Rows[i]["Product_Unit_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[6].Value = dt.Rows[i]["Product_Unit_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[7].Value = dt.Rows[i]["Product_Logo_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[8].Value = dt.Rows[i]["Product_Logo_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[9].Value = InitForm.SetDecimalPointRound(dt.Rows[i]["Inventory_BillItem_ProductPrice"].ToString(), 2);
                    dataGridViewButton1.Rows[i].Cells[10].Value = InitForm.SetDecimalPointRound(dt.Rows[i]["Inventory_BillItem_SystemAmount"].ToString(), 2);
                    dataGridViewButton1.Rows[i].Cells[11].Value = InitForm.SetDecimalPointRound(dt.Rows[i]["Inventory_BillItem_SystemMoney"].ToString(), 2);
                    // Unlike a fresh count, the stored actual quantity, difference and difference
                    // money are shown as saved.
                    dataGridViewButton1.Rows[i].Cells[12].Value = InitForm.SetDecimalPointRound(dt.Rows[i]["Inventory_BillItem_ActualAmount"].ToString(), 2);
                    dataGridViewButton1.Rows[i].Cells[13].Value = InitForm.SetDecimalPointRound(dt.Rows[i]["Inventory_BillItem_DifferenceAccount"].ToString(), 2);
                    dataGridViewButton1.Rows[i].Cells[14].Value = InitForm.SetDecimalPointRound(dt.Rows[i]["Inventory_BillItem_DifferenceMoney"].ToString(), 2);
                    dataGridViewButton1.Rows[i].Cells[15].Value = dt.Rows[i]["Inventory_BillItem_Mark"].ToString();
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// BtnClose_Click关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnclose_Click(object sender, System.EventArgs e)
        {
            // Logs the close action before the form closes.
            InitForm.AddLog("盘点单", "关闭");
            this.Close();
        }
        /// <summary>
        /// BtnSave_Click保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsave_Click(object sender, System.EventArgs e)
        {
            // The log entry is written before validation, so it is recorded even when the save is
            // then refused.
            InitForm.AddLog("盘点单", "保存");
            if (CmbStock.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("请选择要盘点的仓库！", "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            // Save needs a grid built by BtnStart or getdata. Without one there would be no rows
            // to save.
            if (InventoryStatus == "0")
            {
                MessageBox.Show("尚未开始盘点，不允许保存！", "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            // Rejects rows whose difference quantity is zero but whose difference money is not,
            // since approval skips those rows and their money would never reach stock.
            if (CheckNumMoney() == false)
            {
                MessageBox.Show("明细中存在盈亏数量为0，但盈亏金额不为0的问题，请修改后再保存！", "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }

            // Only "新增" inserts a new bill. Every other FormType updates the bill named by EditID.
            if (FormType == "新增")
            {
                adddata();
            }
            else
            {
                updatedata();
            }
        }

        /// <summary>
        /// CheckNumMoney
        /// </summary>
        /// <returns></returns>
        private bool CheckNumMoney()
        {
            // Scans every filled row and returns false if any has difference quantity 0 with
            // nonzero difference money. For example, column 13 "0.00" with column 14 "5.00" fails.
            // The scan does not stop at the first failing row.
            bool ture_false = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                // Blank rows hold DBNull in column 1, which turns into an empty string here and is
                // skipped.
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    continue;
                }
                string NumType = dataGridViewButton1.Rows[i].Cells[13].Value.ToString();
                string Amount = dataGridViewButton1.Rows[i].Cells[14].Value.ToString();
                // Convert.ToDecimal throws on text that is not numeric, so both cells must hold
                // numbers by this point.
                if (Convert.ToDecimal(NumType) == 0 && Convert.ToDecimal(Amount) != 0)
                {
                    ture_false = false;
                }
            }
            return ture_false;
        }

        /// <summary>
        /// 修改盘点单
        /// </summary>
        protected void updatedata()
        {
            // checknull shows its own message when it fails, so nothing more is shown here.
            if (checknull() == true)
            {
                sqlstr = "";
                sqlstr += "update Stock_Inventory_Bill set";
                // The date is written as DateTime.ToString() text in the current culture format,
                // so the database must be able to parse that format.
                sqlstr += " Inventory_Bill_Date='" + TxtDate.Value.ToString() + "'";
                sqlstr += ",Stock_ID=" + CmbStock.SelectedValue.ToString() + "";
                // Single quotes in the remark are doubled so the text stays inside its SQL string
                // literal.
                sqlstr += ",Inventory_Bill_Mark='" + TxtMark.Text.Trim().ToString().Replace("'", "''") + "'";
                sqlstr += ",UserName='" + Main.UserName + "'";
                // UserDate is taken from the server clock, formatted with CONVERT style 120.
                sqlstr += ",UserDate=CONVERT(varchar(100), GETDATE(), 120)";
                sqlstr += " where Inventory_Bill_ID=" + EditID + "";
                int r = 0;
                r = SQLHelper.Getcmd(sqlstr);
                // Success means exactly one header row was updated. Any other count leaves the
                // items untouched and shows the failure message.
                if (r == 1)
                {
                    // Items are replaced as a whole: all stored items are deleted and then
                    // inserted again from the current grid.
                    InitForm.DeleteBillItem("Stock_Inventory_BillItem", "Inventory_Bill_ID", EditID);
                    SaveBillItem(EditID);
                    btnsave.Enabled = false;
                    BtnApproval.Enabled = true;
                    BtnApprovalNo.Enabled = false;
                    BtnDelete.Enabled = true;
                    dataGridViewButton1.Enabled = true;
                    // Inputs are locked before approval, because the grid must stay as saved while
                    // ApprovalCS reads it.
                    ContentDisEnabled();
                    MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Saving approves at once: this runs the same path as the Approve button,
                    // which needs the bill to be pending (status 2).
                    BtnApproval_Click(null, null);
                    // Requires Owner to be a StockInventoryManage, as refreshwindow casts it.
                    refreshwindow();
                }
                else
                {
                    MessageBox.Show("修改失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 新增盘点单
        /// </summary>
        protected void adddata()
        {
            if (checknull() == true)
            {
                // Produces a new bill code with the prefix "PD". The local TxtCode hides the
                // TextBox field of the same name inside this method.
                string TxtCode = InitForm.GetBillCode("PD", "0", "Stock_Inventory_Bill", "Inventory_Bill_Code", "Inventory_Bill_ID");

                // A result of 0 is taken to mean the code is not yet in Stock_Inventory_Bill.
                // Otherwise the user is asked to retry.
                if (Checkinfo.checkrepeatintadd("Stock_Inventory_Bill", "Inventory_Bill_Code", TxtCode) == 0)
                {
                    string Community_ID = Main.CommunityID.ToString();
                    string Inventory_Bill_Code = TxtCode;
                    string Inventory_Bill_Date = TxtDate.Value.ToString();
                    string Stock_ID = CmbStock.SelectedValue.ToString();
                    string Inventory_Bill_Mark = TxtMark.Text.Trim().ToString().Replace("'", "''");
                    // New bills start pending ("2"), the only state from which SetBillApproval can
                    // move them to approved.
                    string Approval_Status_ID = "2";

                    sqlstr = "";
                    // The insert and "select @@IDENTITY" run as one batch, so the returned table
                    // carries the new bill ID.
                    sqlstr = string.Concat(new object[]
							  {
							 "insert into Stock_Inventory_Bill(Community_ID,Inventory_Bill_Code,Inventory_Bill_Date,Stock_ID,Inventory_Bill_Mark,Approval_Status_ID,UserName,UserDate)values(",
							 Community_ID,
							 ",'",
							 Inventory_Bill_Code,
							 "','",
							 Inventory_Bill_Date,
							 "',",
							 Stock_ID,
							 ",'",
							 Inventory_Bill_Mark,
							 "',",
							 Approval_Status_ID,
							 ",'",
							 Main.UserName,
							 "',CONVERT(varchar(100), GETDATE(), 120));select @@IDENTITY"
							  });
                    DataTable dt = SQLHelper.GetDatatable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        // EditID now names the new bill, so the item save, the approval and later
                        // actions all target it.
                        EditID = dt.Rows[0][0].ToString();
                        SaveBillItem(EditID);
                        btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                        // "this." selects the TextBox field, because the local string TxtCode
                        // hides it here.
                        this.TxtCode.Text = TxtCode;
                        ContentDisEnabled(); MessageBox.Show("保存成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // As in updatedata, the new bill is approved right after it is saved.
                        BtnApproval_Click(null, null);
                        refreshwindow();
                    }
                    else
                    {
                        MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("编号已存在，请稍后重试!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 参数禁用
        /// </summary>
        private void ContentDisEnabled()
        {
            // Locks the count inputs after a save. The warehouse combo was already disabled by
            // StartInventory or getdata.
            BtnStart.Enabled = false;
            TxtDate.Enabled = false;
            TxtMark.Enabled = false;
            dataGridViewButton1.Enabled = false;
        }

        /// <summary>
        /// SaveBillItem
        /// </summary>
        private void SaveBillItem(string BillID)
        {
            // Inserts one item row for each grid row with a product ID. Numeric cells are placed
            // into the SQL as bare literals, so they must hold plain numeric text. The result of
            // Getcmd is not checked.
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    continue;
                }
                string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                string Inventory_BillItem_ProductPrice = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                string Inventory_BillItem_SystemAmount = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                string Inventory_BillItem_ActualAmount = dataGridViewButton1.Rows[i].Cells[12].Value.ToString();
                string Inventory_BillItem_DifferenceAccount = dataGridViewButton1.Rows[i].Cells[13].Value.ToString();
                string Inventory_BillItem_DifferenceMoney = dataGridViewButton1.Rows[i].Cells[14].Value.ToString();
                // Quotes in the row remark are doubled, as with the header remark.
                string Inventory_BillItem_Mark = dataGridViewButton1.Rows[i].Cells[15].Value.ToString().Replace("'", "''");
                sqlstr = "";
                sqlstr += "insert into Stock_Inventory_BillItem(";
                sqlstr += "Inventory_Bill_ID,Product_ID,Inventory_BillItem_ProductPrice,Inventory_BillItem_SystemAmount,Inventory_BillItem_ActualAmount,Inventory_BillItem_DifferenceAccount,Inventory_BillItem_DifferenceMoney,Inventory_BillItem_Mark,UserName,UserDate";
                sqlstr += ") values(";
                // Column order here must match the column list above: price, system quantity,
                // actual quantity, difference quantity, difference money, remark, user and time.
                sqlstr += "" + BillID + "," + Product_ID + "," + Inventory_BillItem_ProductPrice + "," + Inventory_BillItem_SystemAmount + "," + Inventory_BillItem_ActualAmount + "," + Inventory_BillItem_DifferenceAccount + "," + Inventory_BillItem_DifferenceMoney + ",'" + Inventory_BillItem_Mark + "','" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120)";
                sqlstr += ")";
                SQLHelper.Getcmd(sqlstr);
            }
        }

        /// <summary>
        /// BtnApproval_Click 审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnApproval_Click(object sender, EventArgs e)
        {
            // Also called with null arguments from adddata and updatedata after a successful save.
            InitForm.AddLog("盘点单", "审核");
            ApprovalCS();
        }

        /// <summary>
        /// ApprovalCS 审核动作
        /// </summary>
        private void ApprovalCS()
        {
            //修改库存  还要锁定单据
            if (SetBillApproval(EditID) == true)
            {
                //库存增减  
                string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_Inventory_Bill where Inventory_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                // Stock is adjusted from the grid, not from the stored items, so the grid must
                // still match what was saved.
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        continue;
                    }
                    string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string Inventory_BillItem_ProductPrice = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string Inventory_BillItem_SystemAmount = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                    string Inventory_BillItem_ActualAmount = dataGridViewButton1.Rows[i].Cells[12].Value.ToString();
                    string Inventory_BillItem_DifferenceAccount = dataGridViewButton1.Rows[i].Cells[13].Value.ToString();
                    string Inventory_BillItem_DifferenceMoney = dataGridViewButton1.Rows[i].Cells[14].Value.ToString();
                    // Rows with zero difference quantity leave stock unchanged. CheckNumMoney
                    // makes sure such rows also carry no difference money.
                    if (Convert.ToDecimal(Inventory_BillItem_DifferenceAccount) != 0)
                    {
                        UpdateStock(Product_ID, StockID, Inventory_BillItem_ProductPrice, Inventory_BillItem_SystemAmount, Inventory_BillItem_ActualAmount, Inventory_BillItem_DifferenceMoney);
                    }
                }
                // Once approved, Save, Approve, Delete and grid editing are turned off and only
                // Un-approve stays available.
                MessageBox.Show("审核成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                PicInvoice.Visible = true;
                refreshwindow();
                btnsave.Enabled = false;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = true;
                BtnDelete.Enabled = false;
                dataGridViewButton1.Enabled = false;
            }
            else
            {
                // Reached when the conditional update changed no row: the bill was already
                // approved, deleted, or EditID names no bill.
                MessageBox.Show("单据已被审核或删除，请刷新后重新!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// SetBillApproval 锁定单据
        /// </summary>
        /// <param name="BillID"></param>
        private bool SetBillApproval(string BillID)
        {
            // The update only matches while the status is still 2, so a second approval changes 0
            // rows and returns false. This keeps stock from being adjusted twice for one bill.
            sqlstr = "update Stock_Inventory_Bill set Approval_Status_ID=1 where Inventory_Bill_ID=" + BillID + " and Approval_Status_ID=2";
            int result = 0;
            result = SQLHelper.Getcmd(sqlstr);
            // Getcmd's result is taken as the affected row count, so 0 means the status did not
            // change.
            if (result == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// UpdateStock
        /// </summary>
        /// <param name="Product_ID"></param>
        /// <param name="StockID"></param>
        /// <param name="Inventory_BillItem_ProductPrice"></param>
        /// <param name="Inventory_BillItem_SystemAmount"></param>
        /// <param name="Inventory_BillItem_ActualAmount"></param>
        /// <param name="Inventory_BillItem_DifferenceMoney"></param>
        private void UpdateStock(string Product_ID, string StockID, string Inventory_BillItem_ProductPrice, string Inventory_BillItem_SystemAmount, string Inventory_BillItem_ActualAmount, string Inventory_BillItem_DifferenceMoney)
        {
            // A result of 0 from checkrepeatstringadd2 is taken to mean there is no Stock_Account
            // row for this warehouse and product yet, so one is inserted.
            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID", Convert.ToInt32(Product_ID)) == 0)
            {
                // A new account row gets the counted actual quantity. Its price is 0 when there is
                // no difference money.
                if (Convert.ToDecimal(Inventory_BillItem_DifferenceMoney) == 0)
                {
                    sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID + "," + Product_ID + "," + Inventory_BillItem_ActualAmount + ",0)";
                }
                else
                {
                    // Otherwise the price is difference money divided by actual quantity. For
                    // example, 30.00 over 3 gives a price of 10.
                    sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID + "," + Product_ID + "," + Inventory_BillItem_ActualAmount + "," + Convert.ToDecimal(Inventory_BillItem_DifferenceMoney) / Convert.ToDecimal(Inventory_BillItem_ActualAmount) + ")";
                }
            }
            else
            {
                // Reads the current stock value (quantity × price) before the update, to choose
                // between the price formulas below.
                string NewStockProductMoney = GetNewStockProductMoney(StockID, Product_ID);
                // This case covers a row with zero system quantity and zero difference money.
                if (Convert.ToDecimal(Inventory_BillItem_SystemAmount) == 0 && Convert.ToDecimal(Inventory_BillItem_DifferenceMoney) == 0)
                {
                    if (Convert.ToDecimal(NewStockProductMoney) == 0)
                    {
                        // The quantity grows by actual minus system. With no current value, the
                        // price is reset to 0.
                        sqlstr = "update Stock_Account set Account_Num=Account_Num+" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + ",Account_Price=0 where Stock_ID=" + StockID + " and Product_ID=" + Product_ID + "";
                    }
                    else
                    {
                        // In an UPDATE, SQL Server evaluates each SET expression against the row
                        // as it was before the update. So Account_Num and Account_Price on the
                        // right side are the old values. For example, num 10, price 5, delta 2 and
                        // money 0 give num 12 and price 50/12.
                        sqlstr = "update Stock_Account set Account_Num=Account_Num+" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + ",Account_Price=(Account_Price*Account_Num+" + Inventory_BillItem_DifferenceMoney + ")/(Account_Num+" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + ") where Stock_ID=" + StockID + " and Product_ID=" + Product_ID + "";
                    }
                }
                else if (Convert.ToDecimal(NewStockProductMoney) + Convert.ToDecimal(Inventory_BillItem_DifferenceMoney) == 0)
                {
                    // When current value plus difference money is 0 (for example 50 and -50), the
                    // item is worth nothing, so the price is set to 0 rather than divided out.
                    sqlstr = "update Stock_Account set Account_Num=Account_Num+" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + ",Account_Price=0 where Stock_ID=" + StockID + " and Product_ID=" + Product_ID + "";
                }
                else
                {
                    // Weighted-average price: (old price × old num + difference money) / (old num
                    // + delta). The CASE returns 0 when the new quantity is 0. For example, num
                    // 10, price 5, actual 8, system 10 give delta -2 and money -10, so num becomes
                    // 8 and price (50-10)/8 = 5.
                    sqlstr = "update Stock_Account set Account_Num=Account_Num+" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + ",Account_Price=CASE WHEN Account_Num+(" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + ")=0 THEN 0 ELSE (Account_Price*Account_Num+" + Inventory_BillItem_DifferenceMoney + ")/(Account_Num+" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + ") END where Stock_ID=" + StockID + " and Product_ID=" + Product_ID + "";
                }

            }
            // Executes whichever statement the branches above built.
            SQLHelper.Getcmd(sqlstr);
        }
        private string GetNewStockProductMoney(string StockID, string Product_ID)
        {
            // Returns the stored quantity times price for the warehouse and product, or "0" when
            // there is no such row.
            sqlstr = "select Account_Num*Account_Price 'Account_Money' from Stock_Account where Stock_ID=" + StockID + " and Product_ID=" + Product_ID + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// 去审
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnApprovalNo_Click(object sender, EventArgs e)
        {
            // Logs the action, then reverses the approval and its stock changes.
            InitForm.AddLog("盘点单", "去审");
            SetApprovalNo();
        }

        /// <summary>
        /// CheckStockNum
        /// </summary>
        /// <param name="StockID"></param>
        /// <param name="PID"></param>
        /// <param name="ProductNum"></param>
        /// <returns></returns>
        private string CheckStockNum(string StockID, string PID, string ProductNum)
        {
            // Compares the stored account quantity with ProductNum and returns "大" if it is
            // greater, "小" if it is smaller or no account row exists, and "等" if they are equal.
            string res = "";
            sqlstr = "select Account_Num from Stock_Account where Stock_ID=" + StockID + " and Product_ID=" + PID + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToDecimal(dt.Rows[0][0].ToString()) > Convert.ToDecimal(ProductNum))
                {
                    res = "大";
                }
                else if (Convert.ToDecimal(dt.Rows[0][0].ToString()) < Convert.ToDecimal(ProductNum))
                {
                    res = "小";
                }
                else
                {
                    res = "等";
                }
            }
            else
            {
                res = "小";
            }
            return res;
        }

        /// <summary>
        /// SetApprovalNo 设置去审
        /// </summary>
        private void SetApprovalNo()
        {
            // Only proceeds if this call itself moved the bill from status 1 back to 2, so stock
            // is reversed at most once per approval.
            if (SetBillApprovalNo(EditID) == true)
            {
                //库存增减  
                string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_Inventory_Bill where Inventory_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                // Walks the same grid rows ApprovalCS used, so the reversal mirrors the
                // adjustments made at approval.
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        continue;
                    }
                    string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string Inventory_BillItem_ProductPrice = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string Inventory_BillItem_SystemAmount = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                    string Inventory_BillItem_ActualAmount = dataGridViewButton1.Rows[i].Cells[12].Value.ToString();
                    string Inventory_BillItem_DifferenceAccount = dataGridViewButton1.Rows[i].Cells[13].Value.ToString();
                    string Inventory_BillItem_DifferenceMoney = dataGridViewButton1.Rows[i].Cells[14].Value.ToString();

                    // Only rows with a nonzero difference were applied at approval, so only those
                    // are reversed.
                    if (Convert.ToDecimal(Inventory_BillItem_DifferenceAccount) != 0)
                    {
                        ReduceStock(Product_ID, StockID, Inventory_BillItem_ProductPrice, Inventory_BillItem_SystemAmount, Inventory_BillItem_ActualAmount, Inventory_BillItem_DifferenceMoney);
                    }
                }
                this.btnsave.Enabled = true;
                this.BtnApproval.Enabled = false;
                this.BtnDelete.Enabled = true;
                this.BtnApprovalNo.Enabled = false;
                this.dataGridViewButton1.Enabled = true;
                // After un-approval the next Save must update this bill, not insert a new one, so
                // FormType is switched to "修改".
                FormType = "修改";
                MessageBox.Show("去审成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                PicInvoice.Visible = false;
                refreshwindow();
            }
            else
            {
                MessageBox.Show("单据已被去审或删除，请刷新后重新!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// SetBillApprovalNo
        /// </summary>
        /// <param name="BillID"></param>
        private bool SetBillApprovalNo(string BillID)
        {
            // The mirror of SetBillApproval: it matches only while the status is 1, so a repeated
            // un-approval changes 0 rows and returns false.
            sqlstr = "update Stock_Inventory_Bill set Approval_Status_ID=2 where Inventory_Bill_ID=" + BillID + " and Approval_Status_ID=1";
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

        /// <summary>
        /// ReduceStock
        /// </summary>
        /// <param name="Product_ID"></param>
        /// <param name="StockID"></param>
        /// <param name="Inventory_BillItem_ProductPrice"></param>
        /// <param name="Inventory_BillItem_SystemAmount"></param>
        /// <param name="Inventory_BillItem_ActualAmount"></param>
        /// <param name="Inventory_BillItem_DifferenceMoney"></param>
        private void ReduceStock(string Product_ID, string StockID, string Inventory_BillItem_ProductPrice, string Inventory_BillItem_SystemAmount, string Inventory_BillItem_ActualAmount, string Inventory_BillItem_DifferenceMoney)
        {
            // Mirrors UpdateStock with the difference subtracted. A missing account row is created
            // holding minus the actual quantity.
            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID", Convert.ToInt32(Product_ID)) == 0)
            {
                if (Convert.ToDecimal(Inventory_BillItem_DifferenceMoney) == 0)
                {
                    // "0-" followed by the actual quantity writes a negative quantity into the new
                    // account row.
                    sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID + "," + Product_ID + ",0-" + Inventory_BillItem_ActualAmount + ",0)";
                }
                else
                {
                    sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID + "," + Product_ID + ",0-" + Inventory_BillItem_ActualAmount + "," + Convert.ToDecimal(Inventory_BillItem_DifferenceMoney) / Convert.ToDecimal(Inventory_BillItem_ActualAmount) + ")";
                }
            }
            else
            {
                string NewStockProductMoney = GetNewStockProductMoney(StockID, Product_ID);
                if (Convert.ToDecimal(Inventory_BillItem_SystemAmount) == 0 && Convert.ToDecimal(Inventory_BillItem_DifferenceMoney) == 0)
                {
                    // The price is reset to 0 when the current value is zero or equals the
                    // difference money, because taking that money out leaves no value.
                    if (Convert.ToDecimal(NewStockProductMoney) == 0 || Convert.ToDecimal(NewStockProductMoney) == Convert.ToDecimal(Inventory_BillItem_DifferenceMoney))
                    {
                        // The delta is put in parentheses so a negative delta adds back. For
                        // example, delta -2 becomes Account_Num-(-2).
                        sqlstr = "update Stock_Account set Account_Num=Account_Num-(" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + "),Account_Price=0 where Stock_ID=" + StockID + " and Product_ID=" + Product_ID + "";
                    }
                    else
                    {
                        sqlstr = "update Stock_Account set Account_Num=Account_Num-(" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + "),Account_Price=(Account_Price*Account_Num-(" + Inventory_BillItem_DifferenceMoney + "))/(Account_Num-(" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + ")) where Stock_ID=" + StockID + " and Product_ID=" + Product_ID + "";
                    }
                }
                else if (Convert.ToDecimal(NewStockProductMoney) - Convert.ToDecimal(Inventory_BillItem_DifferenceMoney) == 0)
                {
                    sqlstr = "update Stock_Account set Account_Num=Account_Num-(" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + "),Account_Price=0 where Stock_ID=" + StockID + " and Product_ID=" + Product_ID + "";
                }
                else
                {
                    // Reverses the weighted average: (old price × old num − difference money) /
                    // (old num − delta). For example, after an approval that left num 8 and price
                    // 5 (value 40), delta -2 and money -10 give num 10 and price (40+10)/10 = 5,
                    // which restores the pre-approval figures.
                    sqlstr = "update Stock_Account set Account_Num=Account_Num-(" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + "),Account_Price=(Account_Price*Account_Num-(" + Inventory_BillItem_DifferenceMoney + "))/(Account_Num-(" + (Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount)) + ")) where Stock_ID=" + StockID + " and Product_ID=" + Product_ID + "";
                }
            }

            // Executes the statement built by whichever branch matched.
            SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// BtnDelete_Click 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // The log entry is written before the confirmation, so a cancelled delete is also
            // logged.
            InitForm.AddLog("盘点单", "删除");
            DialogResult dr = MessageBox.Show("确定要删除单据吗？", "提示", MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                // Items are deleted before the header row of the same bill ID.
                InitForm.DeleteBillItem("Stock_Inventory_BillItem", "Inventory_Bill_ID", EditID);
                InitForm.DeleteBill("Stock_Inventory_Bill", "Inventory_Bill_ID", EditID);
                MessageBox.Show("单据删除成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The owner list is refreshed before the form closes, while Owner is still
                // reachable.
                refreshwindow();
                this.Close();
            }
            else
            {

            }
        }

        /// <summary>
        /// 删除明细ToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears columns 1 to 15 of the current row and keeps the row number in column 0. With
            // column 1 empty, the row is then skipped by save, approval and the checks.
            for (int i = 1; i < dataGridViewButton1.Columns.Count; i++)
            {
                dataGridViewButton1.CurrentRow.Cells[i].Value = "";
            }
        }

        /// <summary>
        /// checknull 判断输入是否为空
        /// </summary>
        /// <returns>true,false</returns>
        private bool checknull()
        {
            // Same placeholder test as BtnStart: "0" means no warehouse is selected.
            if (CmbStock.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("盘点仓库不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Only row 0 is tested. This works because rows must be entered in order (see
            // dataGridViewButton1_ButtonSelectClick), so an empty first row means no items.
            if (dataGridViewButton1.Rows[0].Cells[1].Value.ToString() == "")
            {
                MessageBox.Show("产品明细不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false when any filled row has an empty or zero system quantity in column 10.
        /// </summary>
        private bool CheckItemNum()
        {
            bool tf = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    continue;
                }
                else
                {
                    if (dataGridViewButton1.Rows[i].Cells[10].Value.ToString() == "" || dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        tf = false;
                    }
                    else
                    {
                        if (Convert.ToDecimal(dataGridViewButton1.Rows[i].Cells[10].Value.ToString()) == 0)
                        {
                            tf = false;
                        }
                    }
                }
            }
            return tf;
        }
        /// <summary>
        /// refreshwindow 刷新主窗口
        /// </summary>
        private void refreshwindow()
        {
            // The form that opened this one must set Owner to a StockInventoryManage. A different
            // owner throws InvalidCastException and a null owner throws NullReferenceException.
            StockInventoryManage ui = (StockInventoryManage)Owner;
            ui.Refresh_Method();
        }

        /// <summary>
        /// 初始化盘点单明细
        /// </summary>
        /// <param name="NewRowCount"></param>
        private void InitBillItem(int NewRowCount)
        {
            //创建DataTable
            DataTable dt = new DataTable();
            //创建各列
            DataColumn dc1 = new DataColumn("序号", typeof(string));
            // The column order fixes the indices used everywhere: 0 row number, 1 product ID, 2
            // code, 3 name, 4 model, 5 unit ID, 6 unit, 7 brand ID, 8 brand, 9 price, 10 system
            // quantity, 11 system money, 12 actual quantity, 13 difference quantity, 14 difference
            // money, 15 remark.
            dt.Columns.Add(dc1);
            DataColumn dc2 = new DataColumn("产品ID", typeof(string));
            dt.Columns.Add(dc2);
            DataColumn dc3 = new DataColumn("产品编码", typeof(string));
            dt.Columns.Add(dc3);
            DataColumn dc4 = new DataColumn("产品名称", typeof(string));
            dt.Columns.Add(dc4);
            DataColumn dc5 = new DataColumn("规格型号", typeof(string));
            dt.Columns.Add(dc5);
            DataColumn dc6 = new DataColumn("计量单位ID", typeof(string));
            dt.Columns.Add(dc6);
            DataColumn dc7 = new DataColumn("计量单位", typeof(string));
            dt.Columns.Add(dc7);
            DataColumn dc8 = new DataColumn("品牌ID", typeof(string));
            dt.Columns.Add(dc8);
            DataColumn dc9 = new DataColumn("品牌", typeof(string));
            dt.Columns.Add(dc9);
            DataColumn dc10 = new DataColumn("单价", typeof(string));
            dt.Columns.Add(dc10);
            DataColumn dc11 = new DataColumn("系统库存", typeof(string));
            dt.Columns.Add(dc11);
            DataColumn dc12 = new DataColumn("库存金额", typeof(string));
            dt.Columns.Add(dc12);
            DataColumn dc13 = new DataColumn("实盘数量", typeof(string));
            dt.Columns.Add(dc13);
            DataColumn dc14 = new DataColumn("盈亏数量", typeof(string));
            dt.Columns.Add(dc14);
            DataColumn dc15 = new DataColumn("盈亏金额", typeof(string));
            dt.Columns.Add(dc15);
            DataColumn dc16 = new DataColumn("备注", typeof(string));
            dt.Columns.Add(dc16);

            // Rows are numbered from 1. For example, NewRowCount 137 gives "1" to "137". The other
            // cells stay DBNull, which reads as an empty string.
            for (int i = 1; i <= NewRowCount; i++)
            {
                DataRow dr01 = dt.NewRow();
                dr01[0] = i.ToString();
                dt.Rows.Add(dr01);
            }

            // The product code and name headers are passed to the grid's SetParam.
            string[] Search = new string[] { "产品编码", "产品名称" };
            dataGridViewButton1.SetParam(Search);
            // Binding a new table replaces any rows the grid held before, so InitBillItem also
            // clears previous edits.
            this.dataGridViewButton1.DataSource = dt;//绑定数据
            this.dataGridViewButton1.EditMode = DataGridViewEditMode.EditOnEnter;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                dataGridViewButton1.Rows[i].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }


            // Sorting is turned off so the row index stays the entry order, which the fill loops
            // and the in-order entry checks depend on.
            for (int i = 0; i < dataGridViewButton1.Columns.Count; i++)
            {
                dataGridViewButton1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridViewButton1.Columns[0].Width = 45;
            dataGridViewButton1.Columns[2].Width = 65;
            dataGridViewButton1.Columns[3].Width = 165;
            dataGridViewButton1.Columns[4].Width = 85;
            dataGridViewButton1.Columns[6].Width = 70;
            dataGridViewButton1.Columns[8].Width = 70;
            dataGridViewButton1.Columns[9].Width = 70;
            dataGridViewButton1.Columns[10].Width = 70;
            dataGridViewButton1.Columns[11].Width = 70;
            dataGridViewButton1.Columns[12].Width = 70;
            dataGridViewButton1.Columns[13].Width = 70;
            dataGridViewButton1.Columns[14].Width = 70;
            dataGridViewButton1.Columns[15].Width = 122;
            // The product, unit and brand ID columns are hidden, but save and approval still read
            // them.
            dataGridViewButton1.Columns[1].Visible = false;
            dataGridViewButton1.Columns[5].Visible = false;
            dataGridViewButton1.Columns[7].Visible = false;
            // Only model (4), actual quantity (12), difference money (14) and remark (15) can be
            // edited. Everything else comes from the product picker or is derived.
            dataGridViewButton1.Columns[0].ReadOnly = true;
            dataGridViewButton1.Columns[1].ReadOnly = true;
            dataGridViewButton1.Columns[2].ReadOnly = true;
            dataGridViewButton1.Columns[3].ReadOnly = true;
            dataGridViewButton1.Columns[4].ReadOnly = false;
            dataGridViewButton1.Columns[5].ReadOnly = true;
            dataGridViewButton1.Columns[6].ReadOnly = true;
            dataGridViewButton1.Columns[7].ReadOnly = true;
            dataGridViewButton1.Columns[8].ReadOnly = true;
            dataGridViewButton1.Columns[9].ReadOnly = true;
            dataGridViewButton1.Columns[10].ReadOnly = true;
            dataGridViewButton1.Columns[11].ReadOnly = true;
            dataGridViewButton1.Columns[12].ReadOnly = false;
            dataGridViewButton1.Columns[13].ReadOnly = true;
            dataGridViewButton1.Columns[14].ReadOnly = false;
            dataGridViewButton1.Columns[15].ReadOnly = false;
        }

        /// <summary>
        /// 按钮选择点击
        /// </summary>
        private void dataGridViewButton1_ButtonSelectClick()
        {
            // The first row can always pick a product. Any later row needs the row above it to
            // have a product code, which keeps filled rows contiguous from row 0.
            if (dataGridViewButton1.CurrentRow.Index == 0)
            {
                SelectProduct();
            }
            else
            {
                if (dataGridViewButton1.Rows[dataGridViewButton1.CurrentRow.Index - 1].Cells[2].Value.ToString() == "")
                {
                    MessageBox.Show("请按照顺序依次录入!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    SelectProduct();
                }
            }

        }

        /// <summary>
        /// 选择产品
        /// </summary>
        private void SelectProduct()
        {
            // Opens the product picker as a modal child of this form, with RequestType naming this
            // form.
            StockProductSelect ui = new StockProductSelect();
            ui.Owner = this;
            ui.StartPosition = FormStartPosition.CenterScreen;
            ui.RequestType = "StockInventoryManageAddEdit";
            ui.ShowDialog();
            // ProductID is read after the modal dialog returns. Nothing in this form clears it
            // between picks.
            if (ProductID != "")
            {
                // A product may appear only once in the grid, because each grid row becomes one
                // account adjustment at approval.
                if (CheckProductIDSame(ProductID) == true)
                {
                    // Looks the product up in the selected warehouse so the row shows its current
                    // stock.
                    DataTable dt = GetProductInfo(CmbStock.SelectedValue.ToString(), ProductID);
                    if (dt.Rows.Count > 0)
                    {
                        dataGridViewButton1.CurrentRow.Cells[1].Value = dt.Rows[0]["Product_ID"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[2].Value = dt.Rows[0]["Product_Code"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[3].Value = dt.Rows[0]["Product_Name"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[4].Value = dt.Rows[0]["Product_Model"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[5].Value = dt.Rows[0]["Product_Unit_ID"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[6].Value = dt.Rows[0]["Product_Unit_Name"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[7].Value = dt.Rows[0]["Product_Logo_ID"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[8].Value = dt.Rows[0]["Product_Logo_Name"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[9].Value = InitForm.SetDecimalPointRound(dt.Rows[0]["Account_Price"].ToString(), 2);
                        dataGridViewButton1.CurrentRow.Cells[10].Value = InitForm.SetDecimalPointRound(dt.Rows[0]["Account_Num"].ToString(), 2);
                        dataGridViewButton1.CurrentRow.Cells[11].Value = InitForm.SetDecimalPointRound(dt.Rows[0]["Account_Money"].ToString(), 2);
                        // As in GetStockProductList, the actual quantity is seeded with the system
                        // quantity, so the new row starts with zero difference.
                        dataGridViewButton1.CurrentRow.Cells[12].Value = InitForm.SetDecimalPointRound(dt.Rows[0]["Account_Num"].ToString(), 2);
                        dataGridViewButton1.CurrentRow.Cells[13].Value = "0.00";
                        dataGridViewButton1.CurrentRow.Cells[14].Value = "0.00";
                        dataGridViewButton1.CurrentRow.Cells[15].Value = "";
                    }
                    else
                    {
                        // Shown when no row comes back, for example a product with no matching
                        // brand or unit row under the inner joins.
                        MessageBox.Show("产品信息读取失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("产品添加失败：您已经选过本产品了!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// CheckProductIDSame
        /// </summary>
        /// <param name="NewPID"></param>
        /// <returns></returns>
        private bool CheckProductIDSame(string NewPID)
        {
            // Returns true when NewPID is not yet in any filled row, and stops at the first match.
            bool TF = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                string OldPID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                if (OldPID == "")
                {
                    continue;
                }
                else
                {
                    if (OldPID == NewPID)
                    {
                        TF = false;
                        break;
                    }
                }
            }
            return TF;
        }

        /// <summary>
        /// 获取产品信息
        /// </summary>
        /// <param name="StockID"></param>
        /// <param name="ProductID"></param>
        /// <returns></returns>
        private DataTable GetProductInfo(string StockID, string ProductID)
        {
            sqlstr = "";
            // The product details come from inner joins, and the account figures come from a left
            // join on the warehouse's account row. ISNULL turns a missing account row into price
            // 0, quantity 0 and money 0.
            sqlstr += "select TB.Account_ID,TA.Product_ID,TA.Product_Code,TA.Product_Name,TA.Product_Logo_ID,TA.Product_Logo_Name,TA.Product_Model,TA.Product_Unit_ID,TA.Product_Unit_Name,ISNULL(TB.Account_Price,0) 'Account_Price',ISNULL(TB.Account_Num,0) 'Account_Num',ISNULL(TB.Account_Money,0) 'Account_Money'";
            sqlstr += " from";
            sqlstr += " (select SP.Product_ID,SP.Product_Code,SP.Product_Name,SP.Product_Logo_ID,PL.Product_Logo_Name";
            sqlstr += ",SP.Product_Model,SP.Product_Unit_ID,PU.Product_Unit_Name";
            sqlstr += " from Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU";
            sqlstr += " where SP.Product_Logo_ID=PL.Product_Logo_ID and SP.Product_Unit_ID=PU.Product_Unit_ID and SP.Product_ID=" + ProductID + " ";
            sqlstr += " ) as TA";
            sqlstr += " left join";
            sqlstr += " (select Account_ID,Product_ID,Account_Price,Account_Num,Account_Price*Account_Num 'Account_Money' from Stock_Account where Stock_ID=" + StockID + " and Product_ID=" + ProductID + ") as TB";
            sqlstr += " on TA.Product_ID=TB.Product_ID";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }

        /// <summary>
        /// dataGridViewButton1_EditingControlShowing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewButton1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the actual-quantity column (12) gets the key filter.
            if (this.dataGridViewButton1.CurrentCell.ColumnIndex == 12)  //所需要限定的单元格列索引
            {
                TextBox tx = e.Control as TextBox;  //此时e.Control即为该单元格中的控件（TextBox控件），在此将其类型强制转换为TextBox
                // The grid can reuse one editing TextBox across edits, so the handler is removed
                // before being added to avoid running it twice per key.
                tx.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                tx.KeyPress += new KeyPressEventHandler(tx_KeyPress);   //为tx控件添加KeyPress事件（当按键被按下时）
            }
        }

        /// <summary>
        /// 输入框地KEY处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tx_KeyPress(object sender, KeyPressEventArgs e)  //自定义方法，处理KeyPress事件
        {
            // A true result from InitForm.CheckPoint marks the key as handled, so it is not
            // entered into the cell.
            if (InitForm.CheckPoint(sender, e) == true)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// CellMouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewButton1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click first moves the current cell to the clicked cell, so the "delete
            // detail" menu acts on the row under the mouse.
            if (e.Button == MouseButtons.Right)
            {
                // A row index of -1 is the column header, which has no row to act on.
                if (e.RowIndex >= 0)
                {
                    dataGridViewButton1.ClearSelection();
                    dataGridViewButton1.CurrentCell = dataGridViewButton1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    dataGridViewButton1.CurrentCell.Selected = true;
                    //弹出操作菜单
                    contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// CellValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewButton1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reads CurrentCell and CurrentRow instead of the event's indices, and ignores empty
            // values. The clearing done below and by the delete menu therefore does not start a
            // recalculation.
            if (dataGridViewButton1.CurrentCell.Value.ToString() == "")
            {
                return;
            }
            if (dataGridViewButton1.CurrentRow.Index == 0)
            {
                SetCellValue();
            }
            else
            {
                // A value typed below an empty row is removed again. Clearing it raises this event
                // once more, and that call stops at the empty-value check.
                if (dataGridViewButton1.Rows[dataGridViewButton1.CurrentRow.Index - 1].Cells[2].Value.ToString() == "")
                {
                    dataGridViewButton1.CurrentCell.Value = "";
                    MessageBox.Show("请按照顺序依次录入!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    SetCellValue();
                }
            }
        }

        /// <summary>
        /// SetCellValue
        /// </summary>
        private void SetCellValue()
        {
            // Empty numeric cells are filled with "0.00" so the decimal conversions in GetUseCount
            // and CheckNumMoney do not fail.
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
            if (dataGridViewButton1.CurrentRow.Cells[12].Value.ToString() == "")
            {
                dataGridViewButton1.CurrentRow.Cells[12].Value = "0.00";
            }
            if (dataGridViewButton1.CurrentRow.Cells[13].Value.ToString() == "")
            {
                dataGridViewButton1.CurrentRow.Cells[13].Value = "0.00";
            }
            if (dataGridViewButton1.CurrentRow.Cells[14].Value.ToString() == "")
            {
                dataGridViewButton1.CurrentRow.Cells[14].Value = "0.00";
            }

            // Recalculates the difference for the current row now that every figure is present.
            GetUseCount();
        }

        /// <summary>
        /// GetUseCount
        /// </summary>
        private void GetUseCount()
        {
            //Inventory_BillItem_ProductPrice
            string Inventory_BillItem_ProductPrice = dataGridViewButton1.CurrentRow.Cells[9].Value.ToString();
            //Inventory_BillItem_SystemAmount
            string Inventory_BillItem_SystemAmount = dataGridViewButton1.CurrentRow.Cells[10].Value.ToString();
            //Inventory_BillItem_SystemMoney
            string Inventory_BillItem_SystemMoney = dataGridViewButton1.CurrentRow.Cells[11].Value.ToString();
            //Inventory_BillItem_ActualAmount
            string Inventory_BillItem_ActualAmount = dataGridViewButton1.CurrentRow.Cells[12].Value.ToString();
            //Inventory_BillItem_DifferenceAccount
            string Inventory_BillItem_DifferenceAccount = dataGridViewButton1.CurrentRow.Cells[13].Value.ToString();
            //Inventory_BillItem_DifferenceMoney
            string Inventory_BillItem_DifferenceMoney = dataGridViewButton1.CurrentRow.Cells[14].Value.ToString();

            // The calculation needs all six figures. SetCellValue has filled empty ones with
            // "0.00", so the warning below only shows if one was emptied after that.
            if (Inventory_BillItem_ProductPrice != "" && Inventory_BillItem_SystemAmount != "" && Inventory_BillItem_SystemMoney != "" && Inventory_BillItem_ActualAmount != "" && Inventory_BillItem_DifferenceAccount != "" && Inventory_BillItem_DifferenceMoney != "")
            {
                // The difference is recomputed only when the actual-quantity column is the one
                // being edited. An edit to difference money (column 14) is kept and only rounded.
                if (dataGridViewButton1.CurrentCell.ColumnIndex == 12)
                {
                    //库存单价*(实盘数量-库存数量)=盈亏金额
                    decimal NewInventory_BillItem_DifferenceAccount = Convert.ToDecimal(Inventory_BillItem_ActualAmount) - Convert.ToDecimal(Inventory_BillItem_SystemAmount);
                    // Difference quantity = actual − system. For example, 8 − 10.00 gives -2.00.
                    NewInventory_BillItem_DifferenceAccount = InitForm.SetDecimalPointRound(NewInventory_BillItem_DifferenceAccount.ToString(), 2);
                    Inventory_BillItem_DifferenceAccount = NewInventory_BillItem_DifferenceAccount.ToString();
                    // Difference money = difference quantity × price. For example, -2.00 × 5.00
                    // gives -10.00.
                    decimal NewInventory_BillItem_DifferenceMoney = Convert.ToDecimal(Inventory_BillItem_DifferenceAccount) * Convert.ToDecimal(Inventory_BillItem_ProductPrice);
                    NewInventory_BillItem_DifferenceMoney = InitForm.SetDecimalPointRound(NewInventory_BillItem_DifferenceMoney.ToString(), 2);
                    Inventory_BillItem_DifferenceMoney = NewInventory_BillItem_DifferenceMoney.ToString();
                }
                // Both results are written back as rounded text. Writing a cell raises
                // CellValueChanged again.
                DataGridViewCell Cell13 = dataGridViewButton1.CurrentRow.Cells[13];
                decimal c13 = InitForm.SetDecimalPointRound(Inventory_BillItem_DifferenceAccount, 2);
                Cell13.Value = c13.ToString();
                DataGridViewCell Cell14 = dataGridViewButton1.CurrentRow.Cells[14];
                decimal c14 = InitForm.SetDecimalPointRound(Inventory_BillItem_DifferenceMoney, 2);
                Cell14.Value = c14.ToString();

            }
            else
            {
                // Shown when any of price, system quantity, system money, actual quantity,
                // difference or difference money is empty.
                MessageBox.Show("库存单价、库存数量、库存金额、盘点数量、盈亏数量、盈亏金额不能为空", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container (which holds the context menu) along
            // with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockInventoryManageAddEdit));
            this.CmbStock = new System.Windows.Forms.ComboBox();
            this.TxtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtDate = new System.Windows.Forms.DateTimePicker();
            this.TxtMark = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnApprovalNo = new System.Windows.Forms.Button();
            this.BtnApproval = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.PicInvoice = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnStart = new System.Windows.Forms.Button();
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
            this.CmbStock.Location = new System.Drawing.Point(83, 102);
            this.CmbStock.Name = "CmbStock";
            this.CmbStock.Size = new System.Drawing.Size(130, 21);
            this.CmbStock.TabIndex = 58;
            // 
            // TxtCode
            // 
            this.TxtCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtCode.ForeColor = System.Drawing.Color.Black;
            this.TxtCode.Location = new System.Drawing.Point(786, 101);
            this.TxtCode.Name = "TxtCode";
            this.TxtCode.ReadOnly = true;
            this.TxtCode.Size = new System.Drawing.Size(180, 23);
            this.TxtCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(445, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 25);
            this.label2.TabIndex = 59;
            this.label2.Text = "盘点单";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(715, 103);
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
            this.label4.Location = new System.Drawing.Point(358, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 61;
            this.label4.Text = "盘点日期";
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
            this.label5.Text = "盘点仓库";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(12, 136);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 20);
            this.label12.TabIndex = 77;
            this.label12.Text = "摘要说明";
            // 
            // TxtDate
            // 
            this.TxtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtDate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtDate.Location = new System.Drawing.Point(431, 101);
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.Size = new System.Drawing.Size(180, 23);
            this.TxtDate.TabIndex = 2;
            // 
            // TxtMark
            // 
            this.TxtMark.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMark.ForeColor = System.Drawing.Color.Black;
            this.TxtMark.Location = new System.Drawing.Point(83, 134);
            this.TxtMark.Name = "TxtMark";
            this.TxtMark.Size = new System.Drawing.Size(885, 23);
            this.TxtMark.TabIndex = 7;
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
            this.panel1.Size = new System.Drawing.Size(984, 50);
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
            // PicInvoice
            // 
            this.PicInvoice.Image = global::PropertyMS.Properties.Resources.审核;
            this.PicInvoice.Location = new System.Drawing.Point(517, 57);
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
            // BtnStart
            // 
            this.BtnStart.Location = new System.Drawing.Point(213, 101);
            this.BtnStart.Name = "BtnStart";
            this.BtnStart.Size = new System.Drawing.Size(65, 23);
            this.BtnStart.TabIndex = 90;
            this.BtnStart.Text = "开始盘点";
            this.BtnStart.UseVisualStyleBackColor = true;
            this.BtnStart.Click += new System.EventHandler(this.BtnStart_Click);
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
            this.dataGridViewButton1.Location = new System.Drawing.Point(16, 171);
            this.dataGridViewButton1.Name = "dataGridViewButton1";
            this.dataGridViewButton1.RowHeadersVisible = false;
            this.dataGridViewButton1.RowTemplate.Height = 23;
            this.dataGridViewButton1.Size = new System.Drawing.Size(952, 413);
            this.dataGridViewButton1.TabIndex = 86;
            this.dataGridViewButton1.ButtonSelectClick += new DataGridViewButton.ButtonClick(this.dataGridViewButton1_ButtonSelectClick);
            this.dataGridViewButton1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewButton1_CellMouseDown);
            this.dataGridViewButton1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewButton1_CellValueChanged);
            this.dataGridViewButton1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewButton1_EditingControlShowing);
            // 
            // StockInventoryManageAddEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 596);
            this.Controls.Add(this.BtnStart);
            this.Controls.Add(this.PicInvoice);
            this.Controls.Add(this.dataGridViewButton1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TxtMark);
            this.Controls.Add(this.TxtDate);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TxtCode);
            this.Controls.Add(this.CmbStock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StockInventoryManageAddEdit";
            this.Text = "AddEdit";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicInvoice)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewButton1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
