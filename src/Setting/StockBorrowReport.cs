/*
 * Shows a filter bar (community, stock and borrow date range) and builds the borrow summary report
 * from it. When the form loads, it logs the view and fills the community list. Filling that list
 * also fills the stock list for the chosen community. Load then runs the same check as the
 * statistics button. Each run drops the previously selected report tab, then hosts a new
 * StockBorrowReportItem form in a fresh tab page. The run copies the filters into that form's
 * public fields before showing it, because the item reads them in its own Load handler.
 */
namespace PropertyMS.Setting
{
    using PropertyMS.DAL;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class StockBorrowReport : Form
    {
        private Button btnclose;
        private Button btnsele;
        private IContainer components = null;
        private ComboBox CmbCommunity;
        private ComboBox CmbStock;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DateTimePicker TxtEDate;
        private DateTimePicker TxtSDate;

        public StockBorrowReport()
        {
            this.InitializeComponent();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("借用汇总表", "关闭");
            base.Close();
        }

        private void btnsele_Click(object sender, EventArgs e)
        {
            // Each date goes through ToShortDateString and back, so only the calendar days are
            // compared; a start of today 15:00 and an end of today 09:00 still pass.
            if (Convert.ToDateTime(this.TxtSDate.Value.ToShortDateString()) > Convert.ToDateTime(this.TxtEDate.Value.ToShortDateString()))
            {
                MessageBox.Show("开始日期不能大于截止日期！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this.GetReport();
            }
        }

        private void bindCmbCommunity()
        {
            string sqlstr = "";
            // Only communities linked to the current user are listed, in Community_Ord order.
            sqlstr = "select C.Community_ID,C.Community_Name from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID=" + Main.UserID + " order by C.Community_Ord ASC";
            DataTable datatable = DAL.SQLHelper.GetDatatable(sqlstr);
            // A placeholder row with ID "0" is put at index 0; the item form reads CID "0" as all
            // of the user's communities.
            DataRow row = datatable.NewRow();
            row["Community_ID"] = "0";
            row["Community_Name"] = "所有小区";
            datatable.Rows.InsertAt(row, 0);
            this.CmbCommunity.DataSource = datatable;
            this.CmbCommunity.DisplayMember = "Community_Name";
            this.CmbCommunity.ValueMember = "Community_ID";
            this.CmbCommunity.SelectedValue = Convert.ToInt32(Main.CommunityID);
            // Called directly so the stock list matches whatever selection the binding ends up
            // with.
            this.CmbCommunity_SelectedIndexChanged(null, null);
        }

        private void CmbCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; the stock list is then left as it was.
            if (this.CmbCommunity.SelectedIndex > -1)
            {
                DataRowView selectedItem = (DataRowView) this.CmbCommunity.SelectedItem;
                string str = selectedItem.Row["Community_ID"].ToString();
                string sqlstr = "";
                sqlstr = "select Stock_ID,Stock_Name from Stock_Stock where Community_ID=" + str + " order by Stock_Ord Asc";
                DataTable datatable = DAL.SQLHelper.GetDatatable(sqlstr);
                DataRow row = datatable.NewRow();
                // Stock ID "0" is the placeholder the item form reads as no stock filter.
                row["Stock_ID"] = "0";
                row["Stock_Name"] = "所有仓库";
                datatable.Rows.InsertAt(row, 0);
                this.CmbStock.DataSource = datatable;
                this.CmbStock.DisplayMember = "Stock_Name";
                this.CmbStock.ValueMember = "Stock_ID";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void GetReport()
        {
            // Removes the tab left by the previous run, which GetReport selected, so repeated runs
            // don't pile up pages.
            this.tabpage_ControlRemoved(null, null);
            TabPage page = new TabPage();
            page.Name = "借用汇总表";
            page.Text = "借用汇总表";
            StockBorrowReportItem item = new StockBorrowReportItem();
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection.
            item.TopLevel = false;
            page.Controls.Add(item);
            this.tabControl1.TabPages.Add(page);
            item.Dock = DockStyle.Fill;
            // These fields must be set before Show, because Show fires the item's Load handler,
            // which queries with them.
            item.CName = this.CmbCommunity.Text.ToString();
            item.CID = this.CmbCommunity.SelectedValue.ToString();
            item.StockID = this.CmbStock.SelectedValue.ToString();
            item.SDate = InitForm.FormatSDateStr(this.TxtSDate.Value);
            item.EDate = InitForm.FormatEDateStr(this.TxtEDate.Value);
            item.Show();
            this.tabControl1.SelectedTab = page;
            // If the hosted form leaves this page, the page itself is removed through the same
            // handler.
            page.ControlRemoved += new ControlEventHandler(this.tabpage_ControlRemoved);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(StockBorrowReport));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.CmbStock = new ComboBox();
            this.btnclose = new Button();
            this.CmbCommunity = new ComboBox();
            this.btnsele = new Button();
            this.TxtSDate = new DateTimePicker();
            this.label1 = new Label();
            this.TxtEDate = new DateTimePicker();
            this.label2 = new Label();
            this.tabControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Appearance = TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = new Font("微软雅黑", 10f);
            this.tabControl1.Location = new Point(-5, -31);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x34d, 0x23f);
            this.tabControl1.TabIndex = 1;
            this.tabPage1.BackColor = Color.White;
            this.tabPage1.Location = new Point(4, 0x1f);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x345, 540);
            this.tabPage1.TabIndex = 0;
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.CmbStock);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Controls.Add(this.CmbCommunity);
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.TxtSDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TxtEDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(820, 60);
            this.groupBox1.TabIndex = 130;
            this.groupBox1.TabStop = false;
            this.CmbStock.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CmbStock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbStock.DropDownWidth = 150;
            this.CmbStock.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.CmbStock.ForeColor = Color.Black;
            this.CmbStock.FormattingEnabled = true;
            this.CmbStock.Location = new Point(660, 0x17);
            this.CmbStock.Name = "CmbStock";
            this.CmbStock.Size = new Size(90, 0x19);
            this.CmbStock.TabIndex = 120;
            this.btnclose.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnclose.Image = Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(5, 0x15);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(0x41, 0x1b);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.CmbCommunity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CmbCommunity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbCommunity.DropDownWidth = 150;
            this.CmbCommunity.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.CmbCommunity.ForeColor = Color.Black;
            this.CmbCommunity.FormattingEnabled = true;
            this.CmbCommunity.Location = new Point(0x238, 0x17);
            this.CmbCommunity.Name = "CmbCommunity";
            this.CmbCommunity.Size = new Size(90, 0x19);
            this.CmbCommunity.TabIndex = 0x70;
            this.CmbCommunity.SelectedIndexChanged += new EventHandler(this.CmbCommunity_SelectedIndexChanged);
            this.btnsele.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnsele.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnsele.Image = Properties.Resources.按钮报表;
            this.btnsele.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsele.Location = new Point(750, 0x16);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new Size(0x41, 0x1b);
            this.btnsele.TabIndex = 12;
            this.btnsele.Text = "统计";
            this.btnsele.TextAlign = ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new EventHandler(this.btnsele_Click);
            this.TxtSDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TxtSDate.Cursor = Cursors.Default;
            this.TxtSDate.CustomFormat = "yyyy-MM-dd";
            this.TxtSDate.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TxtSDate.Format = DateTimePickerFormat.Custom;
            this.TxtSDate.Location = new Point(0x15b, 0x17);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new Size(100, 0x19);
            this.TxtSDate.TabIndex = 0x6f;
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(284, 0x19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 20);
            this.label1.TabIndex = 0x77;
            this.label1.Text = "借用日期";
            this.TxtEDate.CalendarFont = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TxtEDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TxtEDate.CustomFormat = "yyyy-MM-dd";
            this.TxtEDate.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TxtEDate.Format = DateTimePickerFormat.Custom;
            this.TxtEDate.Location = new Point(0x1d0, 0x17);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new Size(100, 0x19);
            this.TxtEDate.TabIndex = 0x6d;
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x1bc, 0x19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x17, 20);
            this.label2.TabIndex = 110;
            this.label2.Text = "至";
            base.AutoScaleDimensions = new SizeF(10f, 21f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x343, 550);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.tabControl1);
            this.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(4, 5, 4, 5);
            this.MinimumSize = new Size(0x339, 550);
            base.Name = "StockBorrowReport";
            this.Text = "Basic";
            base.Load += new EventHandler(this.UserInfo_Load);
            this.tabControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Reruns the date check and report exactly as a click on the statistics button does.
        /// </summary>
        public void Refresh_Method()
        {
            this.btnsele_Click(null, null);
        }

        private void tabpage_ControlRemoved(object sender, EventArgs e)
        {
            // Index 0 is tabPage1, which is kept; only later report pages are removed.
            if (this.tabControl1.SelectedIndex > 0)
            {
                this.tabControl1.TabPages.Remove(this.tabControl1.SelectedTab);
            }
        }

        private void UserInfo_Load(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("借用汇总表", "查看");
            // Combos are bound before the first report run, because GetReport reads their
            // SelectedValue.
            this.bindCmbCommunity();
            this.btnsele_Click(null, null);
        }
    }
}
