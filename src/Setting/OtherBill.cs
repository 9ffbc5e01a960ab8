/*
 * Shows one other-income or expense voucher through a report template and prints it. On load the
 * voucher row is read together with its type, status, payment method and community names; the
 * template is then shown, and its parameters are filled from that row through a callback. Printing
 * logs the action and raises the stored print count before sending the report to the printer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;
using grproLib;

namespace PropertyMS.Setting
{
    /// <summary>其他收支单据（EditID = Usual_Other_ID）：按模板 Report\OtherBill.grf 显示，"打印"后打印次数加一。</summary>
    public class OtherBill : Form
    {
        /// <summary>
        /// Set by the opener before the form is shown; Load reads the voucher by this ID.
        /// </summary>
        public string EditID = "";
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnPrint, btnclose;
        private GridppReport Report = new GridppReportClass();
        /// <summary>
        /// Null when no voucher matches EditID; printing then stays disabled and the template
        /// parameters are left unset.
        /// </summary>
        private DataRow Bill;

        public OtherBill()
        {
            Name = "OtherBill";
            Text = "其他收支单据";
            Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ClientSize = new Size(760, 460);
            MaximizeBox = false;
            MinimizeBox = false;
            axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer { Name = "axGRDisplayViewer1", Dock = DockStyle.Fill };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };
            BtnPrint = new Button { Name = "BtnPrint", Text = "打印", Image = Properties.Resources.按钮打印, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Size = new Size(70, 29) };
            btnclose = new Button { Name = "btnclose", Text = "关闭", Image = Properties.Resources.按钮关闭, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Size = new Size(70, 29) };
            BtnPrint.Click += BtnPrint_Click;
            btnclose.Click += (s, e) => { InitForm.AddLog("其他收支", "单据关闭"); Close(); };
            bar.Controls.Add(BtnPrint);
            bar.Controls.Add(btnclose);
            // The fill-docked viewer is added before the top bar, so the bar docks first and the
            // viewer takes the remaining space.
            Controls.Add(axGRDisplayViewer1);
            Controls.Add(bar);
            // GetData must run before GetReport, because the report's initialize callback reads
            // Bill.
            Load += (s, e) => { InitForm.AddLog("其他收支", "查看单据"); GetData(); GetReport(); };
        }

        private void GetData()
        {
            DataTable dt = LeaseDb.Table("select R.Usual_Other_ID,R.Usual_Other_BillDate,R.Usual_Other_Name,R.Usual_Other_SDate,R.Usual_Other_EDate,R.Usual_Other_Amount,R.Usual_Other_Mark,R.Usual_Other_User,T.Other_Bill_Type_Name,S.Other_Bill_Status_Name,M.ReceiveMoney_Name,C.Community_Name from U_Basic_Other_Record R left join Sys_Other_Bill_Type T on R.Other_Bill_Type_ID=T.Other_Bill_Type_ID " +
                "left join Sys_Other_Bill_Status S on R.Other_Bill_Status_ID=S.Other_Bill_Status_ID left join E_Basic_ReceiveMoney M on R.ReceiveMoney_ID=M.ReceiveMoney_ID left join E_Basic_Info_Community C on R.Community_ID=C.Community_ID where R.Usual_Other_ID=@p0", EditID);
            Bill = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            BtnPrint.Enabled = Bill != null;
        }

        private void GetReport()
        {
            GridReportHelper.Show(Report, axGRDisplayViewer1, "OtherBill.grf", ReportInitialize, null);
        }

        /// <summary>
        /// Formats a date column as yyyy-MM-dd and turns a database null into an empty string, so
        /// an unset date prints as a blank.
        /// </summary>
        private static string Day(object d) { return d == DBNull.Value ? "" : Convert.ToDateTime(d).ToString("yyyy-MM-dd"); }

        private void ReportInitialize()
        {
            if (Bill == null) return;
            Report.ParameterByName("小区名称").AsString = Bill["Community_Name"].ToString();
            Report.ParameterByName("单据编号").AsString = Bill["Usual_Other_ID"].ToString();
            Report.ParameterByName("收支类型").AsString = Bill["Other_Bill_Type_Name"].ToString();
            Report.ParameterByName("业务日期").AsString = Day(Bill["Usual_Other_BillDate"]);
            Report.ParameterByName("名称").AsString = Bill["Usual_Other_Name"].ToString();
            // The period is the start and end dates joined by 至; a missing end date prints the
            // start date, then 至, then nothing.
            Report.ParameterByName("费用周期").AsString = Day(Bill["Usual_Other_SDate"]) + " 至 " + Day(Bill["Usual_Other_EDate"]);
            Report.ParameterByName("收支方式").AsString = Bill["ReceiveMoney_Name"].ToString();
            // Amounts print with two decimals, so 1234.5 becomes 1234.50.
            Report.ParameterByName("金额").AsString = Convert.ToDecimal(Bill["Usual_Other_Amount"]).ToString("#0.00");
            Report.ParameterByName("单据状态").AsString = Bill["Other_Bill_Status_Name"].ToString();
            Report.ParameterByName("备注").AsString = Bill["Usual_Other_Mark"].ToString();
            Report.ParameterByName("操作员").AsString = Bill["Usual_Other_User"].ToString();
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("其他收支", "打印单据");
            // The print count is raised before the print call, keyed by EditID.
            LeaseDb.Scalar("update U_Basic_Other_Record set Usual_Other_Print=Usual_Other_Print+1 where Usual_Other_ID=@p0", EditID);
            Report.Print(true);
        }
    }
}
