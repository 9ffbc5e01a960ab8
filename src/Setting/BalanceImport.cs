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
    public partial class BalanceImport : Form
    {
        #region 字段属性
        ExcelHelper excelHelper = new ExcelHelper();//Excel帮助类实例化
        List<string> columnListOut = new List<string>() { "楼座", "单元", "房间", "余额" };//Excel要导出的列名集合
        string FileName = "余额模板";//下载模板默认文件名
        string SheetName = "Sheet1";//下载模板、导入Excel默认Sheet名
        #endregion

        public BalanceImport()
        {
            this.InitializeComponent();
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;//默认允许进度条取消操作
        }

        #region 事件
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("业主余额导入", "查看");
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("业主余额导入", "关闭");
            this.Close();
        }

        /// <summary>
        /// 下载模板
        /// </summary>
        private void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("业主余额导入", "下载模板");
            string ExcelFileName = string.Empty;
            excelHelper.SaveExcelTemplate(columnListOut.ToArray(), FileName, SheetName, ref ExcelFileName);
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void BtnFloorCheck_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("业主余额导入", "选择文件");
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
                    else if (!decimal.TryParse(dt.Rows[i]["余额"].ToString(), out decimal amount))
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
            InitForm.AddLog("业主余额导入", "导入文件");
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
        /// 执行操作：按楼座、单元、房间找到本小区的房间，写入余额和余额明细；已有余额的房间不导入
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int suc = 0, fail = 0, repeat = 0, noroom = 0;
            string failrow = "", repeatrow = "", noroomrow = "";
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                DataGridViewCellCollection cells = dataGridView1.Rows[j].Cells;
                string roomid = GetRoomID(cells["楼座"].Value.ToString(), cells["单元"].Value.ToString(), cells["房间"].Value.ToString());
                if (roomid == "")
                {
                    noroom++;
                    noroomrow += "," + (j + 1).ToString();
                }
                else if (Checkinfo.checkrepeatintadd("E_Fee_Balance", "Room_ID", roomid) == 0)
                {
                    try
                    {
                        SQLHelper.ExcuteScalar("insert into E_Fee_Balance(Room_ID,Balance_Amount,Balance_User,Balance_Date,Community_ID) values(@RoomID,@Amount,@User,CONVERT(varchar(100), GETDATE(), 120),@CommunityID);" +
                            "insert into E_Fee_Balance_Detail(Room_ID,Charge_Record_ID,Business_Type,Balance_Detail_Amount,Balance_Detail_User,Balance_Detail_Date,Community_ID) values(@RoomID,0,'系统初始导入',@Amount,@User,CONVERT(varchar(100), GETDATE(), 120),@CommunityID)",
                            new SqlParameter("@RoomID", Convert.ToInt32(roomid)),
                            new SqlParameter("@Amount", Convert.ToDecimal(cells["余额"].Value.ToString())),
                            new SqlParameter("@User", Main.UserName),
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
                + " 条。\n已有余额未导入 " + repeat.ToString() + " 条，行号：" + repeatrow
                + "\n房间错误未导入 " + noroom.ToString() + " 条，行号：" + noroomrow
                + " \n其他错误未导入 " + fail.ToString() + " 条，行号：" + failrow, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private string GetRoomID(string FloorName, string UnitName, string RoomCode)//获取房间ID
        {
            DataTable dt = SQLHelper.GetDatatable("select R.Room_ID from E_Basic_Info_Room R,E_Basic_Info_Unit U,E_Basic_Info_Floor F where R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and F.Floor_Name=@Floor and U.Unit_Name=@Unit and R.Room_Code=@Room and F.Community_ID=@CommunityID",
                new SqlParameter("@Floor", FloorName), new SqlParameter("@Unit", UnitName), new SqlParameter("@Room", RoomCode),
                new SqlParameter("@CommunityID", Convert.ToInt32(Main.CommunityID)));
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
