/*
 * Creates, edits, approves, un-approves and deletes a stock return bill that is tied to an earlier
 * borrow bill. It reads and writes Stock_Return_Bill, its item rows and the Stock_Account balances
 * through SQLHelper. On load the stock combo is bound and a fixed 100-row item grid is built. Then
 * FormType sets the buttons, and for "查看" and "修改" getdata loads the bill named by EditID. Saving
 * writes the header and rewrites the items, then approves at once: approving adds the item
 * quantities to Stock_Account and sets the borrow bill's return status to 1, and un-approving
 * subtracts them and sets it to 2. After each change the owning StockReturnManage list is
 * refreshed, so Owner must be that form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class StockReturnManageAddEdit : Form
    {
        /// <summary>
        /// Borrow_Bill_ID the return belongs to, kept as text and concatenated into SQL; "0" or
        /// empty means none is chosen yet. It is set from outside before Refresh_Method, or by
        /// getdata from the loaded bill.
        /// </summary>
        public string BorrowBillID = "0";
        /// <summary>
        /// Return_Bill_ID of the bill shown; empty for a new bill until adddata stores the identity
        /// returned by the insert.
        /// </summary>
        public string EditID = "";
        /// <summary>
        /// "查看" opens read-only and "修改" opens an existing bill for editing; btnsave inserts only
        /// for "新增", and initwindow treats any value other than the first two as a new bill.
        /// </summary>
        public string FormType = "";
        /// <summary>
        /// Scratch text for the SQL statement being built; each method overwrites it before use, so
        /// its content means nothing between calls.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Filled in by StockProductSelect while its modal dialog is open; SelectProduct reads it
        /// after ShowDialog returns, and an empty string means no product was picked.
        /// </summary>
        public string ProductID = "";
       
        public StockReturnManageAddEdit()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Order matters: the combo must be bound before getdata sets SelectedValue, and
        /// InitBillItem must create the 100 grid rows before any loader writes cells by row index.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            BindCmbInStock();
            InitBillItem();
            initwindow();

        }

        /// <summary>
        /// Sets the first button states. For "查看" and "修改", getdata then sets them again from the
        /// loaded approval status, so those states win.
        /// </summary>
        private void initwindow()
        {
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
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = true;
                BtnDelete.Enabled = true;
                getdata();
            }
            else
            {
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = false;
                BtnDelete.Enabled = false;
                // Only the new-bill branch enables the grid's context-menu item that clears a
                // detail row.
                删除明细ToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Public entry point for copying a chosen borrow bill into the form; it does nothing while
        /// BorrowBillID is "0" or empty.
        /// </summary>
        public void Refresh_Method()
        {
            if (BorrowBillID != "0" && BorrowBillID != "")
            {
                getBorrowdata();
            }
        }

        /// <summary>
        /// Copies the borrow bill's code, stock, person, phone, address and remark into the return
        /// form, clears the grid, and then loads the borrow items as the starting return lines. If
        /// no row is found, only a warning is shown and the form is left unchanged.
        /// </summary>
        protected void getBorrowdata()
        {
            sqlstr =
                "select Borrow_Bill_Code,Stock_ID,Borrow_Bill_User,Borrow_Bill_Tel,Borrow_Bill_Address,Borrow_Bill_Mark from Stock_Borrow_Bill where Borrow_Bill_ID=" +
                BorrowBillID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                TxtBorrowBillCode.Text = dt.Rows[0]["Borrow_Bill_Code"].ToString();
                CmbStock.SelectedValue = dt.Rows[0]["Stock_ID"];   //Mono 按值的类型匹配（int 列）
                TxtName.Text = dt.Rows[0]["Borrow_Bill_User"].ToString();
                TxtTel.Text = dt.Rows[0]["Borrow_Bill_Tel"].ToString();
                TxtAddress.Text = dt.Rows[0]["Borrow_Bill_Address"].ToString();
                TxtMark.Text = dt.Rows[0]["Borrow_Bill_Mark"].ToString();
                // Column 0 holds the fixed row number, so clearing starts at column 1; all 100
                // rows are blanked so no lines from a bill chosen earlier are left behind.
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    for (int j = 1; j < dataGridViewButton1.Columns.Count; j++)
                    {
                        dataGridViewButton1.Rows[i].Cells[j].Value = "";
                    }
                }
                GetBorrowBillItem();
            }
            else
            {
                MessageBox.Show("原单丢失！", "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Joins the borrow items with product, brand and unit, and writes result row i into grid
        /// row i, ordered by item id. Columns 1–12 follow the layout built in InitBillItem: product
        /// id, code, name, model, unit id, unit name, brand id, brand name, price, amount, money
        /// and remark. The grid has exactly 100 rows, so a bill can fill at most that many.
        /// </summary>
        private void GetBorrowBillItem()
        {
            sqlstr =
                "select BI.Borrow_BillItem_ID,BI.Product_ID,SP.Product_Code,SP.Product_Name,SP.Product_Logo_ID,PL.Product_Logo_Name,SP.Product_Model,SP.Product_Unit_ID,PU.Product_Unit_Name,Borrow_BillItem_Price,Borrow_BillItem_Amount,Borrow_BillItem_Money,Borrow_BillItem_Mark from Stock_Borrow_BillItem BI,Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU where BI.Product_ID=SP.Product_ID and SP.Product_Logo_ID=PL.Product_Logo_ID and SP.Product_Unit_ID=PU.Product_Unit_ID and BI.Borrow_Bill_ID=" +
                BorrowBillID + " order by BI.Borrow_BillItem_ID ASC";
            DataTable dd = SQLHelper.GetDatatable(sqlstr);
            if (dd.Rows.Count > 0)
            {
                for (int i = 0; i < dd.Rows.Count; i++)
                {
                    dataGridViewButton1.Rows[i].Cells[1].Value = dd.Rows[i]["Product_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[2].Value = dd.Rows[i]["Product_Code"].ToString();
                    dataGridViewButton1.Rows[i].Cells[3].Value = dd.Rows[i]["Product_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[4].Value = dd.Rows[i]["Product_Model"].ToString();
                    dataGridViewButton1.Rows[i].Cells[5].Value = dd.Rows[i]["Product_Unit_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[6].Value = dd.Rows[i]["Product_Unit_Name"].ToString();
                    dataGridViewButton1.Rows[i].Cells[7].Value = dd.Rows[i]["Product_Logo_ID"].ToString();
                    dataGridViewButton1.Rows[i].Cells[8].Value = dd.Rows[i]["Product_Logo_Name"].ToString();
                    // Price, amount and money are copied from the borrow lines, so a return starts
                    // out as the full borrowed quantity.
                    dataGridViewButton1.Rows[i].Cells[9].Value = dd.Rows[i]["Borrow_BillItem_Price"].ToString();
                    dataGridViewButton1.Rows[i].Cells[10].Value = dd.Rows[i]["Borrow_BillItem_Amount"].ToString();
                    dataGridViewButton1.Rows[i].Cells[11].Value = dd.Rows[i]["Borrow_BillItem_Money"].ToString();
                    dataGridViewButton1.Rows[i].Cells[12].Value = dd.Rows[i]["Borrow_BillItem_Mark"].ToString();
                }
            }
            else
            {

            }
        }

        /// <summary>
        /// Lists only stocks with Status_ID 1 in the current community, ordered by Stock_Ord.
        /// Stock_ID is the combo value used in SQL and Stock_Name is the text shown; the local
        /// sqlstr here hides the field of the same name.
        /// </summary>
        private void BindCmbInStock()
        {
            string sqlstr = "select Stock_ID,Stock_Name from Stock_Stock where Status_ID=1 and Community_ID=" +
                            Main.CommunityID + " order by Stock_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            CmbStock.DataSource = dt;
            CmbStock.DisplayMember = "Stock_Name";
            CmbStock.ValueMember = "Stock_ID";
        }

        /// <summary>
        /// Loads the return header by EditID, joined to its borrow bill and stock. It also sets
        /// BorrowBillID from the row, so later product checks and UpdateBorrowStatus use the borrow
        /// bill this return really belongs to.
        /// </summary>
        protected void getdata()
        {
            sqlstr =
                "select Return_Bill_ID,BB.Borrow_Bill_Code,BB.Borrow_Bill_ID,Return_Bill_Code,Return_Bill_Date,SS.Stock_Name,RB.Stock_ID,Return_Bill_User,Return_Bill_Tel,Return_Bill_Address,Return_Bill_Mark,RB.Approval_Status_ID from Stock_Return_Bill RB,Stock_Borrow_Bill BB,Stock_Stock SS where RB.Borrow_Bill_ID=BB.Borrow_Bill_ID and SS.Stock_ID=RB.Stock_ID and Return_Bill_ID=" +
                EditID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                TxtBorrowBillCode.Text = dt.Rows[0]["Borrow_Bill_Code"].ToString();
                BorrowBillID = dt.Rows[0]["Borrow_Bill_ID"].ToString();
                // Value is set from a DateTime rather than from text, which keeps the date
                // independent of the picker's display format.
                TxtDate.Value = Convert.ToDateTime(dt.Rows[0]["Return_Bill_Date"]);   //Mono 的 DateTimePicker.Text 只按显示格式解析
                TxtCode.Text = dt.Rows[0]["Return_Bill_Code"].ToString();
                TxtName.Text = dt.Rows[0]["Return_Bill_User"].ToString();
                TxtTel.Text = dt.Rows[0]["Return_Bill_Tel"].ToString();
                TxtAddress.Text = dt.Rows[0]["Return_Bill_Address"].ToString();
                CmbStock.SelectedValue = dt.Rows[0]["Stock_ID"];   //Mono 按值的类型匹配（int 列）
                TxtMark.Text = dt.Rows[0]["Return_Bill_Mark"].ToString();
               
                // Status "1" is approved and any other value is handled as unapproved (adddata
                // inserts 2). An approved bill shows PicInvoice and locks save, delete and the
                // grid; un-approving is offered only when the form is not "查看".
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
                        // Approve stays disabled even for an unapproved bill, because saving
                        // approves the bill at once.
                        btnsave.Enabled = true;
                        BtnApproval.Enabled = false;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                    }
                }
                // Items are loaded last, after the header has set BorrowBillID and the buttons.
                GetBillItem();
            }
            else
            {

            }
        }

        /// <summary>
        /// Same twelve-column mapping as GetBorrowBillItem, but from the return's own item rows, in
        /// Return_BillItem_ID order, into grid rows 0, 1, 2 and so on.
        /// </summary>
        private void GetBillItem()
        {
            sqlstr = "select BI.Return_BillItem_ID,BI.Product_ID,SP.Product_Code,SP.Product_Name,SP.Product_Logo_ID,PL.Product_Logo_Name,SP.Product_Model,SP.Product_Unit_ID,PU.Product_Unit_Name,Return_BillItem_Price,Return_BillItem_Amount,Return_BillItem_Money,Return_BillItem_Mark from Stock_Return_BillItem BI,Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU where BI.Product_ID=SP.Product_ID and SP.Product_Logo_ID=PL.Product_Logo_ID and SP.Product_Unit_ID=PU.Product_Unit_ID and BI.Return_Bill_ID=" + EditID + " order by BI.Return_BillItem_ID ASC";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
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

                    dataGridViewButton1.Rows[i].Cells[9].Value = dt.Rows[i]["Return_BillItem_Price"].ToString();
                    dataGridViewButton1.Rows[i].Cells[10].Value = dt.Rows[i]["Return_BillItem_Amount"].ToString();
                    dataGridViewButton1.Rows[i].Cells[11].Value = dt.Rows[i]["Return_BillItem_Money"].ToString();
                    dataGridViewButton1.Rows[i].Cells[12].Value = dt.Rows[i]["Return_BillItem_Mark"].ToString();
               
                }
            }
            else
            {

            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("归还单", "关闭");
            Close();
        }

        /// <summary>
        /// Only FormType "新增" inserts a new bill; every other value updates the bill named by
        /// EditID.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("归还单", "保存");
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
        /// Updates the header of EditID after validation. Only when exactly one row was changed
        /// does it delete every stored item row and insert the grid lines again, so the stored
        /// items always mirror the grid. It then approves immediately.
        /// </summary>
        protected void updatedata()
        {
            if (checknull())
            {
                if (checknull())
                {

                    // The date goes in as DateTime.ToString in the current culture. The text boxes
                    // are trimmed and single quotes doubled, and UserDate comes from the server
                    // clock in style 120 (yyyy-mm-dd hh:mi:ss).
                    sqlstr = "update Stock_Return_Bill set Return_Bill_Date='" + TxtDate.Value.ToString() +
                             "',Borrow_Bill_ID=" + BorrowBillID +
                             ",Stock_ID=" + CmbStock.SelectedValue.ToString() + ",Return_Bill_User='" +
                             TxtName.Text.Trim().ToString().Replace("'", "''") +
                             "',Return_Bill_Tel='" + TxtTel.Text.Trim().ToString().Replace("'", "''") + "',Return_Bill_Address='" +
                             TxtAddress.Text.Trim().ToString().Replace("'", "''") + "',Return_Bill_Mark='" + TxtMark.Text.Trim().ToString().Replace("'", "''")
                             + "',UserName='" + Main.UserName + "',UserDate=CONVERT(varchar(100), GETDATE(), 120) " +
                             "where Return_Bill_ID=" + EditID;
                    int t = 0;
                    t = SQLHelper.Getcmd(sqlstr);
                    // 1 means the header row still existed and was changed; 0 means the bill is
                    // gone, so the items are left untouched.
                    if (t == 1)
                    {
                        InitForm.DeleteBillItem("Stock_Return_BillItem", "Return_Bill_ID", EditID);
                        SaveBillItem(EditID);
                        btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                        MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Running the approval handler with null arguments makes save and approve
                        // one user action; stock is increased by the lines just saved.
                        BtnApproval_Click(null, null);
                        refreshwindow();
                    }
                    else
                    {
                        MessageBox.Show("修改失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }
        }

        /// <summary>
        /// Builds the next bill code with prefix "GH" through InitForm.GetBillCode and continues
        /// only if checkrepeatintadd finds no bill with that code (0). It then inserts the header
        /// as unapproved, takes the new identity as EditID, saves the items and approves.
        /// </summary>
        protected void adddata()
        {
            if (checknull())
            {
                string getcode = InitForm.GetBillCode("GH", "0", "Stock_Return_Bill", "Return_Bill_Code",
                    "Return_Bill_ID");
                if (Checkinfo.checkrepeatintadd("Stock_Return_Bill", "Return_Bill_Code", getcode) == 0)
                {
                    string Community_ID = Main.CommunityID;
                    string Return_Bill_Code = getcode;
                    string Return_Bill_Date = TxtDate.Value.ToString();
                    string Borrow_Bill_ID = BorrowBillID;
                    string Stock_ID = CmbStock.SelectedValue.ToString();
                    string Return_Bill_User = TxtName.Text.Trim().ToString().Replace("'", "''");
                    string Return_Bill_Tel = TxtTel.Text.Trim().ToString().Replace("'", "''");
                    string Return_Bill_Address = TxtAddress.Text.Trim().ToString().Replace("'", "''");
                    string Return_Bill_Mark = TxtMark.Text.Trim().ToString().Replace("'", "''");
                    // 2 is the unapproved status; SetBillApproval changes only rows in status 2,
                    // so the approval that follows can succeed.
                    string Approval_Status_ID = "2";

                    sqlstr = "insert into Stock_Return_Bill(Community_ID,Return_Bill_Code,Return_Bill_Date,Borrow_Bill_ID,Stock_ID,Return_Bill_User,Return_Bill_Tel,Return_Bill_Address,Return_Bill_Mark,Approval_Status_ID,UserName,UserDate)values(" +
                             Community_ID + ",'" + Return_Bill_Code + "','" + Return_Bill_Date + "'," + Borrow_Bill_ID +
                             "," + Stock_ID + ",'" + Return_Bill_User + "','" + Return_Bill_Tel + "','" +
                             Return_Bill_Address + "','" + Return_Bill_Mark + "'," + Approval_Status_ID + ",'" +
                             Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120));select @@IDENTITY";
                    // GetDatatable is used because the batch ends with select @@IDENTITY, whose
                    // single value becomes the new Return_Bill_ID.
                    DataTable dt = SQLHelper.GetDatatable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        // From here on EditID names the saved bill, so approval, un-approval and
                        // delete act on it even though FormType is still "新增".
                        EditID = dt.Rows[0][0].ToString();

                        SaveBillItem(EditID);


                        btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                        TxtCode.Text = getcode;
                        MessageBox.Show("保存成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                    // The generated code already exists, which can happen when another bill takes
                    // the same next number; the user is asked to try again.
                    MessageBox.Show("编号已存在，请稍后重试!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        /// <summary>
        /// Inserts one Stock_Return_BillItem row per grid line, top down, and stops at the first
        /// row whose product id is empty. Filled rows are kept contiguous by the entry-order checks
        /// and the row-delete menu, so nothing after a gap is expected. The result of each insert
        /// is not checked.
        /// </summary>
        private void SaveBillItem(string BillID)
        {
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    return;
                }
                string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                // Numbers pass through ToSqlNumber so that the SQL text always uses '.' as the
                // decimal separator.
                string Return_BillItem_Price = ToSqlNumber(dataGridViewButton1.Rows[i].Cells[9].Value.ToString());
                string Return_BillItem_Amount = ToSqlNumber(dataGridViewButton1.Rows[i].Cells[10].Value.ToString());
                string Return_BillItem_Money = ToSqlNumber(dataGridViewButton1.Rows[i].Cells[11].Value.ToString());
                string Return_BillItem_Mark = dataGridViewButton1.Rows[i].Cells[12].Value.ToString().Replace("'", "''");
                sqlstr = "insert into Stock_Return_BillItem(Return_Bill_ID,Product_ID,Return_BillItem_Price,Return_BillItem_Amount,Return_BillItem_Money,Return_BillItem_Mark,UserName,UserDate) values(" +
                         BillID + "," + Product_ID + "," + Return_BillItem_Price + "," + Return_BillItem_Amount + "," +
                         Return_BillItem_Money + ",'" + Return_BillItem_Mark + "','" + Main.UserName +
                         "',CONVERT(varchar(100), GETDATE(), 120))";
                SQLHelper.Getcmd(sqlstr);
            }
        }

        /// <summary>
        /// Parses with the current culture and formats with the invariant culture: under a culture
        /// whose decimal separator is a comma, "12,5" becomes "12.5", and "12.50" under a '.'
        /// culture stays "12.50". Empty or non-numeric text throws FormatException.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }

        private void BtnApproval_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("归还单", "审核");
            ApprovalCS();

        }

        /// <summary>
        /// Stock changes only after SetBillApproval has moved the bill from status 2 to 1, so a
        /// second click or an approval by another user cannot add the quantities twice. The stock
        /// id is read back from the saved bill rather than the combo, but the item quantities come
        /// from the grid lines.
        /// </summary>
        private void ApprovalCS()
        {
            if (SetBillApproval(EditID))
            {

                string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_Return_Bill where Return_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                // Same stop rule as SaveBillItem: the first row without a product id ends the
                // list.
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        break;
                    }
                    string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string Return_BillItem_Price = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string Return_BillItem_Amount = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                    UpdateStock(Product_ID, StockID, Return_BillItem_Amount, Return_BillItem_Price);

                }

                // Marks the borrow bill's return status as 1 once its goods are back in stock.
                UpdateBorrowStatus("1");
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
                // Reached when the conditional update changed no row, meaning the bill is no
                // longer in status 2 or no longer exists.
                MessageBox.Show("单据已被审核或删除，请刷新后重新!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sets Stock_ReturnStatus_ID on the borrow bill in BorrowBillID: ApprovalCS passes "1" and
        /// SetApprovalNo passes "2".
        /// </summary>
        private void UpdateBorrowStatus(string StatusValue)
        {
            sqlstr = "update Stock_Borrow_Bill set Stock_ReturnStatus_ID=" + StatusValue + " where Borrow_Bill_ID=" +
                     BorrowBillID;
            SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// Conditional update from 2 to 1; returns true when any row changed and false when the
        /// bill is missing or already approved.
        /// </summary>
        private bool SetBillApproval(string BillID)
        {
            sqlstr = "update Stock_Return_Bill set Approval_Status_ID=1 where Return_Bill_ID=" + BillID +
                     " and Approval_Status_ID=2";
            int t = 0;
            t = SQLHelper.Getcmd(sqlstr);
            if (t == 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// checkrepeatstringadd2 returning 0 means no Stock_Account row exists for this stock and
        /// product. A new row then starts with the returned amount and its price. Otherwise the
        /// amount is added and Account_Price is left as it is: a balance of 5 with 3 returned
        /// becomes 8. Product_ID must parse as an int or Convert.ToInt32 throws.
        /// </summary>
        private void UpdateStock(string Product_ID, string StockID, string Return_BillItem_Amount,
            string Return_BillItem_Price)
        {


            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID",
                                                     Convert.ToInt32(Product_ID)) == 0)
            {
                sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID +
                         "," + Product_ID + "," + ToSqlNumber(Return_BillItem_Amount) + "," + ToSqlNumber(Return_BillItem_Price) + ")";
               
            }
            else
            {
                sqlstr = "update Stock_Account set Account_Num=Account_Num+(" + ToSqlNumber(Return_BillItem_Amount) + ")" +
                         " where Stock_ID=" + StockID + " and Product_ID=" + Product_ID;
            }

            SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// Checks in order: a borrow bill must be chosen, the first grid row must hold a product,
        /// and every filled row needs a non-zero amount. Only the first failure is shown. Checking
        /// row 0 is enough for "no lines" because filled rows start at the top.
        /// </summary>
        private bool checknull()
        {
            if (TxtBorrowBillCode.Text.Trim().ToString() == "")
            {
                MessageBox.Show("原借用单不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (dataGridViewButton1.Rows[0].Cells[1].Value.ToString() == "")
            {
                MessageBox.Show("产品明细不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (!CheckItemNum())
            {
                MessageBox.Show("产品数量不能为空或0!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans the rows until the first one without a product and returns false if any of them
        /// has an empty or zero amount in column 10. A negative amount passes, and text that is not
        /// a number throws from Convert.ToDecimal.
        /// </summary>
        private bool CheckItemNum()
        {
            bool bj = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    break;
                }
                if (dataGridViewButton1.Rows[i].Cells[10].Value.ToString() == "" ||
                    dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    bj = false;
                }
                else
                {
                    // Amounts are kept as strings in the grid; "0.00", which SelectProduct and
                    // SetCellValue put in, compares equal to 0 here.
                    if (Convert.ToDecimal(dataGridViewButton1.Rows[i].Cells[10].Value.ToString()) == 0)
                    {
                        bj = false;
                    }
                }
            }
            return bj;
        }

        /// <summary>
        /// Casts Owner to StockReturnManage and reloads its list. The cast throws if the form was
        /// opened with another owner or with none.
        /// </summary>
        private void refreshwindow()
        {
            StockReturnManage fm = (StockReturnManage) Owner;
            fm.Refresh_Method();
        }

        /// <summary>
        /// Builds a table of 13 string columns with 100 rows, numbered 1–100 in column 0, and binds
        /// it to the grid; every other method addresses cells by these column indexes. Cells never
        /// written hold DBNull, whose ToString() is an empty string, so the comparisons with ""
        /// elsewhere work on untouched rows.
        /// </summary>
        private void InitBillItem()
        {

            DataTable table = new DataTable();
            DataColumn c1 = new DataColumn("序号", typeof(string));
            table.Columns.Add(c1);

            DataColumn c = new DataColumn("产品ID", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("产品编码", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("产品名称", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("规格型号", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("计量单位ID", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("计量单位", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("品牌ID", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("品牌", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("单价", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("数量", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("金额", typeof(string));
            table.Columns.Add(c);

            c = new DataColumn("备注", typeof(string));
            table.Columns.Add(c);

            for (int i = 1; i <= 100; i++)
            {
                DataRow r = table.NewRow();
                r[0] = i.ToString();
                table.Rows.Add(r);
            }

            string[] ss;
            ss = new string[] { "产品编码", "产品名称" };
            this.dataGridViewButton1.SetParam(ss);

            dataGridViewButton1.DataSource = table;
            // EditOnEnter starts editing as soon as a cell becomes current, which is when
            // EditingControlShowing attaches the number key filter.
            dataGridViewButton1.EditMode = DataGridViewEditMode.EditOnEnter;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                dataGridViewButton1.Rows[i].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
             
            }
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
            dataGridViewButton1.Columns[12].Width = 122;
          
            // Columns 1, 5 and 7 hold the product, unit and brand ids used in SQL; they are hidden
            // and shown only through the name columns next to them.
            dataGridViewButton1.Columns[1].Visible = false;
            dataGridViewButton1.Columns[5].Visible = false;
            dataGridViewButton1.Columns[7].Visible = false;

            // Code and name are set only by product selection; model, price, amount, money and
            // remark stay editable.
            dataGridViewButton1.Columns[0].ReadOnly = true;
            dataGridViewButton1.Columns[1].ReadOnly = true;
            dataGridViewButton1.Columns[2].ReadOnly = true;
            dataGridViewButton1.Columns[3].ReadOnly = true;
            dataGridViewButton1.Columns[4].ReadOnly = false;
            dataGridViewButton1.Columns[5].ReadOnly = true;
            dataGridViewButton1.Columns[6].ReadOnly = true;
            dataGridViewButton1.Columns[7].ReadOnly = true;
            dataGridViewButton1.Columns[8].ReadOnly = true;
            dataGridViewButton1.Columns[9].ReadOnly = false;
            dataGridViewButton1.Columns[10].ReadOnly = false;
            dataGridViewButton1.Columns[11].ReadOnly = false;
            dataGridViewButton1.Columns[12].ReadOnly = false;
        }

        /// <summary>
        /// Enforces top-down entry: row 0 can always pick a product, and any other row only when
        /// the row above has a product code in column 2. This keeps the filled rows contiguous,
        /// which the save, approval and validation loops rely on.
        /// </summary>
        private void dataGridViewButton1_ButtonSelectClick()
        {
            if (dataGridViewButton1.CurrentRow.Index == 0)
            {
                SelectProduct();
            }
            else
            {
                if (dataGridViewButton1.Rows[dataGridViewButton1.CurrentRow.Index - 1].Cells[2].Value.ToString() == "")
                {
                    MessageBox.Show("请按照顺序依次录入!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    SelectProduct();
                }
            }
        }

        /// <summary>
        /// Opens the product picker modally with this form as Owner, then checks the ProductID it
        /// left. The product must not already be in the grid and must be one of the borrow bill's
        /// items. The current row is then filled from the product master, with Product_OutPrice as
        /// the price.
        /// </summary>
        private void SelectProduct()
        {
            StockProductSelect dd = new StockProductSelect();
            dd.Owner = this;
            dd.StartPosition = FormStartPosition.CenterScreen;
            dd.RequestType = "StockReturnManageAddEdit";
            dd.ShowDialog();
            if (ProductID != "")
            {
                if (CheckProductIDSame(ProductID))
                {
                        if (CheckBorrowProductID(ProductID))
                        {
                            DataTable dt = GetProductInfo(ProductID);
                            if (dt.Rows.Count > 0)
                            {
                                dataGridViewButton1.CurrentRow.Cells[1].Value = dt.Rows[0]["Product_ID"].ToString();
                                dataGridViewButton1.CurrentRow.Cells[2].Value = dt.Rows[0]["Product_Code"].ToString();
                                dataGridViewButton1.CurrentRow.Cells[3].Value = dt.Rows[0]["Product_Name"].ToString();
                                dataGridViewButton1.CurrentRow.Cells[4].Value = dt.Rows[0]["Product_Model"].ToString();
                                dataGridViewButton1.CurrentRow.Cells[5].Value =
                                    dt.Rows[0]["Product_Unit_ID"].ToString();
                                dataGridViewButton1.CurrentRow.Cells[6].Value =
                                    dt.Rows[0]["Product_Unit_Name"].ToString();
                                dataGridViewButton1.CurrentRow.Cells[7].Value =
                                    dt.Rows[0]["Product_Logo_ID"].ToString();
                                dataGridViewButton1.CurrentRow.Cells[8].Value =
                                    dt.Rows[0]["Product_Logo_Name"].ToString();
                                dataGridViewButton1.CurrentRow.Cells[9].Value =
                                    dt.Rows[0]["Product_OutPrice"].ToString();
                                // Amount and money start at 0.00, so checknull rejects saving
                                // until a quantity is entered.
                                dataGridViewButton1.CurrentRow.Cells[10].Value = "0.00";
                                dataGridViewButton1.CurrentRow.Cells[11].Value = "0.00";
                            }
                            else
                            {
                                MessageBox.Show("产品信息读取失败!", "消息提示", MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBox.Show("产品添加失败：选择的产品不属于本借用单!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                }
                else
                {
                    MessageBox.Show("产品添加失败：您已经选过本产品了!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// True when the current borrow bill has at least one item line for this product; both ids
        /// are concatenated into the query.
        /// </summary>
        private bool CheckBorrowProductID(string BorrowPID)
        {
            sqlstr = "select Borrow_BillItem_ID from Stock_Borrow_BillItem where Borrow_Bill_ID=" + BorrowBillID +
                     " and Product_ID=" + BorrowPID;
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

        /// <summary>
        /// Returns true when the product is not yet in the grid, scanning down to the first empty
        /// row. The current row is included, so picking again the product a row already holds is
        /// refused.
        /// </summary>
        private bool CheckProductIDSame(string NewPID)
        {
            bool CheckStatus = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                string OldPID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                if (OldPID == "")
                {
                    break;
                }
                else
                {
                    if (OldPID == NewPID)
                    {
                        CheckStatus = false;
                        break;
                    }
                }
            }
            return CheckStatus;
        }

        /// <summary>
        /// Only active products (Status_ID 1) are returned; an inactive one gives an empty table,
        /// which SelectProduct reports as a read failure. The parameter hides the ProductID field.
        /// </summary>
        private DataTable GetProductInfo(string ProductID)
        {
            sqlstr =
                "select SP.Product_ID,Product_Code,Product_Name,Product_Model,PL.Product_Logo_ID,PL.Product_Logo_Name,PU.Product_Unit_ID,PU.Product_Unit_Name,Product_OutPrice from Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU where SP.Product_Logo_ID=PL.Product_Logo_ID and SP.Product_Unit_ID=PU.Product_Unit_ID and SP.Status_ID=1 and Product_ID=" +
                ProductID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }

        /// <summary>
        /// Attaches the key filter only while price (9), amount (10) or money (11) is being edited.
        /// Removing before adding keeps at most one copy of the handler on the editing TextBox,
        /// which the grid reuses from cell to cell.
        /// </summary>
        private void dataGridViewButton1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10 ||
                         dataGridViewButton1.CurrentCell.ColumnIndex == 11)
            {
                TextBox t = e.Control as TextBox;
                t.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                t.KeyPress += new KeyPressEventHandler(tx_KeyPress);
            }
        }

        /// <summary>
        /// When InitForm.CheckPoint returns true, the key press is marked handled and the character
        /// is not entered.
        /// </summary>
        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the balance and average price of the clicked row's product in the stock now
        /// selected in the combo, or zeros for an empty row.
        /// </summary>
        private void dataGridViewButton1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewButton1.CurrentRow.Cells[1].Value.ToString() != "")
            {
                GetStockInfo(dataGridViewButton1.CurrentRow.Cells[1].Value.ToString(), CmbStock.SelectedValue.ToString());
            }
            else
            {
                LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
            }
        }

        /// <summary>
        /// Reads Account_Num and Account_Price for one stock and product; a missing Stock_Account
        /// row is shown as 0.00 for both.
        /// </summary>
        private void GetStockInfo(string ProductID, string StockID)
        {
            sqlstr = "select Account_Num,Account_Price from Stock_Account where Stock_ID=" + StockID +
                     " and Product_ID=" + ProductID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                LblStockInfo.Text = "所选产品当前库存：" + dt.Rows[0]["Account_Num"].ToString() + "，库存均价：" +
                                    dt.Rows[0]["Account_Price"].ToString();
            }
            else
            {
                LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
            }
        }

        /// <summary>
        /// Before un-approving, compares each filled row's amount with the current balance and
        /// stops at the first shortfall. Un-approving subtracts these amounts, so a shortfall
        /// triggers a prompt about going negative. With no filled rows Aflag stays empty and
        /// un-approval goes ahead.
        /// </summary>
        private void BtnApprovalNo_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("归还单", "去审");
            string Aflag = "";
            // The stock id comes from the saved bill, the same source SetApprovalNo uses for the
            // subtraction.
            string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_Return_Bill where Return_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                string Out_BillItem_Count = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                if (Product_ID == "")
                {
                    break;
                }
                Aflag = CheckStockNum(StockID, Product_ID, Out_BillItem_Count);
                if (Aflag == "小")
                {
                    break;
                }
            }
            if (Aflag == "小")
            {
                DialogResult result = MessageBox.Show("库存不足，继续去审会产生负库存，是否继续去审？", "提示", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    SetApprovalNo();
                }
                else
                {

                }

            }
            else
            {
                SetApprovalNo();
            }
        }

        /// <summary>
        /// Returns "大" when the balance exceeds the quantity, "等" when it is equal and "小" when it
        /// is lower or no account row exists. For example, a balance of 2 against a return of 5
        /// gives "小".
        /// </summary>
        private string CheckStockNum(string StockID, string PID, string ProductNum)
        {
            string aflag = "";
            sqlstr = "select Account_Num from Stock_Account where Stock_ID=" + StockID + " and Product_ID=" + PID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToDecimal(dt.Rows[0][0].ToString()) > Convert.ToDecimal(ProductNum))
                {
                    aflag = "大";
                }
                else if (Convert.ToDecimal(dt.Rows[0][0].ToString()) < Convert.ToDecimal(ProductNum))
                {
                    aflag = "小";
                }
                else
                {
                    aflag = "等";
                }
            }
            else
            {
                aflag = "小";
            }
            return aflag;
        }

        /// <summary>
        /// Moves the bill from 1 back to 2 with a conditional update, and only then subtracts each
        /// grid line's amount from the stock and sets the borrow bill's return status to 2. The
        /// buttons and the grid are opened again for editing.
        /// </summary>
        private void SetApprovalNo()
        {
            if (SetBillApprovalNo(EditID))
            {

                string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_Return_Bill where Return_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        break;
                    }
                    string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string Return_BillItem_Price = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string Return_BillItem_Amount = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                    ReduceStock(Product_ID, StockID, Return_BillItem_Amount, Return_BillItem_Price);
                }
                
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnDelete.Enabled = true;
                BtnApprovalNo.Enabled = false;
                dataGridViewButton1.Enabled = true;
                // Switching to "修改" makes the next save update this bill instead of inserting a
                // new one, even for a form opened as "新增".
                FormType = "修改";

                UpdateBorrowStatus("2");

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
        /// Conditional update from 1 to 2; returns false when the bill is missing or not approved,
        /// so stock is never subtracted twice.
        /// </summary>
        private bool SetBillApprovalNo(string BillID)
        {
            sqlstr = "update Stock_Return_Bill set Approval_Status_ID=2 where Return_Bill_ID=" + BillID +
                     " and Approval_Status_ID=1";
            int t = 0;
            t = SQLHelper.Getcmd(sqlstr);
            if (t == 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Reverses UpdateStock. With no account row it inserts the negated amount at the given
        /// price; otherwise it subtracts: a balance of 8 less 3 becomes 5. The balance can go below
        /// zero, which is why the caller asks first.
        /// </summary>
        private void ReduceStock(string Product_ID, string StockID, string Out_BillItem_Count,
            string Out_BillItem_Price)
        {
           
            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID",
                                                     Convert.ToInt32(Product_ID)) == 0)
            {
                sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID +
                         "," + Product_ID + ",-(" + ToSqlNumber(Out_BillItem_Count) + ")," + ToSqlNumber(Out_BillItem_Price) + ")";
                
            }
            else
            {
                sqlstr = "update Stock_Account set Account_Num=Account_Num-(" + ToSqlNumber(Out_BillItem_Count) + ")" +
                         " where Stock_ID=" + StockID + " and Product_ID=" + Product_ID;
            }

            SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// After confirmation, deletes the item rows first and then the header, refreshes the owner
        /// list and closes. No stock change is made here; approval and approved loading both
        /// disable this button.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("归还单", "删除");
            DialogResult result = MessageBox.Show("确定要删除单据吗？", "提示", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                InitForm.DeleteBillItem("Stock_Return_BillItem", "Return_Bill_ID", EditID);
                InitForm.DeleteBill("Stock_Return_Bill", "Return_Bill_ID", EditID);               
                MessageBox.Show("单据删除成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                refreshwindow();
                Close();

            }
            else
            {

            }
           
        }

        /// <summary>
        /// Blanks every cell of the current row except its number in column 0, then passes the row
        /// index to the grid's MoveLinesUp.
        /// </summary>
        private void 删除明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int j = 1; j < dataGridViewButton1.Columns.Count; j++)
            {
                dataGridViewButton1.CurrentRow.Cells[j].Value = "";
            }
            dataGridViewButton1.MoveLinesUp(dataGridViewButton1.CurrentRow.Index);
        }

        /// <summary>
        /// A right-click on a data row makes the clicked cell current and selected, so the context
        /// menu acts on that row. It also updates the stock label and opens the menu at the cursor;
        /// clicks on the column header (row -1) are ignored.
        /// </summary>
        private void dataGridViewButton1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if ((e.RowIndex) < 0)
                {
                    return;
                }
                else
                {
                    dataGridViewButton1.ClearSelection();
                    dataGridViewButton1.CurrentCell = dataGridViewButton1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    dataGridViewButton1.CurrentCell.Selected = true;
                    if (dataGridViewButton1.CurrentRow.Cells[1].Value.ToString() != "")
                    {
                        GetStockInfo(dataGridViewButton1.CurrentRow.Cells[1].Value.ToString(),
                                     CmbStock.SelectedValue.ToString());
                    }
                    else
                    {
                        LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
                    }

                    this.contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);

                }
            }

        }

        /// <summary>
        /// Empty values are ignored, which also covers the cells cleared by this handler and by the
        /// row-delete menu. A value typed into a row whose previous row has no product code is
        /// cleared again, which keeps entry top down.
        /// </summary>
        private void dataGridViewButton1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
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
                if (dataGridViewButton1.Rows[dataGridViewButton1.CurrentRow.Index - 1].Cells[2].Value.ToString() == "")
                {
                    dataGridViewButton1.CurrentCell.Value = "";
                    MessageBox.Show("请按照顺序依次录入!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    SetCellValue();
                }
            }
        }

        /// <summary>
        /// Puts "0.00" into empty price, amount or money cells so that GetUseCount can parse all
        /// three.
        /// </summary>
        private void SetCellValue()
        {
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
            GetUseCount();

        }

        /// <summary>
        /// Recalculates the line from the column being edited. Price or amount gives money = price
        /// × amount, so 12.5 × 3 gives 37.5 before rounding. Money with a non-zero amount gives
        /// price = money ÷ amount, so 100 ÷ 3 gives 33.33 after rounding. All three are then
        /// rounded to two places by InitForm.SetDecimalPointRound and written back.
        /// </summary>
        private void GetUseCount()
        {
            string Return_BillItem_Price = dataGridViewButton1.CurrentRow.Cells[9].Value.ToString();
            string Return_BillItem_Amount = dataGridViewButton1.CurrentRow.Cells[10].Value.ToString();
            string Return_BillItem_Money = dataGridViewButton1.CurrentRow.Cells[11].Value.ToString();
            if (Return_BillItem_Price == "" || Return_BillItem_Amount == "" || Return_BillItem_Money == "")
            {
                MessageBox.Show("单价、数量、金额不能为空", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                decimal dd;
                if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10)
                {
                    dd = Convert.ToDecimal(Return_BillItem_Price) * Convert.ToDecimal(Return_BillItem_Amount);
                    dd = InitForm.SetDecimalPointRound(dd.ToString(), 2);
                    Return_BillItem_Money = dd.ToString();
                }
               
                // A zero amount skips the division, so editing the money on such a row leaves the
                // price as it is.
                if (dataGridViewButton1.CurrentCell.ColumnIndex == 11 && Convert.ToDecimal(Return_BillItem_Amount) != 0)
                {
                    dd = Convert.ToDecimal(Return_BillItem_Money) / Convert.ToDecimal(Return_BillItem_Amount);
                    dd = InitForm.SetDecimalPointRound(dd.ToString(), 2);
                    Return_BillItem_Price = dd.ToString();
                }

                dataGridViewButton1.CurrentRow.Cells[9].Value = InitForm.SetDecimalPointRound(Return_BillItem_Price, 2).ToString();
                dataGridViewButton1.CurrentRow.Cells[10].Value = InitForm.SetDecimalPointRound(Return_BillItem_Amount, 2).ToString();
                dataGridViewButton1.CurrentRow.Cells[11].Value = InitForm.SetDecimalPointRound(Return_BillItem_Money, 2).ToString();
            }

        }

        /// <summary>
        /// Opens the borrow bill picker modally with this form as Owner; the choice comes back
        /// through the public BorrowBillID and Refresh_Method members.
        /// </summary>
        private void BtnSeleCustom_Click(object sender, EventArgs e)
        {
            StockBorrowBillSelect pu = new StockBorrowBillSelect();
            pu.Owner = this;
            pu.StartPosition = FormStartPosition.CenterScreen;
            pu.ShowDialog();
        }
    }
}
