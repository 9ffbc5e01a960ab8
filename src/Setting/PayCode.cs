/*
 * Edits one flag per payment method of the current community. BindData copies the methods into a
 * three-column table whose bool column drives the grid's checkboxes. btnsave_Click writes every
 * row's flag back and then rebinds, and the save button is enabled on load only when the user's
 * permission values contain this form's edit key.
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
    /// 扫码收款设置：标记本小区哪些收款方式是扫码收款（E_Basic_ReceiveMoney.ReceiveMoney_WechatTag=1）。
    /// 收银台的收款方式1/2不列出这些方式；扫码收款时从中选择。
    /// </summary>
    public class PayCode : Form
    {
        private DataGridView dtgv = new DataGridView();
        private Panel panel1 = new Panel();
        private Button btnsave = new Button();
        private Button btnclose = new Button();

        public PayCode()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        private void InitializeComponent()
        {
            panel1.Dock = DockStyle.Top;
            panel1.Height = 43;
            btnsave.Name = "btnsave";
            btnsave.Text = "保存";
            btnsave.Image = Properties.Resources.按钮保存;
            btnsave.Location = new Point(12, 8);
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Properties.Resources.按钮关闭;
            btnclose.Location = new Point(87, 8);
            foreach (Button b in new[] { btnsave, btnclose })
            {
                b.Font = new Font("微软雅黑", 10F);
                b.Size = new Size(65, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
                panel1.Controls.Add(b);
            }
            btnsave.Enabled = false;
            btnsave.Click += btnsave_Click;
            btnclose.Click += (s, e) => { InitForm.AddLog("扫码收款设置", "关闭"); Close(); };
            dtgv.Name = "dtgv";
            dtgv.Dock = DockStyle.Fill;
            dtgv.AllowUserToAddRows = false;
            Controls.Add(dtgv);
            Controls.Add(panel1);
            BackColor = Color.White;
            ClientSize = new Size(800, 500);
            Name = "PayCode";
            Text = "扫码收款设置";
            Load += (s, e) =>
            {
                InitForm.AddLog("扫码收款设置", "查看");
                if (Main.HP.ContainsValue(Name + "-btnedit"))
                {
                    btnsave.Enabled = true;
                }
                BindData();
            };
        }

        private void BindData()
        {
            DataTable src = SQLHelper.GetDatatable("select ReceiveMoney_ID,ReceiveMoney_Name,ReceiveMoney_WechatTag from E_Basic_ReceiveMoney where ReceiveMoney_ID in (select ReceiveMoney_ID from Rel_Basic_ReceiveMoney_Community where Community_ID=@c) order by ReceiveMoney_Ord Asc",
                new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)));
            DataTable dt = new DataTable();
            dt.Columns.Add("ReceiveMoney_ID");
            dt.Columns.Add("收款方式");
            dt.Columns.Add("扫码收款", typeof(bool));
            foreach (DataRow r in src.Rows)
            {
                // The tag is compared as text, so both a numeric 1 and a bit column's True count
                // as ticked.
                dt.Rows.Add(r[0].ToString(), r[1].ToString(), r[2].ToString() == "1" || r[2].ToString() == "True");
            }
            dtgv.DataSource = dt;
            // Only the checkbox column stays editable: the ID column is hidden and the name column
            // is read-only.
            dtgv.Columns[0].Visible = false;
            dtgv.Columns[1].ReadOnly = true;
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("扫码收款设置", "保存");
            // Commits the checkbox still being edited; otherwise its last click would not yet be
            // in the DataTable.
            dtgv.EndEdit();
            foreach (DataRow r in ((DataTable)dtgv.DataSource).Rows)
            {
                // Every row is updated whether it changed or not, one statement per payment
                // method.
                SQLHelper.ExcuteScalar("update E_Basic_ReceiveMoney set ReceiveMoney_WechatTag=@tag where ReceiveMoney_ID=@id",
                    new SqlParameter("@tag", (bool)r["扫码收款"] ? 1 : 0), new SqlParameter("@id", Convert.ToInt32(r["ReceiveMoney_ID"])));
            }
            MessageBox.Show("保存成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            BindData();
        }
    }
}
