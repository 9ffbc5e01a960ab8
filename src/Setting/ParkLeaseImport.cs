/*
 * Lets the user download an Excel template, load a filled-in sheet into a read-only grid after
 * checking every row, and then write each grid row as a parking lease or purchase record on a
 * background worker. The columns in columnListOut are shared by both paths: they become the
 * template headers, and the same list is checked against the loaded sheet. The grid is the
 * hand-off between the two buttons: "选择文件" fills it only when every row passes validation, and
 * "导入文件" reads from it. For each row, the import finds the room and parking IDs by name, skips
 * parking spaces that already have a record, builds an INSERT statement and then sets the parking
 * status. If no file has been loaded, the grid is empty, the loop does not run and the summary
 * reports zero for every count.
 */
using PropertyMS.DAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public partial class ParkLeaseImport : Form
    {
        private string sqlstr = ""; //保存前字符串定义变量
        private ExcelHelper excelHelper = new ExcelHelper();
        /// <summary>
        /// The order here is the template's column order; validation only checks that every name is
        /// present, so extra columns in an uploaded sheet are allowed.
        /// </summary>
        List<string> columnListOut = new List<string> { "车位", "楼座", "单元", "房间", "电话", "身份证号", "车牌号码", "租赁单价", "账务月份", "租赁开始日期", "租赁截止日期", "购买日期", "开始计费日期", "金额", "租赁/购买", "备注" };
        string FileName = "车位租赁模板";
        string SheetName = "Sheet1";
        public ParkLeaseImport()
        {
            InitializeComponent();
            // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is
            // true, and CancellationPending can only become true after a CancelAsync call if
            // cancellation is supported.
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
        }
        public void Refresh_Method()
        {

        }
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Every button and the form load write an audit entry under the same module name, each
            // with its own action text.
            InitForm.AddLog("车位租赁导入", "查看");
        }
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位租赁导入", "关闭");
            this.Close();
        }
        /// <summary>
        /// 下载模板
        /// </summary>
        private void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位租赁导入", "下载模板");
            // The template headers come from the same list that validation checks, so a template
            // that is filled in unchanged always passes the column check.
            string[] p_columns = columnListOut.ToArray();
            string FilePath = string.Empty;
            excelHelper.SaveExcelTemplate(p_columns, FileName, SheetName, ref FilePath);
        }
        /// <summary>
        /// 选择文件
        /// </summary>
        private void BtnFloorCheck_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位租赁导入", "选择文件");
            // The callback receives the table read from the sheet; the string argument is not
            // used. It either shows a warning and leaves the grid as it was, or binds the table to
            // the grid.
            Action<string, DataTable> action = new Action<string, DataTable>((str, dt) =>
            {
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("未检测到数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Every template column must exist in the sheet; if one is missing, the row checks
                // are never reached, because they index those columns by name.
                if (!columnListOut.ToArray().All(t => dt.Columns.Contains(t)))
                {
                    MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string sonames = "";
                string sonames2 = "";
                // Row numbers in the messages start at 1 and end with a comma, so problems in rows
                // 2 and 5 give "2,5,".
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Unit price and amount are required for both lease and purchase rows. A row
                    // with an empty mode fails here and also fails the mode check below, so it is
                    // listed twice.
                    if ((dt.Rows[i]["车位"].ToString() == "") || (dt.Rows[i]["楼座"].ToString() == "") || (dt.Rows[i]["单元"].ToString() == "") || (dt.Rows[i]["房间"].ToString() == "") 
                        || (dt.Rows[i]["租赁/购买"].ToString() == "") || (dt.Rows[i]["租赁单价"].ToString() == "" || dt.Rows[i]["金额"].ToString() == ""))
                    {
                        sonames = sonames + (i + 1).ToString() + ",";
                    }
                    if (dt.Rows[i]["租赁/购买"].ToString() != "租赁" && dt.Rows[i]["租赁/购买"].ToString() != "购买")
                    {
                        sonames2 = sonames2 + (i + 1).ToString() + ",";
                    }
                    // The parsed values are thrown away; the conversions exist only to throw on
                    // bad text. An empty or invalid date or number lands in the catch and adds the
                    // row to the type-error list.
                    try
                    {
                        if (dt.Rows[i]["租赁/购买"].ToString() == "租赁")
                        {
                            DateTime cc = Convert.ToDateTime(dt.Rows[i]["租赁开始日期"].ToString());
                            DateTime dd = Convert.ToDateTime(dt.Rows[i]["租赁截止日期"].ToString());
                        }
                        else if (dt.Rows[i]["租赁/购买"].ToString() == "购买")
                        {
                            DateTime cc = Convert.ToDateTime(dt.Rows[i]["购买日期"].ToString());
                            DateTime dd = Convert.ToDateTime(dt.Rows[i]["开始计费日期"].ToString());
                        }
                        if (dt.Rows[i]["租赁单价"].ToString() != "")
                        {
                            decimal cc = Convert.ToDecimal(dt.Rows[i]["租赁单价"].ToString());
                        }
                        if (dt.Rows[i]["金额"].ToString() != "")
                        {
                            decimal cc = Convert.ToDecimal(dt.Rows[i]["金额"].ToString());
                        }
                    }
                    catch
                    {
                        sonames2 = sonames2 + (i + 1).ToString() + ",";
                    }
                }
                // Both lists are reported in one message, and any error blocks the whole file, so
                // the grid only ever holds fully valid rows.
                string errText = "";
                if (sonames != "")
                {
                    errText = errText + "检测到有空行存在：\n第" + sonames.ToString() + "行！\n";
                }
                if (sonames2 != "")
                {
                    errText = errText + "填写的数据类型不正确：\n第" + sonames2.ToString() + "行！\n";
                }
                if (errText != "")
                {
                    MessageBox.Show(errText, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Marks all rows as unchanged before binding, so the bound table has no pending
                // edits.
                dt.AcceptChanges();
                this.dataGridView1.DataSource = dt;
                this.lblpagetitle.Text = "共读取到 " + dt.Rows.Count.ToString() + " 条数据";
            });
            excelHelper.ImportExcelToDataTable(this, action, SheetName);
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        private void BtnFloorInport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位租赁导入", "导入文件");
            RunProce();
        }

        private void RunProce()
        {
            // The worker starts before the dialog opens. ShowDialog blocks this handler until the
            // progress form is closed, and that form is given the worker so it can follow its
            // progress.
            this.backgroundWorker1.RunWorkerAsync();
            ProgressForm progressForm = new ProgressForm(this.backgroundWorker1);
            progressForm.StartPosition = FormStartPosition.CenterScreen;
            progressForm.ShowDialog(this);
            progressForm.Close();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            //保存到ms数据库
            int Result1 = 0;
            // Result1 counts successes. Result11 counts rows whose room was not found, Result44
            // rows whose parking space was not found, Result33 parking spaces that already have a
            // record, and Result22 inserts that did not return 1. Each count has its own list of
            // row numbers.
            int Result11 = 0;
            int Result22 = 0;
            int Result33 = 0;
            int Result44 = 0;
            string sonames = "";
            string sonames2 = "";
            string sonames3 = "";
            string sonames4 = "";
            // Rows are checked in a fixed order: room, then parking space, then existing record,
            // then insert. A row stops at its first failure, so it is counted under exactly one
            // heading.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                string RoomID = GetRoomID(this.dataGridView1.Rows[i].Cells["楼座"].Value.ToString(), this.dataGridView1.Rows[i].Cells["单元"].Value.ToString(), this.dataGridView1.Rows[i].Cells["房间"].Value.ToString());
                if (RoomID != "")
                {
                    string ParkID = GetParkID(this.dataGridView1.Rows[i].Cells["车位"].Value.ToString());
                    if (ParkID != "")
                    {
                        // The insert only goes ahead when this check returns 0 for this parking ID
                        // within the current community; any other value sends the row to the
                        // "already has a record" list.
                        int conuts = Checkinfo.checkrepeatstringadd2("E_Fee_Lease_Parking", "Parking_Item_ID", ParkID, "Community_ID", Convert.ToInt32(Main.CommunityID));
                        if (conuts == 0)
                        {
                            string temps = "";
                            // The column list and the VALUES list are built in step, with the
                            // mode-specific date columns added in the same position in both. Lease
                            // rows write 0 to Parking_LeaseType_ID and purchase rows write 1.
                            sqlstr = "insert into E_Fee_Lease_Parking(Community_ID,Parking_Item_ID,Room_ID,Lease_Tel,Lease_Card,Lease_CarCode,Lease_Month,Lease_Price,Lease_Money,Parking_LeaseType_ID,Lease_Mark";
                            if (this.dataGridView1.Rows[i].Cells["租赁/购买"].Value.ToString() == "租赁")
                            {
                                sqlstr = sqlstr + ",Lease_Sdate,Lease_Edate";
                                temps = "0";
                            }
                            else if (this.dataGridView1.Rows[i].Cells["租赁/购买"].Value.ToString() == "购买")
                            {
                                sqlstr = sqlstr + ",Lease_BuyDate,Lease_ChargeDate";
                                temps = "1";
                            }
                            sqlstr = sqlstr + ",Lease_User,Lease_Date)values(" + Main.CommunityID + ", " + ParkID + ", " + RoomID + ", '" + SqlText(this.dataGridView1.Rows[i].Cells["电话"].Value.ToString()) + "'";
                            sqlstr = sqlstr + ", '" + SqlText(this.dataGridView1.Rows[i].Cells["身份证号"].Value.ToString()) + "', '" + SqlText(this.dataGridView1.Rows[i].Cells["车牌号码"].Value.ToString()) + "', '" + SqlText(this.dataGridView1.Rows[i].Cells["账务月份"].Value.ToString()) + "'";
                            // The remark is stored as a SQL string concatenation of a fixed prefix
                            // and the escaped 备注 text, so SQL Server joins the two when it runs
                            // the statement.
                            sqlstr = sqlstr + "," + DepositImport.SqlNumber(this.dataGridView1.Rows[i].Cells["租赁单价"].Value.ToString()) + ", " + DepositImport.SqlNumber(this.dataGridView1.Rows[i].Cells["金额"].Value.ToString()) + "," + temps + ",'系统初始导入'+'"+ SqlText(this.dataGridView1.Rows[i].Cells["备注"].Value.ToString()) + "'";
                            if (this.dataGridView1.Rows[i].Cells["租赁/购买"].Value.ToString() == "租赁")
                            {
                                sqlstr = sqlstr + ",'" + SqlText(this.dataGridView1.Rows[i].Cells["租赁开始日期"].Value.ToString()) + "','" + SqlText(this.dataGridView1.Rows[i].Cells["租赁截止日期"].Value.ToString()) + "'";
                            }
                            else if (this.dataGridView1.Rows[i].Cells["租赁/购买"].Value.ToString() == "购买")
                            {
                                sqlstr = sqlstr + ",'" + SqlText(this.dataGridView1.Rows[i].Cells["购买日期"].Value.ToString()) + "','" + SqlText(this.dataGridView1.Rows[i].Cells["开始计费日期"].Value.ToString()) + "'";
                            }
                            // SQL Server style 120 stores the server's current time as text in the
                            // form yyyy-mm-dd hh:mi:ss.
                            sqlstr = sqlstr + ",'" + Main.UserName + "', CONVERT(varchar(100), GETDATE(), 120))";
                            int Result = SQLHelper.Getcmd(sqlstr);
                            // Only a return value of exactly 1 counts as success; every other
                            // value counts as an "other error".
                            if (Result == 1)
                            {
                                Result1 = Result1 + 1;
                                if (this.dataGridView1.Rows[i].Cells["租赁/购买"].Value.ToString() == "购买")
                                {
                                    SetParkStatus(ParkID, "3");//已购买
                                }
                                else
                                {
                                    SetParkStatus(ParkID, "2");//已租赁
                                }
                            }
                            else
                            {
                                Result22 = Result22 + 1;
                                // These lists start with a comma, unlike the validation lists, so
                                // failures in rows 3 and 7 show as ",3,7".
                                sonames2 = sonames2 + "," + (i + 1).ToString();
                            }
                        }
                        else
                        {
                            Result33 = Result33 + 1;
                            sonames3 = sonames3 + "," + (i + 1).ToString();
                        }
                    }
                    else
                    {
                        Result44 = Result44 + 1;
                        sonames4 = sonames4 + "," + (i + 1).ToString();
                    }
                }
                else
                {
                    Result11 = Result11 + 1;
                    sonames = sonames + "," + (i + 1).ToString();
                }
                //=======================================
            //42行800=》x行100 = 42*100/800  x=》42*100/(799-0) 这就是当前行占总行数的百分比
                //无行0时，进度条满格显示
                int progressPercentage;
                // The last row is always shown as 100 percent. For example, with 5 rows, i=2 gives
                // 2*100/4 = 50 and i=4 gives 100. A grid with a single row avoids dividing by zero
                // and shows 100 straight away.
                if (dataGridView1.Rows.Count>1)
                {
                    progressPercentage =Convert.ToInt32(((i) * 100) / (dataGridView1.Rows.Count-1));//指示执行过程中有多少百分比的已完成。
                }
                else
                {
                    progressPercentage=100;
                }
                //=========================================
                //将结果反馈到主界面UI上
                worker.ReportProgress(progressPercentage);//将结果反馈到主界面UI上
                //↓取消操作
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }

            // The summary appears after the loop ends, including after a cancel, so its counts
            // cover only the rows that were processed.
            MessageBox.Show("导入完成！\n共 " + this.dataGridView1.Rows.Count.ToString() + " 条。\n成功 " + Result1.ToString() + " 条。\n房间信息错误未导入 " + Result11.ToString() + " 条，行号："
                + sonames.ToString() + "\n车位错误未导入 " + Result44.ToString() + " 条，行号：" + sonames4.ToString() +
                "\n车位已存在业务未导入 " + Result33.ToString() + " 条，行号：" + sonames3.ToString() + " \n其他错误未导入 " + Result22.ToString() + " 条，行号：" + sonames2.ToString(),
                 "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Finds the room by joining building, unit and room on their names within the current
        /// community, and returns the first matching Room_ID. It returns an empty string when there
        /// is no match, and callers treat the empty string as "not found".
        /// </summary>
        private string GetRoomID(string FloorName, string UnitName, string RoomCode)
        {
            DataTable dt_roomID = SQLHelper.GetDatatable("select R.Room_ID from E_Basic_Info_Floor F,E_Basic_Info_Unit U,E_Basic_Info_Room R " +
            " where R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID " +
            " and R.Room_Code='" + SqlText(RoomCode) + "' and U.Unit_Name='" + SqlText(UnitName) + "' and F.Floor_Name='" + SqlText(FloorName) + "' and R.Community_ID=" + Main.CommunityID + "");
            if (dt_roomID.Rows.Count > 0) return dt_roomID.Rows[0].ItemArray[0].ToString();
            return "";
        }
        private string GetParkID(string ParkName)
        {
            // Looks up the parking space by its code within the current community, using the same
            // first-match and empty-string conventions as GetRoomID.
            DataTable dt_parkID = SQLHelper.GetDatatable("select Parking_Item_ID from E_Basic_Parking_Item where Parking_Item_Code='" + SqlText(ParkName) + "' and Community_ID=" + Main.CommunityID);
            if (dt_parkID.Rows.Count > 0) return dt_parkID.Rows[0].ItemArray[0].ToString();
            return "";
        }

        private void SetParkStatus(string ParkID,string ParkStatus)
        {
            SQLHelper.Getcmd("update E_Basic_Parking_Item set Parking_Status_ID=" + ParkStatus + " where Parking_Item_ID=" + ParkID);
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL string literal, and turns
        /// null into an empty string; for example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }


        #region 显示DataGridView自动行号
        //显示自动序列
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Draws the 1-based row number 10 pixels right of and 5 pixels below the row's
                // top-left corner, which places it in the row header. It uses the row's font, or
                // the grid's font when the row has none.
                SolidBrush v_SolidBrush = new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }

}
