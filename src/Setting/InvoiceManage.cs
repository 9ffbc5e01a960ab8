/*
 * Lists the community's receipts in a chosen date range, each with any invoice registered against
 * it. The user can register one invoice per receipt or delete a registration. The form is built in
 * code: a top panel of date fields, invoice fields and buttons sits over a grid. On load the add
 * and delete buttons are enabled only when Main.HP holds the matching permission value. Each
 * change re-runs Refresh_Method, which rebinds the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>发票管理：本小区某段日期内的收据及其所开发票（E_Fee_Invoice）；为所选收据登记发票，或删除登记。</summary>
    public class InvoiceManage : Form
    {
        private DataGridView dtgv = new DataGridView();
        private Panel panel1 = new Panel();
        private DateTimePicker TxtSDate = new DateTimePicker();
        private DateTimePicker TxtEDate = new DateTimePicker();
        private TextBox TxtInvoiceNo = new TextBox();
        private TextBox TxtInvoiceTitle = new TextBox();
        private Button btnsele, btnadd, btndelete, btnclose;

        public InvoiceManage()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        private Button AddButton(string name, string text, Image img, int x, int y, EventHandler click)
        {
            // Buttons whose text is longer than two characters, e.g. 登记发票, get 90 pixels of width;
            // others get 65.
            Button b = new Button { Name = name, Text = text, Image = img, Font = new Font("微软雅黑", 10F), Location = new Point(x, y), Size = new Size(text.Length > 2 ? 90 : 65, 27),
                ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            b.Click += click;
            panel1.Controls.Add(b);
            return b;
        }

        private void AddBox(string title, Control c, string name, int x, int y, int w)
        {
            Font f = new Font("微软雅黑", 10F);
            panel1.Controls.Add(new Label { Text = title, Font = f, AutoSize = true, Location = new Point(x, y + 3) });
            c.Name = name;
            c.Font = f;
            // The input sits 75 pixels right of its label, on the same row.
            c.Location = new Point(x + 75, y);
            c.Size = new Size(w, 26);
            panel1.Controls.Add(c);
        }

        /// <summary>
        /// The start date defaults to the first of the current month, e.g. the 17th moves back 16
        /// days. The grid is added before the panel, so the top-docked panel keeps its 80 pixels
        /// and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            panel1.Dock = DockStyle.Top;
            panel1.Height = 80;
            AddBox("收款日期：", TxtSDate, "TxtSDate", 12, 8, 130);
            AddBox("至", TxtEDate, "TxtEDate", 222, 8, 130);
            TxtSDate.Format = TxtEDate.Format = DateTimePickerFormat.Short;
            TxtSDate.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            btnsele = AddButton("btnsele", "查询", Properties.Resources.按钮查询, 440, 8, (s, e) => { InitForm.AddLog("发票管理", "查询"); Refresh_Method(); });
            btnclose = AddButton("btnclose", "关闭", Properties.Resources.按钮关闭, 515, 8, (s, e) => { InitForm.AddLog("发票管理", "关闭"); Close(); });
            AddBox("发票号码：", TxtInvoiceNo, "TxtInvoiceNo", 12, 44, 130);
            AddBox("发票抬头：", TxtInvoiceTitle, "TxtInvoiceTitle", 222, 44, 200);
            btnadd = AddButton("btnadd", "登记发票", Properties.Resources.按钮保存, 510, 44, btnadd_Click);
            btndelete = AddButton("btndelete", "删除发票", Properties.Resources.按钮删除, 610, 44, btndelete_Click);
            btnadd.Enabled = btndelete.Enabled = false;
            dtgv.Name = "dtgv";
            dtgv.Dock = DockStyle.Fill;
            dtgv.ReadOnly = true;
            dtgv.AllowUserToAddRows = false;
            dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dtgv.MultiSelect = false;
            Controls.Add(dtgv);
            Controls.Add(panel1);
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            Name = "InvoiceManage";
            Text = "发票管理";
            Load += (s, e) =>
            {
                InitForm.AddLog("发票管理", "查看");
                btnadd.Enabled = Main.HP.ContainsValue(Name + "-btnadd");
                btndelete.Enabled = Main.HP.ContainsValue(Name + "-btndelete");
                Refresh_Method();
            };
        }

        public void Refresh_Method()
        {
            // The end date is passed as the next day and compared with <, so receipts from the
            // whole end day are included. Only status 0 rows whose number is not '0' are listed.
            dtgv.DataSource = SQLHelper.GetDatatable("select C.Charge_Record_ID,V.Invoice_ID,C.Charge_Record_No '单据编号',O.Room_Code '房间',O.Room_Owner '业主',C.Charging_Item_Name '收费项目',C.Amount_Money '收款金额',C.Charge_Record_Date '收款日期',"
                + "V.Invoice_No '发票号码',V.Invoice_Title '发票抬头',V.Invoice_Money '发票金额',V.Invoice_User '开票人',V.Invoice_Date '开票日期'"
                + " from E_Fee_Charge_Record C left join E_Basic_Info_Room O on C.Room_ID=O.Room_ID left join E_Fee_Invoice V on C.Charge_Record_ID=V.Charge_Record_ID"
                + " where C.Community_ID=@c and C.Charge_Record_Status=0 and C.Charge_Record_No<>'0' and C.Charge_Record_Date>=@s and C.Charge_Record_Date<@e order by C.Charge_Record_ID Desc",
                new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)), new SqlParameter("@s", TxtSDate.Value.Date), new SqlParameter("@e", TxtEDate.Value.Date.AddDays(1)));
            if (dtgv.Columns.Count > 0)
            {
                // The first two columns hold Charge_Record_ID and Invoice_ID; they are hidden but
                // still read by the button handlers.
                dtgv.Columns[0].Visible = dtgv.Columns[1].Visible = false;
            }
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("发票管理", "登记发票");
            // A receipt with no invoice has a DBNull Invoice_ID cell, whose text is empty; both
            // handlers use this to tell registered rows apart.
            if (dtgv.SelectedRows.Count != 1)
            {
                MessageBox.Show("请选中一条收据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (dtgv.SelectedRows[0].Cells["Invoice_ID"].Value.ToString() != "")
            {
                MessageBox.Show("该收据已登记发票！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (TxtInvoiceNo.Text.Trim() == "")
            {
                MessageBox.Show("发票号码不能为空！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The invoice amount is always the receipt's collected amount, read from the grid;
                // the title may be empty.
                SQLHelper.ExcuteScalar("insert into E_Fee_Invoice(Charge_Record_ID,Invoice_No,Invoice_Title,Invoice_Money,Invoice_User,Invoice_Date,Community_ID) values(@id,@no,@title,@money,@user,@date,@c)",
                    new SqlParameter("@id", Convert.ToInt32(dtgv.SelectedRows[0].Cells[0].Value)), new SqlParameter("@no", TxtInvoiceNo.Text.Trim()), new SqlParameter("@title", TxtInvoiceTitle.Text.Trim()),
                    new SqlParameter("@money", Convert.ToDecimal(dtgv.SelectedRows[0].Cells["收款金额"].Value.ToString())), new SqlParameter("@user", Main.UserName ?? ""),
                    new SqlParameter("@date", DateTime.Now), new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)));
                TxtInvoiceNo.Text = TxtInvoiceTitle.Text = "";
                MessageBox.Show("登记成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Refresh_Method();
            }
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("发票管理", "删除发票");
            if (dtgv.SelectedRows.Count != 1 || dtgv.SelectedRows[0].Cells["Invoice_ID"].Value.ToString() == "")
            {
                MessageBox.Show("请选中一条已登记发票的收据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (MessageBox.Show("确定要删除该发票登记吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Deleting removes only the invoice row and leaves the receipt; it runs only after
                // the user confirms.
                SQLHelper.ExcuteScalar("delete from E_Fee_Invoice where Invoice_ID=@id", new SqlParameter("@id", Convert.ToInt32(dtgv.SelectedRows[0].Cells["Invoice_ID"].Value)));
                Refresh_Method();
            }
        }
    }
}
