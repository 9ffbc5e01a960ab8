/*
 * Imports house lease records from an Excel sheet into the database for the current community. The
 * user first saves a blank template whose headers come from columnListOut, then picks a filled
 * file. A callback checks the headers, the required cells, the gender value and the number and
 * date formats, and binds the table to dataGridView1 only when every row passes. Importing runs
 * backgroundWorker1 under a modal progress form. Each grid row is matched to a room by its 楼座, 单元
 * and 房间 names, skipped if the room already has a lease record, and otherwise inserted as SQL
 * text, after which the new lease ID and the room status are written back.
 */
namespace PropertyMS.Setting
{
    using PropertyMS.DAL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    public class HouseLeaseImport : Form
    {
        private Button BtnFloorInport;
        private Button BtnFloorCheck;
        private Button BtnFloorDownLoad;
        private GroupBox groupBox1;
        private Button btnclose;
        private GroupBox groupBox3;
        private DataGridView dataGridView1;
        /// <summary>
        /// Shared buffer for the INSERT statement. It is reset and rebuilt for each row in
        /// backgroundWorker1_DoWork.
        /// </summary>
        private string sqlstr = "";
        private ExcelHelper excelHelper = new ExcelHelper();
        /// <summary>
        /// The order of this list sets the header order of the downloaded template. The import
        /// check requires every name here to exist as a column, and extra columns in the file are
        /// tolerated.
        /// </summary>
        private List<string> columnListOut = new List<string>() { "楼座", "单元", "房间", "租户姓名", "性别", "电话", "身份证号", "地址", "合同编号", "始租日期", "租赁周期/月", "止租日期", "押", "付", "单价", "租金金额", "已收租金", "押金金额", "账务月份", "备注" };
        private Label label1;
        private BackgroundWorker backgroundWorker1;
        private Label lblpagetitle;
        /// <summary>
        /// The template file name and the sheet name are used both when saving the template and
        /// when reading a file back.
        /// </summary>
        private string FileName = "房屋租赁模板";
        private string SheetName = "Sheet1";
        private IContainer components = null;

        public HouseLeaseImport()
        {
            this.InitializeComponent();
            // Progress reporting must be enabled, because DoWork calls ReportProgress, which
            // throws if WorkerReportsProgress is false. Cancellation support lets DoWork stop
            // early when CancellationPending is set.
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
        }

        public void Refresh_Method()
        {
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("房屋租赁导入", "查看");
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("房屋租赁导入", "关闭");
            base.Close();
        }

        private void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("房屋租赁导入", "下载模板");
            string[] columnnames = this.columnListOut.ToArray<string>();
            string savepath = string.Empty;
            // savepath is passed by ref so ExcelHelper can return the chosen location. It is not
            // used afterwards.
            this.excelHelper.SaveExcelTemplate(columnnames, this.FileName, this.SheetName, ref savepath);
        }

        private void BtnFloorCheck_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("房屋租赁导入", "选择文件");

