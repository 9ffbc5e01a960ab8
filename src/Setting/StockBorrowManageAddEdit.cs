/*
 * Edits one borrow bill: a header row in Stock_Borrow_Bill, its lines in Stock_Borrow_BillItem,
 * and the stock balances in Stock_Account that approval changes. Load fills the warehouse list and
 * builds a fixed grid of blank line rows, then sets the buttons from FormType and, for an existing
 * bill, loads the header and lines. Save checks stock, inserts or updates the header, rewrites
 * every line and then runs approval at once; approval subtracts each line's quantity from the
 * bill's warehouse, and unapproval adds it back. Every loop over the grid treats the first row
 * with an empty hidden product ID cell as the end of the lines, so filled rows must stay
 * contiguous from the top. EditID, FormType and ProductID are the state shared between the owner
 * list, this form and the product picker.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class StockBorrowManageAddEdit : Form
    {
        /// <summary>
        /// ID of the Stock_Borrow_Bill row being worked on. It is put into the SQL of the load,
        /// update, approval, unapproval and delete paths, and adddata replaces it with the new
        /// identity so the approval that follows a first save acts on the new bill.
        /// </summary>
        public string EditID = "";    //要修改的记录ID
        /// <summary>
        /// Compared with "查看" (view), "修改" (edit) and "新增" (add). initwindow sends any other value
        /// to its add-style branch, and btnsave_Click runs an update for every value except "新增".
        /// SetApprovalNo changes it to "修改".
        /// </summary>
        public string FormType = "";    //窗体打开类型
        /// <summary>
        /// Shared SQL buffer. Each method assigns it before it runs a command, so no text carries
        /// over from one call to the next.
        /// </summary>
        string sqlstr = "";
        /// <summary>
        /// Read by SelectProduct once the product picker dialog has closed. An empty value makes
        /// SelectProduct leave the current row unchanged.
        /// </summary>
        public string ProductID = "";

        public StockBorrowManageAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. The warehouse combo must have items before getdata sets
        /// SelectedValue, and the 100 blank grid rows must exist before GetBillItem writes into
        /// them by index.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            BindCmbInStock();        
            InitBillItem();
            initwindow();
        }

        /// <summary>
        /// 窗口初始化配置
        /// </summary>
        private void initwindow()
        {
            // View mode disables every action and the grid, then loads the bill for display only.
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
                // These starting states for edit mode are replaced by getdata, which sets the
                // buttons again from the bill's approval status.
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = true;
                BtnDelete.Enabled = true;
                getdata();
            }
            else
            {
                // Add mode has no EditID yet, so nothing is loaded. Only Save is enabled; approval
                // becomes possible once a save has produced a bill ID.
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = false;
                BtnDelete.Enabled = false;
                // Only this branch sets the row-delete menu item.
                删除明细ToolStripMenuItem.Enabled = true;
            }
        }

        public void Refresh_Method()
        {
        }

        /// <summary>
        /// 绑定仓库
        /// </summary>
        private void BindCmbInStock()
        {
            // Lists the warehouses with Status_ID=1 for the current community, ordered by
            // Stock_Ord. Stock_ID is the combo's SelectedValue, which the stock check, the product
            // lookup and save all use as the warehouse ID.
            string Sql = "select Stock_ID,Stock_Name from Stock_Stock"
                + " where Status_ID=1 and Community_ID=" + Main.CommunityID + " order by Stock_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(Sql);
            CmbStock.DataSource = dt;
            CmbStock.DisplayMember = "Stock_Name";
            CmbStock.ValueMember = "Stock_ID";
        }

        /// <summary>
        /// 获取单据信息
        /// </summary>
        protected void getdata()
        {
            // Reads the header by EditID into the fields, sets the buttons from Approval_Status_ID
            // and then loads the lines. If no row matches, the fields and buttons stay as
            // initwindow left them.
            sqlstr = "select Borrow_Bill_ID,Borrow_Bill_Code,Borrow_Bill_Date,Stock_ID,Borrow_Bill_User,Borrow_Bill_Tel,"
                + "Borrow_Bill_Address,Borrow_Bill_Mark,Approval_Status_ID"
                + " from Stock_Borrow_Bill where Borrow_Bill_ID=" + EditID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                TxtDate.Value = Convert.ToDateTime(dt.Rows[0]["Borrow_Bill_Date"]);   //Mono 的 DateTimePicker.Text 只按显示格式解析
                TxtCode.Text = dt.Rows[0]["Borrow_Bill_Code"].ToString();
                TxtName.Text = dt.Rows[0]["Borrow_Bill_User"].ToString();
                TxtTel.Text = dt.Rows[0]["Borrow_Bill_Tel"].ToString();
                TxtAddress.Text = dt.Rows[0]["Borrow_Bill_Address"].ToString();
                CmbStock.SelectedValue = dt.Rows[0]["Stock_ID"];   //Mono 按值的类型匹配（int 列）
                TxtMark.Text = dt.Rows[0]["Borrow_Bill_Mark"].ToString();
                // Status 1 is the value SetBillApproval writes, so the bill is already approved
                // and its stock already deducted. The stamp picture is shown, and outside view
                // mode only unapproval stays enabled.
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
                    // For an unapproved bill in edit mode, save, delete and grid editing are
                    // allowed. Approve stays disabled because approval runs by itself after a
                    // successful save.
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
                        btnsave.Enabled = true;
                        BtnApproval.Enabled = false;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                    }
                }
                // Lines are loaded only when the header was found.
                GetBillItem();
            }
            else
            {
                
            }
        }

        /// <summary>
        /// 获取单据详细
        /// </summary>
        private void GetBillItem()
        {
            // Inner joins to the product, brand and unit tables. A line whose product has no
            // matching brand or unit row is therefore not returned. Ordering by line ID keeps the
            // saved entry order.
            sqlstr = "select BI.Borrow_BillItem_ID,BI.Product_ID,SP.Product_Code,SP.Product_Name,SP.Product_Logo_ID,PL.Product_Logo_Name,SP.Product_Model,"
                + "SP.Product_Unit_ID,PU.Product_Unit_Name,Borrow_BillItem_Price,Borrow_BillItem_Amount,Borrow_BillItem_Money,Borrow_BillItem_Mark "
                + "from Stock_Borrow_BillItem BI,Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU "
                + "where BI.Product_ID=SP.Product_ID and SP.Product_Logo_ID=PL.Product_Logo_ID and SP.Product_Unit_ID=PU.Product_Unit_ID and BI.Borrow_Bill_ID=" + EditID
                + " order by BI.Borrow_BillItem_ID ASC";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // Result row i goes into grid row i. Cells 1 to 12 follow the column order built
                // in InitBillItem, and cell 0 keeps its sequence number.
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
                    dataGridViewButton1.Rows[i].Cells[9].Value = dt.Rows[i]["Borrow_BillItem_Price"].ToString();
                    dataGridViewButton1.Rows[i].Cells[10].Value = dt.Rows[i]["Borrow_BillItem_Amount"].ToString();
                    dataGridViewButton1.Rows[i].Cells[11].Value = dt.Rows[i]["Borrow_BillItem_Money"].ToString();
                    dataGridViewButton1.Rows[i].Cells[12].Value = dt.Rows[i]["Borrow_BillItem_Mark"].ToString();
                }
            }
            else
            {
                
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnclose_Click(object sender, EventArgs e)
        {
            // Writes the close log entry before the form closes.
            InitForm.AddLog("借用单", "关闭");//关闭日志添加
            this.Close();
        }

        /// <summary>
        /// 保存单据信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsave_Click(object sender, EventArgs e)
        {
            // Logs the save, warns if any line needs more than the warehouse holds, and then
            // inserts or updates according to FormType.
            InitForm.AddLog("借用单", "保存");//保存日志添加
            //先检查库存是否足够
            string StopFlag="";
            // Stops at the first blank product row or at the first line reported short. StopFlag
            // keeps only the last result, and only "小" triggers the prompt. Example: stock 5 with
            // quantity 8 gives "小"; stock 8 with quantity 8 gives "等" and needs no prompt.
            for (int i = 0; i < dataGridViewButton1.Rows.Count;i++)
            {
                string Product_ID=dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                string ProductNum=dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                // Every row is checked against the one warehouse selected in the combo.
                string StockID=CmbStock.SelectedValue.ToString();
                if(Product_ID=="")
                {
                    break;
                }
                StopFlag =CheckStockNum(StockID,Product_ID,ProductNum);//库存小于单据数则返回“小”
                if (StopFlag == "小")
                {
                    break;
                }
            }

            // On a shortfall, OK still saves (the message warns that stock will go negative) and
            // Cancel does nothing.
            if (StopFlag == "小")
            {
                DialogResult dr = MessageBox.Show("库存不足，继续保存会产生负库存，是否继续操作？", "提示", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    // Only "新增" inserts; every other FormType updates the existing bill.
                    if (FormType == "新增")
                    {
                        adddata();
                    }
                    else
                    {
                        updatedata();
                    }
                }
                else
                {
                }
            }
            else
            {
                if (FormType == "新增")
                {
                    adddata();
                }
                else
                {
                    updatedata();
                }
            }
        }

        /// <summary>
        /// 修改单据
        /// </summary>
        protected void updatedata()
        {
            // Validates the form, rewrites the header with the current user and the server time,
            // then replaces all lines and approves. The lines change only when the header update
            // succeeds.
            if (checknull())
            {
                if (checknull())
                {
                    // Single quotes in the text fields are doubled so they stay inside the SQL
                    // literals. The date comes from DateTime.ToString() in the current culture.
                    sqlstr = "update Stock_Borrow_Bill set Borrow_Bill_Date='" + TxtDate.Value.ToString()
                        + "',Stock_ID=" + CmbStock.SelectedValue.ToString() + ",Borrow_Bill_User='" + TxtName.Text.ToString().Replace("'", "''")
                        + "',Borrow_Bill_Tel='" + TxtTel.Text.ToString().Replace("'", "''") + "',Borrow_Bill_Address='" + TxtAddress.Text.ToString().Replace("'", "''")
                        + "',Borrow_Bill_Mark='" + TxtMark.Text.ToString().Replace("'", "''")
                        + "',UserName='" + Main.UserName + "',UserDate=CONVERT(varchar(100), GETDATE(), 120) where Borrow_Bill_ID=" + EditID;
                    int i = 0;
                    i = SQLHelper.Getcmd(sqlstr);
                    // One affected row means the bill was updated. Any other count shows the
                    // failure message and leaves the lines alone.
                    if (i == 1)
                    {
                        // Old lines are deleted before the grid is inserted again. Without this
                        // step every save would add a second copy of each line.
                        InitForm.DeleteBillItem("Stock_Borrow_BillItem", "Borrow_Bill_ID", EditID);//删除原有明细
                        SaveBillItem(EditID);//保存明细
                        btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                        MessageBox.Show("修改成功!", "消息提示",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk);
                        // Save is followed by approval straight away, with null sender and args.
                        // Approval logs itself, moves the status from 2 to 1 and deducts stock; on
                        // success it also replaces the button states set above.
                        BtnApproval_Click(null, null);
                        // Refreshes the owner list. This needs the form to have been opened with a
                        // StockBorrowManage owner.
                        refreshwindow();
                    }
                    else
                    {
                        MessageBox.Show("修改失败!", "消息提示",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        protected void adddata()
        {
            // Creates a new bill: validates, gets a bill code, inserts the header, saves the lines
            // and then approves, as the update path does.
            if (checknull())
            {
                // The new code comes from InitForm.GetBillCode with the prefix "JY", built against
                // the Borrow_Bill_Code and Borrow_Bill_ID columns.
                string Bill_Code = InitForm.GetBillCode("JY", "0", "Stock_Borrow_Bill", "Borrow_Bill_Code", "Borrow_Bill_ID");
                // Proceeds only if no bill already has this code. Otherwise the user is asked to
                // try again.
                if (Checkinfo.checkrepeatintadd("Stock_Borrow_Bill", "Borrow_Bill_Code", Bill_Code) == 0)
                {
                    string CommunityID = Main.CommunityID;
                    string BorrowBillCode = Bill_Code;
                    string BillDate = TxtDate.Value.ToString();
                    string StockID = CmbStock.SelectedValue.ToString();
                    string BorrowUser = TxtName.Text.Trim().ToString().Replace("'", "''");
                    string BorrowTel = TxtTel.Text.Trim().ToString().Replace("'", "''");
                    string BorrowAddress = TxtAddress.Text.Trim().ToString().Replace("'", "''");
                    string BorrowMark = TxtMark.Text.Trim().ToString().Replace("'", "''");
                    // New bills start at status 2. That is the value SetBillApproval requires, so
                    // the approval that follows the save can succeed.
                    string ApprovalStatus = "2";//默认未审核
                    // The insert and "select @@IDENTITY" run as one batch, so the first cell of
                    // the returned table holds the new Borrow_Bill_ID.
                    sqlstr = "insert into Stock_Borrow_Bill(Community_ID,Borrow_Bill_Code,Borrow_Bill_Date,Stock_ID"
                                    + ",Borrow_Bill_User,Borrow_Bill_Tel,Borrow_Bill_Address,Borrow_Bill_Mark,Approval_Status_ID"
                                    + ",UserName,UserDate)"
                                    + "values(" + CommunityID + ",'" + BorrowBillCode + "','" + BillDate + "'," + StockID + ",'" + BorrowUser + "','" + BorrowTel + "','" + BorrowAddress + "','" + BorrowMark + "'," + ApprovalStatus + ""
                                    + ",'" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120));select @@IDENTITY";
                    DataTable dt = SQLHelper.GetDatatable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        // From here on EditID points at the new bill, and SaveBillItem, approval
                        // and delete all use it.
                        EditID = dt.Rows[0][0].ToString();
                        SaveBillItem(EditID);
                        btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                        // Shows the generated code, which the user does not type.
                        TxtCode.Text = Bill_Code;
                        MessageBox.Show("保存成功!", "消息提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        BtnApproval_Click(null, null);
                        refreshwindow();
                    }
                    else
                    {
                        MessageBox.Show("失败!", "消息提示",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("编号已存在，请稍后重试!", "消息提示",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 保存单据明细
        /// </summary>
        /// <param name="BillID">主表ID</param>
        private void SaveBillItem(string BillID)
        {
            // Inserts one Stock_Borrow_BillItem row per filled grid row and returns at the first
            // blank product ID. Price, quantity and amount go through ToSqlNumber before they are
            // concatenated into the SQL.
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    return;
                }
                string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                // Example: in a culture that uses a comma for decimals, "12,5" parses to 12.5 and
                // becomes "12.5", so the value list is not split by an extra comma.
                string ItemPrice = ToSqlNumber(dataGridViewButton1.Rows[i].Cells[9].Value.ToString());
                string ItemAmount = ToSqlNumber(dataGridViewButton1.Rows[i].Cells[10].Value.ToString());
                string ItemMoney = ToSqlNumber(dataGridViewButton1.Rows[i].Cells[11].Value.ToString());
                string ItemMark = dataGridViewButton1.Rows[i].Cells[12].Value.ToString().Replace("'", "''");
                sqlstr = "insert into Stock_Borrow_BillItem(Borrow_Bill_ID,Product_ID,Borrow_BillItem_Price"
                   + ",Borrow_BillItem_Amount,Borrow_BillItem_Money,Borrow_BillItem_Mark,UserName,UserDate) values("
                   + BillID + "," + Product_ID + "," + ItemPrice + "," + ItemAmount + "," + ItemMoney + ",'" + ItemMark + "','" + Main.UserName
                   + "',CONVERT(varchar(100), GETDATE(), 120))";
                SQLHelper.Getcmd(sqlstr);
            }
        }

        /// <summary>
        /// 将数值文本转换为SQL数值格式
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            // Parses the text in the current culture and formats it in the invariant culture.
            // Empty or non-numeric text throws FormatException, so the cells must hold numbers
            // before save, approval or unapproval.
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 单据审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnApproval_Click(object sender, EventArgs e)
        {
            // Logs the approval and runs it. This is also called directly after every successful
            // save.
            InitForm.AddLog("借用单", "审核");//保存日志添加
            ApprovalCS();
        }

        /// <summary>
        /// 审核处理
        /// </summary>
        private void ApprovalCS()
        {
            // Stock is changed only when this call actually moved the status from 2 to 1, so
            // approving an already approved bill cannot deduct twice.
            if (SetBillApproval(EditID))
            {
                // The warehouse is read from the stored bill, not from the combo, so the deduction
                // hits the warehouse saved with the bill.
                string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_Borrow_Bill where Borrow_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                // Deducts each filled line's quantity. The price is used only when a new
                // Stock_Account row has to be created.
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        break;
                    }
                    string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string Out_BillItem_Price = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string Out_BillItem_Count = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                    UpdateStock(Product_ID, StockID, Out_BillItem_Count, Out_BillItem_Price);
                }
                MessageBox.Show("审核成功!", "消息提示",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                PicInvoice.Visible = true;
                refreshwindow();
                // An approved bill can only be unapproved; editing, approving again and deleting
                // are blocked.
                btnsave.Enabled = false;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = true;
                BtnDelete.Enabled = false;
                dataGridViewButton1.Enabled = false;
            }
            else
            {
                MessageBox.Show("单据已被审核或删除，请刷新后重新!", "消息提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 设置单据审核
        /// </summary>
        /// <param name="BillID">单据ID</param>
        private bool SetBillApproval(string BillID)
        {
            // The update matches only bills still at status 2. Zero affected rows means the bill
            // is already approved or no longer exists.
            sqlstr = "update Stock_Borrow_Bill set Approval_Status_ID=1 where Borrow_Bill_ID=" + BillID
             + " and Approval_Status_ID=2";
            int i = 0;
            i = SQLHelper.Getcmd(sqlstr);
            if (i == 0)
            {
                return false;//单据已被审核或被删除
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 更新库存
        /// </summary>
        /// <param name="Product_ID">产品ID</param>
        /// <param name="Out_BillItem_Count">出库数量</param>
        private void UpdateStock(string Product_ID, string StockID, string Out_BillItem_Count, string Out_BillItem_Price)
        {
            // Example: an existing balance of 5 with quantity 3 becomes 2. With no Stock_Account
            // row, quantity 3 and price 10, a row is inserted with Account_Num -3 and
            // Account_Price 10.
            string ItemCount = ToSqlNumber(Out_BillItem_Count);
            string ItemPrice = ToSqlNumber(Out_BillItem_Price);
            // Convert.ToInt32 requires the product ID cell to hold an integer.
            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID", Convert.ToInt32(Product_ID)) == 0)//库存表不存在
            {
                sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values("
                    + StockID + "," + Product_ID + ",-(" + ItemCount + ")," + ItemPrice + ")";
            }
            else
            {
                sqlstr = "update Stock_Account set Account_Num=Account_Num-(" + ItemCount
                    + ") where Stock_ID=" + StockID + " and Product_ID=" + Product_ID;

            }
            SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// 检查空
        /// </summary>
        /// <returns></returns>
        private bool checknull()
        {
            // Checks in order: borrower name, then at least one product in the first grid row,
            // then the quantities. The first failing check shows its message and returns false.
            if (TxtName.Text.Trim().ToString() == "")
            {
                MessageBox.Show("借用人不能为空!", "消息提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                return false;
            }
            else if (dataGridViewButton1.Rows[0].Cells[1].Value.ToString() == "")
            {
                MessageBox.Show("产品明细不能为空!", "消息提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                return false;
            }
            else if (!CheckItemNum())
            {
                MessageBox.Show("产品数量不能为空或0!", "消息提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 单据产品数量检查
        /// </summary>
        /// <returns></returns>
        private bool CheckItemNum()
        {
            // Scans the filled rows up to the first blank product ID. Any line with an empty or
            // zero quantity makes the result false, and later lines cannot reset it. Example:
            // quantities "2.00" and "0.00" return false.
            bool Result = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    break;
                }
                if (dataGridViewButton1.Rows[i].Cells[10].Value.ToString() == "" || dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    Result = false;
                }
                else
                {
                    if ((Convert.ToDecimal(dataGridViewButton1.Rows[i].Cells[10].Value.ToString()) == 0))
                    {
                        Result = false;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// 刷新父窗口
        /// </summary>
        private void refreshwindow()
        {
            // The cast requires the owner to be a StockBorrowManage. A missing owner leaves parent
            // null and the next call throws.
            StockBorrowManage parent = (StockBorrowManage)this.Owner;
            parent.Refresh_Method();
        }

        /// <summary>
        /// 初始化单据明细
        /// </summary>
        private void InitBillItem()
        {
            // Builds 13 string columns. Their indexes are used across the form: 1 product ID, 2
            // code, 3 name, 4 model, 5 unit ID, 6 unit, 7 brand ID, 8 brand, 9 price, 10 quantity,
            // 11 amount, 12 remark. Cells left unset hold DBNull, whose ToString() is "", which is
            // why the blank checks compare with "".
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn("序号", typeof(string));
            dt.Columns.Add(dc);
            DataColumn dc1 = new DataColumn("产品ID", typeof(string));
            dt.Columns.Add(dc1);
            DataColumn dc2 = new DataColumn("产品编码", typeof(string));
            dt.Columns.Add(dc2);
            DataColumn dc3 = new DataColumn("产品名称", typeof(string));
            dt.Columns.Add(dc3);
            DataColumn dc4 = new DataColumn("规格型号", typeof(string));
            dt.Columns.Add(dc4);
            DataColumn dc5 = new DataColumn("计量单位ID", typeof(string));
            dt.Columns.Add(dc5);
            DataColumn dc6 = new DataColumn("计量单位", typeof(string));
            dt.Columns.Add(dc6);
            DataColumn dc7 = new DataColumn("品牌ID", typeof(string));
            dt.Columns.Add(dc7);
            DataColumn dc8 = new DataColumn("品牌", typeof(string));
            dt.Columns.Add(dc8);
            DataColumn dc9 = new DataColumn("单价", typeof(string));
            dt.Columns.Add(dc9);
            DataColumn dc10 = new DataColumn("数量", typeof(string));
            dt.Columns.Add(dc10);
            DataColumn dc11 = new DataColumn("金额", typeof(string));
            dt.Columns.Add(dc11);
            DataColumn dc12 = new DataColumn("备注", typeof(string));
            dt.Columns.Add(dc12);
            // Exactly 100 rows, numbered 1 to 100 in column 0.
            for (int i = 1; i <= 100; i++)
            {
                DataRow dr = dt.NewRow();
                dr[0] = i.ToString();
                dt.Rows.Add(dr);
            }
            string[] notReadColumn = { "产品编码", "产品名称" };
            dataGridViewButton1.SetParam(notReadColumn);
            dataGridViewButton1.DataSource = dt;
            dataGridViewButton1.EditMode = DataGridViewEditMode.EditOnEnter;//设置完后开始编辑模式，单击一个格便可编辑
            //设置序号居中
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                dataGridViewButton1.Rows[i].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            //设置datagridview不能排序
            for (int i = 0; i < dataGridViewButton1.Columns.Count; i++)
            {
                // Sorting is turned off so rows keep their entry order. The blank-row loop ends
                // rely on filled rows staying at the top.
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
            // The ID columns are hidden but kept, because save, approval and the stock lookups
            // read them.
            dataGridViewButton1.Columns[1].Visible = false;
            dataGridViewButton1.Columns[5].Visible = false;
            dataGridViewButton1.Columns[7].Visible = false;
            dataGridViewButton1.Columns[0].ReadOnly = true;
            dataGridViewButton1.Columns[1].ReadOnly = true;
            dataGridViewButton1.Columns[2].ReadOnly = true;
            dataGridViewButton1.Columns[3].ReadOnly = true;
            // Only model, price, quantity, amount and remark are editable; product fields come
            // from the picker.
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
        /// dg按钮单击
        /// </summary>
        private void dataGridViewButton1_ButtonSelectClick()
        {
            // Row 0 can always pick a product. A later row can pick only if the row above has a
            // product code, which keeps the filled rows contiguous.
            if (dataGridViewButton1.CurrentRow.Index == 0)
            {
                SelectProduct();
            }
            else//按照顺序录入
            {
                if (dataGridViewButton1.Rows[dataGridViewButton1.CurrentRow.Index - 1].Cells[2].Value.ToString() == "")
                {
                    MessageBox.Show("请按照顺序依次录入!", "消息提示",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Warning);
                }
                else
                {
                    SelectProduct();
                }
            }

        }

        /// <summary>
        /// 选择产品信息
        /// </summary>
        private void SelectProduct()
        {
            // Opens the picker modally with this form as owner and RequestType naming the caller,
            // then reads ProductID once the picker has closed.
            StockProductSelect ProductSelect = new StockProductSelect();
            ProductSelect.Owner = this;
            ProductSelect.StartPosition = FormStartPosition.CenterScreen;
            ProductSelect.RequestType = "StockBorrowManageAddEdit";
            ProductSelect.ShowDialog();
            if (ProductID != "")
            {
                // A product already on the bill is rejected, so each product appears at most once.
                if (CheckProductIDSame(ProductID))
                {
                    DataTable dtinfo = GetProductInfo(ProductID);//根据产品ID返回产品信息
                    if (dtinfo.Rows.Count > 0)
                    {
                        dataGridViewButton1.CurrentRow.Cells[1].Value = dtinfo.Rows[0]["Product_ID"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[2].Value = dtinfo.Rows[0]["Product_Code"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[3].Value = dtinfo.Rows[0]["Product_Name"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[4].Value = dtinfo.Rows[0]["Product_Model"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[5].Value = dtinfo.Rows[0]["Product_Unit_ID"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[6].Value = dtinfo.Rows[0]["Product_Unit_Name"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[7].Value = dtinfo.Rows[0]["Product_Logo_ID"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[8].Value = dtinfo.Rows[0]["Product_Logo_Name"].ToString();
                        // The price is Account_Price from the selected warehouse. It comes through
                        // a left join, so it can be empty; quantity and amount start at "0.00".
                        dataGridViewButton1.CurrentRow.Cells[9].Value = dtinfo.Rows[0]["Product_OutPrice"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[10].Value = "0.00";
                        dataGridViewButton1.CurrentRow.Cells[11].Value = "0.00";

                    }
                    else
                    {
                        MessageBox.Show("产品信息读取失败!", "消息提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("产品添加失败：您已经选过本产品了!", "消息提示",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 检查新增的ProductID是否与已选的相同
        /// </summary>
        /// <param name="NewPID"></param>
        /// <returns></returns>
        private bool CheckProductIDSame(string NewPID)
        {
            // Compares against the filled rows up to the first blank product ID. Returns true when
            // the product is not yet on the bill.
            bool Flag = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                string PID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                if (PID == "")
                {
                    break;
                }
                else
                {
                    if (PID == NewPID)
                    {
                        Flag = false;
                        break;
                    }
                }
            }
            return Flag;
        }

        /// <summary>
        /// 根据产品ID返回产品信息
        /// </summary>
        /// <param name="ProductID"></param>
        /// <returns></returns>
        private DataTable GetProductInfo(string ProductID)
        {
            string Sql = "";
            // Takes the one product by ID and left-joins brand, unit and the Stock_Account row for
            // the selected warehouse. The left joins keep the product row even when any of these
            // is missing.
            Sql += "select TA.Product_ID,Product_Code,Product_Name,Product_Model,TA.Product_Logo_ID,Product_Logo_Name,TA.Product_Unit_ID,Product_Unit_Name,Account_Price as 'Product_OutPrice'";
            Sql += " from(";
            Sql += "select * from Stock_Product";
            Sql += " where Product_ID = " + ProductID;
            Sql += ") as TA left join (";
            Sql += "select * from Stock_Product_Logo";
            Sql += ") as TB on TA.Product_Logo_ID = TB.Product_Logo_ID left join(";
            Sql += "select * from Stock_Product_Unit";
            Sql += ") as TC on TA.Product_Unit_ID = TC.Product_Unit_ID left join(";
            Sql += "select * from Stock_Account where Stock_ID = " + CmbStock.SelectedValue.ToString() + " and Product_ID = " + ProductID;
            Sql += ") as TD on TA.Product_ID = TD.Product_ID";
            DataTable dt = SQLHelper.GetDatatable(Sql);
            return dt;
        }

        /// <summary>
        /// dg 数据绑定处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewButton1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Hooks the key filter only onto the text editor of the price, quantity and amount
            // cells. Detaching first keeps the handler from being attached twice when the grid
            // reuses the same editing control.
            if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10
                || dataGridViewButton1.CurrentCell.ColumnIndex == 11)
            {
                TextBox tx = e.Control as TextBox;//定义控件
                tx.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                tx.KeyPress += new KeyPressEventHandler(tx_KeyPress);
            }
        }

        void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // InitForm.CheckPoint returning true rejects the key; Handled stops the character from
            // entering the cell.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 单击dg 线条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewButton1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the clicked row's stock in the selected warehouse, or zeros for a blank row.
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
        /// 获取指定产品库存信息
        /// </summary>
        /// <param name="ProductID">产品ID</param>
        private void GetStockInfo(string ProductID, string StockID)
        {
            // No Stock_Account row for the product in this warehouse is shown as zero stock and
            // zero average price.
            sqlstr = "select Account_Num,Account_Price from Stock_Account where Stock_ID="+StockID+" and Product_ID=" + ProductID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                LblStockInfo.Text = "所选产品当前库存：" + dt.Rows[0]["Account_Num"].ToString() + "，库存均价：" + dt.Rows[0]["Account_Price"].ToString();
            }
            else
            {
                LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
            }
        }

        /// <summary>
        /// 去审
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnApprovalNo_Click(object sender, EventArgs e)
        {
            // Logs the unapproval and runs it.
            InitForm.AddLog("借用单", "去审");//保存日志添加
            SetApprovalNo();
        }

        /// <summary>
        /// 检查库存是否足够
        /// </summary>
        /// <param name="StockID">仓库ID</param>
        /// <param name="PID">产品ID</param>
        /// <param name="ProductNum">产品数量</param>
        /// <returns>大-库数大于单据数，等-库存等于单据，小-库存小于单据数或-无库存</returns>
        private string CheckStockNum(string StockID, string PID, string ProductNum)
        {
            // Returns "大" when stock exceeds the quantity, "等" when they are equal, and "小" when
            // stock is lower or the product has no Stock_Account row. Example: stock 10 with
            // quantity 10 gives "等".
            string Result = "";
            sqlstr = "select Account_Num from Stock_Account where Stock_ID=" + StockID + " and Product_ID=" + PID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToDecimal(dt.Rows[0][0].ToString()) > Convert.ToDecimal(ProductNum))
                {
                    Result = "大";
                }
                else if (Convert.ToDecimal(dt.Rows[0][0].ToString()) < Convert.ToDecimal(ProductNum))
                {
                    Result = "小";
                }
                else
                {
                    Result = "等";
                }
            }
            else
            {
                Result = "小";
            }
            return Result;
        }

        /// <summary>
        /// 去审处理
        /// </summary>
        private void SetApprovalNo()
        {
            // Mirrors ApprovalCS. Stock is restored only when the status actually moved from 1 to
            // 2.
            if (SetBillApprovalNo(EditID))
            {
                // Restores stock in the warehouse stored with the bill.
                string StockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_Borrow_Bill where Borrow_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        break;
                    }
                    string Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string Out_BillItem_Price = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string Out_BillItem_Count = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                    ReduceStock(Product_ID, StockID, Out_BillItem_Count, Out_BillItem_Price);
                }
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnDelete.Enabled = true;
                BtnApprovalNo.Enabled = false;
                dataGridViewButton1.Enabled = true;
                // After unapproval the next save must update this bill, even if the form was
                // opened in add mode.
                FormType = "修改";
                MessageBox.Show("去审成功!", "消息提示",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                PicInvoice.Visible = false;
                refreshwindow();
            }
            else
            {
                MessageBox.Show("单据已被去审或删除，请刷新后重新!", "消息提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 设置单据去审
        /// </summary>
        /// <param name="BillID">单据ID</param>
        /// <returns></returns>
        private bool SetBillApprovalNo(string BillID)
        {
            // Matches only approved bills. Zero affected rows means the bill is already unapproved
            // or no longer exists.
            sqlstr = "update Stock_Borrow_Bill set Approval_Status_ID=2 where Borrow_Bill_ID=" + BillID
             + " and Approval_Status_ID=1";
            int i = 0;
            i = SQLHelper.Getcmd(sqlstr);
            if (i == 0)
            {
                return false;//单据已被去审或被删除
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 去审时恢复库存
        /// </summary>
        /// <param name="Product_ID">产品ID</param>
        /// <param name="Out_BillItem_Count">出库数量</param>
        private void ReduceStock(string Product_ID, string StockID, string Out_BillItem_Count, string Out_BillItem_Price)
        {
            // Adds the quantity back. Example: a balance of -3 left by approving a product that
            // had no prior stock returns to 0 after unapproving quantity 3. With no Stock_Account
            // row, a row with a positive quantity is inserted.
            string ItemCount = ToSqlNumber(Out_BillItem_Count);
            string ItemPrice = ToSqlNumber(Out_BillItem_Price);
            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID", Convert.ToInt32(Product_ID)) == 0)//库存表不存在
            {
                sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values("
                    + StockID + "," + Product_ID + "," + ItemCount + "," + ItemPrice + ")";
            }
            else
            {
                sqlstr = "update Stock_Account set Account_Num=Account_Num+(" + ItemCount
                    + ") where Stock_ID=" + StockID + " and Product_ID=" + Product_ID;

            }
            SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Logs before asking. After OK, the delete is refused if a return bill references this
            // bill; otherwise lines and header are removed and the form closes. Stock_Account is
            // not touched here; the shown button logic disables Delete after approval and enables
            // it again after unapproval.
            InitForm.AddLog("借用单", "删除");//保存日志添加
            DialogResult dr = MessageBox.Show("确定要删除单据吗？", "提示", MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                if (!CheckBorrowBillUsed(EditID))
                {
                    // Lines are deleted before the header they belong to.
                    InitForm.DeleteBillItem("Stock_Borrow_BillItem", "Borrow_Bill_ID", EditID);
                    InitForm.DeleteBill("Stock_Borrow_Bill", "Borrow_Bill_ID", EditID);
                    MessageBox.Show("单据删除成功！", "消息提示",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Asterisk);
                    refreshwindow();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("删除失败：已被归还单引用，无法删除！", "消息提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// 删除当前行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts at column 1 so the row keeps its sequence number, then passes the row index
            // to the grid's MoveLinesUp.
            for (int i = 1; i < dataGridViewButton1.Columns.Count; i++)
            {
                dataGridViewButton1.CurrentRow.Cells[i].Value = "";
            }
            dataGridViewButton1.MoveLinesUp(dataGridViewButton1.CurrentRow.Index);
        }

        /// <summary>
        /// 检查借用单是否被归还单引用
        /// </summary>
        /// <param name="BorrowBillID"></param>
        /// <returns></returns>
        private bool CheckBorrowBillUsed(string BorrowBillID)
        {
            // Any Stock_Return_Bill row with this Borrow_Bill_ID counts as a reference.
            sqlstr = "select Return_Bill_ID from Stock_Return_Bill where Borrow_Bill_ID=" + BorrowBillID;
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
        /// On a right click, makes the clicked cell current, updates the stock label for that row
        /// and opens the context menu at the cursor. Header rows (RowIndex &lt; 0) are ignored.
        /// </summary>
        private void dataGridViewButton1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)//判断是否右击
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                dataGridViewButton1.ClearSelection();
                dataGridViewButton1.CurrentCell = dataGridViewButton1.Rows[e.RowIndex].Cells[e.ColumnIndex];//获取右击的单元格
                dataGridViewButton1.CurrentCell.Selected = true;
                if (dataGridViewButton1.CurrentRow.Cells[1].Value.ToString() != "")
                {
                    GetStockInfo(dataGridViewButton1.CurrentRow.Cells[1].Value.ToString(), CmbStock.SelectedValue.ToString());
                }
                else
                {
                    LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
                }
                contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);//将光标坐标传入
            }
        }

        /// <summary>
        /// Empty values return at once. Because of this, clearing a cell below re-raises the event
        /// without looping.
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
            else//按照顺序录入
            {
                //如果前一行为空则清空当前值
                if (dataGridViewButton1.Rows[dataGridViewButton1.CurrentRow.Index - 1].Cells[2].Value.ToString() == "")
                {
                    // Clears the out-of-order entry so the previous row must be filled first.
                    dataGridViewButton1.CurrentCell.Value = "";
                    MessageBox.Show("请按照顺序依次录入!", "消息提示",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Warning);
                }
                else
                {
                    SetCellValue();
                }
            }
        }

        /// <summary>
        /// 改变dg值后处理
        /// </summary>
        private void SetCellValue()
        {
            // Fills any empty price, quantity or amount with "0.00" so GetUseCount and the later
            // decimal conversions get numbers.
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
        /// 获取使用量
        /// </summary>
        private void GetUseCount()
        {
            // Editing price or quantity recomputes amount = price × quantity; editing amount
            // recomputes price = amount ÷ quantity. Example: price 12.5 and quantity 3 give amount
            // 37.50; changing amount to 100 with quantity 3 gives price 33.33.
            string BillPrice = dataGridViewButton1.CurrentRow.Cells[9].Value.ToString();//单价
            string BillCount = dataGridViewButton1.CurrentRow.Cells[10].Value.ToString();//数量
            string BillMoney = dataGridViewButton1.CurrentRow.Cells[11].Value.ToString();//金额
            if (BillPrice == "" || BillCount == "" || BillMoney == "")
            {
                MessageBox.Show("单价、数量、金额不能为空", "消息提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            else
            {
                decimal result = 0;
                if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10)
                {
                    result = Convert.ToDecimal(BillPrice) * Convert.ToDecimal(BillCount);
                    result = InitForm.SetDecimalPointRound(result.ToString(), 2);
                    BillMoney = result.ToString();
                }
                // With quantity 0, editing the amount leaves the price unchanged, so no division
                // by zero happens.
                if (dataGridViewButton1.CurrentCell.ColumnIndex == 11 && Convert.ToDecimal(BillCount) != 0)
                {
                    result = Convert.ToDecimal(BillMoney) / Convert.ToDecimal(BillCount);
                    result = InitForm.SetDecimalPointRound(result.ToString(), 2);
                    BillPrice = result.ToString();
                }
                //保留2位小数
                dataGridViewButton1.CurrentRow.Cells[9].Value = InitForm.SetDecimalPointRound(BillPrice, 2).ToString();
                dataGridViewButton1.CurrentRow.Cells[10].Value = InitForm.SetDecimalPointRound(BillCount, 2).ToString();
                dataGridViewButton1.CurrentRow.Cells[11].Value = InitForm.SetDecimalPointRound(BillMoney, 2).ToString();
            }
        }
    }
}
