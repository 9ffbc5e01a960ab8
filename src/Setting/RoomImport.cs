/*
 * Lets a user download an Excel template of room and owner columns, load a filled workbook into a
 * read-only grid after checking it row by row, and then insert each grid row as a room record.
 * Choosing a file hands a callback to the Excel helper, and that callback rejects the whole file
 * if any required field is blank, a number or date does not parse, or a choice field holds an
 * unexpected word; otherwise it binds the table to the grid. Importing runs on backgroundWorker1
 * while a modal progress form is shown. The worker reads the grid, resolves building and unit
 * names to IDs within the current community, skips room codes already present in that unit, and
 * inserts the rest. The grid carries the data from loading to importing, so an import acts on
 * whatever was last loaded, and an empty grid just reports zero rows.
 */
using PropertyMS.DAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public partial class RoomImport : Form
    {
         #region 字段属性

         /// <summary>
         /// Overwritten with a fresh insert statement for every row in the worker loop.
         /// </summary>
         private string sqlstr = "";//执行语句

        ExcelHelper excelHelper = new ExcelHelper();//Excel帮助类实例化
        /// <summary>
        /// Sets both the template header order and the set of headers a loaded sheet must contain.
        /// The worker reads some cells by position, so this order must match the grid's columns.
        /// </summary>
        List<string> columnListOut = new List<string>() { "楼座", "单元", "房间","楼层","建筑面积","套内面积","住宅/商铺","计费/不计费","入住/空置","可租赁/不可租赁","租赁单价","业主","性别", "电话", "身份证号", "入住日期","开始计费日期", "备注"};//Excel要导出的列名集合
        string FileName = "业主模板";//下载模板默认文件名
        /// <summary>
        /// The same sheet name is used to write the template and to read an import.
        /// </summary>
        string SheetName = "Sheet1";//下载模板、导入Excel默认Sheet名
        #endregion

        public RoomImport()
        {
            this.InitializeComponent();
            // Must be true, or ReportProgress in DoWork throws InvalidOperationException.
            backgroundWorker1.WorkerReportsProgress = true;
            // The worker checks CancellationPending after each row.
            backgroundWorker1.WorkerSupportsCancellation = true;//默认允许进度条取消操作
        }

        #region 窗体级方法
        /// <summary>
        /// 数据加载
        /// </summary>
        public void Refresh_Method()
        {
        }
        #endregion

        #region 事件
        /// <summary>
        /// 窗体加载完成
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            //添加日志
            InitForm.AddLog("业主资料导入", "查看");
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            //添加日志
            InitForm.AddLog("业主资料导入", "关闭");
            this.Close();
        }
        /// <summary>
        /// 下载模板
        /// </summary>
        private void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {
            //添加日志
            InitForm.AddLog("业主资料导入", "下载模板");
            string[] sales = columnListOut.ToArray();
            string ExcelFileName = string.Empty;
            // ExcelFileName is passed by ref, but its value is not used afterwards.
            excelHelper.SaveExcelTemplate(
                sales,
                FileName,
                SheetName,
                ref ExcelFileName
                );
        }
        /// <summary>
        /// 选择文件
        /// </summary>
        private void BtnFloorCheck_Click(object sender, EventArgs e)
        {
            //添加日志
            InitForm.AddLog("业主资料导入", "选择文件");
            // Receives the loaded table; the string argument is not used here. The grid changes
            // only at the end of this callback, so any rejection leaves the previously loaded data
            // in place.
            Action<string, DataTable> UpdateExcelDataHandler = (str, dt) =>
               {
                   //如果没有取到数据，则提示
                   if (dt == null || dt.Rows.Count == 0)
                   {
                       // An empty or null table stops here, before the header check.
                       MessageBox.Show("未检测到数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       return;
                   }                  

                   //检查是否存在指定的列
                   if (columnListOut.ToArray().All(t => dt.Columns.Contains(t)) == false)
                   {
                       // Reached when any template column name is missing; extra columns in the
                       // sheet are allowed.
                       MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       return;
                   }
                   //判断数据是否有误
                   string text = "";
                   // tt collects rows with blank required fields and text collects rows with bad
                   // formats. Both hold 1-based row numbers with a trailing comma, such as "2,5,".
                   string tt = "";
                   for (int i = 0; i < dt.Rows.Count; i++)
                   {
                       // Owner, phone, ID number and remark are not among the required cells.
                       if (dt.Rows[i]["楼座"].ToString() == "" ||
                           dt.Rows[i]["单元"].ToString() == "" ||
                           dt.Rows[i]["房间"].ToString() == "" ||
                           dt.Rows[i]["楼层"].ToString() == "" ||
                           dt.Rows[i]["建筑面积"].ToString() == "" ||
                           dt.Rows[i]["套内面积"].ToString() == "" ||
                           dt.Rows[i]["住宅/商铺"].ToString() == "" ||
                           dt.Rows[i]["计费/不计费"].ToString() == "" ||
                           dt.Rows[i]["入住/空置"].ToString() == "" ||
                           dt.Rows[i]["可租赁/不可租赁"].ToString() == "" ||
                           dt.Rows[i]["租赁单价"].ToString() == "" ||
                           dt.Rows[i]["性别"].ToString() == ""  ||
                           dt.Rows[i]["入住日期"].ToString() == "" ||
                           dt.Rows[i]["开始计费日期"].ToString() == ""
                           )
                       {
                           tt += (i + 1).ToString() + ",";
                       }
                       // The converted values are discarded; only whether they parse matters. A
                       // blank numeric cell therefore lands in both tt and text, and a row that
                       // fails parsing and the choice check appears twice in text, as in "3,3,".
                       try
                       {
                           // Convert.ToInt32 throws on "12.5", so the floor must be a whole
                           // number. The dates parse using the current culture.
                           int floor = Convert.ToInt32(dt.Rows[i]["楼层"].ToString());
                           decimal Building_Area = Convert.ToDecimal(dt.Rows[i]["建筑面积"].ToString());
                           decimal Living_Area = Convert.ToDecimal(dt.Rows[i]["套内面积"].ToString());
                           decimal Price = Convert.ToDecimal(dt.Rows[i]["租赁单价"].ToString());
                           DateTime Check_IN_Date = Convert.ToDateTime(dt.Rows[i]["入住日期"].ToString());
                           DateTime Charging_Date = Convert.ToDateTime(dt.Rows[i]["开始计费日期"].ToString());
                       }
                       catch
                       {
                           text += (i + 1).ToString() + ",";
                       }
                       //住宅商铺、是否计费、是否租赁、是否空置、性别
                       if ((dt.Rows[i]["住宅/商铺"].ToString() != "住宅" && dt.Rows[i]["住宅/商铺"].ToString() != "商铺") ||
                           (dt.Rows[i]["计费/不计费"].ToString() != "计费" && dt.Rows[i]["计费/不计费"].ToString() != "不计费") ||
                           (dt.Rows[i]["可租赁/不可租赁"].ToString() != "可租赁" && dt.Rows[i]["可租赁/不可租赁"].ToString() != "不可租赁") ||
                           (dt.Rows[i]["入住/空置"].ToString() != "入住" && dt.Rows[i]["入住/空置"].ToString() != "空置") ||
                           (dt.Rows[i]["性别"].ToString() != "男" && dt.Rows[i]["性别"].ToString() != "女"))
                       {
                           // Each choice field must exactly equal one of its two words, so
                           // surrounding spaces fail the check.
                           text += (i + 1).ToString() + ",";
                       }
                   }

                   string t = "";
                   // Both lists are merged into one warning, and any entry blocks the whole file.
                   if (tt != "")
                   {
                       t += "检测到有空行存在：\n第" + tt.ToString() + "行！\n";
                   }
                   if (text != "")
                   {
                       t += "填写的数据格式不正确：\n第" + text.ToString() + "行！\n";
                   }
                   if (t != "")
                   {
                       MessageBox.Show(t, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       return;
                   }

                   //将数据填入到表格中
                   dt.AcceptChanges();
                   // AcceptChanges on the line above leaves every row Unchanged before the table
                   // is bound.
                   dataGridView1.DataSource = dt;
                   lblpagetitle.Text = "共读取到 " + dt.Rows.Count.ToString() + " 条数据";
               };
            // The helper is given this form and the callback, which it passes the loaded table.
            excelHelper.ImportExcelToDataTable(this, UpdateExcelDataHandler, SheetName);
        }
        /// <summary>
        /// 导入文件
        /// </summary>
        private void BtnFloorInport_Click(object sender, EventArgs e)
        {
            //添加日志
            InitForm.AddLog("业主资料导入", "导入文件");
            // There is no check that the grid has rows; an empty grid produces a summary with zero
            // counts.
            RunProce();
        }

        #region 进度条执行方法
        private void RunProce()
        {
            //执行backgroundWorker
            this.backgroundWorker1.RunWorkerAsync();
            // The worker was started before the dialog is created, so processing begins while the
            // modal progress form is shown.
            ProgressForm f = new ProgressForm(this.backgroundWorker1);//实例化进度条窗体
            f.StartPosition = FormStartPosition.CenterScreen;
            // Blocks until the progress form closes, then the form is closed here.
            f.ShowDialog(this);//显示窗体
            f.Close();//关闭
        }
        /// <summary>
        /// 执行操作
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            //此为DoWork主体，执行完成便返回主体
            BackgroundWorker worker = sender as BackgroundWorker;
            // Each processed row increments exactly one of suc, fail, repeat, nofloor and nounit.
            int suc = 0;
            int fail = 0;
            int repeat = 0;
            int nofloor = 0;
            int nounit = 0;
            // These row lists get a leading comma for each entry, for example ",3,7".
            string failrow = "";
            string repeatrow = "";
            string nofloorrow = "";
            string nounitrow="";

            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                // Cells 0, 1 and 2 are read by position (building, unit, room) and assume the
                // template column order.
                string floorid = GetFloorID(dataGridView1.Rows[j].Cells[0].Value.ToString());
                // An empty string means no building with that name exists in the current
                // community.
                if (floorid != "")//获取楼座ID
                {
                    string unitid = GetUnitID(dataGridView1.Rows[j].Cells[1].Value.ToString(), floorid);
                    if (unitid != "")//获取单元ID
                    {
                        //导入方法

                        if (Checkinfo.checkrepeatstringadd2("E_Basic_Info_Room", "Room_Code", dataGridView1.Rows[j].Cells[2].Value.ToString(), "Unit_ID", Convert.ToInt32(unitid)) == 0)//检查是否存在唯一条件重复
                        {
                            // The choice words are turned into numeric codes for the insert; any
                            // word other than the first choice takes the second code.
                            string sale = "";
                            string st = "";
                            string sex = "";
                            string rt = "";
                            string status = "";

                            if (dataGridView1.Rows[j].Cells[6].Value.ToString() == "住宅")
                            {
                                sale = "1";
                            }
                            else
                            {
                                sale = "0";
                            }
                            if (dataGridView1.Rows[j].Cells[7].Value.ToString() == "计费")
                            {
                                st = "1";
                            }
                            else
                            {
                                st = "0";
                            }
                            if (dataGridView1.Rows[j].Cells[8].Value.ToString() == "入住")
                            {
                                status = "1";
                            }
                            else
                            {
                                status = "0";
                            }
                            if (dataGridView1.Rows[j].Cells[9].Value.ToString() == "可租赁")
                            {
                                rt = "1";
                            }
                            else
                            {
                                // The non-leasable choice maps to 2, while the other second
                                // choices map to 0.
                                rt = "2";
                            }
                            if (dataGridView1.Rows[j].Cells[12].Value.ToString() == "男")
                            {
                                sex = "1";
                            }
                            else
                            {
                                sex = "0";
                            }
                            // The values follow the column list in order: the residential/shop
                            // flag goes to Room_Type, the billing flag to Sale_Type, the
                            // occupied/vacant flag to Empty_Room and the leasing flag to
                            // LeaseTag_ID. Text cells go through SqlText and numeric cells are
                            // inserted as written. Style 120 of CONVERT gives the server time as
                            // yyyy-mm-dd hh:mi:ss.
                            sqlstr = "insert into E_Basic_Info_Room(Floor_ID,Unit_ID,Room_Code,Room_Floor,Building_Area,Living_Area,Room_Type,Sale_Type,Empty_Room,LeaseTag_ID,Room_LeasePrice,Room_Owner,Sex,Tel,ID_Card,Check_IN_Date,Charging_Date,Room_Mark,Room_User,Room_Date,Community_ID)" +
                                "values(" + floorid + ","+unitid+",'" + SqlText(dataGridView1.Rows[j].Cells["房间"].Value.ToString()) +
                                "'," + dataGridView1.Rows[j].Cells["楼层"].Value.ToString() +
                                "," + dataGridView1.Rows[j].Cells["建筑面积"].Value.ToString() +
                                "," + dataGridView1.Rows[j].Cells["套内面积"].Value.ToString() +
                                "," + sale + "," + st + "," + status + "," + rt +
                                "," + dataGridView1.Rows[j].Cells["租赁单价"].Value.ToString() +
                                ",'" + SqlText(dataGridView1.Rows[j].Cells["业主"].Value.ToString()) +
                                "'," + sex + ",'" + SqlText(dataGridView1.Rows[j].Cells["电话"].Value.ToString()) +
                                "','" + SqlText(dataGridView1.Rows[j].Cells["身份证号"].Value.ToString()) +
                                "','" + SqlText(dataGridView1.Rows[j].Cells["入住日期"].Value.ToString()) +
                                "','" + SqlText(dataGridView1.Rows[j].Cells["开始计费日期"].Value.ToString()) +
                                "','" + SqlText(dataGridView1.Rows[j].Cells["备注"].Value.ToString()) +
                                "','" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120),"+Main.CommunityID+")";

                            int temp = DAL.SQLHelper.Getcmd(sqlstr);
                            // Only a return value of exactly 1 counts as success; any other value
                            // is recorded as a failed row.
                            if (temp == 1)
                            {
                                suc++;                               
                            }
                            else
                            {
                                fail++;
                                failrow += "," + (j + 1).ToString();
                            }
                        }
                        else
                        {
                            // A result other than 0 from the duplicate check, for this room code
                            // within the unit, counts as a repeat.
                            repeat++;
                            repeatrow += "," + (j + 1).ToString();
                        }
                    }else
                    {
                        nounit++;
                        nounitrow += "," + (j + 1).ToString();
                    }
                    
                }
                else
                {
                nofloor++;
                nofloorrow += "," + (j + 1).ToString();
                }
                int progressPercentage;
                if (dataGridView1.Rows.Count > 1)
                {
                    // Integer division over the last index. With 5 rows, j=0 gives 0, j=2 gives
                    // 200/4=50 and j=4 gives 100.
                    progressPercentage = Convert.ToInt32((j * 100) / (dataGridView1.Rows.Count - 1));
                }
                else
                {
                    // A single row would divide by zero above, so it goes straight to 100.
                    progressPercentage = 100;
                }
                worker.ReportProgress(progressPercentage);
                // Cancellation is checked after the current row is written, so rows already
                // inserted stay in the database.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
            // Shown even after a cancel. The total is the grid's row count, not the number of rows
            // processed.
            MessageBox.Show("导入完成！\n共 " + dataGridView1.Rows.Count.ToString()
                + " 条。\n成功 " + suc.ToString() 
                +" 条。\n重复未导入 "+repeat.ToString()+" 条，行号："+repeatrow.ToString()
                +"\n楼座错误未导入 " + nofloor.ToString() + " 条，行号：" + nofloorrow.ToString()
                 + "\n单元错误未导入 " + nounit.ToString() + " 条，行号：" + nounitrow.ToString()
                + " \n其他错误未导入 " + fail.ToString() + " 条，行号：" + failrow.ToString(), "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Returns the first matching Floor_ID as a string, or "" when the name has no match in the
        /// current community.
        /// </summary>
        private string GetFloorID(string FloorName)//获取楼座ID
        {
            DataTable dt = SQLHelper.GetDatatable("select Floor_ID from E_Basic_Info_Floor where Floor_Name='" + SqlText(FloorName) + "' and Community_ID=" + Main.CommunityID + "");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0].ItemArray[0].ToString();
            }
            else
            {
                return "";
            }
        }

        private string GetUnitID(string UnitName,string FloorID)//获取单元ID
        {
            // The unit name is matched only under the given building ID, so the same unit name can
            // exist in different buildings.
            DataTable dt = SQLHelper.GetDatatable("select Unit_ID from E_Basic_Info_Unit where Unit_Name='" + SqlText(UnitName) + "' and Floor_ID=" + FloorID + "");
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
        /// Doubles each single quote so the text stays inside a SQL string literal; null becomes
        /// "".
        /// </summary>
        private static string SqlText(string value)//转义SQL字符串中的单引号
        {
            // For example, O'Brien becomes O''Brien.
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion
        #endregion

        //给DataGridView添加行号
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)//表格前面插入行号方法
        {
            try
            {
                // The number is drawn in the row header's text colour.
                SolidBrush b = new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
                int aa = 0;
                // RowIndex is 0-based, so the first row shows 1, which matches the row numbers
                // used in the messages.
                aa = Convert.ToInt32(e.RowIndex) + 1;
                string rowID = aa.ToString();
                // Drawn 10 pixels right of and 5 pixels below the row's top-left corner, inside
                // the row header area. The row's font is used, or the grid's font when the row has
                // none.
                e.Graphics.DrawString(rowID, e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, (float)(e.RowBounds.Location.X + 10), (float)(e.RowBounds.Location.Y + 5));
            }
            catch (Exception ex)
            {
                // Any drawing error is shown in a message box.
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
