/*
 * Imports deposit charges from an Excel sheet into the database in three steps. First the user
 * saves a blank template whose headers come from columnListOut. Next a chosen file is read into a
 * DataTable, checked, and bound to the grid only if every row passes. Last, the import runs on
 * backgroundWorker1 behind a modal ProgressForm, where each grid row is resolved to room, charge
 * item and payment method IDs by name. For each resolved row it inserts a charge record and then a
 * receivable row that points at it. The field sqlstr is shared by DoWork and InsertBillRecord, so
 * each of them builds its statement just before running it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class DepositImport : Form
    {
        public DepositImport()
        {
            InitializeComponent();
            // ReportProgress raises InvalidOperationException unless WorkerReportsProgress is
            // true, and CancellationPending is only meaningful when cancellation is supported, so
            // DoWork relies on both settings.
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
        }
        public void Refresh_Method()
        {
        }
        #region  初始化

        /// <summary>
        /// InsertBillRecord overwrites this field, and DoWork assigns it again afterwards, so the
        /// receivable statement must be built after InsertBillRecord returns.
        /// </summary>
        string sqlstr = "";
        ExcelHelper excelHelper = new ExcelHelper();
        /// <summary>
        /// The same twelve headers serve as the template header row and as the required-column
        /// check on import. DoWork looks cells up by these exact names, so a renamed entry must
        /// also change there.
        /// </summary>
        List<string> columnListOut = new List<string>()
            {
                "楼座",
                "单元",
                "房间",
                "费用名称",
                "账务月份",
                "单价",
                "应收金额",
                "折扣",
                "优惠",
                "结算金额",
                "收款方式",
                "收费日期"
            };
        /// <summary>
        /// SheetName is used both when saving the template and when reading a file back, so imports
        /// only read the sheet the template creates.
        /// </summary>
        string FileName = "押金模板";
        string SheetName = "Sheet1";

        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("押金导入", "查看");
        }


        #endregion

        #region  模板

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("押金导入", "关闭");
            Close();
        }
        #endregion

        #region excel操作
        /// <summary>
        /// 下载模板
        /// </summary>
        private void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("押金导入", "下载模板");
            string[] columnNames = columnListOut.ToArray();
            string fileName = string.Empty;
            // fileName is passed by ref, but its value after the call is not used here.
            excelHelper.SaveExcelTemplate(columnNames, FileName, SheetName, ref fileName);
        }
        /// <summary>
        /// 选择文件
        /// </summary>
        private void BtnFloorCheck_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("押金导入", "选择文件");
            // The callback receives the table read from the file; every check below must pass
            // before the grid is replaced, otherwise the grid keeps its previous data.
            Action<string, DataTable> cb = (str, dt) =>
            {
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("未检测到数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Every template header must be present; extra columns in the file are ignored.
                if (!columnListOut.ToArray().All(t => dt.Columns.Contains(t)))
                {
                    MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //检查数据
                string errorRow = "";
                string typeRow = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // 折扣 and 优惠 are left out of this check, so they may be blank; the other ten
                    // cells must be non-empty.
                    if (dt.Rows[i]["楼座"].ToString() != "" && dt.Rows[i]["单元"].ToString() != "" && dt.Rows[i]["房间"].ToString() != "" && dt.Rows[i]["费用名称"].ToString() != "" &&
                        dt.Rows[i]["账务月份"].ToString() != "" && dt.Rows[i]["单价"].ToString() != "" && dt.Rows[i]["应收金额"].ToString() != "" && dt.Rows[i]["结算金额"].ToString() != "" &&
                        dt.Rows[i]["收款方式"].ToString() != "" && dt.Rows[i]["收费日期"].ToString() != "")
                    {
                    }
                    else
                    {
                        // Row numbers are 1-based data rows with a trailing comma, e.g. failures
                        // at i = 0 and i = 3 give "1,4,".
                        errorRow = errorRow + (i + 1).ToString() + ",";
                    }
                    // All parse checks share one try, so the first bad cell sends the row to the
                    // catch. A row is listed at most once here, however many of its cells fail.
                    // The parsed values are discarded; only success matters.
                    try
                    {
                        if (dt.Rows[i]["账务月份"].ToString() != "")
                        {
                            // The month is expected as year-month text; "-01" is appended so a
                            // value like "yyyy-MM" becomes a full date that Convert.ToDateTime,
                            // using the current culture, can parse.
                            DateTime tempdate = Convert.ToDateTime(dt.Rows[i]["账务月份"].ToString() + "-01");
                        }
                        if (dt.Rows[i]["收费日期"].ToString() != "")
                        {
                            DateTime tempdate = Convert.ToDateTime(dt.Rows[i]["收费日期"].ToString());
                        }
                        if (dt.Rows[i]["单价"].ToString() != "")
                        {
                            decimal temdec = Convert.ToDecimal(dt.Rows[i]["单价"].ToString());
                        }
                        if (dt.Rows[i]["应收金额"].ToString() != "")
                        {
                            decimal temdec = Convert.ToDecimal(dt.Rows[i]["应收金额"].ToString());
                        }
                        if (dt.Rows[i]["折扣"].ToString() != "")
                        {
                            decimal temdec = Convert.ToDecimal(dt.Rows[i]["折扣"].ToString());
                        }
                        if (dt.Rows[i]["优惠"].ToString() != "")
                        {
                            decimal temdec = Convert.ToDecimal(dt.Rows[i]["优惠"].ToString());
                        }
                        if (dt.Rows[i]["结算金额"].ToString() != "")
                        {
                            decimal temdec = Convert.ToDecimal(dt.Rows[i]["结算金额"].ToString());
                        }
                    }
                    catch
                    {
                        typeRow = typeRow + (i + 1).ToString() + ",";
                    }

                }
                // Blank-field and type errors are reported together in one message, and either
                // kind stops the import of the whole file.
                string tiShi = "";
                if (errorRow != "")
                {
                    tiShi = tiShi + "检测到有空行存在：\n第" + errorRow.ToString() + "行！\n";
                }
                if (typeRow != "")
                {
                    tiShi = tiShi + "填写的数据类型不正确：\n第" + typeRow.ToString() + "行！\n";
                }
                if (tiShi != "")
                {
                    MessageBox.Show(tiShi, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The validated table becomes the grid's source, and DoWork later reads its values
                // back from the grid cells.
                dt.AcceptChanges();
                dataGridView1.DataSource = dt;
                lblpagetitle.Text = "共读取到 " + dt.Rows.Count.ToString() + " 条数据";
            };
            excelHelper.ImportExcelToDataTable(this, cb, SheetName);
        }
        /// <summary>
        /// 数据库中插入数据
        /// </summary>
        private void BtnFloorInport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("押金导入", "导入文件");
            RunProce();
        }
        private void RunProce()
        {
            // The worker starts before the dialog opens, and ShowDialog blocks this handler until
            // the ProgressForm closes.
            backgroundWorker1.RunWorkerAsync();
            ProgressForm form = new ProgressForm(backgroundWorker1);
            form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            form.ShowDialog(this);
            form.Close();
        }
        /// <summary>
        /// Each row goes through the lookups in a fixed order: room, charge item, payment method.
        /// The first one that fails decides the error category, so a row with a bad room and a bad
        /// charge name is counted only as a room error. Row numbers collected here are 1-based grid
        /// rows.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int okev = 0;
            int eefe = 0;
            int charNumError = 0;
            int roomError = 0;
            int moneyTypeError = 0;
            string errorRow = "";
            string errorRow_CodeForChar = "";
            string errorRow_Room = "";
            string errorRow_MoneyType = "";
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                #region 插入数据
                string RoomID = GetRoomID(dataGridView1.Rows[i].Cells["楼座"].Value.ToString(), dataGridView1.Rows[i].Cells["单元"].Value.ToString(), dataGridView1.Rows[i].Cells["房间"].Value.ToString());
                if (RoomID != "")
                {
                    string chargingItemID = GetChargeID(dataGridView1.Rows[i].Cells["费用名称"].Value.ToString());
                    if (chargingItemID != "")
                    {
                        string moneyTypeID = GetMoneyTypeID(dataGridView1.Rows[i].Cells["收款方式"].Value.ToString());
                        if (moneyTypeID != "")
                        {
                            // The charge record is written first because its new ID is stored in
                            // Charge_Record_ID of the receivable row.
                            string chargeRecordId = InsertBillRecord(RoomID, dataGridView1.Rows[i].Cells["费用名称"].Value.ToString(), dataGridView1.Rows[i].Cells["结算金额"].Value.ToString(), moneyTypeID, dataGridView1.Rows[i].Cells["收费日期"].Value.ToString());

                            // The optional columns Fee_Rate and Fee_Discount are added here, and
                            // their values below, under the same non-empty test. This keeps the
                            // column list and value list aligned. For example, a blank 折扣 with 优惠
                            // "10" yields …Account_Month,Fee_Discount,… matched by …'month',10,….
                            sqlstr = "insert into E_Fee_Accounts_Receivable(Community_ID,Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month";
                            if (dataGridView1.Rows[i].Cells["折扣"].Value.ToString() != "") { sqlstr += ",Fee_Rate"; }
                            if (dataGridView1.Rows[i].Cells["优惠"].Value.ToString() != "") { sqlstr += ",Fee_Discount"; }
                            sqlstr = sqlstr + ",Charging_Item_Price,Fee_Receivable,Fee_Amount,Charge_Record_Money,Receive_Fee_Status,Receive_Fee_UP,Receive_Fee_Void,Receive_Fee_DepositType,Receive_Fee_Refund,Deposit_Account_ID,Contact_ID,Charge_Record_ID,Meter_Fee_User,Meter_Fee_Date)" +
                        "values(" + Main.CommunityID + ", " + chargingItemID + ", '" + SqlText(dataGridView1.Rows[i].Cells["费用名称"].Value.ToString()) + "', " + RoomID + ", '" + SqlText(dataGridView1.Rows[i].Cells["账务月份"].Value.ToString()) + "'";
                            if (dataGridView1.Rows[i].Cells["折扣"].Value.ToString() != "") { sqlstr = sqlstr + "," + SqlNumber(dataGridView1.Rows[i].Cells["折扣"].Value.ToString()); }
                            if (dataGridView1.Rows[i].Cells["优惠"].Value.ToString() != "") { sqlstr = sqlstr + "," + SqlNumber(dataGridView1.Rows[i].Cells["优惠"].Value.ToString()); }
                            // 结算金额 fills both Fee_Amount and Charge_Record_Money. The seven
                            // constants map in order to Receive_Fee_Status 1, Receive_Fee_UP 0,
                            // Receive_Fee_Void 0, Receive_Fee_DepositType 1, Receive_Fee_Refund 0,
                            // Deposit_Account_ID 0, and Contact_ID 0. Meter_Fee_Date is the server
                            // time as style-120 text.
                            sqlstr = sqlstr + ", " + SqlNumber(dataGridView1.Rows[i].Cells["单价"].Value.ToString()) + ", " + SqlNumber(dataGridView1.Rows[i].Cells["应收金额"].Value.ToString()) + ", " + SqlNumber(dataGridView1.Rows[i].Cells["结算金额"].Value.ToString()) + "," + SqlNumber(dataGridView1.Rows[i].Cells["结算金额"].Value.ToString()) + ", 1, 0, 0, 1, 0, 0,0," + chargeRecordId + ", '" + SqlText(Main.UserName) + "', CONVERT(varchar(100), GETDATE(), 120))";

                            int temp = 0;
                            try { temp = SQLHelper.Getcmd(sqlstr); } catch { }
                            // Only exactly one affected row counts as success; any other result or
                            // a failed insert is reported under 其他错误, and the charge record
                            // written for the row is removed again.
                            if (temp == 1)
                            {
                                okev++;
                            }
                            else
                            {
                                SQLHelper.GetDatatable("delete from E_Fee_Charge_Record where Charge_Record_ID=@ID", new SqlParameter("@ID", chargeRecordId));
                                eefe++;
                                // Each list starts with a comma, e.g. failures in rows 2 and 5
                                // give ",2,5".
                                errorRow = errorRow + ',' + (i + 1).ToString();
                            }
                        }
                        else
                        {
                            moneyTypeError++;
                            errorRow_MoneyType = errorRow_MoneyType + ',' + (i + 1).ToString();
                        }
                    }
                    else
                    {
                        charNumError++;
                        errorRow_CodeForChar = errorRow_CodeForChar + ',' + (i + 1).ToString();
                    }

                }
                else
                {
                    roomError++;
                    errorRow_Room = errorRow_Room + ',' + (i + 1).ToString();
                }
                #endregion
                int progress;
                // Progress is i*100/(n-1) in integer arithmetic; with n = 5 rows, i = 0, 2, 4 give
                // 0, 50, 100. A single row reports 100 directly, which also avoids dividing by
                // zero.
                if (dataGridView1.Rows.Count > 1)
                {
                    progress = (int)Convert.ToInt32(i * 100 / (dataGridView1.Rows.Count - 1));
                }
                else
                {
                    progress = 100;
                }
                worker.ReportProgress(progress);
                // Cancellation is checked after each row, so rows already inserted stay in the
                // database and the summary below is still shown.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
            // The total is the grid's row count even if the loop stopped early on cancellation.
            MessageBox.Show("导入完成！" + "\n" + "共 " + dataGridView1.Rows.Count.ToString() + " 条。" + "\n" + "成功 " + okev.ToString() + " 条。"
                + "\n" + "费用名称错误未导入 " + charNumError.ToString() + " 条，行号：" + errorRow_CodeForChar.ToString()
                + "\n" + "房间信息错误未导入 " + roomError.ToString() + " 条，行号：" + errorRow_Room.ToString()
                + "\n" + "收款方式错误未导入 " + moneyTypeError.ToString() + " 条，行号：" + errorRow_MoneyType.ToString()
                + " \n" + "其他错误未导入 " + eefe.ToString() + " 条，行号：" + errorRow
                , "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 文本值中的单引号转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value fits inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null yields an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 数值文本转为SQL数值字面量
        /// </summary>
        internal static string SqlNumber(string value)
        {
            // Parses with the current culture and writes with the invariant culture, so the
            // literal always uses '.' as the decimal point. Non-numeric or empty text throws
            // FormatException, which is why callers pass only required or non-empty cells.
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// 楼座名称、单元名称、房间编号得到房间ID
        /// </summary>
        private string GetRoomID(string FloorName, string UnitName, string RoomCode)
        {
            // Joins floor, unit and room by their names within Main.CommunityID. When several
            // rooms match, the first row's ID is used; no match returns "", which DoWork counts as
            // a room error.
            DataTable dt = SQLHelper.GetDatatable("select R.Room_ID from E_Basic_Info_Floor F,E_Basic_Info_Unit U,E_Basic_Info_Room R where R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and R.Room_Code='" + SqlText(RoomCode) + "' and U.Unit_Name='" + SqlText(UnitName) + "' and F.Floor_Name='" + SqlText(FloorName) + "' and R.Community_ID=" + Main.CommunityID);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0].ItemArray[0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 列项目名称得到项目ID
        /// </summary>
        private string GetChargeID(string ChargeName)
        {
            // Matches the charge item by exact name within the current community; the first match
            // wins and "" means not found.
            DataTable dt = SQLHelper.GetDatatable("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name='" + SqlText(ChargeName) + "' and Community_ID=" + Main.CommunityID);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0].ItemArray[0].ToString();
            }
            else
            {
                return "";
            }
        }
        private string GetMoneyTypeID(string MoneyType)
        {
            // Unlike the room and charge lookups, the payment method is matched by name only,
            // without a community filter.
            DataTable dt = SQLHelper.GetDatatable("select ReceiveMoney_ID from E_Basic_ReceiveMoney where ReceiveMoney_Name='" + SqlText(MoneyType) + "'");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0].ItemArray[0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 列入账记录
        /// </summary>
        private string InsertBillRecord(string RoomID, string ChargeName, string AmountMoney, string MoneyType, string ChargeDate)
        {
            // The insert and select @@IDENTITY run as one batch, so the first cell of the result
            // is the new record's ID. The amount fills both Amount_Money and the first payment
            // slot, and the second slot is zero. ChargeDate is stored from the cell's text.
            sqlstr = "insert into E_Fee_Charge_Record(Room_ID,Charge_Record_No,Charging_Item_Name,Amount_Money,ReceiveMoney1_ID,Charge_Record1_Money,ReceiveMoney2_ID,Charge_Record2_Money,Charge_Record_Balance,Charge_Record_OutMoney,Charge_Record_Status,Print_Record,Charge_Record_Mark,Charge_Record_User,Charge_Record_Date,Community_ID)values(" + RoomID + ",'0','" + SqlText(ChargeName) + "'," + SqlNumber(AmountMoney) + "," + MoneyType + "," + SqlNumber(AmountMoney) + ",0,0,0,0,0,0,'系统初始导入','" + SqlText(Main.UserName) + "','" + SqlText(ChargeDate) + "'," + Main.CommunityID + ");select @@IDENTITY";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Draws each row's 1-based number at an offset of 10,5 inside the row bounds. It uses the
        /// row's inherited font, or the grid's own font when that is null.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush b = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
                int i = 0;
                i = e.RowIndex + 1;
                string rownum = i.ToString();
                e.Graphics.DrawString(rownum, e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
    }
}
