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
    public partial class ParkingImport : Form
    {
        #region 字段属性
        ExcelHelper excelHelper = new ExcelHelper();//Excel帮助类实例化
        List<string> columnListOut = new List<string>() { "车位区域", "车位", "排序", "租赁费用", "租赁单价", "管理费用", "管理费单价" };//Excel要导出的列名集合
        string FileName = "车位模板";//下载模板默认文件名
        string SheetName = "Sheet1";//下载模板、导入Excel默认Sheet名
        #endregion

        public ParkingImport()
        {
            this.InitializeComponent();
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;//默认允许进度条取消操作
        }

        #region 事件
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("车位资料导入", "查看");
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位资料导入", "关闭");
            this.Close();
        }

        /// <summary>
        /// 下载模板
        /// </summary>
        private void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位资料导入", "下载模板");
            string ExcelFileName = string.Empty;
            excelHelper.SaveExcelTemplate(columnListOut.ToArray(), FileName, SheetName, ref ExcelFileName);
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void BtnFloorCheck_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("车位资料导入", "选择文件");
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
                    if (columnListOut.Any(c => dt.Rows[i][c].ToString() == ""))
                    {
                        tt += (i + 1).ToString() + ",";
                    }
                    else if (!int.TryParse(dt.Rows[i]["排序"].ToString(), out int ord) ||
                        !decimal.TryParse(dt.Rows[i]["租赁单价"].ToString(), out decimal fee) ||
                        !decimal.TryParse(dt.Rows[i]["管理费单价"].ToString(), out decimal managefee))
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
            InitForm.AddLog("车位资料导入", "导入文件");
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
        /// 执行操作：车位区域须已存在，租赁费用、管理费用为车位租赁类、车位管理类的收费项目，车位编号在本小区内已存在的不导入
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int suc = 0, fail = 0, repeat = 0, noarea = 0, nofee = 0;
            string failrow = "", repeatrow = "", noarearow = "", nofeerow = "";
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                DataGridViewCellCollection cells = dataGridView1.Rows[j].Cells;
                string areaid = GetID("select Parking_Area_ID from E_Basic_Parking_Area where Parking_Area_Name=@Name and Community_ID=@CommunityID", cells["车位区域"].Value.ToString());
                string leaseid = GetID("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name=@Name and Charging_ParkFeeType=1 and Charging_Item_ID_Contact=0 and Community_ID=@CommunityID", cells["租赁费用"].Value.ToString());
                string manageid = GetID("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name=@Name and Charging_ParkFeeType=2 and Charging_Item_ID_Contact=0 and Community_ID=@CommunityID", cells["管理费用"].Value.ToString());
                string code = cells["车位"].Value.ToString();
                if (areaid == "")
                {
                    noarea++;
                    noarearow += "," + (j + 1).ToString();
                }
                else if (leaseid == "" || manageid == "")
                {
                    nofee++;
                    nofeerow += "," + (j + 1).ToString();
                }
                else if (Checkinfo.checkrepeatstringadd2("E_Basic_Parking_Item", "Parking_Item_Code", code, "Community_ID", Convert.ToInt32(Main.CommunityID)) == 0)
                {
                    try
                    {
                        SQLHelper.ExcuteScalar("insert into E_Basic_Parking_Item(Parking_Area_ID,Parking_Item_Code,Parking_Item_Ord,Parking_Item_LeaseID,Parking_Item_Fee,Parking_Item_ManageID,Parking_Item_ManageFee,Parking_Status_ID,Community_ID) values(@AreaID,@Code,@Ord,@LeaseID,@Fee,@ManageID,@ManageFee,1,@CommunityID)",
                            new SqlParameter("@AreaID", Convert.ToInt32(areaid)),
                            new SqlParameter("@Code", code),
                            new SqlParameter("@Ord", Convert.ToInt32(cells["排序"].Value.ToString())),
                            new SqlParameter("@LeaseID", Convert.ToInt32(leaseid)),
                            new SqlParameter("@Fee", Convert.ToDecimal(cells["租赁单价"].Value.ToString())),
                            new SqlParameter("@ManageID", Convert.ToInt32(manageid)),
                            new SqlParameter("@ManageFee", Convert.ToDecimal(cells["管理费单价"].Value.ToString())),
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
                + "\n车位区域错误未导入 " + noarea.ToString() + " 条，行号：" + noarearow
                + "\n收费项目错误未导入 " + nofee.ToString() + " 条，行号：" + nofeerow
                + " \n其他错误未导入 " + fail.ToString() + " 条，行号：" + failrow, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private string GetID(string sql, string name)//按名称获取本小区的ID
        {
            DataTable dt = SQLHelper.GetDatatable(sql, new SqlParameter("@Name", name), new SqlParameter("@CommunityID", Convert.ToInt32(Main.CommunityID)));
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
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
