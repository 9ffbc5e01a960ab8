using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace PropertyMS.DAL
{
    /// <summary>
    /// Excel帮助类（NPOI）：下载模板、读取Excel到DataTable、导出DataTable/表格/报表。
    /// 扩展名为.xlsx时写Excel 2007格式，否则写Excel 97-2003格式(.xls)。
    /// </summary>
    public class ExcelHelper
    {
        private const string Filter = "Excel 97-2003 工作簿(*.xls)|*.xls|Excel 工作簿(*.xlsx)|*.xlsx";

        public ExcelHelper()
        {
        }

        /// <summary>
        /// 下载模板：选择保存位置，写入只有列名一行的工作表
        /// </summary>
        public void SaveExcelTemplate(string[] columnNames, string fileName, string sheetName, ref string savePath)
        {
            savePath = GetSavePath(fileName);
            if (savePath == "") return;
            IWorkbook book = CreateWorkbook(savePath);
            IRow row = book.CreateSheet(sheetName).CreateRow(0);
            for (int i = 0; i < columnNames.Length; i++)
            {
                row.CreateCell(i).SetCellValue(columnNames[i]);
            }
            if (SaveWorkbook(book, savePath))
            {
                MessageBox.Show("模板下载成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 选择Excel文件，把指定工作表读成文本DataTable（第一行为列名，空行跳过），再交给callback(文件名, 数据)；
        /// 没有该工作表时数据为null
        /// </summary>
        public void ImportExcelToDataTable(Form owner, Action<string, DataTable> callback, string sheetName)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "选择文件";
            dialog.Filter = "Excel 文件(*.xls;*.xlsx)|*.xls;*.xlsx";
            if (dialog.ShowDialog(owner) != DialogResult.OK) return;
            DataTable dt;
            try
            {
                dt = ReadSheet(dialog.FileName, sheetName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取文件失败：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            callback(dialog.FileName, dt);
        }

        /// <summary>
        /// 导出DataTable（b为true时第一行写列名）
        /// </summary>
        public static void ExportToExcel(DataTable dt, bool b)
        {
            string path = GetSavePath(DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (path == "") return;
            IWorkbook book = CreateWorkbook(path);
            ISheet sheet = book.CreateSheet("Sheet1");
            WriteTable(sheet, dt, 0, b);
            if (SaveWorkbook(book, path))
            {
                MessageBox.Show("导出成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 导出DataTable（带列名）
        /// </summary>
        public static void ToExcel(DataTable dt)
        {
            ExportToExcel(dt, true);
        }

        /// <summary>
        /// 表格内容转为DataTable：每个表格列一列（列名取列的Name），每个表格行一行
        /// </summary>
        public static DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                dt.Columns.Add(column.Name, column.ValueType ?? typeof(string));
            }
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.IsNewRow) continue;
                DataRow dr = dt.NewRow();
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    dr[column.Name] = row.Cells[column.Index].Value ?? DBNull.Value;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 导出报表：生成报表后，先写报表参数（名称、值），空一行，再写明细记录
        /// </summary>
        public static void ReportToExcel(grproLib.GridppReport report, string fileName)
        {
            string path = GetSavePath(fileName);
            if (path == "") return;
            report.Generate();
            IWorkbook book = CreateWorkbook(path);
            ISheet sheet = book.CreateSheet("Sheet1");
            int rowIndex = 0;
            foreach (KeyValuePair<string, string> p in report.Parameters)
            {
                IRow row = sheet.CreateRow(rowIndex++);
                row.CreateCell(0).SetCellValue(p.Key);
                row.CreateCell(1).SetCellValue(p.Value);
            }
            WriteTable(sheet, report.Records, rowIndex == 0 ? 0 : rowIndex + 1, true);
            if (SaveWorkbook(book, path))
            {
                MessageBox.Show("导出成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region 私有方法
        private static string GetSavePath(string fileName)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "保存文件";
            dialog.Filter = Filter;
            dialog.FilterIndex = Path.GetExtension(fileName).ToLower() == ".xlsx" ? 2 : 1;
            dialog.FileName = fileName;
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
        }

        private static IWorkbook CreateWorkbook(string path)
        {
            if (Path.GetExtension(path).ToLower() == ".xlsx") return new XSSFWorkbook();
            return new HSSFWorkbook();
        }

        private static bool SaveWorkbook(IWorkbook book, string path)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    book.Write(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存文件失败：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 从第rowIndex行起写表格：数字写数值，日期写日期（有时间时带时间），其余写文本
        /// </summary>
        private static void WriteTable(ISheet sheet, DataTable dt, int rowIndex, bool header)
        {
            IWorkbook book = sheet.Workbook;
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd");
            ICellStyle timeStyle = book.CreateCellStyle();
            timeStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
            if (header)
            {
                IRow row = sheet.CreateRow(rowIndex++);
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    row.CreateCell(c).SetCellValue(dt.Columns[c].ColumnName);
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                IRow row = sheet.CreateRow(rowIndex++);
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    object value = dr[c];
                    ICell cell = row.CreateCell(c);
                    if (value == DBNull.Value)
                    {
                        continue;
                    }
                    else if (value is DateTime)
                    {
                        DateTime date = (DateTime)value;
                        cell.SetCellValue(date);
                        cell.CellStyle = date.TimeOfDay == TimeSpan.Zero ? dateStyle : timeStyle;
                    }
                    else if (value is bool)
                    {
                        cell.SetCellValue((bool)value);
                    }
                    else if (value is int || value is long || value is short || value is byte || value is decimal || value is double || value is float)
                    {
                        cell.SetCellValue(Convert.ToDouble(value));
                    }
                    else
                    {
                        cell.SetCellValue(value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 读取工作表：第一行每个非空单元格为一列（按表中顺序），以下每个非空行为一行，值为单元格显示的文本
        /// </summary>
        private static DataTable ReadSheet(string path, string sheetName)
        {
            IWorkbook book;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(fs);
            }
            ISheet sheet = book.GetSheet(sheetName);
            if (sheet == null) return null;
            DataTable dt = new DataTable(sheetName);
            IRow head = sheet.GetRow(sheet.FirstRowNum);
            if (head == null) return dt;
            List<int> cells = new List<int>();
            for (int c = Math.Max((int)head.FirstCellNum, 0); c < head.LastCellNum; c++)
            {
                string name = CellText(head.GetCell(c));
                if (name == "") continue;
                dt.Columns.Add(name, typeof(string));
                cells.Add(c);
            }
            for (int r = head.RowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null) continue;
                DataRow dr = dt.NewRow();
                bool blank = true;
                for (int i = 0; i < cells.Count; i++)
                {
                    string text = CellText(row.GetCell(cells[i]));
                    dr[i] = text;
                    if (text != "") blank = false;
                }
                if (!blank) dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 单元格文本：日期按其格式写为yyyy-MM-dd HH:mm:ss、yyyy-MM-dd或（只显示年月时）yyyy-MM，数字为不带千分位的数值
        /// </summary>
        private static string CellText(ICell cell)
        {
            if (cell == null) return "";
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue.Trim();
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "TRUE" : "FALSE";
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        DateTime date = cell.DateCellValue.Value;
                        string format = Regex.Replace(cell.CellStyle.GetDataFormatString() ?? "", "\"[^\"]*\"|\\[[^\\]]*\\]", "").ToLower();
                        if (format.Contains("h")) return date.ToString("yyyy-MM-dd HH:mm:ss");
                        return date.ToString(format.Contains("d") ? "yyyy-MM-dd" : "yyyy-MM");
                    }
                    return Convert.ToDecimal(cell.NumericCellValue).ToString(CultureInfo.InvariantCulture);
                default:
                    return "";
            }
        }
        #endregion
    }
}