            // Callback handed to ImportExcelToDataTable together with this form and the sheet
            // name. It validates the returned table and fills the grid only if no row has an
            // error, so the grid only ever holds rows that passed these checks.
            Action<string, DataTable> openFile = delegate(string str, DataTable dt)
            {
                // An empty or null table is rejected first. A table that lacks any template column
                // is then rejected before any row is examined.
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("未检测到数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!this.columnListOut.ToArray().All<string>(t => dt.Columns.Contains(t)))
                {
                    MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    string errorMessage = "";
                    string typeErrorRows = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Fifteen columns must be non-empty, 已收租金 among them. 电话, 身份证号, 地址, 合同编号
                        // and 备注 may be blank. Failing rows collect as 1-based numbers with a
                        // trailing comma, for example "3,5,".
                        if ((dt.Rows[i]["楼座"].ToString() == "") || (dt.Rows[i]["单元"].ToString() == "") || (dt.Rows[i]["房间"].ToString() == "") || (dt.Rows[i]["租户姓名"].ToString() == "")
                            || (dt.Rows[i]["性别"].ToString() == "") || (dt.Rows[i]["始租日期"].ToString() == "") || (dt.Rows[i]["租赁周期/月"].ToString() == "")
                            || (dt.Rows[i]["止租日期"].ToString() == "") || (dt.Rows[i]["押"].ToString() == "")
                            || (dt.Rows[i]["付"].ToString() == "") || (dt.Rows[i]["单价"].ToString() == "") || (dt.Rows[i]["租金金额"].ToString() == "")
                            || (dt.Rows[i]["押金金额"].ToString() == "") || (dt.Rows[i]["已收租金"].ToString() == "") || (dt.Rows[i]["账务月份"].ToString() == ""))
                        {
                            errorMessage = errorMessage + (i + 1).ToString() + ",";
                        }
                        // Any value other than exactly 男 or 女 counts as a type error. A blank
                        // gender therefore appears both here and in the empty-cell list.
                        if ((dt.Rows[i]["性别"].ToString() != "男") && (dt.Rows[i]["性别"].ToString() != "女"))
                        {
                            typeErrorRows = typeErrorRows + (i + 1).ToString() + ",";
                        }
                        // The parsed values are discarded. Each conversion only serves to throw on
                        // a bad format, and the catch then records the row. Blank cells are
                        // skipped here because the required check already reported them. A row can
                        // appear twice in typeErrorRows if both its gender and a parse fail.
                        try
                        {
                            if (dt.Rows[i]["账务月份"].ToString() != "")
                            {
                                // 账务月份 is expected as year and month only. Appending "-01" turns a
                                // "yyyy-MM" value into the first day of that month so it parses as
                                // a date.
                                DateTime accountMonth = Convert.ToDateTime(dt.Rows[i]["账务月份"].ToString() + "-01");
                            }
                            if (dt.Rows[i]["始租日期"].ToString() != "")
                            {
                                DateTime startDate = Convert.ToDateTime(dt.Rows[i]["始租日期"].ToString());
                            }
                            if (dt.Rows[i]["止租日期"].ToString() != "")
                            {
                                DateTime endDate = Convert.ToDateTime(dt.Rows[i]["止租日期"].ToString());
                            }
                            if (dt.Rows[i]["租赁周期/月"].ToString() != "")
                            {
                                // The lease period, 押 and 付 must be whole numbers, so a value like
                                // "1.5" throws and marks the row.
                                int monthNum = Convert.ToInt32(dt.Rows[i]["租赁周期/月"].ToString());
                            }
                            if (dt.Rows[i]["押"].ToString() != "")
                            {
                                int yaNum = Convert.ToInt32(dt.Rows[i]["押"].ToString());
                            }
                            if (dt.Rows[i]["付"].ToString() != "")
                            {
                                int fuNum = Convert.ToInt32(dt.Rows[i]["付"].ToString());
                            }
                            if (dt.Rows[i]["单价"].ToString() != "")
                            {
                                decimal price = Convert.ToDecimal(dt.Rows[i]["单价"].ToString());
                            }
                            if (dt.Rows[i]["租金金额"].ToString() != "")
                            {
                                decimal leaseMoney = Convert.ToDecimal(dt.Rows[i]["租金金额"].ToString());
                            }
                            if (dt.Rows[i]["押金金额"].ToString() != "")
                            {
                                decimal depositMoney = Convert.ToDecimal(dt.Rows[i]["押金金额"].ToString());
                            }
                            if (dt.Rows[i]["已收租金"].ToString() != "")
                            {
                                decimal startLeaseMoney = Convert.ToDecimal(dt.Rows[i]["已收租金"].ToString());
                            }
                        }
                        catch
                        {
                            typeErrorRows = typeErrorRows + (i + 1).ToString() + ",";
                        }
                    }
                    // Both lists are combined into one message, so the user sees empty-cell rows
                    // and type-error rows together and nothing is bound.
                    string text = "";
                    if (errorMessage != "")
                    {
                        text = text + "检测到有空行存在：\n第" + errorMessage.ToString() + "行！\n";
                    }
                    if (typeErrorRows != "")
                    {
                        text = text + "填写的数据类型不正确：\n第" + typeErrorRows.ToString() + "行！\n";
                    }
                    if (text != "")
                    {
                        MessageBox.Show(text, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // AcceptChanges marks all rows unchanged before binding. The grid then
                        // becomes the only source DoWork reads from.
                        dt.AcceptChanges();
                        this.dataGridView1.DataSource = dt;
                        this.lblpagetitle.Text = "共读取到 " + dt.Rows.Count.ToString() + " 条数据";
                    }
                }
            };

            this.excelHelper.ImportExcelToDataTable(this, openFile, this.SheetName);
        }

