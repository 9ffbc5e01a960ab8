/*
 * Downloads an Excel template with the fifteen columns in columnListOut, loads a chosen sheet into
 * a DataTable, checks it and shows it in the grid, then inserts each grid row as a receivable
 * record on a BackgroundWorker while a modal ProgressForm is shown. The check happens before
 * binding, so the grid only ever holds a table that passed every check. Import reads the grid
 * rather than the DataTable, so "选择文件" must succeed before "导入文件" has anything to insert. Each row
 * needs two database lookups, a room ID and a charging item ID, both limited to Main.CommunityID,
 * before its INSERT is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;


namespace PropertyMS.Setting
{
    public partial class ArrearsImport : Form
    {


        /// <summary>
        /// Shared scratch buffer for the INSERT text; DoWork rebuilds it from scratch for every
        /// row.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// One helper instance does both jobs: it writes the template and reads the chosen file.
        /// </summary>
        DAL.ExcelHelper excelHelper = new DAL.ExcelHelper();
        // 获取读取字段
        List<string> columnListOut = new List<string>() { "楼座","单元","房间", "费用名称", "账务月份", "费用开始日期", "费用截止日期", "起码", "止码", "用量", "单价", "应收金额", "折扣","优惠", "结算金额" };
        /// <summary>
        /// FileName and SheetName go to both the template writer and the reader, so only a sheet
        /// named "Sheet1" is read back.
        /// </summary>
        private string FileName = "欠费模板";
        private string SheetName = "Sheet1";

        public ArrearsImport()
        {
            InitializeComponent();
            //在任何操作之前，必须先设置backGroundWorker1.WorkerReportsProgress = true，才能收到进度更新通知
            this.backgroundWorker1.WorkerReportsProgress = true;
            //如果为true的话，就能够实现异步取消进程处理，但如果为false则不能。
            this.backgroundWorker1.WorkerSupportsCancellation = true;
        }

        public void Refresh_Method()
        {
           
        }


        /// <summary>
        /// Does nothing but log that the form was opened.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {

            DAL.InitForm.AddLog("欠费资料导入", "查看");          
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("欠费资料导入", "关闭");
            this.Close();
        }

        /// <summary>
        /// 下载模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {          
            // The template header uses the same list and order that the column check in
            // BtnFloorCheck_Click later expects.
            string[] column = columnListOut.ToArray();
            string tipeInfor = string.Empty;

            excelHelper.SaveExcelTemplate(column, FileName, SheetName, ref tipeInfor);
            DAL.InitForm.AddLog("欠费资料导入", "下载模板");
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFloorCheck_Click(object sender, EventArgs e)
        {

            DAL.InitForm.AddLog("欠费资料导入", "选择文件");

            // Callback that ImportExcelToDataTable receives; it checks the table and binds it, and
            // every failure returns before the grid is touched.
            Action<string, DataTable> action = (str, dt) =>
            {
                if (dt == null || dt.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("未检测到数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Every template column must be present; extra columns are allowed and are bound
                // to the grid as well.
                if (!columnListOut.ToArray().All(t => dt.Columns.Contains(t)))
                {
                    System.Windows.Forms.MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string tishi = "";
                string tishi2 = "";
                // Row numbers in the messages are 1-based, so the DataTable row with i = 0 is
                // reported as "1,".
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // ToString on DBNull gives "", so a missing cell in any of these eight
                    // required columns counts as empty.
                    if (dt.Rows[i]["楼座"].ToString() == "" || dt.Rows[i]["单元"].ToString() == ""  || dt.Rows[i]["房间"].ToString() == "" || dt.Rows[i]["费用名称"].ToString() == "" || dt.Rows[i]["账务月份"].ToString() == "" || dt.Rows[i]["单价"].ToString() == "" || dt.Rows[i]["应收金额"].ToString() == "" || dt.Rows[i]["结算金额"].ToString() == "")
                    {
                        tishi = tishi + (i + 1).ToString() + ",";
                    }
                    // A row is listed only once here, because the first failed conversion jumps to
                    // catch and skips the checks after it; the converted values are thrown away.
                    try
                    {
                        // "-01" is appended so that a year-month text such as "YYYY-MM" becomes a
                        // full date that can be parsed; a value that already has a day fails this
                        // check.
                        if (dt.Rows[i]["账务月份"].ToString() != "")
                            System.Convert.ToDateTime(dt.Rows[i]["账务月份"].ToString()+"-01");
                        if (dt.Rows[i]["费用开始日期"].ToString() != "")
                            System.Convert.ToDateTime(dt.Rows[i]["费用开始日期"].ToString());
                        if (dt.Rows[i]["费用截止日期"].ToString() != "")
                            System.Convert.ToDateTime(dt.Rows[i]["费用截止日期"].ToString());
                        if (dt.Rows[i]["起码"].ToString() != "")
                            System.Convert.ToDecimal(dt.Rows[i]["起码"].ToString());
                        if (dt.Rows[i]["止码"].ToString() != "")
                            System.Convert.ToDecimal(dt.Rows[i]["止码"].ToString());
                        if (dt.Rows[i]["用量"].ToString() != "")
                            System.Convert.ToDecimal(dt.Rows[i]["用量"].ToString());
                        if (dt.Rows[i]["单价"].ToString() != "")
                            System.Convert.ToDecimal(dt.Rows[i]["单价"].ToString());
                        if (dt.Rows[i]["应收金额"].ToString() != "")
                            System.Convert.ToDecimal(dt.Rows[i]["应收金额"].ToString());
                        if (dt.Rows[i]["折扣"].ToString() != "")
                            System.Convert.ToDecimal(dt.Rows[i]["折扣"].ToString());
                        if (dt.Rows[i]["优惠"].ToString() != "")
                            System.Convert.ToDecimal(dt.Rows[i]["优惠"].ToString());
                        if (dt.Rows[i]["结算金额"].ToString() != "")
                            System.Convert.ToDecimal(dt.Rows[i]["结算金额"].ToString());
                    }
                    catch
                    {
                        tishi2 = tishi2 + (i + 1).ToString() + ",";
                    }
                }
                // Both problem lists are joined into one message, and any entry rejects the whole
                // file, so the grid keeps whatever it showed before.
                string fulltishi = "";
                if (tishi != "") fulltishi = fulltishi + "检测到有空行存在：\n第" + tishi.ToString() + "行！\n";
                if (tishi2 != "") fulltishi = fulltishi + "填写的数据类型不正确：\n第" + tishi2.ToString() + "行！\n";
                if (fulltishi != "")
                {
                    System.Windows.Forms.MessageBox.Show(fulltishi, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Marks all rows as unchanged before the table becomes the grid's DataSource.
                dt.AcceptChanges();
                this.dataGridView1.DataSource = dt;
                this.lblpagetitle.Text = "共读取到 " + dt.Rows.Count.ToString() + " 条数据";
            };

            // The helper handles picking the file and then calls the callback with the sheet it
            // read.
            excelHelper.ImportExcelToDataTable(this, action, SheetName);
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFloorInport_Click(object sender, EventArgs e)
        {

            DAL.InitForm.AddLog("欠费资料导入", "导入文件");
            RunProce();
        }

        private void RunProce()
        {
            //启动后台处理进程
            backgroundWorker1.RunWorkerAsync();

            // ShowDialog blocks this handler until the progress form closes; the worker was
            // started first, so rows may already be processing when the dialog appears.
            ProgressForm X = new ProgressForm(backgroundWorker1);
            X.StartPosition = FormStartPosition.CenterScreen;
            X.ShowDialog(this);
            X.Close();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Each row lands in exactly one of four outcomes: inserted, room not found, charge
            // name not found, or an insert that did not affect exactly one row.
            int sccessCount = 0;//成功条数
            int failedCount = 0;//失败条数
            int roomcusteno1 = 0;
            int jiesuan = 0;
            string failedinfo1 = "";
            string failedinfo2 = "";
            string failedinfo3 = "";


            // Goes through the bound grid rows, which are the rows that passed the check in
            // BtnFloorCheck_Click.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // An empty result means no room matched this 楼座/单元/房间 combination in the current
                // community.
                string fangjianid = GetRoomID(dataGridView1.Rows[i].Cells["楼座"].Value.ToString(), dataGridView1.Rows[i].Cells["单元"].Value.ToString(), dataGridView1.Rows[i].Cells["房间"].Value.ToString());
                if (fangjianid != "")
                {
                    string chargeid = GetChargeID(dataGridView1.Rows[i].Cells["费用名称"].Value.ToString());
                    if (chargeid != "")
                    {
                        // Each optional column is added only when its cell is non-empty, and the
                        // value block below tests the same cells in the same order; the two sets
                        // of tests must match or the column and value counts differ.
                        sqlstr = "insert into E_Fee_Accounts_Receivable(Community_ID,Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month";
                        if (dataGridView1.Rows[i].Cells["费用开始日期"].Value.ToString() != "")
                            sqlstr = sqlstr + ",Account_Sdate";
                        if (dataGridView1.Rows[i].Cells["费用截止日期"].Value.ToString() != "")
                            sqlstr = sqlstr + ",Account_Edate";
                        if (dataGridView1.Rows[i].Cells["起码"].Value.ToString() != "")
                            sqlstr = sqlstr + ",Start_Reading";
                        if (dataGridView1.Rows[i].Cells["止码"].Value.ToString() != "")
                            sqlstr = sqlstr + ",This_Reading";
                        if (dataGridView1.Rows[i].Cells["用量"].Value.ToString() != "")
                            sqlstr = sqlstr + ",Meter_Amount";
                        if (dataGridView1.Rows[i].Cells["折扣"].Value.ToString() != "")
                            sqlstr = sqlstr + ",Fee_Rate";
                        if (dataGridView1.Rows[i].Cells["优惠"].Value.ToString() != "")
                            sqlstr = sqlstr + ",Fee_Discount";

                        // Closes the column list, which ends with the fixed trailing columns, and
                        // starts VALUES with community, charge ID, name, room ID and month; the
                        // date and text values are quoted through SqlText.
                        sqlstr = sqlstr + ",Charging_Item_Price,Fee_Receivable,Fee_Amount,Receive_Fee_Status,Receive_Fee_UP,Receive_Fee_Void,Receive_Fee_DepositType,Receive_Fee_Refund,Deposit_Account_ID,Contact_ID,Meter_Fee_User,Meter_Fee_Date)values(" + Main.CommunityID + ", " + chargeid + ", '" + SqlText(dataGridView1.Rows[i].Cells["费用名称"].Value) + "', " + fangjianid + ", '" + SqlText(dataGridView1.Rows[i].Cells["账务月份"].Value) + "'";

                        if (dataGridView1.Rows[i].Cells["费用开始日期"].Value.ToString() != "")
                            sqlstr = sqlstr + ",'" + SqlText(dataGridView1.Rows[i].Cells["费用开始日期"].Value) + "'";
                        if (dataGridView1.Rows[i].Cells["费用截止日期"].Value.ToString() != "")
                            sqlstr = sqlstr + ",'" + SqlText(dataGridView1.Rows[i].Cells["费用截止日期"].Value) + "'";
                        // Numeric values go through DepositImport.SqlNumber and are written
                        // without quotes.
                        if (dataGridView1.Rows[i].Cells["起码"].Value.ToString() != "")
                            sqlstr = sqlstr + "," + DepositImport.SqlNumber(dataGridView1.Rows[i].Cells["起码"].Value.ToString()) ?? "";
                        if (dataGridView1.Rows[i].Cells["止码"].Value.ToString() != "")
                            sqlstr = sqlstr + "," + DepositImport.SqlNumber(dataGridView1.Rows[i].Cells["止码"].Value.ToString()) ?? "";
                        if (dataGridView1.Rows[i].Cells["用量"].Value.ToString() != "")
                            sqlstr = sqlstr + "," + DepositImport.SqlNumber(dataGridView1.Rows[i].Cells["用量"].Value.ToString()) ?? "";
                        if (dataGridView1.Rows[i].Cells["折扣"].Value.ToString() != "")
                            sqlstr = sqlstr + "," + DepositImport.SqlNumber(dataGridView1.Rows[i].Cells["折扣"].Value.ToString()) ?? "";
                        if (dataGridView1.Rows[i].Cells["优惠"].Value.ToString() != "")
                            sqlstr = sqlstr + "," + DepositImport.SqlNumber(dataGridView1.Rows[i].Cells["优惠"].Value.ToString()) ?? "";
                        // Appends 单价, 应收金额 and 结算金额, then seven constants for the Receive_Fee_*
                        // columns, Deposit_Account_ID and Contact_ID; only Receive_Fee_DepositType
                        // gets 1. The current user follows, then the server time formatted by
                        // CONVERT style 120.
                        sqlstr = sqlstr + ", " + DepositImport.SqlNumber(dataGridView1.Rows[i].Cells["单价"].Value.ToString()) + ", " + DepositImport.SqlNumber(dataGridView1.Rows[i].Cells["应收金额"].Value.ToString()) + ", " + DepositImport.SqlNumber(dataGridView1.Rows[i].Cells["结算金额"].Value.ToString()) + ", 0, 0, 0, 1, 0, 0,0, '" + SqlText(Main.UserName) + "', CONVERT(varchar(100), GETDATE(), 120))";

                        // A row counts as a success only when the command reports exactly one
                        // affected row.
                        int intrtn = DAL.SQLHelper.Getcmd(sqlstr);
                        if (intrtn == 1)
                            sccessCount++;
                        else
                        {
                            failedCount++;
                            failedinfo1 = failedinfo1 + "," + (i + 1).ToString();
                        }
                    }
                    else
                    {
                        // jiesuan counts rows whose 费用名称 matched no charging item; their row
                        // numbers are collected in failedinfo3.
                        jiesuan++;
                        failedinfo3 = failedinfo3 + "," + (i + 1).ToString();
                    }
                }
                else
                {
                    // Counts rows whose room lookup failed; their numbers are collected in
                    // failedinfo2.
                    roomcusteno1++;
                    failedinfo2 = failedinfo2 + "," + (i + 1).ToString();
                }


                int percent;
                if (dataGridView1.Rows.Count> 1)
                {
                    // The last row always maps to 100: with 5 rows, i = 0 gives 0, i = 2 gives
                    // 200/4 = 50 and i = 4 gives 100.
                    percent = Convert.ToInt32(((i) * 100) / (dataGridView1.Rows.Count - 1));
                }
                else
                {
                    // A single row goes straight to 100, which also avoids dividing by zero when
                    // Count - 1 is 0.
                    percent = 100;
                }

                worker.ReportProgress(percent);


                // Cancellation is checked only after the current row is finished, so rows already
                // inserted stay in the database.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

            }

            // Every row list starts with a leading comma because each number is added as "," plus
            // the number.
            MessageBox.Show("导入完成！\n共 " + dataGridView1.Rows.Count.ToString() + " 条。\n成功 " + sccessCount.ToString() + " 条。\n费用名称错误未导入 " + jiesuan.ToString() + " 条，行号：" + failedinfo3.ToString() + "\n房间信息错误 " + roomcusteno1.ToString() + " 条，行号：" + failedinfo2.ToString() + " \n其他错误未导入 " + failedCount.ToString() + " 条，行号：" + failedinfo1.ToString(), "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }


        /// <summary>
        /// 根据楼座、单元、房间编号获取房间ID
        /// </summary>
        /// <param name="FloorName"></param>
        /// <param name="UnitName"></param>
        /// <param name="RoomCode"></param>
        /// <returns></returns>
        private string GetRoomID(string FloorName, string UnitName, string RoomCode)
        {
            // Joins room to unit to floor by the three names and the community, and takes the
            // first match; it returns "" when nothing matches.
            string roomid = "";
            DataTable dt = DAL.SQLHelper.GetDatatable("select R.Room_ID from E_Basic_Info_Floor F,E_Basic_Info_Unit U,E_Basic_Info_Room R where R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and R.Room_Code='" + SqlText(RoomCode) + "' and U.Unit_Name='" + SqlText(UnitName) + "' and F.Floor_Name='" + SqlText(FloorName) + "' and R.Community_ID=" + Main.CommunityID + "");
            if (dt.Rows.Count > 0)
                roomid = dt.Rows[0].ItemArray[0].ToString();
            return roomid;
        }

        private string GetChargeID(string ChargeName)
        {
            string requestid = "";
            // Finds the item by exact name within the community; if the name appears more than
            // once, the first row returned is used.
            DataTable dt = DAL.SQLHelper.GetDatatable("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name='" + SqlText(ChargeName) + "' and Community_ID=" + Main.CommunityID + "");
            if (dt.Rows.Count > 0)
                requestid = dt.Rows[0].ItemArray[0].ToString();
            return requestid;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Convert.ToString turns null into "" and then doubles each single quote so the text
            // can sit inside a quoted SQL literal.
            return Convert.ToString(value).Replace("'", "''");
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Draws the 1-based row index into the row header, offset 10 and 5 pixels from the
                // row's top-left corner, in the header's text colour.
                SolidBrush b = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
                int r = 0;
                r = e.RowIndex + 1;
                string strRowNumber = (r).ToString();
                e.Graphics.DrawString(strRowNumber, e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                // Any error while drawing the number is shown in a message box instead of being
                // thrown out of the paint event.
                System.Windows.Forms.MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
