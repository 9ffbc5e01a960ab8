/*
 * Edits one stock transfer bill, made of a header and up to 100 product lines typed into a fixed
 * grid. The header names the source stock, the destination community and the destination stock. On
 * load the combos and the blank grid are built first; for an existing bill (EditID), getdata then
 * copies in the header and items and sets the buttons from the approval status. Saving writes the
 * header, rewrites the item rows and approves at once, which moves each line's quantity out of the
 * source stock and into the destination in Stock_Account. Un-approving runs the same movement in
 * reverse, and the shared sqlstr field holds each query as it runs.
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
    public partial class StockAllotManageAddEdit : Form
    {
        public StockAllotManageAddEdit()
        {
            InitializeComponent();
        }
        #region 变量定义
        /// <summary>
        /// Allot_Bill_ID of the bill on screen. The opener sets it for existing bills, and adddata
        /// stores the new identity here, so item saving, approval, un-approval and deletion all
        /// target that bill.
        /// </summary>
        public string EditID ="";
        /// <summary>
        /// Mode text compared against "查看", "修改" and "新增". initwindow treats any other value like
        /// "新增", while btnsave_Click inserts only on exactly "新增" and updates otherwise.
        /// SetApprovalNo switches it to "修改".
        /// </summary>
        public string FormType = "";
        /// <summary>
        /// Scratch buffer reused by most query methods; each assigns it right before running its
        /// statement, so its content only means something just after that assignment.
        /// </summary>
        private string sqlstr="";
        /// <summary>
        /// Product chosen in the StockProductSelect dialog. SelectProduct only reads it after the
        /// dialog returns, and this form never assigns it.
        /// </summary>
        public string ProductID = "";
        #endregion

        /// <summary>
        /// Order matters here. The combos must be bound and the grid's 100 blank rows created
        /// before initwindow runs getdata, because getdata selects combo items by ID and
        /// GetBillItem writes into grid rows that must already exist.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            BindCmbOutStock();
            BindCmbInCommunity();
            InitBillItem();
            initwindow();
        }

        /// <summary>
        /// Sets the buttons for the mode before any data loads. For "查看" and "修改" getdata then
        /// overrides these states from the stored approval status whenever the bill row is found.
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
                // Any mode other than the two above is handled as a new bill: it can be saved, but
                // it cannot be approved, un-approved or deleted until it has an EditID.
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = false;
                BtnDelete.Enabled = false;
                删除明细ToolStripMenuItem.Enabled = true;
            }
        }

        public void Refresh_Method()
        {
       
        }

        private void BindCmbOutStock()
        {
            // Source stocks are limited to the current community (Main.CommunityID) and
            // Status_ID=1, ordered by Stock_Ord. No placeholder row is added to this list.
            string SqlStr = "select Stock_ID,Stock_Name from Stock_Stock where Status_ID=1 and Community_ID="+Main.CommunityID+" order by Stock_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(SqlStr);
            CmbOutStock.DataSource = dt;
            CmbOutStock.DisplayMember = "Stock_Name";
            CmbOutStock.ValueMember = "Stock_ID";
        }

        private void BindCmbInCommunity()
        {
            string SqlStr = "select Community_ID,Community_Name from E_Basic_Info_Community order by Community_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(SqlStr);
            // A placeholder with Community_ID "0" goes in at index 0, and checknull rejects that
            // value as "no community chosen".
            DataRow dr = dt.NewRow();
            dr["Community_ID"] = "0";
            dr["Community_Name"] = "选择小区";
            dt.Rows.InsertAt(dr, 0);
            CmbInCommunity.DataSource = dt;
            CmbInCommunity.DisplayMember = "Community_Name";
            CmbInCommunity.ValueMember = "Community_ID";
        }

        private void CmbInCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no selection, and then there is no row to
            // read a community from.
            if (CmbInCommunity.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)CmbInCommunity.SelectedItem;
                string CommunityID = drv.Row["Community_ID"].ToString();
                // Every time the destination community changes, this rebinds the destination stock
                // list with its own "0" placeholder at the top. Unlike the source list, it is not
                // filtered on Status_ID. Because the data source is replaced, a saved InStockID
                // can only be selected after the community has been set, which is why getdata
                // assigns them in that order.
                DataTable dt = SQLHelper.GetDatatable("select Stock_ID,Stock_Name from Stock_Stock where Community_ID=" + CommunityID + " order by Stock_Ord Asc");
                DataRow dr = dt.NewRow();
                dr["Stock_ID"] = "0";
                dr["Stock_Name"] = "选择仓库";
                dt.Rows.InsertAt(dr, 0);
                CmbInStock.DataSource = dt;
                CmbInStock.DisplayMember = "Stock_Name";
                CmbInStock.ValueMember = "Stock_ID";
            }
        }

        protected void getdata()
        {
            // Loads the header of bill EditID; if no row comes back, the form is left in the state
            // initwindow set.
            sqlstr = "select Allot_Bill_Code,Allot_Bill_Date,Allot_Bill_OutStockID,Allot_Bill_InCommunityID,Allot_Bill_InStockID,Allot_Bill_Mark,Approval_Status_ID from Stock_Allot_Bill where Allot_Bill_ID="+EditID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                CmbOutStock.SelectedValue = dt.Rows[0]["Allot_Bill_OutStockID"];   //Mono 按值的类型匹配（int 列）
                TxtDate.Value = Convert.ToDateTime(dt.Rows[0]["Allot_Bill_Date"]);   //Mono 的 DateTimePicker.Text 只按显示格式解析
                TxtCode.Text = dt.Rows[0]["Allot_Bill_Code"].ToString();
                CmbInCommunity.SelectedValue = dt.Rows[0]["Allot_Bill_InCommunityID"];   //Mono 按值的类型匹配（int 列）
                CmbInStock.SelectedValue = dt.Rows[0]["Allot_Bill_InStockID"];   //Mono 按值的类型匹配（int 列）
                TxtMark.Text = dt.Rows[0]["Allot_Bill_Mark"].ToString();
                // Approval_Status_ID 1 marks an approved bill and 2 a pending one, as
                // SetBillApproval and SetBillApprovalNo switch between them. Approved bills show
                // PicInvoice and, outside "查看" mode, only un-approval stays enabled.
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
                    // Pending bills can be saved, deleted and edited in the grid unless the form
                    // is in "查看" mode. Approval stays disabled here, because it runs as part of
                    // saving.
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
                // Items are loaded last, once the header is in place and the grid rows exist.
                GetBillItem();
            }
            else
            {
                
            }
        }

        private void GetBillItem()
        {
            // Joins each item with its product, brand (Product_Logo) and unit, and computes the
            // line money in SQL as price × amount, e.g. 12.5 × 4 = 50.0. Because these are inner
            // joins, an item whose product, brand or unit row is absent is not returned.
            sqlstr = "select BI.Allot_BillItem_ID,BI.Product_ID,SP.Product_Code,SP.Product_Name,SP.Product_Logo_ID,PL.Product_Logo_Name,SP.Product_Model,SP.Product_Unit_ID,PU.Product_Unit_Name,Allot_BillItem_Price,Allot_BillItem_Amount,Allot_BillItem_Price*Allot_BillItem_Amount Allot_BillItem_Money,Allot_BillItem_Mark from Stock_Allot_BillItem BI,Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU where BI.Product_ID=SP.Product_ID and SP.Product_Logo_ID=PL.Product_Logo_ID and SP.Product_Unit_ID=PU.Product_Unit_ID and BI.Allot_Bill_ID=" + EditID +" order by BI.Allot_BillItem_ID ASC";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // Result row i, ordered by Allot_BillItem_ID, goes into grid row i. The cell
                // indexes follow the column layout built in InitBillItem, and column 0 keeps its
                // sequence number.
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
                    dataGridViewButton1.Rows[i].Cells[9].Value = dt.Rows[i]["Allot_BillItem_Price"].ToString();
                    dataGridViewButton1.Rows[i].Cells[10].Value = dt.Rows[i]["Allot_BillItem_Amount"].ToString();
                    dataGridViewButton1.Rows[i].Cells[11].Value = dt.Rows[i]["Allot_BillItem_Money"].ToString();
                    dataGridViewButton1.Rows[i].Cells[12].Value = dt.Rows[i]["Allot_BillItem_Mark"].ToString();
                }
            }
            else
            {

            }
        }
        #region 控件事件
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("调拨单", "关闭");
            this.Close();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            // Checks each filled line against the source stock's current quantity, then saves
            // through adddata or updatedata. A shortfall only asks for confirmation, so a
            // confirmed save can drive the source stock negative when approval moves the
            // quantities.
            InitForm.AddLog("调拨单", "保存");
            string CheckDBNum = "";
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                string PID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                string ProductNum = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                string DBStockID = CmbOutStock.SelectedValue.ToString();
                // Blank grid rows have an empty product ID cell and are skipped.
                if (PID == "")
                {
                    continue;
                }
                CheckDBNum = CheckStockNum(DBStockID, PID,ProductNum);
                // The loop stops at the first line whose requested quantity is more than
                // Stock_Account holds, or whose product has no account row in that stock; e.g. 5
                // held and 8 requested gives "小". Otherwise CheckDBNum keeps the result of the
                // last line checked.
                if (CheckDBNum == "小")
                {
                    break;
                }
            }

            if (CheckDBNum == "小")
            {
                DialogResult dr = MessageBox.Show("库存不足，继续保存会产生负库存，是否继续操作？", "提示", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    // Only "新增" inserts a new bill; every other mode updates bill EditID.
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

        protected void updatedata()
        {
             // Rewrites the header of bill EditID, then deletes all its item rows and re-inserts
             // the grid's lines. After a successful update the stored items therefore match the
             // grid.
             if (this.checknull() == true)
            {
                if (this.checknull() == true)
                {
                    sqlstr = "update Stock_Allot_Bill set Allot_Bill_Date='"+TxtDate.Value.ToString()+"',Allot_Bill_OutStockID="+CmbOutStock.SelectedValue.ToString()+",Allot_Bill_InCommunityID="+CmbInCommunity.SelectedValue.ToString()+",Allot_Bill_InStockID="+CmbInStock.SelectedValue.ToString()+",Allot_Bill_Mark='"+TxtMark.Text.Trim().ToString().Replace("'", "''")+"',UserName='" + Main.UserName+"',UserDate=CONVERT(varchar(100), GETDATE(), 120) where Allot_Bill_ID="+EditID;
                    int ReturnValue = 0;
                    ReturnValue = SQLHelper.Getcmd(sqlstr);
                    // Exactly one header row must be updated; any other count is reported as
                    // failure and leaves the items untouched.
                    if (ReturnValue == 1)
                    {
                        InitForm.DeleteBillItem("Stock_Allot_BillItem", "Allot_Bill_ID", EditID);
                        SaveBillItem(EditID);

                        this.btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                        MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Approval follows the save straight away, so the saved lines move stock
                        // immediately. ApprovalCS still refuses unless the bill's status is 2.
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

        protected void adddata()
        {
            // Creates a new bill in these steps: it takes a code, inserts the header as pending
            // (status 2), reads back the new identity, writes the lines and then approves the
            // bill.
            if (this.checknull() == true)
            {
                string BillCode = InitForm.GetBillCode("DB","0","Stock_Allot_Bill", "Allot_Bill_Code", "Allot_Bill_ID");
                // InitForm.GetBillCode produces the next code with prefix "DB". A return of 0 from
                // checkrepeatintadd is taken to mean no bill uses that code yet; any other value
                // asks the user to retry.
                if (Checkinfo.checkrepeatintadd("Stock_Allot_Bill", "Allot_Bill_Code", BillCode) == 0)
                {
                    string CommunityID = Main.CommunityID;
                    string AllotCode = BillCode;
                    string AllotDate = TxtDate.Value.ToString();
                    string OutStockID = CmbOutStock.SelectedValue.ToString();
                    string InCommunityID = CmbInCommunity.SelectedValue.ToString();
                    string InStockID = CmbInStock.SelectedValue.ToString();
                    // Single quotes in the remark are doubled so the text stays one SQL string
                    // literal; e.g. it's becomes it''s.
                    string AllotMark = TxtMark.Text.Trim().ToString().Replace("'", "''");
                    string Status = "2";
                   
                    // The trailing select @@IDENTITY runs in the same batch, so the one-row result
                    // holds the Allot_Bill_ID just generated. An empty result is reported as
                    // failure and nothing else is written.
                    sqlstr = "insert into Stock_Allot_Bill(Community_ID,Allot_Bill_Code,Allot_Bill_Date,Allot_Bill_OutStockID,Allot_Bill_InCommunityID,Allot_Bill_InStockID,Allot_Bill_Mark,Approval_Status_ID,UserName,UserDate)values("+CommunityID+",'"+AllotCode+"','"+AllotDate+"',"+OutStockID+","+InCommunityID+","+InStockID+",'"+AllotMark+"',"+Status+",'"+Main.UserName+"',CONVERT(varchar(100), GETDATE(), 120));select @@IDENTITY";
                    DataTable dt = SQLHelper.GetDatatable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        // From here on EditID names the new bill for item saving, approval,
                        // un-approval and deletion.
                        EditID = dt.Rows[0][0].ToString();
                        SaveBillItem(EditID);

                        this.btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;
                        dataGridViewButton1.Enabled = true;
                        TxtCode.Text = BillCode;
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
                    MessageBox.Show("编号已存在，请稍后重试!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
            }
        }

        private void SaveBillItem(string BillID)
        {
            // Inserts one Stock_Allot_BillItem per filled grid row under BillID, stamped with
            // Main.UserName and the server time. Rows with an empty product ID are skipped
            // wherever they sit in the grid.
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    continue;
                }
                string ProductID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                // The price and quantity cells must hold numeric text, because ToSqlNumber throws
                // FormatException on empty or non-numeric input.
                string PriceNum = ToSqlNumber(dataGridViewButton1.Rows[i].Cells[9].Value.ToString());
                string PNum = ToSqlNumber(dataGridViewButton1.Rows[i].Cells[10].Value.ToString());
                string Mark = dataGridViewButton1.Rows[i].Cells[12].Value.ToString().Replace("'", "''");
                
                sqlstr = "insert into Stock_Allot_BillItem(Allot_Bill_ID,Product_ID,Allot_BillItem_Price,Allot_BillItem_Amount,Allot_BillItem_Mark,UserName,UserDate) values("+BillID+","+ProductID+","+PriceNum+","+PNum+",'"+Mark+"','"+Main.UserName+"',CONVERT(varchar(100), GETDATE(), 120))";
                SQLHelper.Getcmd(sqlstr);
            }
        }

        private static string ToSqlNumber(string value)
        {
            // Parses with the current culture and prints with the invariant culture, so the number
            // can be placed into SQL with a '.' decimal separator; e.g. under a culture that uses
            // commas, "12,5" becomes "12.5".
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }

        private void BtnApproval_Click(object sender, EventArgs e)
        {
            // Runs from the button and also directly with null arguments after each successful
            // save.
            InitForm.AddLog("调拨单", "审核");
            ApprovalCS();
        }

        private void ApprovalCS()
        {
            // SetBillApproval moves the status from 2 to 1 only while it is still 2, so stock is
            // moved once per approval. For each filled line, UpdateStock subtracts the quantity
            // from the source stock and ReduceStock adds it to the destination. The stock IDs are
            // read back from the saved bill, while products and quantities come from the grid.
            if (SetBillApproval(EditID))
            {
                string OutStock = SQLHelper.ExcuteScalar("select Allot_Bill_OutStockID from Stock_Allot_Bill where Allot_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                string InStock = SQLHelper.ExcuteScalar("select Allot_Bill_InStockID from Stock_Allot_Bill where Allot_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        continue;
                    }
                    string ProductID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string PriceNum = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string PNum = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                    UpdateStock(ProductID, OutStock, PNum, PriceNum);
                    ReduceStock(ProductID, InStock, PNum, PriceNum);
                }
                MessageBox.Show("审核成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The on-screen state becomes approved, and un-approval is the only action left
                // enabled.
                PicInvoice.Visible = true;
                refreshwindow();
                this.btnsave.Enabled = false;
                BtnApproval.Enabled = false;
                BtnApprovalNo.Enabled = true;
                BtnDelete.Enabled = false;
                dataGridViewButton1.Enabled = false;
            }
            else
            {
                MessageBox.Show("单据已被审核或删除，请刷新后重新!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private bool SetBillApproval(string BillID)
        {
            // Conditional update used as a guard. It only touches a row whose status is 2 and
            // returns true when any row changed; 0 rows means the bill is already approved or no
            // longer exists.
            sqlstr = "update Stock_Allot_Bill set Approval_Status_ID=1 where Allot_Bill_ID=" + BillID +" and Approval_Status_ID=2";
            int ReturnValue = 0;
            ReturnValue = SQLHelper.Getcmd(sqlstr);
            if (ReturnValue == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 更新库存-减少
        /// </summary>
        private void UpdateStock(string Product_ID, string StockID, string Allot_BillItem_Amount, string Allot_BillItem_Price)
        {
            // Subtracts the line amount from Stock_Account for this stock and product. When no
            // account row exists, one is created with the negated amount and the line price, e.g.
            // amount 3 gives Account_Num -3. An existing row only has its quantity lowered and
            // keeps its Account_Price.
            string Amount = ToSqlNumber(Allot_BillItem_Amount);
            string Price = ToSqlNumber(Allot_BillItem_Price);

            // A return of 0 from checkrepeatstringadd2 is treated as "no row for this Stock_ID and
            // Product_ID". Product_ID must parse as an int.
            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID", Convert.ToInt32(Product_ID)) == 0)
            {
                sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID + "," + Product_ID + ",-(" + Amount + ")," + Price + ")";
            }
            else
            {
                // The amount sits in parentheses so that a negative value still gives valid
                // arithmetic, e.g. Account_Num-(-2).
                sqlstr = "update Stock_Account set Account_Num=Account_Num-(" + Amount + ") where Stock_ID=" + StockID + " and Product_ID=" + Product_ID;
            }
            SQLHelper.Getcmd(sqlstr);
        }
        #endregion

        private bool checknull()
        {
            // Validates in a fixed order and reports only the first problem found. The order is:
            // source stock, destination community, destination stock, the two stocks being
            // different, a product in the first grid row, then non-zero quantities.
            if (CmbOutStock.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("调出仓库不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (CmbInCommunity.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("调入小区不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (CmbInStock.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("调入仓库不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (CmbInStock.SelectedValue.ToString() == CmbOutStock.SelectedValue.ToString())
            {
                MessageBox.Show("不允许在同一仓库内调拨!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (dataGridViewButton1.Rows[0].Cells[1].Value.ToString() == "")
            {
                // Only row 0 is checked for a product; grid entry is forced to run top-down from
                // the first row.
                MessageBox.Show("产品明细不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (CheckItemNum() == false)
            {
                MessageBox.Show("产品数量不能为空或0!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else 
            {
                return true;
            }
        }

        private bool CheckItemNum()
        {
            // Returns false if any row with a product has an empty quantity or a quantity equal to
            // 0; e.g. "0.00" fails and "2" passes. Rows without a product are ignored, and every
            // row is scanned even after a failure.
            bool flag = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString()=="")
                {
                    continue;
                }
                if (dataGridViewButton1.Rows[i].Cells[10].Value.ToString() == "" || dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    flag =false;
                }
                else 
                {
                    // Quantity text that is not a number makes Convert.ToDecimal throw.
                    if (Convert.ToDecimal(dataGridViewButton1.Rows[i].Cells[10].Value.ToString()) == 0)
                    {
                        flag =false;
                    }
                }
            }
            return flag;
        }

        //刷新主界面窗口
        private void refreshwindow()
        {
            // Owner must be a StockAllotManage, otherwise the cast fails; that list reloads
            // through Refresh_Method.
            StockAllotManage oFrom = (StockAllotManage)this.Owner;
            oFrom.Refresh_Method();
        }

        private void InitBillItem()
        {
            // Builds a local table of 13 text columns with 100 numbered empty rows as the entry
            // surface. The column positions set here are the cell indexes used everywhere else: 1
            // product ID, 2 code, 3 name, 4 model, 5/6 unit ID and name, 7/8 brand ID and name, 9
            // price, 10 quantity, 11 money, 12 remark.
            DataTable dt = new DataTable();
            DataColumn dc1 = new DataColumn("序号", typeof(System.String));
            dt.Columns.Add(dc1);
            DataColumn dc2 = new DataColumn("产品ID", typeof(System.String));
            dt.Columns.Add(dc2);
            DataColumn dc3 = new DataColumn("产品编码", typeof(System.String));
            dt.Columns.Add(dc3);
            DataColumn dc4 = new DataColumn("产品名称", typeof(System.String));
            dt.Columns.Add(dc4);
            DataColumn dc5 = new DataColumn("规格型号", typeof(System.String));
            dt.Columns.Add(dc5);
            DataColumn dc6 = new DataColumn("计量单位ID", typeof(System.String));
            dt.Columns.Add(dc6);
            DataColumn dc7 = new DataColumn("计量单位", typeof(System.String));
            dt.Columns.Add(dc7);
            DataColumn dc8 = new DataColumn("品牌ID", typeof(System.String));
            dt.Columns.Add(dc8);
            DataColumn dc9 = new DataColumn("品牌", typeof(System.String));
            dt.Columns.Add(dc9);
            DataColumn dc10 = new DataColumn("单价", typeof(System.String));
            dt.Columns.Add(dc10);
            DataColumn dc11 = new DataColumn("数量", typeof(System.String));
            dt.Columns.Add(dc11);
            DataColumn dc12 = new DataColumn("金额", typeof(System.String));
            dt.Columns.Add(dc12);
            DataColumn dc13 = new DataColumn("备注", typeof(System.String));
            dt.Columns.Add(dc13);

            for (int i = 1; i <= 100; i++)
            {
                DataRow dr = dt.NewRow();
                // Only column 0 gets a value. The other cells stay DBNull, whose ToString is empty
                // text, and the "" checks across the form rely on that.
                dr[0] = i.ToString();
                dt.Rows.Add(dr);
            }

            //要求在上面这个表格它的数据成员那列绑定一个按钮的命令
            string[] ColmunsForButton = { "产品编码", "产品名称"};
            //设置表格绑定按钮的列名
            dataGridViewButton1.SetParam(ColmunsForButton);
            //表格数据录入方式改为直接录入
            dataGridViewButton1.DataSource = dt;
            // EditOnEnter starts editing as soon as a cell becomes current, so typing goes
            // straight into the cell.
            dataGridViewButton1.EditMode = DataGridViewEditMode.EditOnEnter;

            //序号列数据内容水平居中
            for (int j = 0; j < dataGridViewButton1.Rows.Count; j++)
            {
                dataGridViewButton1.Rows[j].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //禁用列标题排序功能
            for (int i = 0; i < dataGridViewButton1.Columns.Count; i++)
            {
                dataGridViewButton1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            //设置list默认列宽
            //设置匹配列的宽度              
            dataGridViewButton1.Columns[0].Width = 45;//序号
            dataGridViewButton1.Columns[2].Width = 65;//产品编码
            dataGridViewButton1.Columns[3].Width = 165;//产品名称
            dataGridViewButton1.Columns[4].Width = 85;//规格型号
            dataGridViewButton1.Columns[6].Width = 70;//计量单位
            dataGridViewButton1.Columns[8].Width = 70;//品牌
            dataGridViewButton1.Columns[9].Width = 70;//单价
            dataGridViewButton1.Columns[10].Width = 70;//数量
            dataGridViewButton1.Columns[11].Width = 70;//金额
            dataGridViewButton1.Columns[12].Width = 122;//备注

            //隐藏列，不处理ID相关的列表头
            dataGridViewButton1.Columns[1].Visible = false;
            dataGridViewButton1.Columns[5].Visible = false;
            dataGridViewButton1.Columns[7].Visible = false;

            //非编辑列设置只读
            dataGridViewButton1.Columns[0].ReadOnly = true;
            // The editable columns are model, price, quantity, money and remark. Code and name are
            // read-only and are filled through the product selector.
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
        /// DataGridViewButton1列表选择物料按钮事件
        /// </summary>
        private void dataGridViewButton1_ButtonSelectClick()
        {
            // Products must be entered from the top down. Row 0 can always select, and any later
            // row only when the row above already has a product code.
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

        private void SelectProduct()
        {
            //执行选择产品的过程
            StockProductSelect oFrom = new StockProductSelect();
            oFrom.Owner = this;
            oFrom.StartPosition = FormStartPosition.CenterScreen;
            oFrom.RequestType = "StockAllotManageAddEdit";
            oFrom.ShowDialog();
            if (ProductID != "")
            {
                // A product can appear on only one line of the bill.
                if (CheckProductIDSame(ProductID))
                {
                    DataTable dt = GetProductInfo(ProductID);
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
                        // The unit price defaults to the source stock's average price
                        // (Account_Price); if the product has no account row in that stock, this
                        // is empty text. Quantity and money start at 0.00.
                        dataGridViewButton1.CurrentRow.Cells[9].Value = dt.Rows[0]["Product_OutPrice"].ToString();
                        dataGridViewButton1.CurrentRow.Cells[10].Value = "0.00";
                        dataGridViewButton1.CurrentRow.Cells[11].Value = "0.00";
                    }
                    else
                    {
                        MessageBox.Show("产品信息读取失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("产品添加失败：您已经选过本产品了!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private bool CheckProductIDSame(string NewPID)
        {
            // Returns false when any filled row already holds NewPID, comparing the ID text
            // exactly; empty rows are skipped.
            bool flag = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                string PIDN = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                if (PIDN == "")
                {
                    continue;
                }
                if (PIDN == NewPID)
                {
                    flag = false;
                    break;
                }
            }
            return flag;
        }

        private DataTable GetProductInfo(string ProductID)
        {
            string sqlstr = "";
            // Left joins keep the product row even when brand, unit or account rows are absent, so
            // there is one result row whenever the product exists. The price comes from the source
            // stock selected at the moment of the call.
            sqlstr += "select TA.Product_ID,Product_Code,Product_Name,Product_Model,TA.Product_Logo_ID,Product_Logo_Name,TA.Product_Unit_ID,Product_Unit_Name,Account_Price as 'Product_OutPrice'";
            sqlstr += " from(";
            sqlstr += "select * from Stock_Product";
            sqlstr += " where Product_ID = " + ProductID;
            sqlstr += ") as TA left join (";
            sqlstr += "select * from Stock_Product_Logo";
            sqlstr += ") as TB on TA.Product_Logo_ID = TB.Product_Logo_ID left join(";
            sqlstr += "select * from Stock_Product_Unit";
            sqlstr += ") as TC on TA.Product_Unit_ID = TC.Product_Unit_ID left join(";
            sqlstr += "select * from Stock_Account where Stock_ID = " + CmbOutStock.SelectedValue.ToString() + " and Product_ID = " + ProductID;
            sqlstr += ") as TD on TA.Product_ID = TD.Product_ID";

            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }

        private void dataGridViewButton1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the price, quantity and money cells (9, 10, 11) get the key filter. The grid
            // reuses its editing TextBox, so the handler is removed before being added, which
            // keeps it attached once.
            if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10 || dataGridViewButton1.CurrentCell.ColumnIndex == 11)
            {
                //获取对话框
                TextBox tx = e.Control as TextBox;
                //解绑一次
                tx.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                tx.KeyPress += new KeyPressEventHandler(tx_KeyPress);
            }
        }

        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            //库存均价判断是否是正确的数据类型
            if (InitForm.CheckPoint(sender, e))
            {
                // InitForm.CheckPoint decides whether the key is rejected. When it returns true,
                // setting Handled drops the character.
                e.Handled = true;
            }
        }

        private void dataGridViewButton1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
            // Shows the clicked row's product stock in the current source stock, or zero text for
            // an empty row.
            if (dataGridViewButton1.CurrentRow.Cells[1].Value.ToString() != "")
            {
                GetStockInfo(dataGridViewButton1.CurrentRow.Cells[1].Value.ToString(), CmbOutStock.SelectedValue.ToString());
            }
            else
            {
                LblStockInfo.Text= "所选产品当前库存：0.00，库存均价：0.00";
            }
		}

        private void GetStockInfo(string ProductID, string StockID)
        {
            // Reads the product's quantity and average price in StockID and shows them in
            // LblStockInfo; with no account row, both show as 0.00.
            sqlstr = "select Account_Num,Account_Price from Stock_Account where Stock_ID="+StockID+" and Product_ID="+ProductID;
            DataTable dtc = SQLHelper.GetDatatable(sqlstr);
            if (dtc.Rows.Count > 0)
            {
                LblStockInfo.Text = "所选产品当前库存：" + dtc.Rows[0]["Account_Num"].ToString() + "，库存均价：" + dtc.Rows[0]["Account_Price"].ToString();
            }
            else 
            {
                LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
            }
        }

        private void BtnApprovalNo_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("调拨单", "去审");
            SetApprovalNo();
        }

        private string CheckStockNum(string StockID, string PID, string ProductNum)
        { 
            // Compares the quantity held in StockID with the requested ProductNum. It returns "大"
            // when more is held, "等" when equal and "小" when less. A product with no account row
            // in that stock also counts as "小", e.g. a request for 1 of a product never stocked
            // there.
            string result = "";
            sqlstr = "select Account_Num from Stock_Account where Stock_ID=" + StockID + " and Product_ID=" + PID;
            DataTable dtc = SQLHelper.GetDatatable(sqlstr);
            if (dtc.Rows.Count > 0)
            {
                if (Convert.ToDecimal(dtc.Rows[0][0].ToString()) > Convert.ToDecimal(ProductNum))
                {
                    result = "大";
                }
                else if (Convert.ToDecimal(dtc.Rows[0][0].ToString()) < Convert.ToDecimal(ProductNum))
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
                result = "小";
            }
            return result;
        }

        private void SetApprovalNo()
        {
            // Reverses approval. SetBillApprovalNo moves the status from 1 back to 2 only while it
            // is still 1, and only then is stock moved. For each filled line, UpdateStock
            // subtracts the quantity from the destination and ReduceStock adds it back to the
            // source. Existing account rows only have their quantities changed.
            if (SetBillApprovalNo(EditID))
            {
                string InStock = SQLHelper.ExcuteScalar("select Allot_Bill_InStockID from Stock_Allot_Bill where Allot_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                string OutStock = SQLHelper.ExcuteScalar("select Allot_Bill_OutStockID from Stock_Allot_Bill where Allot_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        continue;
                    }
                    string ProductID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    string PriceNum = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                    string PNum = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();

                    UpdateStock(ProductID, InStock, PNum, PriceNum);

                    ReduceStock(ProductID, OutStock, PNum, PriceNum);
                }
                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnDelete.Enabled = true;
                BtnApprovalNo.Enabled = false;
                dataGridViewButton1.Enabled = true;
                // With the mode set to "修改", the next save updates this bill instead of inserting
                // another one.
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

        private bool SetBillApprovalNo(string BillID)
        {
            // Same guard as SetBillApproval in the other direction: it changes status 1 to 2 and
            // reports whether any row changed.
            sqlstr = "update Stock_Allot_Bill set Approval_Status_ID=2 where Allot_Bill_ID=" + BillID +" and Approval_Status_ID=1";
            int ReturnValue = 0;
            ReturnValue = SQLHelper.Getcmd(sqlstr);
            if (ReturnValue == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 更新库存-增加
        /// </summary>
        private void ReduceStock(string Product_ID, string StockID, string Allot_BillItem_Amount, string Allot_BillItem_Price)
        {
            // Adds the line amount to Stock_Account for this stock and product. A missing account
            // row is created with the amount and the line price, e.g. 3 at 12.5 gives Account_Num
            // 3 and Account_Price 12.5. An existing row keeps its Account_Price.
            string Amount = ToSqlNumber(Allot_BillItem_Amount);
            string Price = ToSqlNumber(Allot_BillItem_Price);
            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID", Convert.ToInt32(Product_ID)) == 0)
            {
                sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID + "," + Product_ID + "," + Amount + "," + Price + ")";
            }
            else
            {
                sqlstr = "update Stock_Account set Account_Num=Account_Num+(" + Amount + ") where Stock_ID=" + StockID + " and Product_ID=" + Product_ID;
            }
            SQLHelper.Getcmd(sqlstr);
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("调拨单","删除");
            //InitForm调用方式DeleteBill(表名,字段名,删除ID的值)
            DialogResult dr = MessageBox.Show("确定要删除单据吗？", "提示", MessageBoxButtons.OKCancel);
            // Deletes the item rows before the header, then refreshes the owner list and closes
            // the form. Stock_Account is not changed here.
            if (dr == DialogResult.OK)
            {
                InitForm.DeleteBillItem("Stock_Allot_BillItem", "Allot_Bill_ID", EditID);
                InitForm.DeleteBill("Stock_Allot_Bill", "Allot_Bill_ID", EditID);
                MessageBox.Show("单据删除成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                refreshwindow();
                this.Close();
            }
            else
            {
            }
        }

        private void 删除明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears every cell except the sequence number in the current row, so the row counts
            // as empty in all the "" checks.
            for (int i = 1; i < dataGridViewButton1.Columns.Count; i++)
            {
                dataGridViewButton1.CurrentRow.Cells[i].Value = "";

            }
        }

        private void dataGridViewButton1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click first makes the clicked cell current, because the context menu's
            // delete acts on CurrentRow. The stock label is updated for that row before the menu
            // opens.
            if (e.Button == MouseButtons.Right)
            {
                // RowIndex -1 is the column header row, which has no data cells.
                if (e.RowIndex >= 0)
                {
                    dataGridViewButton1.ClearSelection();
                    dataGridViewButton1.CurrentCell = dataGridViewButton1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    //设置活动单元格
                    dataGridViewButton1.CurrentCell.Selected = true;
                    if (dataGridViewButton1.CurrentRow.Cells[1].Value.ToString() != "")
                    {
                        GetStockInfo(dataGridViewButton1.CurrentRow.Cells[1].Value.ToString(), CmbOutStock.SelectedValue.ToString());
                    }
                    else
                    {
                        LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
                    }
                    //弹出操作菜单
                    contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }

        private void dataGridViewButton1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after any cell edit. Empty values are ignored. A value typed below an empty row
            // is cleared with a warning, so lines stay contiguous from the top. Otherwise
            // SetCellValue fills defaults and recomputes the line.
            if (dataGridViewButton1.CurrentCell.Value.ToString() == "")
            { 
            
            }
            else if (dataGridViewButton1.CurrentRow.Index == 0)
            {
                SetCellValue();
            }
            else
            {
                if (dataGridViewButton1.Rows[dataGridViewButton1.CurrentRow.Index - 1].Cells[2].Value.ToString() == "")
                {
                    // Setting the value to "" raises this event again, and that second pass falls
                    // into the empty branch.
                    dataGridViewButton1.CurrentCell.Value = "";
                    MessageBox.Show("请按照顺序依次录入!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    SetCellValue();
                }
            }
        }

        private void SetCellValue()
        {
            // Empty price, quantity or money cells become "0.00", so GetUseCount has three numbers
            // to work with.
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
        /// 计算单价、金额
        /// </summary>
        private void GetUseCount()
        {
            // The edited column decides the direction. Editing price or quantity recomputes money
            // as price × quantity, e.g. 12.5 × 3 = 37.5. Editing money with a non-zero quantity
            // recomputes price as money ÷ quantity, e.g. 100 ÷ 3 = 33.333…; both pass through
            // InitForm.SetDecimalPointRound with 2. Editing money while quantity is 0 leaves the
            // price unchanged.
            string Price = dataGridViewButton1.CurrentRow.Cells[9].Value.ToString();
            string Num = dataGridViewButton1.CurrentRow.Cells[10].Value.ToString();
            string AllPrice = dataGridViewButton1.CurrentRow.Cells[11].Value.ToString();
            if (Price == "" || Num == "" || AllPrice == "")
            {
                MessageBox.Show("单价、数量、金额不能为空", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                decimal TNum = 0;
                if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10)
                {
                    TNum = Convert.ToDecimal(Price) * Convert.ToDecimal(Num);
                    TNum = InitForm.SetDecimalPointRound(TNum.ToString(), 2);
                    AllPrice = TNum.ToString();
                }
                if (dataGridViewButton1.CurrentCell.ColumnIndex == 11 && Convert.ToDecimal(Num) != 0)
                {
                    TNum = Convert.ToDecimal(AllPrice) / Convert.ToDecimal(Num);
                    TNum = InitForm.SetDecimalPointRound(TNum.ToString(), 2);
                    Price = TNum.ToString();
                }

                // All three cells are written back through SetDecimalPointRound with 2, including
                // the ones that were not recomputed.
                dataGridViewButton1.CurrentRow.Cells[9].Value = InitForm.SetDecimalPointRound(Price, 2).ToString();
                dataGridViewButton1.CurrentRow.Cells[10].Value = InitForm.SetDecimalPointRound(Num, 2).ToString();
                dataGridViewButton1.CurrentRow.Cells[11].Value = InitForm.SetDecimalPointRound(AllPrice, 2).ToString();
            }
        }
    }
}
