/*
 * Builds a per-item carry-over summary for the chosen month. A single query lists each charging
 * item set to carry over in this community, with its opening balance and three subqueried totals.
 * The closing balance column is then computed in memory from those totals before the table is
 * bound to the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 转收入汇总表：截至所选月份，按结转的收费项目汇总 期初结余、累计收款（收款日期在该月底之前的已收应收）、
    /// 本月结转、累计结转，期末结余 = 期初结余 + 累计收款 − 累计结转。
    /// </summary>
    public class JieZhuanReport : Form
    {
        private DataGridView dtgv = new DataGridView();
        private Panel panel1 = new Panel();
        private DateTimePicker TxtMonth = new DateTimePicker();
        private Button btnsele = new Button();
        private Button btnclose = new Button();

        public JieZhuanReport()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F);
            panel1.Dock = DockStyle.Top;
            panel1.Height = 43;
            panel1.Controls.Add(new Label { Text = "统计月份：", Font = f, AutoSize = true, Location = new Point(12, 12) });
            TxtMonth.Name = "TxtMonth";
            TxtMonth.Font = f;
            TxtMonth.Format = DateTimePickerFormat.Custom;
            TxtMonth.CustomFormat = "yyyy-MM";
            TxtMonth.Location = new Point(87, 9);
            TxtMonth.Size = new Size(100, 26);
            btnsele.Name = "btnsele";
            btnsele.Text = "统计";
            btnsele.Image = Properties.Resources.按钮统计;
            btnsele.Location = new Point(200, 8);
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Properties.Resources.按钮关闭;
            btnclose.Location = new Point(275, 8);
            foreach (Button b in new[] { btnsele, btnclose })
            {
                b.Font = f;
                b.Size = new Size(65, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
            }
            btnsele.Click += (s, e) => { InitForm.AddLog("转收入汇总表", "统计"); Refresh_Method(); };
            btnclose.Click += (s, e) => { InitForm.AddLog("转收入汇总表", "关闭"); Close(); };
            panel1.Controls.AddRange(new Control[] { TxtMonth, btnsele, btnclose });
            dtgv.Name = "dtgv";
            dtgv.Dock = DockStyle.Fill;
            dtgv.ReadOnly = true;
            dtgv.AllowUserToAddRows = false;
            Controls.Add(dtgv);
            Controls.Add(panel1);
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            Name = "JieZhuanReport";
            Text = "转收入汇总表";
            Load += (s, e) => { InitForm.AddLog("转收入汇总表", "查看"); Refresh_Method(); };
        }

        public void Refresh_Method()
        {
            string month = TxtMonth.Value.ToString("yyyy-MM");
            // @end is the first day of the month after the chosen one, so Charge_Record_Date<@end
            // counts collections through the whole chosen month; a December pick rolls into
            // January of the next year through AddMonths.
            DateTime end = new DateTime(TxtMonth.Value.Year, TxtMonth.Value.Month, 1).AddMonths(1);
            DataTable dt = SQLHelper.GetDatatable("select I.Charging_Item_Name '收费项目',ISNULL(S.JieZhuan_Setting_StartMoney,0) '期初结余',"
                + "ISNULL((select SUM(R.Fee_Amount) from E_Fee_Accounts_Receivable R,E_Fee_Charge_Record C where R.Charge_Record_ID=C.Charge_Record_ID and R.Charging_Item_ID=S.Charging_Item_ID and R.Receive_Fee_Status=1 and R.Receive_Fee_Void=0 and C.Charge_Record_Date<@end),0) '累计收款',"
                + "ISNULL((select SUM(R.Fee_Amount) from E_Basic_JieZhuan_Detail D,E_Basic_JieZhuan_Zong Z,E_Fee_Accounts_Receivable R where D.JieZhuan_Zong_ID=Z.JieZhuan_Zong_ID and D.Accounts_Receivable_ID=R.Accounts_Receivable_ID and R.Charging_Item_ID=S.Charging_Item_ID and Z.JieZhuan_Zong_Month=@month),0) '本月结转',"
                + "ISNULL((select SUM(R.Fee_Amount) from E_Basic_JieZhuan_Detail D,E_Basic_JieZhuan_Zong Z,E_Fee_Accounts_Receivable R where D.JieZhuan_Zong_ID=Z.JieZhuan_Zong_ID and D.Accounts_Receivable_ID=R.Accounts_Receivable_ID and R.Charging_Item_ID=S.Charging_Item_ID and Z.JieZhuan_Zong_Month<=@month),0) '累计结转'"
                + " from E_Basic_JieZhuan_Setting S,E_Basic_Charging_Item I where S.Charging_Item_ID=I.Charging_Item_ID and S.JieZhuan_Setting_IsNo=1 and I.Community_ID=@c order by I.Charging_Item_Ord Asc",
                new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)), new SqlParameter("@month", month), new SqlParameter("@end", end));
            // Closing balance is opening plus cumulative collected minus cumulative carried, e.g.
            // 100 + 500 − 450 = 150; the month's own carry-over is displayed but not used here,
            // because the cumulative figure already includes it.
            dt.Columns.Add("期末结余", typeof(decimal));
            foreach (DataRow r in dt.Rows)
            {
                r["期末结余"] = Convert.ToDecimal(r["期初结余"]) + Convert.ToDecimal(r["累计收款"]) - Convert.ToDecimal(r["累计结转"]);
            }
            dtgv.DataSource = dt;
        }
    }
}
