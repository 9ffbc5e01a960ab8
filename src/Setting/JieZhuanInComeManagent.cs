/*
 * Carries collected fees over into income for the current community. The carry-over button totals
 * every receivable that matches Candidates up to the chosen month. It then writes one header row
 * and one detail row per receivable, and refreshes the grid of past carry-overs. Because
 * Candidates excludes any receivable already in the detail table, each receivable is carried at
 * most once, and undoing the newest header frees its receivables for a later run. Both action
 * buttons start disabled and are enabled on load only when a matching permission entry such as
 * JieZhuanInComeManagent-btnadd is present.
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
    /// 结转收入：把已收款、未作废、收费项目设为“结转”（E_Basic_JieZhuan_Setting）且账务月份不晚于结转月份、尚未结转的
    /// 应收，结转为该月收入：一张结转单据（E_Basic_JieZhuan_Zong）及其明细（E_Basic_JieZhuan_Detail）。
    /// 只能撤销最近一次结转。
    /// </summary>
    public class JieZhuanInComeManagent : Form
    {
        private DataGridView dtgv = new DataGridView();
        private Panel panel1 = new Panel();
        private DateTimePicker TxtMonth = new DateTimePicker();
        private Button btnadd, btndelete, btnclose;

        public JieZhuanInComeManagent()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        /// <summary>
        /// Buttons sit in one row on the top panel; a caption longer than two characters gets width
        /// 100, otherwise 65, so 撤销结转 at x 275 ends at 375, before the close button at 385.
        /// </summary>
        private Button AddButton(string name, string text, Image img, int x, EventHandler click)
        {
            Button b = new Button { Name = name, Text = text, Image = img, Font = new Font("微软雅黑", 10F), Location = new Point(x, 8), Size = new Size(text.Length > 2 ? 100 : 65, 27),
                ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            b.Click += click;
            panel1.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            panel1.Dock = DockStyle.Top;
            panel1.Height = 43;
            panel1.Controls.Add(new Label { Text = "结转月份：", Font = new Font("微软雅黑", 10F), AutoSize = true, Location = new Point(12, 12) });
            TxtMonth.Name = "TxtMonth";
            TxtMonth.Font = new Font("微软雅黑", 10F);
            TxtMonth.Format = DateTimePickerFormat.Custom;
            TxtMonth.CustomFormat = "yyyy-MM";
            TxtMonth.Location = new Point(87, 9);
            TxtMonth.Size = new Size(100, 26);
            panel1.Controls.Add(TxtMonth);
            btnadd = AddButton("btnadd", "结转", Properties.Resources.按钮保存, 200, btnadd_Click);
            btndelete = AddButton("btndelete", "撤销结转", Properties.Resources.按钮删除, 275, btndelete_Click);
            btnclose = AddButton("btnclose", "关闭", Properties.Resources.按钮关闭, 385, (s, e) => { InitForm.AddLog("结转收入", "关闭"); Close(); });
            btnadd.Enabled = btndelete.Enabled = false;
            dtgv.Name = "dtgv";
            dtgv.Dock = DockStyle.Fill;
            dtgv.ReadOnly = true;
            dtgv.AllowUserToAddRows = false;
            dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Controls.Add(dtgv);
            Controls.Add(panel1);
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            Name = "JieZhuanInComeManagent";
            Text = "结转收入";
            Load += (s, e) =>
            {
                InitForm.AddLog("结转收入", "查看");
                btnadd.Enabled = Main.HP.ContainsValue(Name + "-btnadd");
                btndelete.Enabled = Main.HP.ContainsValue(Name + "-btndelete");
                Refresh_Method();
            };
        }

        private static SqlParameter Community() { return new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)); }

        public void Refresh_Method()
        {
            dtgv.DataSource = SQLHelper.GetDatatable("select JieZhuan_Zong_ID,JieZhuan_Zong_RowID '序号',JieZhuan_Zong_Title '结转单据',JieZhuan_Zong_Month '结转月份',JieZhuan_Zong_Money '结转金额',"
                + "(select count(*) from E_Basic_JieZhuan_Detail D where D.JieZhuan_Zong_ID=Z.JieZhuan_Zong_ID) '明细条数',JieZhuan_Zong_User '操作人',JieZhuan_Zong_Date '操作日期'"
                + " from E_Basic_JieZhuan_Zong Z where Community_ID=@c order by JieZhuan_Zong_ID Desc", Community());
            // Column 0 is JieZhuan_Zong_ID, which is kept for the row but hidden from the user.
            if (dtgv.Columns.Count > 0)
            {
                dtgv.Columns[0].Visible = false;
            }
        }

        /// <summary>可结转的应收：已收、未作废、项目设为结转、账务月份不晚于 @month、未结转过</summary>
        private const string Candidates = " from E_Fee_Accounts_Receivable R where R.Community_ID=@c and R.Receive_Fee_Status=1 and R.Receive_Fee_Void=0 and R.Account_Month<=@month"
            + " and R.Charging_Item_ID in (select Charging_Item_ID from E_Basic_JieZhuan_Setting where JieZhuan_Setting_IsNo=1)"
            + " and R.Accounts_Receivable_ID not in (select Accounts_Receivable_ID from E_Basic_JieZhuan_Detail)";

        private void btnadd_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结转收入", "结转");
            string month = TxtMonth.Value.ToString("yyyy-MM");
            SqlParameter Month() => new SqlParameter("@month", month);
            // One pass over the same filter yields the count and the total; ISNULL makes the total
            // 0 rather than null when nothing matches, and a zero count stops here before any row
            // is written.
            DataTable sum = SQLHelper.GetDatatable("select count(*),ISNULL(SUM(R.Fee_Amount),0)" + Candidates, Community(), Month());
            if (sum.Rows.Count == 0 || Convert.ToInt32(sum.Rows[0][0]) == 0)
            {
                MessageBox.Show("没有可结转的收入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定将 " + month + " 及以前的 " + sum.Rows[0][0] + " 条已收费用（￥" + sum.Rows[0][1] + "）结转为收入吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // The display number is the community's existing header count plus one, e.g. four
            // earlier headers give row 5 and a title ending in 结转005.
            int row = Convert.ToInt32(SQLHelper.GetDatatable("select count(*) from E_Basic_JieZhuan_Zong where Community_ID=@c", Community()).Rows[0][0]) + 1;
            // select @@IDENTITY returns the key of the header just inserted, which becomes @zong
            // for the detail insert.
            object id = SQLHelper.ExcuteScalar("insert into E_Basic_JieZhuan_Zong(JieZhuan_Zong_RowID,JieZhuan_Zong_Title,JieZhuan_Zong_Month,JieZhuan_Zong_Money,JieZhuan_Zong_User,JieZhuan_Zong_Date,Community_ID) values(@row,@title,@month,@money,@user,@date,@c);select @@IDENTITY",
                new SqlParameter("@row", row), new SqlParameter("@title", month + "结转" + row.ToString("000")), Month(), new SqlParameter("@money", Convert.ToDecimal(sum.Rows[0][1])),
                new SqlParameter("@user", Main.UserName ?? ""), new SqlParameter("@date", DateTime.Now), Community());
            // Re-runs Candidates to copy each matching receivable into the detail table under the
            // new header, so the header total and the detail rows come from the same filter.
            SQLHelper.ExcuteScalar("insert into E_Basic_JieZhuan_Detail(JieZhuan_Zong_ID,Accounts_Receivable_ID,Community_ID) select @zong,R.Accounts_Receivable_ID,R.Community_ID" + Candidates,
                new SqlParameter("@zong", Convert.ToInt32(id)), Community(), Month());
            MessageBox.Show("结转完成！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Refresh_Method();
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结转收入", "撤销结转");
            // Only the newest header by JieZhuan_Zong_ID for this community is offered for undo.
            DataTable last = SQLHelper.GetDatatable("select top 1 JieZhuan_Zong_ID,JieZhuan_Zong_Title from E_Basic_JieZhuan_Zong where Community_ID=@c order by JieZhuan_Zong_ID Desc", Community());
            if (last.Rows.Count == 0)
            {
                MessageBox.Show("没有结转记录！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (MessageBox.Show("只能撤销最近一次结转，确定撤销“" + last.Rows[0][1] + "”吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                SqlParameter Zong() => new SqlParameter("@id", last.Rows[0][0]);
                // Details are deleted first so no detail row is left pointing at a removed header;
                // once they are gone, those receivables match Candidates again.
                SQLHelper.ExcuteScalar("delete from E_Basic_JieZhuan_Detail where JieZhuan_Zong_ID=@id", Zong());
                SQLHelper.ExcuteScalar("delete from E_Basic_JieZhuan_Zong where JieZhuan_Zong_ID=@id", Zong());
                Refresh_Method();
            }
        }
    }
}
