/*
 * Query page shared by the stock reports. Load sets defaults and fills the community list, which
 * in turn fills the warehouse list. 统计 validates the dates, drops the previous result tab, and
 * creates the subclass's report form. It then passes the community, warehouse and dates to that
 * form through ReportShell.SetFields and hosts it in a new tab.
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
    /// 仓存报表的查询页（同 StockBorrowReport）：小区（所有小区=0）、仓库（所有仓库=0）、日期区间，"统计"在新选项卡中打开报表窗体。
    /// 子类给出 ReportTitle 与 NewItem。
    /// </summary>
    public abstract class StockReportPage : Form
    {
        protected string ReportTitle = "";
        protected TabControl tabControl1;
        protected ComboBox CmbCommunity, CmbStock;
        protected DateTimePicker TxtSDate, TxtEDate;
        protected Button btnsele, btnclose;

        protected StockReportPage()
        {
            tabControl1 = new TabControl { Name = "tabControl1", Dock = DockStyle.Fill };
            TabPage tabPage1 = new TabPage { Text = "查询条件", BackColor = Color.White };
            tabControl1.TabPages.Add(tabPage1);
            GroupBox groupBox1 = new GroupBox { Location = new Point(20, 20), Size = new Size(420, 220), Text = "统计条件" };
            tabPage1.Controls.Add(groupBox1);
            CmbCommunity = new ComboBox { Name = "CmbCommunity", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 30), Size = new Size(280, 25) };
            CmbStock = new ComboBox { Name = "CmbStock", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 70), Size = new Size(280, 25) };
            TxtSDate = new DateTimePicker { Name = "TxtSDate", Location = new Point(110, 110), Size = new Size(130, 25), Format = DateTimePickerFormat.Short };
            TxtEDate = new DateTimePicker { Name = "TxtEDate", Location = new Point(260, 110), Size = new Size(130, 25), Format = DateTimePickerFormat.Short };
            btnsele = new Button { Name = "btnsele", Text = "统计", Location = new Point(230, 160), Size = new Size(75, 30) };
            btnclose = new Button { Name = "btnclose", Text = "关闭", Location = new Point(315, 160), Size = new Size(75, 30) };
            groupBox1.Controls.Add(new Label { Text = "小区名称：", Location = new Point(20, 33), AutoSize = true });
            groupBox1.Controls.Add(new Label { Text = "仓库名称：", Location = new Point(20, 73), AutoSize = true });
            groupBox1.Controls.Add(new Label { Text = "业务日期：", Location = new Point(20, 113), AutoSize = true });
            groupBox1.Controls.Add(new Label { Text = "至", Location = new Point(243, 113), AutoSize = true });
            groupBox1.Controls.AddRange(new Control[] { CmbCommunity, CmbStock, TxtSDate, TxtEDate, btnsele, btnclose });
            Controls.Add(tabControl1);
            BackColor = Color.White;
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(820, 520);
            btnsele.Click += btnsele_Click;
            btnclose.Click += (s, e) => { InitForm.AddLog(ReportTitle, "关闭"); Close(); };
            CmbCommunity.SelectedIndexChanged += CmbCommunity_SelectedIndexChanged;
            // The start date defaults to the 1st of the current month, and the end date keeps the
            // picker's default. Community binding must follow so the warehouse list matches it.
            Load += (s, e) => { InitForm.AddLog(ReportTitle, "查看"); TxtSDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1); bindCmbCommunity(); };
        }

        /// <summary>报表窗体（Load 时按这些条件查询并显示）。</summary>
        protected abstract Form NewItem();

        private void bindCmbCommunity()
        {
            DataTable dt = SQLHelper.GetDatatable("select C.Community_ID,C.Community_Name from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID=@UserID order by C.Community_Ord ASC",
                new SqlParameter("@UserID", Main.UserID));
            DataRow row = dt.NewRow();
            row["Community_ID"] = 0;
            row["Community_Name"] = "所有小区";
            // Inserted at index 0 so ID 0 (所有小区) comes first above the user's communities.
            dt.Rows.InsertAt(row, 0);
            CmbCommunity.DataSource = dt;
            CmbCommunity.DisplayMember = "Community_Name";
            CmbCommunity.ValueMember = "Community_ID";
            // Main.CommunityID is converted to int to match the column's type, so SelectedValue
            // finds the row.
            CmbCommunity.SelectedValue = Convert.ToInt32(Main.CommunityID);
            // Called directly because selecting the value may not raise SelectedIndexChanged, for
            // example when the index does not change. The warehouse list still has to follow the
            // final community.
            CmbCommunity_SelectedIndexChanged(null, null);
        }

        private void CmbCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting DataSource raises this event before ValueMember is assigned. This guard
            // skips that early call and any call with no selection.
            if (CmbCommunity.SelectedIndex < 0 || CmbCommunity.ValueMember == "") return;
            DataTable dt = SQLHelper.GetDatatable("select Stock_ID,Stock_Name from Stock_Stock where Community_ID=@CommunityID order by Stock_Ord Asc",
                new SqlParameter("@CommunityID", ((DataRowView)CmbCommunity.SelectedItem).Row["Community_ID"]));
            DataRow row = dt.NewRow();
            row["Stock_ID"] = 0;
            row["Stock_Name"] = "所有仓库";
            // Stock_ID 0 (所有仓库) is inserted first. Choosing 所有小区 queries warehouses with
            // Community_ID 0.
            dt.Rows.InsertAt(row, 0);
            CmbStock.DataSource = dt;
            CmbStock.DisplayMember = "Stock_Name";
            CmbStock.ValueMember = "Stock_ID";
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            if (TxtSDate.Value.Date > TxtEDate.Value.Date)
            {
                MessageBox.Show("开始日期不能大于截止日期！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Date order is compared on the date part only, so equal days are allowed.
            InitForm.AddLog(ReportTitle, "统计");
            // 只保留查询条件页
            while (tabControl1.TabPages.Count > 1) tabControl1.TabPages.RemoveAt(1);
            TabPage page = new TabPage { Name = ReportTitle, Text = ReportTitle };
            Form item = NewItem();
            // The fields are passed as name/value pairs: the community's text and ID, the
            // warehouse ID (0 means all), and both dates formatted by InitForm.
            ReportShell.SetFields(item, new string[,] { { "CName", CmbCommunity.Text }, { "CID", CmbCommunity.SelectedValue.ToString() },
                { "StockID", CmbStock.SelectedValue.ToString() }, { "SDate", InitForm.FormatSDateStr(TxtSDate.Value) }, { "EDate", InitForm.FormatEDateStr(TxtEDate.Value) } });
            // A form must stop being top-level before it can be added to a TabPage's controls.
            item.TopLevel = false;
            page.Controls.Add(item);
            tabControl1.TabPages.Add(page);
            item.Dock = DockStyle.Fill;
            item.Show();
            // Switches to the new report so it is visible at once.
            tabControl1.SelectedTab = page;
        }
    }
}
