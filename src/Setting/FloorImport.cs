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
    public partial class FloorImport : Form
    {
        #region 字段属性
        ExcelHelper excelHelper = new ExcelHelper();//Excel帮助类实例化
        List<string> columnListOut = new List<string>() { "楼座", "排序" };//Excel要导出的列名集合
        string FileName = "楼座模板";//下载模板默认文件名
        string SheetName = "Sheet1";//下载模板、导入Excel默认Sheet名
        #endregion

        public FloorImport()
        {
            this.InitializeComponent();
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;//默认允许进度条取消操作
        }

        #region 事件
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("楼座资料导入", "查看");
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("楼座资料导入", "关闭");
            this.Close();
        }

        /// <summary>
        /// 下载模板
        /// </summary>
        private void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("楼座资料导入", "下载模板");
            string ExcelFileName = string.Empty;
            excelHelper.SaveExcelTemplate(columnListOut.ToArray(), FileName, SheetName, ref ExcelFileName);
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void BtnFloorCheck_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("楼座资料导入", "选择文件");
            Action<string, DataTable> UpdateExcelDataHandler = (str, dt) =>
            {
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("未检测到数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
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
                    if (dt.Rows[i]["楼座"].ToString() == "" || dt.Rows[i]["排序"].ToString() == "")
                    {
                        tt += (i + 1).ToString() + ",";
                    }
                    else if (!int.TryParse(dt.Rows[i]["排序"].ToString(), out int ord))
                    {
                        text += (i + 1).ToString() + ",";
                    }
                }
                string t = "";
                if (tt != "") t += "检测到有空行存在：\n第" + tt + "行！\n";
                if (text != "") t += "填写的数据格式不正确：\n第" + text + "行！\n";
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
        private void BtnFloorInport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("楼座资料导入", "导入文件");
            RunProce();
        }

        #region 进度条执行方法
        private void RunProce()
        {
            this.backgroundWorker1.RunWorkerAsync();
            ProgressForm f = new ProgressForm(this.backgroundWorker1);//实例化进度条窗体
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);
            f.Close();
        }

        /// <summary>
        /// 执行操作：楼座名称在本小区内已存在的不导入
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int suc = 0, fail = 0, repeat = 0;
            string failrow = "", repeatrow = "";
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                string name = dataGridView1.Rows[j].Cells["楼座"].Value.ToString();
                if (Checkinfo.checkrepeatstringadd2("E_Basic_Info_Floor", "Floor_Name", name, "Community_ID", Convert.ToInt32(Main.CommunityID)) == 0)
                {
                    try
                    {
                        SQLHelper.ExcuteScalar("insert into E_Basic_Info_Floor(Floor_Name,Floor_Ord,Community_ID) values(@Name,@Ord,@CommunityID)",
                            new SqlParameter("@Name", name),
                            new SqlParameter("@Ord", Convert.ToInt32(dataGridView1.Rows[j].Cells["排序"].Value.ToString())),
                            new SqlParameter("@CommunityID", Convert.ToInt32(Main.CommunityID)));
                        suc++;
                    }
                    catch
                    {
                        fail++;
                        failrow += "," + (j + 1).ToString();
                    }
                }
                else
                {
                    repeat++;
                    repeatrow += "," + (j + 1).ToString();
                }
                worker.ReportProgress(dataGridView1.Rows.Count > 1 ? (j * 100) / (dataGridView1.Rows.Count - 1) : 100);
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
            MessageBox.Show("导入完成！\n共 " + dataGridView1.Rows.Count.ToString()
                + " 条。\n成功 " + suc.ToString()
                + " 条。\n重复未导入 " + repeat.ToString() + " 条，行号：" + repeatrow
                + " \n其他错误未导入 " + fail.ToString() + " 条，行号：" + failrow, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
        #endregion

        //给DataGridView添加行号
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            SolidBrush b = new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
            e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, (float)(e.RowBounds.Location.X + 10), (float)(e.RowBounds.Location.Y + 5));
        }
    }
}
