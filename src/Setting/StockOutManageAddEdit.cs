/*
 * Edits one stock-out bill: its header (date, warehouse, out type, counterparty, optional repair
 * bill, contact details, remark) and up to 100 product lines in a grid. On load the combos and the
 * grid are built first, and then FormType decides whether an existing bill is read back by EditID.
 * Saving checks stock, inserts or updates Stock_Out_Bill, rewrites its Stock_Out_BillItem rows and
 * then approves the bill at once, which takes each line's count out of Stock_Account; unapproving
 * puts the counts back. Filled grid rows must stay contiguous from the top, because every loop
 * stops at the first row with an empty product ID. Stock_OutType 2 is the type that carries a
 * repair bill.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using PropertyMS.DAL;
using PropertyMS.Properties;

namespace PropertyMS.Setting
{
    public partial class StockOutManageAddEdit : Form
    {       
        /// <summary>
        /// Designer-built form; the event handlers below are wired through InitializeComponent.
        /// </summary>
        public StockOutManageAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ID of the bill's counterparty, written to Out_Bill_Community. It must be non-empty
        /// before a save (see checknull). It is separate from Main.CommunityID, which is stored in
        /// the bill's own Community_ID column.
        /// </summary>
        public string CommunityID = "";
        public string CommunityName = "";
        /// <summary>
        /// Linked repair record. "0" or "" both mean no link, and "" is turned into "0" before it
        /// goes into SQL. It is cleared whenever an out type other than 2 is chosen.
        /// </summary>
        public string RepairBillID = "0";
        public string RepairBillCode = "";

        public string EditID = "";//当前操作的记录ID
        public string FormType = "";//记录当前窗体类型Add/Edit/Check
        /// <summary>
        /// Shared SQL buffer for most methods here. BindCmbInStock, BindCmbInType and
        /// GetProductInfo declare their own local of the same name instead.
        /// </summary>
        string sqlstr = "";
        /// <summary>
        /// Product picked in the StockProductSelect dialog; SelectProduct reads it after the dialog
        /// closes and ignores it when empty.
        /// </summary>
        public string ProductID = "";

        /// <summary>
        /// The order matters. Both combos and the 100-row grid must exist before initwindow,
        /// because getdata writes into CmbStock/CmbOutType.SelectedValue and into existing grid
        /// rows.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            BindCmbInStock();
            BindCmbInType();
            InitBillItem();
            initwindow();
        }

        #region//window

        /// <summary>
        /// Sets the first button state for the form mode. "查看" and "修改" load the bill, and getdata
        /// then overrides the buttons again from the bill's approval status. Any other mode is
        /// treated as a new bill, and the current user name is filled in as the default.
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
                删除明细ToolStripMenuItem.Enabled = true;

                // Only new bills get this default; loaded bills show their stored Out_Bill_User.
                TxtUser.Text = Main.UserName;
            }
        }


        /// <summary>
        /// Copies the public CommunityName and RepairBillCode fields into their text boxes, so a
        /// caller that has set those fields can update what is shown.
        /// </summary>
        public void Refresh_Method()
        {
            TxtCommunity.Text = CommunityName;
            TxtRepairBillCode.Text = RepairBillCode;
        }
        #endregion

        #region//Bind-Init Method 

        /// <summary>
        /// Fills the warehouse combo with stocks of Status_ID 1 for the logged-in community
        /// (Main.CommunityID), in Stock_Ord order. Stock_ID becomes the value used in every
        /// Stock_Account lookup.
        /// </summary>
        private void BindCmbInStock()
        {
            string sqlstr = "select Stock_ID,Stock_Name from Stock_Stock where Status_ID=1 and Community_ID=" + Main.CommunityID + " order by Stock_Ord Asc";
            DataTable tempdt = SQLHelper.GetDatatable(sqlstr);
            CmbStock.DataSource = tempdt;
            CmbStock.DisplayMember = "Stock_Name";
            CmbStock.ValueMember = "Stock_ID";
        }

        /// <summary>
        /// Fills the out-type combo. Setting its DataSource can raise
        /// CmbOutType_SelectedIndexChanged, which shows or hides the repair-bill fields.
        /// </summary>
        private void BindCmbInType()
        {
            string sqlstr = "select Stock_OutType_ID,Stock_OutType_Name from Sys_Stock_OutType order by Stock_OutType_ID Asc";
            DataTable tempdt = SQLHelper.GetDatatable(sqlstr);
            CmbOutType.DataSource = tempdt;
            CmbOutType.DisplayMember = "Stock_OutType_Name";
            CmbOutType.ValueMember = "Stock_OutType_ID";
        }
        #endregion

        #region//GetData SaveData Method

        /// <summary>
        /// Reads the bill header for EditID and puts it on the form. The inner query joins the bill
        /// to E_Basic_Info_Community for the counterparty name. The outer left join to
        /// U_Basic_Repair_Record keeps the bill even when it has no repair link. If no row is
        /// found, nothing is changed.
        /// </summary>
        protected void getdata()
        {
            sqlstr = "select Out_Bill_ID,Out_Bill_Code,Out_Bill_Date,Community_ID,Community_Name,Out_Bill_Name,Out_Bill_Tel,Out_Bill_Address,Stock_ID,Stock_OutType_ID,TA.Usual_Repair_ID,TB.Usual_Repair_Code,Out_Bill_Mark,Approval_Status_ID,Out_Bill_User ";
            sqlstr = sqlstr + "from (select Out_Bill_ID,Out_Bill_Code,Out_Bill_Date,OB.Out_Bill_Community as Community_ID,CM.Community_Name,Out_Bill_Name,Out_Bill_Tel,OB.Out_Bill_Address,Stock_ID,Stock_OutType_ID,OB.Usual_Repair_ID,Out_Bill_Mark,Approval_Status_ID,Out_Bill_User from Stock_Out_Bill OB,E_Basic_Info_Community CM";
            sqlstr = sqlstr + " where OB.Out_Bill_Community=CM.Community_ID and Out_Bill_ID=" + EditID + ") as TA left join (select Usual_Repair_ID,Usual_Repair_Code from U_Basic_Repair_Record) as TB on TA.Usual_Repair_ID=TB.Usual_Repair_ID";

            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                TxtCommunity.Text = dt.Rows[0]["Community_Name"].ToString();
                CommunityID = dt.Rows[0]["Community_ID"].ToString();
                TxtDate.Value = Convert.ToDateTime(dt.Rows[0]["Out_Bill_Date"]);   //Mono 的 DateTimePicker.Text 只按显示格式解析
                TxtCode.Text = dt.Rows[0]["Out_Bill_Code"].ToString();
                TxtName.Text = dt.Rows[0]["Out_Bill_Name"].ToString();
                TxtTel.Text = dt.Rows[0]["Out_Bill_Tel"].ToString();
                TxtAddress.Text = dt.Rows[0]["Out_Bill_Address"].ToString();
                CmbStock.SelectedValue = dt.Rows[0]["Stock_ID"];   //Mono 按值的类型匹配（int 列）
                CmbOutType.SelectedValue = dt.Rows[0]["Stock_OutType_ID"];   //Mono 按值的类型匹配（int 列）

                // This is read after the out-type combo is set, because that combo's change
                // handler clears RepairBillID whenever the type is not 2.
                RepairBillID = dt.Rows[0]["Usual_Repair_ID"].ToString();
                if (RepairBillID != "0" && RepairBillID != "")
                {
                    TxtRepairBillCode.Text = dt.Rows[0]["Usual_Repair_Code"].ToString();
                }

                TxtUser.Text = dt.Rows[0]["Out_Bill_User"].ToString();
                TxtMark.Text = dt.Rows[0]["Out_Bill_Mark"].ToString();

                // Approval_Status_ID is 1 for approved and 2 for unapproved; adddata inserts 2,
                // and the approve and unapprove updates switch between the two. An approved bill
                // can only be unapproved in edit mode, and both its grid and its Save button are
                // locked.
                if (dt.Rows[0]["Approval_Status_ID"].ToString() == "1")//已审核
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
                else//未审核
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
                        btnsave.Enabled = true;
                        BtnApproval.Enabled = false;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;

                        dataGridViewButton1.Enabled = true;
                    }
                }
                // Lines are loaded only after the header row was found.
                GetBillItem();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Loads the bill's lines in Out_BillItem_ID order into the pre-built grid rows, starting
        /// at row 0. The inner joins mean a line whose product, brand or unit row is missing is not
        /// shown. Cell positions follow the column layout from InitBillItem: 1 product ID, 2 code,
        /// 3 name, 4 model, 5/6 unit, 7/8 brand, 9 price, 10 count, 11 money, 12 remark.
        /// </summary>
        private void GetBillItem()
        {
            sqlstr = "select BI.Out_BillItem_ID,BI.Product_ID,SP.Product_Code,SP.Product_Name,SP.Product_Logo_ID,PL.Product_Logo_Name,SP.Product_Model,SP.Product_Unit_ID,PU.Product_Unit_Name,Out_BillItem_Price,Out_BillItem_Count,Out_BillItem_Money,Out_BillItem_Mark from Stock_Out_BillItem BI,Stock_Product SP,Stock_Product_Logo PL,Stock_Product_Unit PU where BI.Product_ID=SP.Product_ID and SP.Product_Logo_ID=PL.Product_Logo_ID and SP.Product_Unit_ID=PU.Product_Unit_ID and BI.Out_Bill_ID=" + EditID + " order by BI.Out_BillItem_ID ASC";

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
                    dataGridViewButton1.Rows[i].Cells[9].Value = dt.Rows[i]["Out_BillItem_Price"].ToString();
                    dataGridViewButton1.Rows[i].Cells[10].Value = dt.Rows[i]["Out_BillItem_Count"].ToString();
                    dataGridViewButton1.Rows[i].Cells[11].Value = dt.Rows[i]["Out_BillItem_Money"].ToString();
                    dataGridViewButton1.Rows[i].Cells[12].Value = dt.Rows[i]["Out_BillItem_Mark"].ToString();
                }
            }
            else
            {
                return;
            }
        }
        #endregion

        #region//Button Events

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("商品出库单", "关闭");
            this.Close();
        }

        #region//Save

        /// <summary>
        /// Checks stock for the filled lines, asks for confirmation if any line would go below
        /// zero, and then adds or updates depending on FormType. Only "新增" inserts; every other
        /// mode updates EditID.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("商品出库单", "保存");
            //检测是否有足够库存
            string CheckIsAllow = "";
            // Stops at the first empty product ID or at the first line short of stock.
            // CheckIsAllow therefore holds "小" only when some line is short. Example: stock 5 and
            // count 8 give "小", and the loop ends there.
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                string ProductId = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                string ProductNum = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                string OutStockID = CmbStock.SelectedValue.ToString();

                if (ProductId == "")
                {
                    break;
                }
                CheckIsAllow = CheckStockNum(OutStockID, ProductId, ProductNum);
                if (CheckIsAllow == "小")
                {
                    break;
                }
            }

            // Only "小" triggers the warning; "大" and "等" (enough stock) save directly.
            if (CheckIsAllow == "小")
            {
                DialogResult result = MessageBox.Show("库存不足，继续保存会产生负库存，是否继续操作？", "提示", MessageBoxButtons.OKCancel);        
                if (result == DialogResult.OK)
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
                else
                {
                    return;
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
        /// Doubles single quotes so the text can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil. A null value becomes "".
        /// </summary>
        private static string SafeText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses with the current culture and writes with the invariant culture, so the SQL always
        /// gets '.' as the decimal point. Example: "1,5" under a comma-decimal culture becomes
        /// "1.5". An empty or non-numeric string throws FormatException.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Updates the header of EditID. Only when exactly one row was changed are the stored lines
        /// deleted and re-inserted from the grid, and then the bill is approved.
        /// </summary>
        protected void updatedata()
        {
            if (checknull())
            {
                if (checknull())
                {
                    // A blank repair link must become "0" so the SQL gets a numeric literal.
                    if (RepairBillID == "")
                    {
                        RepairBillID = "0";
                    }

                    // UserName and UserDate record who last saved and when, using the server clock
                    // in style 120 (yyyy-mm-dd hh:mi:ss).
                    sqlstr = "update Stock_Out_Bill set Out_Bill_Date='" + TxtDate.Value.ToString() + "',Stock_ID=" + CmbStock.SelectedValue.ToString() + ",Stock_OutType_ID=" + CmbOutType.SelectedValue.ToString() + ",Out_Bill_Community=" + CommunityID + ",Out_Bill_Name='" + SafeText(TxtName.Text.Trim().ToString()) + "',Usual_Repair_ID=" + RepairBillID + ",Out_Bill_Tel='" + SafeText(TxtTel.Text.Trim().ToString()) + "',Out_Bill_Address='" + SafeText(TxtAddress.Text.Trim().ToString()) + "',Out_Bill_User='" + SafeText(TxtUser.Text.Trim().ToString()) + "',Out_Bill_Mark='" + SafeText(TxtMark.Text.Trim().ToString()) + "',UserName='" + Main.UserName + "',UserDate=CONVERT(varchar(100), GETDATE(), 120) where Out_Bill_ID=" + EditID;

                    int i = 0;
                    i = SQLHelper.Getcmd(sqlstr);
                    // A result other than 1 (for example, the bill was deleted elsewhere) leaves
                    // the lines untouched and only shows a warning.
                    if (i == 1)
                    {
                        // Lines are replaced rather than merged: all stored lines of the bill are
                        // dropped, then the current filled grid rows are inserted.
                        InitForm.DeleteBillItem("Stock_Out_BillItem", "Out_Bill_ID", EditID);
                        SaveBillItem(EditID);

                        btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;

                        dataGridViewButton1.Enabled = true;

                        MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Saving approves right away. ApprovalCS deducts stock and overwrites the
                        // button states just set above; if approval fails, those states remain.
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
        /// Inserts a new bill with a fresh code, stores its lines under the new identity, and
        /// approves it.
        /// </summary>
        protected void adddata()
        {
            if (checknull())
            {
                // The "CK" prefixed code comes from InitForm.GetBillCode. It is checked once more
                // for duplicates, and a clash aborts with a retry message instead of inserting.
                string strNewBillCode = InitForm.GetBillCode("CK", "0", "Stock_Out_Bill", "Out_Bill_Code", "Out_Bill_ID");
                if (Checkinfo.checkrepeatintadd("Stock_Out_Bill", "Out_Bill_Code", strNewBillCode) == 0)
                {
                    string bcID, NBillCode, BillDate, StockID, OutTypeID, OutCommunityID, OutPeoPle, RepairBillID, Village, OPay, OutUser, BMark, Address;

                    // The bill's own community is the logged-in one; the counterparty chosen on
                    // the form goes to Out_Bill_Community.
                    bcID = Main.CommunityID;

                    NBillCode = strNewBillCode;

                    BillDate = TxtDate.Value.ToString();
                    StockID = CmbStock.SelectedValue.ToString();
                    OutTypeID = CmbOutType.SelectedValue.ToString();
                    OutCommunityID = CommunityID;
                    OutPeoPle = SafeText(TxtName.Text.Trim().ToString());
                    // This local shadows the field; this.RepairBillID is copied so the field
                    // itself stays untouched.
                    RepairBillID = this.RepairBillID;
                    if (RepairBillID == "")
                    {
                        RepairBillID = "0";
                    }
                    Village = SafeText(TxtTel.Text.Trim().ToString());
                    // New bills start unapproved (status 2), which is what lets the approval
                    // update below match them.
                    OPay = "2";
                    OutUser = SafeText(TxtUser.Text.Trim().ToString());
                    BMark = SafeText(TxtMark.Text.Trim().ToString());
                    Address = SafeText(TxtAddress.Text.Trim().ToString());

                    // The trailing select @@IDENTITY makes GetDatatable return the new Out_Bill_ID
                    // as the single cell of its first row.
                    sqlstr = "insert into Stock_Out_Bill(Community_ID,Out_Bill_Code,Out_Bill_Date,Stock_ID,Stock_OutType_ID,Out_Bill_Community,Out_Bill_Name,Usual_Repair_ID,Out_Bill_Tel,Out_Bill_Address,Approval_Status_ID,Out_Bill_User,Out_Bill_Mark,UserName,UserDate)values(" + bcID + ",'" + NBillCode + "','" + BillDate + "'," + StockID + "," + OutTypeID + "," + OutCommunityID + ",'" + OutPeoPle + "'," + RepairBillID + ",'" + Village + "','" + Address + "'," + OPay + ",'" + OutUser + "','" + BMark + "','" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120));select @@IDENTITY";

                    DataTable dt = SQLHelper.GetDatatable(sqlstr);
                    if (dt.Rows.Count > 0)
                    {
                        // EditID must hold the new ID before SaveBillItem and the approval run,
                        // because both key on it; later saves also use it.
                        EditID = dt.Rows[0][0].ToString();
                        SaveBillItem(EditID);

                        btnsave.Enabled = false;
                        BtnApproval.Enabled = true;
                        BtnApprovalNo.Enabled = false;
                        BtnDelete.Enabled = true;

                        dataGridViewButton1.Enabled = true;

                        TxtCode.Text = strNewBillCode;

                        MessageBox.Show("保存成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The approval runs against the row just inserted and moves stock for
                        // every saved line.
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
        /// Inserts one Stock_Out_BillItem row per filled grid row, stopping at the first empty
        /// product ID. Prices, counts and money go through SqlNumber, so a blank numeric cell
        /// throws here; SetCellValue normally fills such cells with "0.00".
        /// </summary>
        private void SaveBillItem(string BillID)
        {
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                // Returning at the first blank row means any lines below a gap are not saved.
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    return;
                }
                else
                {
                    string Item_Product_ID, Item_Product_Pirce, Item_Num, Item_Money, Item_Comment;
                    Item_Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                    Item_Product_Pirce = SqlNumber(dataGridViewButton1.Rows[i].Cells[9].Value.ToString());
                    Item_Num = SqlNumber(dataGridViewButton1.Rows[i].Cells[10].Value.ToString());
                    Item_Money = SqlNumber(dataGridViewButton1.Rows[i].Cells[11].Value.ToString());
                    Item_Comment = SafeText(dataGridViewButton1.Rows[i].Cells[12].Value.ToString());

                    sqlstr = "insert into Stock_Out_BillItem(Out_Bill_ID,Product_ID,Out_BillItem_Price,Out_BillItem_Count,Out_BillItem_Money,Out_BillItem_Mark,UserName,UserDate) values(" + BillID + "," + Item_Product_ID + "," + Item_Product_Pirce + "," + Item_Num + "," + Item_Money + ",'" + Item_Comment + "','" + Main.UserName + "',CONVERT(varchar(100), GETDATE(), 120))";

                    SQLHelper.Getcmd(sqlstr);
                }
            }
        }

        #endregion

        #region//Approval

        /// <summary>
        /// Also called directly, with null arguments, after a successful add or update.
        /// </summary>
        private void BtnApproval_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("商品出库单", "审核");
         
            ApprovalCS();
        }

        /// <summary>
        /// Marks the bill approved and then subtracts each filled line's count from Stock_Account
        /// for the bill's stored warehouse. When the status change does not apply, no stock is
        /// touched and a warning is shown.
        /// </summary>
        private void ApprovalCS()
        {
            // The conditional update acts as the guard: only a bill still at status 2 matches, so
            // approving twice cannot deduct stock twice.
            if (SetBillApproval(EditID))
            {
                // The warehouse is read from the saved bill, not from the combo, so the stock
                // moves where the bill was stored.
                string OutStockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_Out_Bill where Out_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        break;
                    }
                    else
                    {
                        string Out_BillItem_Product_ID, Out_BillItem_Count, Out_BillItem_Price;
                        Out_BillItem_Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                        Out_BillItem_Price = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                        Out_BillItem_Count = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                        // Counts come from the grid, which matches the stored lines because
                        // SaveBillItem wrote them from these same rows just before.
                        UpdateStock(Out_BillItem_Product_ID, OutStockID, Out_BillItem_Count, Out_BillItem_Price);
                    }
                }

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
                MessageBox.Show("单据已被审核或删除，请刷新后重新!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns true when the update changed at least one row, that is, when the bill existed
        /// and was at status 2.
        /// </summary>
        private bool SetBillApproval(string BillID)
        {
            sqlstr = "update Stock_Out_Bill set Approval_Status_ID=1 where Out_Bill_ID=" + BillID + " and Approval_Status_ID=2";
            int i = 0;
            i = SQLHelper.Getcmd(sqlstr);
            if (i == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Subtracts one line's count from the product's balance in the warehouse. Example: a
        /// balance of 10 and a count 3 give 7. When no Stock_Account row exists yet, one is
        /// inserted with a balance of -3 and the line price as Account_Price.
        /// </summary>
        private void UpdateStock(string Product_ID, string StockID, string Out_BillItem_Count, string Out_BillItem_Price)
        {
            // Whether the balance row already exists is decided through
            // Checkinfo.checkrepeatstringadd2; a result of 0 takes the insert branch.
            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID", Convert.ToInt32(Product_ID)) == 0)
            {
                // The count is wrapped in -( ) so the inserted balance is negative.
                sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID + "," + Product_ID + ",-(" + SqlNumber(Out_BillItem_Count) + ")," + SqlNumber(Out_BillItem_Price) + ")";
            }
            else
            {
                // Only Account_Num changes here; Account_Price of an existing row is left as it
                // is.
                sqlstr = "update Stock_Account set Account_Num=Account_Num-(" + SqlNumber(Out_BillItem_Count) + ") where Stock_ID=" + StockID + " and Product_ID=" + Product_ID;
            }
            SQLHelper.Getcmd(sqlstr);
        }

        #endregion
        //检查保存时信息是否有空
        private bool checknull()
        {
            // Validation shared by adddata and updatedata: a counterparty must be chosen, row 0
            // must hold a product, and every filled line needs a non-zero count. It shows the
            // first failing message and returns false.
            if(CommunityID == "")
            {
                MessageBox.Show("往来单位不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Because filled rows are contiguous from the top, an empty first row means the bill
            // has no lines at all.
            if(dataGridViewButton1.Rows[0].Cells[1].Value.ToString() == "")
            {
                MessageBox.Show("产品明细不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // This runs only after the first two checks pass.
            if(!CheckItemNum())
            {
                MessageBox.Show("产品数量不能为空或0!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Scans the filled rows and returns false if any of them has a blank count or a count
        /// equal to 0. Example: "0.00" converts to 0 and fails. A count that does not parse as a
        /// number throws.
        /// </summary>
        private bool CheckItemNum()
        {
            bool IsOk = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                {
                    break;
                }
                else
                {
                    if (dataGridViewButton1.Rows[i].Cells[10].Value.ToString() == "" || dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        IsOk = false;
                    }
                    else
                    {
                        if (Convert.ToDecimal(dataGridViewButton1.Rows[i].Cells[10].Value.ToString()) == 0)
                        {
                            IsOk = false;
                        }
                    }
                }
            }
            return IsOk;
        }

        /// <summary>
        /// Asks the owning list form to reload. The form must be opened with a StockOutManage as
        /// Owner; any other owner, or none, makes this cast or call fail.
        /// </summary>
        private void refreshwindow()
        {
            StockOutManage SettingForm = (StockOutManage)this.Owner;
            SettingForm.Refresh_Method();
        }
        #endregion

        /// <summary>
        /// Builds the editable grid from an in-memory table of 13 string columns and 100 blank
        /// rows. Unused cells hold DBNull, whose ToString() is "", and that is what the
        /// empty-product checks throughout rely on.
        /// </summary>
        private void InitBillItem()
        {
            DataTable dt = new DataTable();

            DataColumn dc0 = new DataColumn("序号", typeof(string));
            dt.Columns.Add(dc0);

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

            // Column 0 is pre-filled with the row numbers 1 to 100; the remaining cells start
            // empty.
            for (int i = 1; i <= 100; i++)
            {
                DataRow dr = dt.NewRow();
                dr[0] = i.ToString();
                dt.Rows.Add(dr);
            }

            // The code and name columns are passed to SetParam on the grid.
            string[] temppl = { "产品编码", "产品名称" };
            this.dataGridViewButton1.SetParam(temppl);
            dataGridViewButton1.DataSource = dt;

            // Editing starts as soon as a cell is entered, so the KeyPress filter below is
            // attached on entry.
            this.dataGridViewButton1.EditMode = DataGridViewEditMode.EditOnEnter;
            for (int i = 0; i < this.dataGridViewButton1.Rows.Count; i++)
            {
                this.dataGridViewButton1.Rows[i].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            for (int i = 0; i < this.dataGridViewButton1.Columns.Count; i++)
            {
                this.dataGridViewButton1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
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

            // The ID columns stay in the grid for saving, but are hidden.
            dataGridViewButton1.Columns[1].Visible = false;
            dataGridViewButton1.Columns[5].Visible = false;
            dataGridViewButton1.Columns[7].Visible = false;

            // Product data comes only from the product picker. Model, price, count, money and
            // remark are the columns the user may type in.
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
        /// Opens the product picker for the current row, but only when the row above already holds
        /// a product. This keeps filled rows contiguous, so the save and approval loops reach every
        /// line.
        /// </summary>
        private void dataGridViewButton1_ButtonSelectClick()
        {
            if (dataGridViewButton1.CurrentRow.Index == 0)
            {
                SelectProduct();
            }
            else
            {
                // The previous row's code (column 2) is what is checked, not its hidden ID.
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
        /// Shows StockProductSelect as a modal dialog owned by this form, then fills the current
        /// row from the chosen ProductID.
        /// </summary>
        private void SelectProduct()
        {
            StockProductSelect Form = new StockProductSelect();
            Form.Owner = this;
            Form.StartPosition = FormStartPosition.CenterScreen;
            // RequestType tells the picker which form asked for it.
            Form.RequestType = "StockOutManageAddEdit";
            Form.ShowDialog();

            // Nothing is changed when ProductID is empty after the dialog.
            if (ProductID != "")
            {
                // A product that already appears in any filled row, including the current one, is
                // refused.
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
                        // The default price is this warehouse's Account_Price from the left join
                        // in GetProductInfo. With no stock row it comes back empty.
                        dataGridViewButton1.CurrentRow.Cells[9].Value = dt.Rows[0]["Product_OutPrice"].ToString();
                        // A fresh line starts with count and money of 0.00; the user must enter a
                        // count before checknull accepts a save.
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

        /// <summary>
        /// Returns false when NewPID already sits in one of the filled rows. The scan stops at the
        /// first empty product ID.
        /// </summary>
        private bool CheckProductIDSame(string NewPID)
        {
            bool IsAllow = true;
            for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
            {
                string PID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                
                if (PID == "")
                {
                    break;
                }

                if (PID == NewPID)
                {
                    IsAllow = false;
                    break;
                }
            }
            return IsAllow;

        }

        /// <summary>
        /// Returns one row of product details, with brand and unit names and with the current
        /// warehouse's Account_Price aliased as Product_OutPrice. Left joins keep the product even
        /// when brand, unit or stock rows are missing; those columns then come back empty.
        /// </summary>
        private DataTable GetProductInfo(string ProductID)
        {
            string sqlstr = "";

            sqlstr = sqlstr + "select TA.Product_ID,Product_Code,Product_Name,Product_Model,TA.Product_Logo_ID,Product_Logo_Name,TA.Product_Unit_ID,Product_Unit_Name,Account_Price as 'Product_OutPrice'";
            sqlstr = sqlstr + " from(";
            sqlstr = sqlstr + "select * from Stock_Product";
            sqlstr = sqlstr + " where Product_ID = " + ProductID;
            sqlstr = sqlstr + ") as TA left join (";
            sqlstr = sqlstr + "select * from Stock_Product_Logo";
            sqlstr = sqlstr + ") as TB on TA.Product_Logo_ID = TB.Product_Logo_ID left join(";
            sqlstr = sqlstr + "select * from Stock_Product_Unit";
            sqlstr = sqlstr + ") as TC on TA.Product_Unit_ID = TC.Product_Unit_ID left join(";
            // The stock join uses the warehouse selected right now, so changing CmbStock affects
            // the default price of lines picked afterwards.
            sqlstr = sqlstr + "select * from Stock_Account where Stock_ID = " + CmbStock.SelectedValue.ToString() + " and Product_ID = " + ProductID;
            sqlstr = sqlstr + ") as TD on TA.Product_ID = TD.Product_ID";

            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }

        /// <summary>
        /// Price, count and money cells (columns 9 to 11) get the numeric key filter. The editing
        /// TextBox can be reused across cells, so the handler is removed before it is added to
        /// avoid attaching it twice.
        /// </summary>
        private void dataGridViewButton1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10 || dataGridViewButton1.CurrentCell.ColumnIndex == 11)//价格单价
            {
                TextBox tx = e.Control as TextBox;
                tx.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                tx.KeyPress += new KeyPressEventHandler(tx_KeyPress);
            }
        }

        /// <summary>
        /// Suppresses the key whenever InitForm.CheckPoint returns true for it.
        /// </summary>
        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the clicked row's product balance for the selected warehouse; empty rows show
        /// zeros.
        /// </summary>
        private void dataGridViewButton1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewButton1.CurrentRow.Cells[1].Value.ToString() != "")
            {
                //查询出库存信息
                GetStockInfo(dataGridViewButton1.CurrentRow.Cells[1].Value.ToString(), CmbStock.SelectedValue.ToString());
            }
            else
            {
                LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
            }
        }

        /// <summary>
        /// Writes Account_Num and Account_Price from Stock_Account into the info label. With no
        /// matching row it shows 0.00 for both.
        /// </summary>
        private void GetStockInfo(string ProductID,string StockID)
        {
            sqlstr = "select Account_Num,Account_Price from Stock_Account where Stock_ID=" + StockID + " and Product_ID=" + ProductID;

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
        /// Logs the action and runs the unapproval.
        /// </summary>
        private void BtnApprovalNo_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("商品出库单", "去审");
          
            SetApprovalNo();
        }

        /// <summary>
        /// Compares the warehouse balance with the requested count and returns "大" when the balance
        /// is larger, "小" when it is smaller, and "等" when they are equal. A missing Stock_Account
        /// row counts as "小". Example: balance 4 and request 4 give "等", which lets the save go
        /// ahead without a warning.
        /// </summary>
        private string CheckStockNum(string StockID, string PID,string ProductNum)
        {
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
        /// Reverses ApprovalCS: it puts the bill back to status 2, adds each filled line's count
        /// back to Stock_Account, and reopens the bill for editing.
        /// </summary>
        private void SetApprovalNo()
        {            
            if (SetBillApprovalNo(EditID))
            {
                // As in approval, the warehouse is taken from the stored bill.
                string OutStockID = SQLHelper.ExcuteScalar("select Stock_ID from Stock_Out_Bill where Out_Bill_ID=@ID", new SqlParameter("@ID", EditID)).ToString();
                for (int i = 0; i < dataGridViewButton1.Rows.Count; i++)
                {
                    if (dataGridViewButton1.Rows[i].Cells[1].Value.ToString() == "")
                    {
                        break;
                    }
                    else
                    {
                        string Out_BillItem_Product_ID, Out_BillItem_Count, Out_BillItem_Price;
                        Out_BillItem_Product_ID = dataGridViewButton1.Rows[i].Cells[1].Value.ToString();
                        Out_BillItem_Price = dataGridViewButton1.Rows[i].Cells[9].Value.ToString();
                        Out_BillItem_Count = dataGridViewButton1.Rows[i].Cells[10].Value.ToString();
                        // ReduceStock is what adds the counts back here (see that method).
                        ReduceStock(Out_BillItem_Product_ID, OutStockID, Out_BillItem_Count, Out_BillItem_Price);
                    }
                }

                btnsave.Enabled = true;
                BtnApproval.Enabled = false;
                BtnDelete.Enabled = true;
                BtnApprovalNo.Enabled = false;

                dataGridViewButton1.Enabled = true;

                // With FormType no longer "新增", the next save updates EditID instead of inserting
                // a new bill.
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
        /// The update only matches an approved bill (status 1), so a bill cannot be unapproved
        /// twice or return stock twice.
        /// </summary>
        private bool SetBillApprovalNo(string BillID)
        {
            // Returns true when at least one row was changed.
            sqlstr = "update Stock_Out_Bill set Approval_Status_ID=2 where Out_Bill_ID=" + BillID + " and Approval_Status_ID=1";
            int i = 0;
            i = SQLHelper.Getcmd(sqlstr);
            if (i == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Adds one line's count back to the product's balance. Example: a balance of 7 and a count
        /// 3 give 10. When no balance row exists, one is inserted with the positive count and the
        /// line price.
        /// </summary>
        private void ReduceStock(string Product_ID, string StockID, string Out_BillItem_Count, string Out_BillItem_Price)
        {
            if (Checkinfo.checkrepeatstringadd2("Stock_Account", "Stock_ID", StockID, "Product_ID", Convert.ToInt32(Product_ID)) == 0)
            {
                sqlstr = "insert into Stock_Account(Stock_ID,Product_ID,Account_Num,Account_Price) values(" + StockID + "," + Product_ID + "," + SqlNumber(Out_BillItem_Count) + "," + SqlNumber(Out_BillItem_Price) + ")";
            }
            else
            {
                sqlstr = "update Stock_Account set Account_Num=Account_Num+(" + SqlNumber(Out_BillItem_Count) + ") where Stock_ID=" + StockID + " and Product_ID=" + Product_ID;
            }
            SQLHelper.Getcmd(sqlstr);
        }

        /// <summary>
        /// After confirmation, deletes the bill's lines and then the bill itself through InitForm
        /// helpers, refreshes the owner and closes. No stock is changed here; stock moves only
        /// through approval and unapproval.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("商品出库单", "删除");
            DialogResult result = MessageBox.Show("确定要删除单据吗？", "提示", MessageBoxButtons.OKCancel);        
            if (result == DialogResult.OK)
            {
                // The lines are removed before the header row.
                InitForm.DeleteBillItem("Stock_Out_BillItem", "Out_Bill_ID", EditID);
                InitForm.DeleteBill("Stock_Out_Bill", "Out_Bill_ID", EditID);

                MessageBox.Show("单据删除成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                refreshwindow();
                this.Close();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Context-menu handler that clears every cell of the current row except the row number in
        /// column 0, then passes that row's index to the grid's MoveLinesUp.
        /// </summary>
        private void 删除明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int p = 1; p < dataGridViewButton1.Columns.Count; p++)
            {
                dataGridViewButton1.CurrentRow.Cells[p].Value = "";
            }
            dataGridViewButton1.MoveLinesUp(dataGridViewButton1.CurrentRow.Index);
        }

        /// <summary>
        /// A right-click first makes the clicked cell current, so the context menu's delete acts on
        /// the row under the mouse rather than the previously selected one. Clicks on the header
        /// row (RowIndex &lt; 0) are ignored.
        /// </summary>
        private void dataGridViewButton1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                dataGridViewButton1.ClearSelection();
                dataGridViewButton1.CurrentCell = dataGridViewButton1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dataGridViewButton1.CurrentCell.Selected = true;

                if (dataGridViewButton1.CurrentRow.Cells[1].Value.ToString() != "")
                {
                    //查询出库存信息
                    GetStockInfo(dataGridViewButton1.CurrentRow.Cells[1].Value.ToString(), CmbStock.SelectedValue.ToString());
                }
                else
                {
                    LblStockInfo.Text = "所选产品当前库存：0.00，库存均价：0.00";
                }
                this.contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// After a cell edit, this refuses input in a row whose previous row has no product, then
        /// fills defaults and recomputes price and money. It works from CurrentCell and CurrentRow,
        /// not from the event arguments.
        /// </summary>
        private void dataGridViewButton1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Empty values are left alone, which includes the blanks written when a row is
            // cleared.
            if (dataGridViewButton1.CurrentCell.Value.ToString() == "")
            {
                return;
            }
            else
            {
                if (dataGridViewButton1.CurrentRow.Index == 0)
                {
                    SetCellValue();
                }
                else
                {
                    // The value typed out of order is blanked before the warning, so it does not
                    // leave a gap-breaking line.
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
        }

        /// <summary>
        /// Blank price, count or money cells become "0.00", so the arithmetic in GetUseCount and
        /// the parsing at save time have numbers to work with.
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
        /// Keeps money equal to price times count in the current row. Editing price or count
        /// recomputes money; editing money recomputes price when the count is not 0. Example: price
        /// 12.50 and count 3 give money 37.50, and changing money to 100 with count 3 gives a price
        /// of 100/3 = 33.333…, which is then passed to SetDecimalPointRound with 2. All three cells
        /// are then written back through that same call.
        /// </summary>
        private void GetUseCount()
        {
            //金额 = 数量*单价
            //数量 = 金额/单价
            //单价 = 金额/数量

            string Price, Num, Money;

            Price = dataGridViewButton1.CurrentRow.Cells[9].Value.ToString();
            Num = dataGridViewButton1.CurrentRow.Cells[10].Value.ToString();
            Money = dataGridViewButton1.CurrentRow.Cells[11].Value.ToString();

            if (Price == "" || Num == "" || Money == "")
            {
                MessageBox.Show("单价、数量、金额不能为空", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                decimal tempm;
                // Column 9 is price and column 10 is count; either one drives the money.
                if (dataGridViewButton1.CurrentCell.ColumnIndex == 9 || dataGridViewButton1.CurrentCell.ColumnIndex == 10)//价格单价
                {
                    tempm = Convert.ToDecimal(Price) * Convert.ToDecimal(Num);
                    tempm = InitForm.SetDecimalPointRound(tempm.ToString(), 2);
                    Money = tempm.ToString();
                }
                // With a zero count the price cannot be derived, so it keeps its old value while
                // the typed money stays.
                if (dataGridViewButton1.CurrentCell.ColumnIndex == 11 && Convert.ToDecimal(Num) != 0)
                {
                    tempm = Convert.ToDecimal(Money) / Convert.ToDecimal(Num);
                    tempm = InitForm.SetDecimalPointRound(tempm.ToString(), 2);
                    Price = tempm.ToString();
                }

                // All three values are rewritten, including the one that was not recomputed, so
                // each cell holds the rounded form.
                tempm = InitForm.SetDecimalPointRound(Price, 2);
                dataGridViewButton1.CurrentRow.Cells[9].Value = tempm.ToString();
                tempm = InitForm.SetDecimalPointRound(Num, 2);
                dataGridViewButton1.CurrentRow.Cells[10].Value = tempm.ToString();
                tempm = InitForm.SetDecimalPointRound(Money, 2);
                dataGridViewButton1.CurrentRow.Cells[11].Value = tempm.ToString();

            }
        }

        /// <summary>
        /// Opens the counterparty picker owned by this form.
        /// </summary>
        private void BtnSeleCustom_Click(object sender, EventArgs e)
        {
            StockCommunitySelect Form = new StockCommunitySelect();
            Form.Owner = this;
            Form.StartPosition = FormStartPosition.CenterScreen;
            Form.ShowDialog();
        }

        /// <summary>
        /// Out type 2 shows the repair-bill controls. Any other type hides them and drops the link,
        /// so no repair ID is saved with such a bill.
        /// </summary>
        private void CmbOutType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbOutType.SelectedValue.ToString() == "2")
            {
                LblRepairTitle.Visible = true;
                TxtRepairBillCode.Visible = true;
                BtnSelectRepairBill.Visible = true;
            }
            else
            {
                RepairBillID = "";
                TxtRepairBillCode.Text = "";

                LblRepairTitle.Visible = false;
                TxtRepairBillCode.Visible = false;
                BtnSelectRepairBill.Visible = false;
            }
        }

        /// <summary>
        /// Opens the repair-bill picker owned by this form.
        /// </summary>
        private void BtnSelectRepairBill_Click(object sender, EventArgs e)
        {
            StockRepairBillSelect Form = new StockRepairBillSelect();
            Form.Owner = this;
            Form.StartPosition = FormStartPosition.CenterScreen;
            Form.ShowDialog();
        }
    }
}
