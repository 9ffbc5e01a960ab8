/*
 * Import dialog whose subclasses supply the columns, the row format check and the per-row insert.
 * Choosing a file reads a sheet and rejects it unless every template column exists and every row
 * is filled and passes RowOk; a passing sheet is bound to the grid. Importing runs a background
 * worker that calls CheckRow for each grid row. The worker runs the returned insert when no skip
 * reason comes back and counts skipped rows per reason, while a modal progress form follows it.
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
    /// <summary>
    /// 楼座/单元/车位/余额导入对话框（RoomImport 的做法）：下载模板、选择文件（检查列名、空行、格式）、导入（进度条，逐行导入并汇总）。
    /// 四个导入窗体共用本窗体（ImportDialog.Designer.cs），标题和必填说明来自构造参数。
    /// </summary>
    public abstract partial class ImportDialog : Form
    {
        ExcelHelper excelHelper = new ExcelHelper();//Excel帮助类实例化
        /// <summary>
        /// The same list drives the template header, the column check when a file is chosen and the
        /// required-field text.
        /// </summary>
        protected List<string> columnListOut;//Excel要导出的列名集合
        string Title;
        string FileName;//下载模板默认文件名
        string SheetName = "Sheet1";//下载模板、导入Excel默认Sheet名
        /// <summary>
        /// Holds the reasons CheckRow may return; a returned string found here counts the row under
        /// that reason instead of inserting it.
        /// </summary>
        string[] Skips;//未导入的原因（第一个为重复）

        /// <summary>
        /// Columns are kept in the order given, and that order is used for the template header and
        /// the 必填 label.
        /// </summary>
        protected ImportDialog(string title, string fileName, string[] skips, params string[] columns)
        {
            InitializeComponent();
            Title = title;
            FileName = fileName;
            Skips = skips;
            columnListOut = columns.ToList();
            this.Name = GetType().Name;
            this.Text = title;
            label1.Text = "必填：" + string.Join("、", columns);
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;//默认允许进度条取消操作
        }

        /// <summary>数据格式是否正确（各列都已填写）。</summary>
        protected abstract bool RowOk(DataRow r);

        /// <summary>检查一行：不导入的原因（Skips 之一），可导入时为 null；insert 写入这一行（出错计为其他错误）。</summary>
        protected abstract string CheckRow(DataGridViewCellCollection cells, out Action insert);

        /// <summary>本小区中按名称查到的ID（sql 用 @Name、@CommunityID），没有时为空串。</summary>
        protected static string GetID(string sql, string name)
        {
            DataTable dt = SQLHelper.GetDatatable(sql, new System.Data.SqlClient.SqlParameter("@Name", name),
                new System.Data.SqlClient.SqlParameter("@CommunityID", Convert.ToInt32(Main.CommunityID)));
            // Returns the first column of the first row, so with duplicate names the first row the
            // database returns wins; no row gives an empty string.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        #region 事件
        protected void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog(Title, "查看");
        }

        protected void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(Title, "关闭");
            this.Close();
        }

        /// <summary>
        /// 下载模板
        /// </summary>
        protected void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(Title, "下载模板");
            string ExcelFileName = string.Empty;
            excelHelper.SaveExcelTemplate(columnListOut.ToArray(), FileName, SheetName, ref ExcelFileName);
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        protected void BtnFloorCheck_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(Title, "选择文件");
            Action<string, DataTable> UpdateExcelDataHandler = (str, dt) =>
            {
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("未检测到数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Every template column must exist; extra columns in the sheet are allowed.
                if (columnListOut.ToArray().All(t => dt.Columns.Contains(t)) == false)
                {
                    MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //判断数据是否有误
                string text = "";
                string tt = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row with any empty template cell is listed as empty and not also checked
                    // with RowOk. Row numbers are 1-based and comma-terminated, e.g. 2,5,.
                    if (columnListOut.Any(c => dt.Rows[i][c].ToString() == ""))
                    {
                        tt += (i + 1).ToString() + ",";
                    }
                    else if (!RowOk(dt.Rows[i]))
                    {
                        text += (i + 1).ToString() + ",";
                    }
                }
                string t = "";
                if (tt != "") t += "检测到有空行存在：\n第" + tt + "行！\n";
                if (text != "") t += "填写的数据格式不正确：\n第" + text + "行！\n";
                // Any problem row rejects the whole file and leaves the grid as it was.
                if (t != "")
                {
                    MessageBox.Show(t, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                dt.AcceptChanges();
                dataGridView1.DataSource = dt;
                lblpagetitle.Text = "共读取到 " + dt.Rows.Count.ToString() + " 条数据";
            };
            excelHelper.ImportExcelToDataTable(this, UpdateExcelDataHandler, SheetName);
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        protected void BtnFloorInport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(Title, "导入文件");
            RunProce();
        }

        #region 进度条执行方法
        private void RunProce()
        {
            // The worker starts before the modal progress form opens; ShowDialog blocks until that
            // form closes.
            backgroundWorker1.RunWorkerAsync();
            ProgressForm f = new ProgressForm(backgroundWorker1);//实例化进度条窗体
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);
            f.Close();
        }

        /// <summary>
        /// 执行操作：逐行检查并导入，按原因汇总未导入的行
        /// </summary>
        protected void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            int suc = 0, fail = 0;
            string failrow = "";
            int[] skip = new int[Skips.Length];
            string[] skiprow = Skips.Select(s => "").ToArray();
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                // IndexOf gives -1 for null or for any string not in Skips, so those rows are
                // inserted.
                int k = Array.IndexOf(Skips, CheckRow(dataGridView1.Rows[j].Cells, out Action insert));
                if (k < 0)
                {
                    try
                    {
                        insert();
                        suc++;
                    }
                    catch
                    {
                        // Any exception from insert counts the row as an other error, and the loop
                        // goes on.
                        fail++;
                        failrow += "," + (j + 1).ToString();
                    }
                }
                else
                {
                    skip[k]++;
                    skiprow[k] += "," + (j + 1).ToString();
                }
                // The percent is scaled so the last row reports 100, e.g. 5 rows give 0, 25, 50,
                // 75, 100; a single row reports 100 at once.
                backgroundWorker1.ReportProgress(dataGridView1.Rows.Count > 1 ? (j * 100) / (dataGridView1.Rows.Count - 1) : 100);
                // Cancelling stops after the current row, and rows already inserted stay; the
                // summary still shows the full grid count.
                if (backgroundWorker1.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
            // Each row list starts with a comma, e.g. ,3,7, and each Skips reason gets its own
            // line.
            MessageBox.Show("导入完成！\n共 " + dataGridView1.Rows.Count.ToString()
                + " 条。\n成功 " + suc.ToString()
                + " 条。\n" + string.Join("\n", Skips.Select((s, k) => s + "未导入 " + skip[k].ToString() + " 条，行号：" + skiprow[k]))
                + " \n其他错误未导入 " + fail.ToString() + " 条，行号：" + failrow, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
        #endregion

        //给DataGridView添加行号
        protected void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number 10 pixels right and 5 down from the row's top-left
            // corner, in the header text colour.
            SolidBrush b = new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
            e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, (float)(e.RowBounds.Location.X + 10), (float)(e.RowBounds.Location.Y + 5));
        }
    }
}
