/*
 * Lists the deposits collected in the current community with their refund state, filtered by the
 * search box against room code or owner. Selected rows are turned into refund fees through
 * FeeReDeposit.AddRefund. On load, the refund button is enabled only when Main.HP contains the
 * form name plus "-btnedit". The grid is reloaded after a search and after refunds, and hidden
 * column 0 holds the key passed to AddRefund.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>退押金：本小区已收的押金及退押状态；“退押金”为所选押金生成退押金费用（与收银台退押金相同），在收银台结算退款。</summary>
    public class DepositManagent : Form
    {
        private DataGridView dtgv = new DataGridView();
        private Panel panel1 = new Panel();
        private TextBox txtsele = new TextBox();
        private Button btnsele, btnedit, btnclose;

        public DepositManagent()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        private Button AddButton(string name, string text, Image img, int x, EventHandler click)
        {
            // Texts longer than two characters get width 80, so "退押金" is 80 wide and "查询" is 65.
            Button b = new Button { Name = name, Text = text, Image = img, Font = new Font("微软雅黑", 10F), Location = new Point(x, 8), Size = new Size(text.Length > 2 ? 80 : 65, 27),
                ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            b.Click += click;
            panel1.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            panel1.Dock = DockStyle.Top;
            panel1.Height = 43;
            txtsele.Name = "txtsele";
            txtsele.Font = new Font("微软雅黑", 10F);
            txtsele.Location = new Point(12, 9);
            txtsele.Size = new Size(150, 26);
            panel1.Controls.Add(txtsele);
            btnsele = AddButton("btnsele", "查询", Properties.Resources.按钮查询, 170, (s, e) => { InitForm.AddLog("退押金", "查询"); Refresh_Method(); });
            btnedit = AddButton("btnedit", "退押金", null, 245, btnedit_Click);
            btnclose = AddButton("btnclose", "关闭", Properties.Resources.按钮关闭, 335, (s, e) => { InitForm.AddLog("退押金", "关闭"); Close(); });
            btnedit.Enabled = false;
            dtgv.Name = "dtgv";
            dtgv.Dock = DockStyle.Fill;
            dtgv.ReadOnly = true;
            dtgv.AllowUserToAddRows = false;
            dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Controls.Add(dtgv);
            Controls.Add(panel1);
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            Name = "DepositManagent";
            Text = "退押金";
            Load += (s, e) =>
            {
                InitForm.AddLog("退押金", "查看");
                if (Main.HP.ContainsValue(Name + "-btnedit"))
                {
                    btnedit.Enabled = true;
                }
                Refresh_Method();
            };
        }

        /// <summary>房间编号或业主含查询文字的押金</summary>
        public void Refresh_Method()
        {
            // The search text is wrapped in %, so an empty box matches every deposit of the
            // community.
            dtgv.DataSource = FeeReDeposit.GetDeposits("R.Community_ID=@c and (O.Room_Code like @k or O.Room_Owner like @k)",
                new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)), new SqlParameter("@k", "%" + txtsele.Text.Trim() + "%"));
            if (dtgv.Columns.Count > 0)
            {
                dtgv.Columns[0].Visible = false;
            }
        }

        private void btnedit_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("退押金", "退押金");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择要退的押金！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int ok = 0;
            string msg = "";
            foreach (DataGridViewRow row in dtgv.SelectedRows)
            {
                string m = FeeReDeposit.AddRefund(row.Cells[0].Value.ToString());
                // An empty return counts as success; only the last non-empty message is kept and
                // shown after the count.
                if (m == "") ok++; else msg = m;
            }
            MessageBox.Show("已生成退押金费用 " + ok + " 条，请在收银台结算退款。" + (msg != "" ? "\n" + msg : ""), "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Refresh_Method();
        }
    }
}
