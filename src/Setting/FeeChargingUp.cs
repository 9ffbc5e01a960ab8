/*
 * Lists the current community's handover records, newest first, and opens them in other forms. The
 * handover button opens FeeChargingUpAdd with FormType "交账". Viewing, by button or double-click,
 * opens FeeChargingUpAdd with FormType "查看" and the selected EditID, and printing opens
 * AccountBill. On load, the handover button is enabled only when Main.HP contains the form name
 * plus "-btnadd". Hidden column 0 holds the Charging_Up_ID that OpenBill reads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>交账单：本小区的交账记录；交账（FeeChargingUpAdd，FormType="交账"）、查看、打印交账单（AccountBill）。</summary>
    public class FeeChargingUp : Form
    {
        private DataGridView dtgv = new DataGridView();
        private Panel panel1 = new Panel();
        private Button btnadd, btnview, BtnPrint, btnclose;

        public FeeChargingUp()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        private Button AddButton(string name, string text, Image img, int x, EventHandler click)
        {
            // Texts longer than two characters get width 90, so "打印交账单" is 90 wide and "交账" is 65.
            Button b = new Button { Name = name, Text = text, Image = img, Font = new Font("微软雅黑", 10F), Location = new Point(x, 8), Size = new Size(text.Length > 2 ? 90 : 65, 27),
                ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            b.Click += click;
            panel1.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            panel1.Dock = DockStyle.Top;
            panel1.Height = 43;
            btnadd = AddButton("btnadd", "交账", Properties.Resources.按钮保存, 12, btnadd_Click);
            btnview = AddButton("btnview", "查看", Properties.Resources.按钮查询, 87, (s, e) => { InitForm.AddLog("交账单", "查看"); OpenBill("查看"); });
            BtnPrint = AddButton("BtnPrint", "打印交账单", null, 162, (s, e) => { InitForm.AddLog("交账单", "打印"); OpenBill("打印"); });
            btnclose = AddButton("btnclose", "关闭", Properties.Resources.按钮关闭, 262, (s, e) => { InitForm.AddLog("交账单", "关闭"); Close(); });
            btnadd.Enabled = false;
            dtgv.Name = "dtgv";
            dtgv.Dock = DockStyle.Fill;
            dtgv.ReadOnly = true;
            dtgv.AllowUserToAddRows = false;
            dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dtgv.MultiSelect = false;
            dtgv.DoubleClick += (s, e) => OpenBill("查看");
            Controls.Add(dtgv);
            Controls.Add(panel1);
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            Name = "FeeChargingUp";
            Text = "交账单";
            Load += (s, e) =>
            {
                InitForm.AddLog("交账单", "查看");
                if (Main.HP.ContainsValue(Name + "-btnadd"))
                {
                    btnadd.Enabled = true;
                }
                Refresh_Method();
            };
        }

        public void Refresh_Method()
        {
            dtgv.DataSource = SQLHelper.GetDatatable("select Charging_Up_ID,Charging_Start_Date '收款起始日期',Charging_End_Date '收款截止日期',Charging_Up_Amount '本期应交',Last_Charging_Up_Money '上期未交',"
                + "Total_Charging_Up_Amount '合计应交',Real_Charging_Up_Amount '实交金额',This_UnPaid_Amount '本期未交',Charging_Up_User '交账人',Charging_Up_Date '交账日期',Charging_Up_Mark '备注'"
                + " from E_Fee_Charging_Up where Community_ID=@c order by Charging_Up_ID Desc", new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)));
            if (dtgv.Columns.Count > 0)
            {
                dtgv.Columns[0].Visible = false;
            }
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("交账单", "交账");
            FeeChargingUpAdd frm = new FeeChargingUpAdd();
            // The dialog gets this form as Owner; nothing here reloads the grid after the dialog
            // returns, and Refresh_Method is public.
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.FormType = "交账";
            frm.ShowDialog();
        }

        private void OpenBill(string type)
        {
            // MultiSelect is off, so the only case rejected here is no selected row.
            if (dtgv.SelectedRows.Count != 1)
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string id = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            Form frm;
            // Any type other than "查看" opens AccountBill, so the print button's "打印" takes the
            // else branch.
            if (type == "查看")
            {
                frm = new FeeChargingUpAdd { Owner = this, FormType = "查看", EditID = id };
            }
            else
            {
                frm = new AccountBill { EditID = id };
            }
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }
    }
}