        private void BtnFloorInport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("房屋租赁导入", "导入文件");
            this.RunProce();
        }

        /// <summary>
        /// RunWorkerAsync starts the work before the dialog opens. ShowDialog blocks this method
        /// until the progress form is dismissed, and the worker is passed to that form.
        /// </summary>
        private void RunProce()
        {
            this.backgroundWorker1.RunWorkerAsync();
            ProgressForm progressForm = new ProgressForm(this.backgroundWorker1)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            progressForm.ShowDialog(this);
            progressForm.Close();
        }

        /// <summary>
        /// Doubles single quotes so a value such as O'Neil stays inside its quoted SQL literal.
        /// Null becomes an empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Parses with the current culture, then prints with the invariant culture so the SQL text
        /// uses plain digits. Both helpers throw on text that does not parse.
        /// </summary>
        private static string SqlInt(string value)
        {
            return Convert.ToInt32(value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The invariant culture always writes the decimal point as '.', so "12,5" read under a
        /// comma-decimal culture becomes 12.5 in the SQL.
        /// </summary>
        private static string SqlDecimal(string value)
        {
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs on the worker thread and reads each grid row in turn. It relies on the earlier
        /// validation having passed, because SqlInt and SqlDecimal throw on the blank or malformed
        /// cells that validation rejects. An empty grid runs no iterations and reports zero rows.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int successCount = 0;
            int otherErrorCount = 0;
            int leasedCount = 0;
            int roomErrorCount = 0;
            string otherErrorRows = "";
            string leasedRows = "";
            string roomErrorRows = "";
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // An unmatched 楼座/单元/房间 combination yields "", and the row is counted as a room
                // error.
                string roomID = this.GetRoomID(this.dataGridView1.Rows[i].Cells["楼座"].Value.ToString(), this.dataGridView1.Rows[i].Cells["单元"].Value.ToString(), this.dataGridView1.Rows[i].Cells["房间"].Value.ToString());
                if (roomID != "")
                {
                    // A nonzero result for this Room_ID within the current community means the row
                    // is counted as already leased and nothing is inserted.
                    int existingCount = Checkinfo.checkrepeatIntadd2("E_Fee_LeaseHouse", "Room_ID", roomID, "Community_ID", Convert.ToInt32(Main.CommunityID));
                    if (existingCount == 0)
                    {
                        // 女 maps to 0 and anything else maps to 1. After validation, "anything
                        // else" can only be 男.
                        string sex = "1";
                        if (this.dataGridView1.Rows[i].Cells["性别"].Value.ToString() == "女")
                        {
                            sex = "0";
                        }
                        string tenantName = SqlEscape(this.dataGridView1.Rows[i].Cells["租户姓名"].Value.ToString());
                        string tel = SqlEscape(this.dataGridView1.Rows[i].Cells["电话"].Value.ToString());
                        string idCard = SqlEscape(this.dataGridView1.Rows[i].Cells["身份证号"].Value.ToString());
                        string address = SqlEscape(this.dataGridView1.Rows[i].Cells["地址"].Value.ToString());
                        string contractCode = SqlEscape(this.dataGridView1.Rows[i].Cells["合同编号"].Value.ToString());
                        // Dates and 账务月份 are stored as the cell text, quoted and escaped. They are
                        // not converted to a date type.
                        string startDate = SqlEscape(this.dataGridView1.Rows[i].Cells["始租日期"].Value.ToString());
                        string monthNum = SqlInt(this.dataGridView1.Rows[i].Cells["租赁周期/月"].Value.ToString());
                        string endDate = SqlEscape(this.dataGridView1.Rows[i].Cells["止租日期"].Value.ToString());
                        string price = SqlDecimal(this.dataGridView1.Rows[i].Cells["单价"].Value.ToString());
                        string leaseMoney = SqlDecimal(this.dataGridView1.Rows[i].Cells["租金金额"].Value.ToString());
                        string depositMoney = SqlDecimal(this.dataGridView1.Rows[i].Cells["押金金额"].Value.ToString());
                        string yaNum = SqlInt(this.dataGridView1.Rows[i].Cells["押"].Value.ToString());
                        string fuNum = SqlInt(this.dataGridView1.Rows[i].Cells["付"].Value.ToString());
                        string billMonth = SqlEscape(this.dataGridView1.Rows[i].Cells["账务月份"].Value.ToString());
                        string leaseTypeID = "1";
                        string remark = SqlEscape(this.dataGridView1.Rows[i].Cells["备注"].Value.ToString());
                        string startLeaseMoney = SqlDecimal(this.dataGridView1.Rows[i].Cells["已收租金"].Value.ToString());
                        string billType = "1";
                        this.sqlstr = "";
                        this.sqlstr = this.sqlstr + "insert into E_Fee_LeaseHouse(";
                        this.sqlstr = this.sqlstr + "Community_ID,Room_ID,LeaseHouse_Name,LeaseHouse_Sex";
                        this.sqlstr = this.sqlstr + ",LeaseHouse_Tel,LeaseHouse_IDCard,LeaseHouse_Address,LeaseHouse_ContractCode,LeaseHouse_SDate";
                        this.sqlstr = this.sqlstr + ",LeaseHouse_MonthNum,LeaseHouse_Edate,LeaseHouse_Price,LeaseHouse_LeaseMoney,LeaseHouse_DepositMoney";
                        this.sqlstr = this.sqlstr + ",LeaseHouse_YaNum,LeaseHouse_FuNum,LeaseHouse_Month,HouseLeaseType_ID,LeaseHouse_Mark";
                        this.sqlstr = this.sqlstr + ",LeaseHouse_User,LeaseHouse_Date,LeaseHouse_StartLeaseMoney,LeaseHouse_BillType";
                        this.sqlstr = this.sqlstr + ") values(";
                        this.sqlstr = this.sqlstr + Main.CommunityID + "," + roomID + ",'" + tenantName + "'," + sex + "";
                        this.sqlstr = this.sqlstr + ",'" + tel + "','" + idCard + "','" + address + "','" + contractCode + "','" + startDate + "'";
                        this.sqlstr = this.sqlstr + "," + monthNum + ",'" + endDate + "'," + price + "," + leaseMoney + "," + depositMoney + "";
                        this.sqlstr = this.sqlstr + "," + yaNum + "," + fuNum + ",'" + billMonth + "'," + leaseTypeID + ",'" + remark + "'";
                        // CONVERT style 120 in SQL Server gives "yyyy-mm-dd hh:mi:ss" text for the
                        // entry time. The trailing select @@IDENTITY makes the batch return the
                        // new row's identity value.
                        this.sqlstr = this.sqlstr + ",'" + SqlEscape(Main.UserName) + "', CONVERT(varchar(100), GETDATE(), 120)," + startLeaseMoney + "," + billType + ");select @@IDENTITY";
                        DataTable table = SQLHelper.GetDatatable(this.sqlstr);
                        // An empty result is counted under other errors, with the row number
                        // recorded.
                        if (table.Rows.Count > 0)
                        {
                            string leaseHouseID = table.Rows[0][0].ToString();
                            // The new record's own ID is copied into LeaseHouse_ContactID. Only
                            // after that is the room's HouseLeaseStatus_ID set to "2".
                            this.UpdateLeaseHouse_ContactID(leaseHouseID);
                            successCount++;
                            this.SetRoomStatus(roomID, "2");
                        }
                        else
                        {
                            otherErrorCount++;
                            otherErrorRows = otherErrorRows + "," + (i + 1).ToString();
                        }
                    }
                    else
                    {
                        leasedCount++;
                        // Row lists here begin with a comma, for example ",2,7", unlike the
                        // trailing-comma lists in the validation step.
                        leasedRows = leasedRows + "," + (i + 1).ToString();
                    }
                }
                else
                {
                    roomErrorCount++;
                    roomErrorRows = roomErrorRows + "," + (i + 1).ToString();
                }
                int percentProgress = 0;
                // A single row would make the divisor zero, so it goes straight to 100.
                if (this.dataGridView1.Rows.Count > 1)
                {
                    // With 5 rows the divisor is 4: i=0 gives 0, i=2 gives 50 and i=4 gives 100,
                    // so the last row always reports 100.
                    percentProgress = Convert.ToInt32((i * 100) / (this.dataGridView1.Rows.Count - 1));
                }
                else
                {
                    percentProgress = 100;
                }
                worker.ReportProgress(percentProgress);
                // Cancellation is checked only after a row is fully processed, so a row already
                // inserted is never rolled back.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
            // The total is the grid row count even when the loop stopped early on cancellation, so
            // the counts may not add up to it.
            MessageBox.Show(string.Concat(new object[]
            {
                "导入完成！\n共 ", this.dataGridView1.Rows.Count.ToString(), " 条。\n成功 ", successCount.ToString(), 
                " 条。\n房间信息错误未导入 ", roomErrorCount.ToString(), " 条，行号：", roomErrorRows.ToString(), 
                "\n房屋已租赁未导入 ", leasedCount.ToString(), " 条，行号：", leasedRows.ToString(), 
                " \n其他错误未导入 ", otherErrorCount.ToString(), " 条，行号：", otherErrorRows.ToString()
            }), "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void UpdateLeaseHouse_ContactID(string ContactID)
        {
            string cmdText = "";
            // The ID comes from the database result, not the spreadsheet, so it is concatenated
            // without quoting.
            cmdText = "update E_Fee_LeaseHouse set LeaseHouse_ContactID=" + ContactID + " where LeaseHouse_ID=" + ContactID ?? "";
            SQLHelper.Getcmd(cmdText);
        }

        /// <summary>
        /// Joins room to unit to floor by their ID columns and matches the three names, limited to
        /// Main.CommunityID. When several rooms match, the first returned Room_ID is used.
        /// </summary>
        private string GetRoomID(string FloorName, string UnitName, string RoomCode)
        {
            DataTable datatable = SQLHelper.GetDatatable(string.Concat(new string[] { "select R.Room_ID from E_Basic_Info_Floor F,E_Basic_Info_Unit U,E_Basic_Info_Room R where R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and R.Room_Code='", SqlEscape(RoomCode), "' and U.Unit_Name='", SqlEscape(UnitName), "' and F.Floor_Name='", SqlEscape(FloorName), "' and R.Community_ID=", Main.CommunityID }));
            if (datatable.Rows.Count > 0)
            {
                return datatable.Rows[0].ItemArray[0].ToString();
            }
            return "";
        }

        /// <summary>
        /// Both arguments are inserted into the SQL unquoted, so callers pass numeric text.
        /// </summary>
        private void SetRoomStatus(string RoomID, string LeaseStatus)
        {
            SQLHelper.Getcmd(string.Concat(new string[] { "update E_Basic_Info_Room set HouseLeaseStatus_ID=", LeaseStatus, " where Room_ID=", RoomID }));
        }

        /// <summary>
        /// Paints a 1-based row number into each row header, 10 pixels right of and 5 pixels below
        /// the row's top-left corner. It uses the row font, or the grid's font when the row has
        /// none.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush brush = new SolidBrush(this.dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
                int rowNumber = 0;
                rowNumber = e.RowIndex + 1;
                string s = rowNumber.ToString();
                e.Graphics.DrawString(s, e.InheritedRowStyle.Font ?? ((Control)sender).Font, brush, (float)(e.RowBounds.Location.X + 10), (float)(e.RowBounds.Location.Y + 5));
            }
            catch (Exception exception)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + exception.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and disallows adding rows, so it has no placeholder new row.
        /// Rows.Count in DoWork therefore equals the number of imported data rows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(HouseLeaseImport));
            this.BtnFloorDownLoad = new System.Windows.Forms.Button();
            this.BtnFloorCheck = new System.Windows.Forms.Button();
            this.BtnFloorInport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblpagetitle = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnFloorDownLoad
            // 
            this.BtnFloorDownLoad.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnFloorDownLoad.Location = new System.Drawing.Point(5, 22);
            this.BtnFloorDownLoad.Name = "BtnFloorDownLoad";
            this.BtnFloorDownLoad.Size = new System.Drawing.Size(80, 27);
            this.BtnFloorDownLoad.TabIndex = 5;
            this.BtnFloorDownLoad.Text = "下载模板";
            this.BtnFloorDownLoad.UseVisualStyleBackColor = true;
            this.BtnFloorDownLoad.Click += new System.EventHandler(this.BtnFloorDownLoad_Click);
            // 
            // BtnFloorCheck
            // 
            this.BtnFloorCheck.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnFloorCheck.Location = new System.Drawing.Point(90, 22);
            this.BtnFloorCheck.Name = "BtnFloorCheck";
            this.BtnFloorCheck.Size = new System.Drawing.Size(80, 27);
            this.BtnFloorCheck.TabIndex = 4;
            this.BtnFloorCheck.Text = "选择文件";
            this.BtnFloorCheck.UseVisualStyleBackColor = true;
            this.BtnFloorCheck.Click += new System.EventHandler(this.BtnFloorCheck_Click);
            // 
            // BtnFloorInport
            // 
            this.BtnFloorInport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnFloorInport.Location = new System.Drawing.Point(175, 22);
            this.BtnFloorInport.Name = "BtnFloorInport";
            this.BtnFloorInport.Size = new System.Drawing.Size(80, 27);
            this.BtnFloorInport.TabIndex = 1;
            this.BtnFloorInport.Text = "导入文件";
            this.BtnFloorInport.UseVisualStyleBackColor = true;
            this.BtnFloorInport.Click += new System.EventHandler(this.BtnFloorInport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.BtnFloorDownLoad);
            this.groupBox1.Controls.Add(this.BtnFloorInport);
            this.groupBox1.Controls.Add(this.BtnFloorCheck);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new System.Drawing.Point(10, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(790, 60);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(340, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(440, 38);
            this.label1.TabIndex = 7;
            this.label1.Text = "必填：楼座、单元、房间、租户姓名、性别、始租日期、租赁周期/月、止租日期、押、付、单价、租金金额、押金金额、账务月份";
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(260, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(70, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关 闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dataGridView1);
            this.groupBox3.Location = new System.Drawing.Point(10, 52);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(790, 535);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(7, 15);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(774, 514);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            // 
            // lblpagetitle
            // 
            this.lblpagetitle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblpagetitle.AutoSize = true;
            this.lblpagetitle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpagetitle.Location = new System.Drawing.Point(15, 593);
            this.lblpagetitle.Name = "lblpagetitle";
            this.lblpagetitle.Size = new System.Drawing.Size(123, 20);
            this.lblpagetitle.TabIndex = 34;
            this.lblpagetitle.Text = "共读取到 0 条数据";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // HouseLeaseImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(809, 623);
            this.Controls.Add(this.lblpagetitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(manager.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 585);
            this.Name = "HouseLeaseImport";
            this.Text = "房屋租赁导入";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
