/*
 * Edits the external voucher link for the current community: one server row plus three mapping
 * tables whose grid layouts come from Maps. On load, BindData fills the server fields and copies
 * each Maps query result into an all-text table so any cell can be typed into. Saving writes the
 * server row by update-or-insert. It then deletes the stored mapping for every grid row's key and
 * re-inserts it only when the first mapping column is filled, and finally reloads everything.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 金蝶凭证对接：本小区的金蝶账套服务器（Sys_Kingdee_Server）、操作员对照（Sys_Kingdee_OpeaterUser）、
    /// 收费项目科目（Sys_Kingdee_SubjectCharge）和收款方式科目（Sys_Kingdee_SubjectReceiveType），收据生成凭证时读取。
    /// 科目填金蝶 t_Account.FAccountID，操作员填 t_User.FUserID；留空表示未配置。
    /// </summary>
    public class KingdeeLinkSetting : Form
    {
        private TabControl tabControl1 = new TabControl();
        private Panel panel1 = new Panel();
        private TextBox TxtIP = new TextBox(), TxtDB = new TextBox(), TxtSA = new TextBox(), TxtPwd = new TextBox(), TxtVoucherGroup = new TextBox();
        private ComboBox CmbBillDateType = new ComboBox();
        private DataGridView dtgvUser = new DataGridView(), dtgvCharge = new DataGridView(), dtgvReceive = new DataGridView();
        private Button btnsave = new Button(), btnclose = new Button();

        //表名、对照键列、取数语句（第一列为键）、数值列
        private static readonly string[][] Maps =
        {
            new[] { "Sys_Kingdee_OpeaterUser", "User_ID", "select U.User_ID,U.User_Name '用户',K.FUserID from Sys_Basic_User U left join Sys_Kingdee_OpeaterUser K on U.User_ID=K.User_ID where U.User_ID in (select User_ID from Rel_Basic_User_Community where Community_ID=@c) order by U.User_ID" },
            new[] { "Sys_Kingdee_SubjectCharge", "Charging_Item_ID", "select I.Charging_Item_ID,I.Charging_Item_Name '收费项目',K.FAccountID,K.Faccount_HeSuanID,K.Faccount_ShuiLv,K.Faccount_ShuiLvKeMuID,K.Faccount_ShuiLvHeSuanID from E_Basic_Charging_Item I left join Sys_Kingdee_SubjectCharge K on I.Charging_Item_ID=K.Charging_Item_ID where I.Community_ID=@c order by I.Charging_Item_Ord" },
            new[] { "Sys_Kingdee_SubjectReceiveType", "ReceiveMoney_ID", "select M.ReceiveMoney_ID,M.ReceiveMoney_Name '收款方式',K.FAccountID,K.Faccount_HeSuanID,K.Kingdee_SubjectReceiveType_Rate,K.FAccountID_Rate,K.Fname_Rate,K.Faccount_RateHeSuanID from E_Basic_ReceiveMoney M left join Sys_Kingdee_SubjectReceiveType K on M.ReceiveMoney_ID=K.ReceiveMoney_ID where M.ReceiveMoney_ID in (select ReceiveMoney_ID from Rel_Basic_ReceiveMoney_Community where Community_ID=@c) order by M.ReceiveMoney_Ord" },
        };
        /// <summary>
        /// Values in these columns are converted to decimal on save, and a non-number raises the
        /// FormatException caught there; every other mapping column is saved as trimmed text.
        /// </summary>
        private static readonly string[] NumberColumns = { "FUserID", "FAccountID", "Faccount_ShuiLv", "Faccount_ShuiLvKeMuID", "Kingdee_SubjectReceiveType_Rate", "FAccountID_Rate" };

        public KingdeeLinkSetting()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F);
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
                b.Font = f;
                b.Size = new Size(65, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
                panel1.Controls.Add(b);
            }
            btnsave.Enabled = false;
            btnsave.Click += btnsave_Click;
            btnclose.Click += (s, e) => { InitForm.AddLog("金蝶凭证对接", "关闭"); Close(); };

            TabPage server = new TabPage("账套服务器");
            string[] names = { "服务器地址：", "账套数据库：", "登录用户：", "登录密码：", "凭证字ID：", "凭证日期：" };
            Control[] boxes = { TxtIP, TxtDB, TxtSA, TxtPwd, TxtVoucherGroup, CmbBillDateType };
            string[] ids = { "TxtIP", "TxtDB", "TxtSA", "TxtPwd", "TxtVoucherGroup", "CmbBillDateType" };
            for (int i = 0; i < names.Length; i++)
            {
                server.Controls.Add(new Label { Text = names[i], Font = f, AutoSize = true, Location = new Point(20, 23 + i * 38) });
                boxes[i].Name = ids[i];
                boxes[i].Font = f;
                boxes[i].Location = new Point(120, 20 + i * 38);
                boxes[i].Size = new Size(250, 26);
                server.Controls.Add(boxes[i]);
            }
            TxtPwd.PasswordChar = '*';
            CmbBillDateType.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbBillDateType.Items.AddRange(new object[] { "1 当天日期", "2 当前时间", "3 当前会计期间的最后一天" });
            tabControl1.TabPages.Add(server);
            string[] titles = { "操作员对照", "收费项目科目", "收款方式科目" };
            DataGridView[] grids = { dtgvUser, dtgvCharge, dtgvReceive };
            for (int i = 0; i < grids.Length; i++)
            {
                grids[i].Name = "dtgv" + Maps[i][0];
                grids[i].Dock = DockStyle.Fill;
                grids[i].AllowUserToAddRows = false;
                TabPage tp = new TabPage(titles[i]);
                tp.Controls.Add(grids[i]);
                tabControl1.TabPages.Add(tp);
            }
            tabControl1.Name = "tabControl1";
            tabControl1.Dock = DockStyle.Fill;
            Controls.Add(tabControl1);
            Controls.Add(panel1);
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            Name = "KingdeeLinkSetting";
            Text = "金蝶凭证对接";
            Load += (s, e) =>
            {
                InitForm.AddLog("金蝶凭证对接", "查看");
                if (Main.HP.ContainsValue(Name + "-btnedit"))
                {
                    btnsave.Enabled = true;
                }
                BindData();
            };
        }

        private static SqlParameter Community() { return new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)); }

        private void BindData()
        {
            DataTable dt = KingdeeLink.GetKingdeeServer();
            // These defaults remain when no server row exists: the third date option and voucher
            // group 2.
            CmbBillDateType.SelectedIndex = 2;
            TxtVoucherGroup.Text = "2";
            if (dt.Rows.Count > 0)
            {
                TxtIP.Text = dt.Rows[0]["Kingdee_Server_IP"].ToString();
                TxtDB.Text = dt.Rows[0]["Kingdee_Server_DB"].ToString();
                TxtSA.Text = dt.Rows[0]["Kingdee_Server_SA"].ToString();
                TxtPwd.Text = dt.Rows[0]["Kingdee_Server_Pwd"].ToString();
                TxtVoucherGroup.Text = dt.Rows[0]["Kingdee_Server_VoucherGroup"].ToString();
                int type;
                // Stored types 1 to 3 map to combo indexes 0 to 2, e.g. "3" selects index 2; any
                // other value leaves the default.
                if (int.TryParse(dt.Rows[0]["Kingdee_Server_BillDateType"].ToString(), out type) && type >= 1 && type <= 3)
                    CmbBillDateType.SelectedIndex = type - 1;
            }
            DataGridView[] grids = { dtgvUser, dtgvCharge, dtgvReceive };
            for (int i = 0; i < grids.Length; i++)
            {
                DataTable src = SQLHelper.GetDatatable(Maps[i][2], Community());
                // Columns added by name alone are string columns, so every value becomes text and
                // nulls become empty strings, which save then reads as not configured.
                DataTable t = new DataTable();
                foreach (DataColumn c in src.Columns) t.Columns.Add(c.ColumnName);
                foreach (DataRow r in src.Rows) t.Rows.Add(r.ItemArray.Select(v => (object)v.ToString()).ToArray());
                grids[i].DataSource = t;
                // Column 0 is the key from Maps and stays hidden; column 1 is the display name and
                // is read-only, so only the mapping columns can be edited.
                grids[i].Columns[0].Visible = false;
                grids[i].Columns[1].ReadOnly = true;
            }
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("金蝶凭证对接", "保存");
            // The date type is saved as index plus one, the inverse of the load mapping; the
            // password is saved without trimming.
            SqlParameter[] server() => new[] { new SqlParameter("@ip", TxtIP.Text.Trim()), new SqlParameter("@db", TxtDB.Text.Trim()), new SqlParameter("@sa", TxtSA.Text.Trim()),
                new SqlParameter("@pwd", TxtPwd.Text), new SqlParameter("@type", (CmbBillDateType.SelectedIndex + 1).ToString()), new SqlParameter("@group", TxtVoucherGroup.Text.Trim()), Community() };
            SQLHelper.ExcuteScalar(KingdeeLink.GetKingdeeServer().Rows.Count > 0
                ? "update Sys_Kingdee_Server set Kingdee_Server_IP=@ip,Kingdee_Server_DB=@db,Kingdee_Server_SA=@sa,Kingdee_Server_Pwd=@pwd,Kingdee_Server_BillDateType=@type,Kingdee_Server_VoucherGroup=@group where Community_ID=@c"
                : "insert into Sys_Kingdee_Server(Kingdee_Server_IP,Kingdee_Server_DB,Kingdee_Server_SA,Kingdee_Server_Pwd,Kingdee_Server_BillDateType,Kingdee_Server_VoucherGroup,Community_ID) values(@ip,@db,@sa,@pwd,@type,@group,@c)", server());
            DataGridView[] grids = { dtgvUser, dtgvCharge, dtgvReceive };
            try
            {
            for (int i = 0; i < grids.Length; i++)
            {
                // EndEdit commits a cell that is still being edited so its value reaches the
                // DataTable before it is read.
                grids[i].EndEdit();
                DataTable t = (DataTable)grids[i].DataSource;
                // Skip(2) drops the key and name columns, leaving the mapping columns in query
                // order; they serve as both the insert column list and the parameter names.
                string[] cols = t.Columns.Cast<DataColumn>().Skip(2).Select(c => c.ColumnName).ToArray();
                foreach (DataRow r in t.Rows)
                {
                    // Each key's old mapping is deleted first, so saving replaces it rather than
                    // duplicating it, and clearing the first mapping column removes the mapping.
                    SQLHelper.ExcuteScalar("delete from " + Maps[i][0] + " where " + Maps[i][1] + "=@key", new SqlParameter("@key", Convert.ToInt32(r[0])));
                    if (r[2].ToString().Trim() == "")
                    {
                        continue;//未配置
                    }
                    SqlParameter[] ps = cols.Select(c =>
                    {
                        string v = r[c].ToString().Trim();
                        // Blank cells become database nulls; in a number column "1002" is sent as
                        // decimal 1002, while "abc" throws FormatException.
                        object val = v == "" ? (object)DBNull.Value : NumberColumns.Contains(c) ? (object)Convert.ToDecimal(v) : v;
                        return new SqlParameter("@" + c, val);
                    }).Concat(new[] { new SqlParameter("@key", Convert.ToInt32(r[0])) }).ToArray();
                    // Builds insert into table(key,cols) values(@key,@cols), with names that match
                    // the parameters built above.
                    SQLHelper.ExcuteScalar("insert into " + Maps[i][0] + "(" + Maps[i][1] + "," + string.Join(",", cols) + ") values(@key,@" + string.Join(",@", cols) + ")", ps);
                }
            }
            }
            catch (FormatException)
            {
                // Rows handled before the bad value keep their changes and the server row is
                // already saved; the method returns without reloading the grids.
                MessageBox.Show("保存失败：科目、操作员、税率和费率须填数字！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show("保存成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            BindData();
        }
    }
}
