/*
 * Shows, for the current Main.CommunityID, the Fee_Amount total for each account month and
 * charging item from the E_Basic_JieZhuan_Detail records, with two filters, paging and Excel
 * export. On Load the form logs the visit, checks the export permission, fills both filter combo
 * boxes and shows page one. btnsele_Click rebuilds the shared filter string wh, and every later
 * count, page or export query appends it. pagebtnclass builds and runs the page query, then
 * getrowcount refreshes RowCount and PageCount, then setpagebtn sets the buttons. So the 后页 and 尾页
 * queries use the counts stored by the previous call.
 */
using PropertyMS.DAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/**
 * 界面功能：结转月份汇总查询
 */

namespace PropertyMS.Setting
{
    /// <summary>
    /// 结转月份汇总
    /// </summary>
    public class JieZhuanMonthManagent : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button btnsele;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblpagetitle;
        private System.Windows.Forms.Button btnlastpage;
        private System.Windows.Forms.Button btnnextpage;
        private System.Windows.Forms.Button btnfirstpage;
        private System.Windows.Forms.Button btnprepage;
        private System.Windows.Forms.DataGridView dtgv;
        /// <summary>
        /// Holds the page number the user types; btnjump_Click reads it and pagebtnclass writes it
        /// back, and getrowcount caps its Maximum at PageCount.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ndpageCurrent;
        /// <summary>
        /// A 2x2 button set as the form's AcceptButton, so pressing Enter runs btnjump_Click to go
        /// to the typed page.
        /// </summary>
        private System.Windows.Forms.Button btnjump;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 查看ToolStripMenuItem;
        private System.Windows.Forms.ComboBox CmbCharge;
        private System.Windows.Forms.ComboBox CmbMonth;
        private System.Windows.Forms.Button btnexport;

        /// <summary>
        /// 用于记录选中的表记录ID
        /// </summary>
        private string EditID = "";
        /// <summary>
        /// 分页,每页显示的行数
        /// </summary>
        private int PageRowNum = 25;
        /// <summary>
        /// 分页属性，表的总行数
        /// </summary>
        private int RowCount = 0;
        /// <summary>
        /// 分页属性，表的总页数,用于判断按钮的样式
        /// </summary>
        private int PageCount = 0;
        /// <summary>
        /// 记录真实的当前页数
        /// </summary>
        private int PageCurrent = 1;
        /// <summary>
        /// 查询数据源的SQL语句
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// 表名
        /// </summary>
        private string tablename = "(select top 9999999 ROW_NUMBER()OVER(ORDER BY (select 0)) ID,Account_Month '账务月份',TC.Charging_Item_Name '收费项目',SUM(Fee_Amount) '结转金额' from (select * from E_Basic_JieZhuan_Detail where Community_ID=" + Main.CommunityID + ") as TA left join (select * from E_Fee_Accounts_Receivable) as TB on TA.Accounts_Receivable_ID=TB.Accounts_Receivable_ID left join (select * from E_Basic_Charging_Item) as TC on TB.Charging_Item_Name=TC.Charging_Item_Name group by Account_Month,TC.Charging_Item_Name order by 账务月份 Desc) as TableA";

        /// <summary>
        /// 查询数据库时排序的字段
        /// </summary>
        private string sortfield = "账务月份 Desc,收费项目 Desc";
        /// <summary>
        /// 翻页时临时排序的字段
        /// </summary>
        private string sortingpage = "账务月份 Asc,收费项目 Asc";
        /// <summary>
        /// 保存查询时的条件串
        /// </summary>
        private string wh = "";
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 结转月份汇总界面的构造函数
        /// </summary>
        public JieZhuanMonthManagent()
        {
            // The grid must exist before GvStyle styles it, so InitializeComponent comes first.
            InitializeComponent();
            //设计表格样式
            GvStyle.SetGridViewType(dtgv);
        }

        /// <summary>
        /// 刷新界面显示
        /// </summary>
        public void Refresh_Method()
        {
            // Counts first so btnjump_Click compares the typed page with an up-to-date PageCount,
            // then reloads that page with fresh data.
            getrowcount();
            btnjump_Click(null, null);
        }

        /// <summary>
        /// 加载该界面时初始化数据
        /// </summary>
        private void UserInfo_Load(object sender, System.EventArgs e)
        {
            // Both combo boxes are bound before the first page loads, and wh is still empty at
            // that point, so page one is unfiltered.
            InitForm.AddLog("结转月份汇总", "查看");
            CheckRole();
            bindCmbCharge();
            bindCmbMonth();
            pagebtnclass("首页");
        }

        /// <summary>
        /// 验证权限设置按钮是否可用
        /// </summary>
        private void CheckRole()
        {
            // The export button starts disabled in the designer and is enabled only when Main.HP
            // holds the value "<form Name>-btnexport".
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                this.btnexport.Enabled = true;
            }
        }

        /// <summary>
        /// 绑定月份下拉框
        /// </summary>
        private void bindCmbMonth()
        {
            // Lists each distinct account month of this community's detail rows, newest first. The
            // ID column is only a row number, so btnsele_Click filters on the month text, not on
            // this value.
            DataTable dt = SQLHelper.GetDatatable("select ROW_NUMBER()OVER(ORDER BY (select 0)) ID,Account_Month from (select Accounts_Receivable_ID from E_Basic_JieZhuan_Detail where Community_ID=" + Main.CommunityID + ") as TA left join (select Accounts_Receivable_ID,Account_Month from E_Fee_Accounts_Receivable where Community_ID=" + Main.CommunityID + ") as TB on TA.Accounts_Receivable_ID=TB.Accounts_Receivable_ID group by Account_Month order by Account_Month Desc");
            // A placeholder row with ID "0" is inserted at index 0; btnsele_Click reads value "0"
            // as no month filter.
            DataRow dr = dt.NewRow();
            dr["ID"] = "0";
            dr["Account_Month"] = "选择月份";
            dt.Rows.InsertAt(dr, 0);
            this.CmbMonth.DataSource = dt;
            this.CmbMonth.DisplayMember = "Account_Month";
            this.CmbMonth.ValueMember = "ID";
        }
        /// <summary>
        /// 绑定收费项目下拉框
        /// </summary>
        private void bindCmbCharge()
        {
            // Lists the charging items configured for this community, ordered by ID. The query
            // column is the item name, and the grid is filtered by that name.
            DataTable dt = SQLHelper.GetDatatable("select TA.Charging_Item_ID,TB.Charging_Item_Name from (select Charging_Item_ID from E_Basic_JieZhuan_Setting where Community_ID=" + Main.CommunityID + ") as TA left join (select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item) as TB on TA.Charging_Item_ID=TB.Charging_Item_ID order by Charging_Item_ID ASC");
            // Adds the "0" placeholder row, which btnsele_Click treats as no item filter.
            DataRow dr = dt.NewRow();
            dr["Charging_Item_ID"] = "0";
            dr["Charging_Item_Name"] = "选择收费项目";
            dt.Rows.InsertAt(dr, 0);
            this.CmbCharge.DataSource = dt;
            this.CmbCharge.DisplayMember = "Charging_Item_Name";
            this.CmbCharge.ValueMember = "Charging_Item_ID";
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        private void btnclose_Click(object sender, System.EventArgs e)
        {
            // The close is logged before the form closes; the context menu's 关闭 item reaches this
            // same path.
            InitForm.AddLog("结转月份汇总", "关闭");
            this.Close();
        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void btnsele_Click(object sender, System.EventArgs e)
        {
            // wh is rebuilt from scratch, so a filter set back to its placeholder drops out of the
            // next query.
            wh = "";
            if (CmbCharge.SelectedIndex != -1)
            {
                if (CmbCharge.SelectedValue.ToString() != "0")
                {
                    // Filters on the 收费项目 alias, which the outer WHERE can use because tablename
                    // wraps the grouped query in the derived table TableA. Doubling single quotes
                    // keeps the name inside the SQL string literal.
                    wh = wh + " and 收费项目='" + CmbCharge.Text.ToString().Replace("'", "''") + "'";
                }
            }
            if (CmbMonth.SelectedIndex != -1)
            {
                if (CmbMonth.SelectedValue.ToString() != "0")
                {
                    // Each clause starts with " and " to follow "where 1=1". It ends in a closing
                    // quote, so the "order by" that pagebtnclass appends right after it still
                    // parses.
                    wh = wh + " and 账务月份='" + CmbMonth.Text.ToString().Replace("'", "''") + "'";
                }
            }
            // A new filter always restarts at page one, and the page count is recomputed
            // afterwards inside pagebtnclass.
            pagebtnclass("首页");
        }

        /// <summary>
        /// 列表双击进入时执行此事件
        /// </summary>
        private void dtgv_DoubleClick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 选中Grid中行事件
        /// </summary>
        private void dtgv_Click(object sender, System.EventArgs e)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count > 0)
            {
                // Column 0 is the hidden ROW_NUMBER ID, so EditID is that row's position in the
                // grouped result, not a database key.
                EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// 分页，首页事件
        /// </summary>
        private void btnfirstpage_Click(object sender, System.EventArgs e)
        {
            pagebtnclass("首页");
        }

        /// <summary>
        /// 分页，跳转到前一页事件
        /// </summary>
        private void btnprepage_Click(object sender, System.EventArgs e)
        {
            pagebtnclass("前页");
        }

        /// <summary>
        /// 分页，下一页事件
        /// </summary>
        private void btnnextpage_Click(object sender, System.EventArgs e)
        {
            pagebtnclass("后页");
        }

        /// <summary>
        /// 分页，跳转到尾页事件
        /// </summary>
        private void btnlastpage_Click(object sender, System.EventArgs e)
        {
            pagebtnclass("尾页");
        }

        /// <summary>
        /// 分页，跳转到指定的页数
        /// </summary>
        private void btnjump_Click(object sender, System.EventArgs e)
        {
            // The jump is routed through the paging cases. For example, with PageCount 4: input 4
            // or more goes to 尾页, 0 goes to 首页, and 2 becomes 1, which 后页 raises back to 2.
            PageCurrent = Convert.ToInt32(this.ndpageCurrent.Value);
            if (!(PageCurrent < PageCount))
            {
                pagebtnclass("尾页");
                return;
            }
            else if (PageCurrent == 0)
            {
                pagebtnclass("首页");
                return;
            }
            else
            {
                // Lowered by one because the 后页 case adds one before building its query.
                PageCurrent--;//实际页数应该减少一页
                pagebtnclass("后页");
                return;
            }
        }

        /// <summary>
        /// 获取数据源的总行数
        /// </summary>
        private void getrowcount()
        {
            // Counts the grouped rows of TableA under the current filter, so the count matches
            // what the page queries return.
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            //Math.Ceiling 代表向上取整数，参数是一个有小数的数值
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // With no rows the Maximum becomes 0. NumericUpDown then lowers Value to fit, which is
            // why the 首页 case checks for 0.
            this.ndpageCurrent.Maximum = PageCount;//设置跳转页数上限
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        /// <summary>
        /// 分页查询方法
        /// </summary>
        /// <param name="btnname"></param>
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // When Value is 0 (Maximum is 0 because there are no rows), setting it to 1 would
                // be out of range, so PageCurrent and Value are left as they are.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    this.ndpageCurrent.Value = (Decimal)PageCurrent;
                }
                // Page one only needs the first PageRowNum rows in sortfield order.
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield + "";
            }
            else if (btnname == "前页")
            {
                // Only reachable above page one, since setpagebtn disables 前页 on pages 0 and 1.
                PageCurrent--;
                this.ndpageCurrent.Value = (Decimal)PageCurrent;
                // Takes the first PageRowNum × PageCurrent rows in descending order, keeps the
                // last PageRowNum of them by re-sorting ascending, then restores descending order.
                // For example, page 2 is top 25 of top 50, which gives rows 26–50.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
            }
            else if (btnname == "后页")
            {
                PageCurrent++;
                this.ndpageCurrent.Value = (Decimal)PageCurrent;
                // The last page may be short, so the query takes only the leftover count instead
                // of a full page.
                if (PageCurrent == PageCount)//查询最后一页时返回剩余记录数据
                {
                    // Leftover = RowCount − (PageCurrent − 1) × PageRowNum. For example, 51 rows
                    // on page 3 gives 51 − 50 = 1 row.
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
                }
            }
            else if (btnname == "尾页")
            {
                // Uses the PageCount stored by the previous getrowcount. It is 0 when there are no
                // rows, and the query then asks for top 0 and returns nothing.
                PageCurrent = PageCount;
                this.ndpageCurrent.Value = (Decimal)PageCurrent;
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - ((PageCurrent - 1) * PageRowNum)) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield + "";
            }
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            this.dtgv.DataSource = dt;
            // Set again after every rebind so no blank new-row line appears under the data.
            this.dtgv.AllowUserToAddRows = false; //去掉DataGridView最后一行
            // Hides the ROW_NUMBER ID column; dtgv_Click and dtgv_CellMouseDown still read it.
            this.dtgv.Columns[0].Visible = false;

            // Counting after the query keeps the label, the jump Maximum and the stored counts in
            // step with the current wh for the next paging call.
            getrowcount();
            // Must follow getrowcount because the button states depend on the new PageCount.
            setpagebtn();
        }

        /// <summary>
        /// 添加行号
        /// </summary>
        private void dtgv_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            //添加行号
            try
            {
                SolidBrush b = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int rowindex = 0;
                rowindex = (e.RowIndex + 1);
                string rowIndex = rowindex.ToString();
                // Draws e.RowIndex + 1, so numbering restarts at 1 on every page. It falls back to
                // the grid's own font when the row style has none.
                e.Graphics.DrawString(rowIndex, e.InheritedRowStyle.Font ?? ((Control)sender).Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                // A drawing error shows a warning box instead of escaping the paint event.
                System.Windows.Forms.MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 处理分页按钮的样式
        /// </summary>
        private void setpagebtn()
        {
            //判断总页数为1时的按钮状态
            if (PageCount == 1 || PageCount == 0)
            {
                // With zero or one page there is nowhere to move, so all four buttons are
                // disabled.
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            //判断当前页为最后一页时的按钮状态
            else if (PageCurrent == PageCount)
            {
                btnfirstpage.Enabled = true;
                btnprepage.Enabled = true;
                // On the last page only backward moves stay enabled.
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            //判断当前页为首页时的按钮状态
            else if (PageCurrent == 1 || PageCurrent == 0)
            {
                // PageCurrent can be 0 after a jump on an empty result, which is treated like page
                // one.
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = true;
                btnlastpage.Enabled = true;
            }
            else
            {
                btnfirstpage.Enabled = true;
                btnprepage.Enabled = true;
                btnnextpage.Enabled = true;
                btnlastpage.Enabled = true;
            }
        }


        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes nulls because btnclose_Click does not use its arguments.
            btnclose_Click(null, null);
        }

        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A negative row index means the column header was clicked, which opens no menu.
                if (e.RowIndex < 0)
                {
                    return;
                }
                else
                {
                    // Selection is reset so the context menu acts on the clicked row alone.
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    // Row header clicks give column index −1, which has no cell to make current.
                    if (e.ColumnIndex >= 0)
                    {
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    }
                    EditID = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    this.contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads the current page with fresh data instead of returning to page one.
            Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every rebind clears EditID and the selection, so an ID from the previous page does
            // not stay stored.
            EditID = "";
            dtgv.ClearSelection();
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void btnexport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结转月份汇总", "导出");

            //构造SQL
            string exportsql = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield + "";
            // Reuses tablename, wh and sortfield without TOP, so all filtered rows are exported,
            // not just the visible page.
            DataTable dt = SQLHelper.GetDatatable(exportsql);
            if (dt.Rows.Count > 0)
            {
                //不导出此列
                dt.Columns.Remove("ID");
                ExcelHelper.ExportToExcel(dt, true);
            }
            else
            {
                // An empty result produces a warning instead of an empty workbook.
                System.Windows.Forms.MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the context menu strip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JieZhuanMonthManagent));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnexport = new System.Windows.Forms.Button();
            this.CmbCharge = new System.Windows.Forms.ComboBox();
            this.CmbMonth = new System.Windows.Forms.ComboBox();
            this.btnsele = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtgv = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblpagetitle = new System.Windows.Forms.Label();
            this.btnlastpage = new System.Windows.Forms.Button();
            this.btnnextpage = new System.Windows.Forms.Button();
            this.btnfirstpage = new System.Windows.Forms.Button();
            this.btnprepage = new System.Windows.Forms.Button();
            this.ndpageCurrent = new System.Windows.Forms.NumericUpDown();
            this.btnjump = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndpageCurrent)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnexport);
            this.groupBox1.Controls.Add(this.CmbCharge);
            this.groupBox1.Controls.Add(this.CmbMonth);
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnexport
            // 
            this.btnexport.Enabled = false;
            this.btnexport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnexport.Image = global::PropertyMS.Properties.Resources.按钮导出;
            this.btnexport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnexport.Location = new System.Drawing.Point(5, 22);
            this.btnexport.Name = "btnexport";
            this.btnexport.Size = new System.Drawing.Size(65, 27);
            this.btnexport.TabIndex = 117;
            this.btnexport.Text = "导出";
            this.btnexport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnexport.UseVisualStyleBackColor = true;
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // CmbCharge
            // 
            this.CmbCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbCharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCharge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbCharge.ForeColor = System.Drawing.Color.Black;
            this.CmbCharge.FormattingEnabled = true;
            this.CmbCharge.Location = new System.Drawing.Point(631, 23);
            this.CmbCharge.Name = "CmbCharge";
            this.CmbCharge.Size = new System.Drawing.Size(110, 25);
            this.CmbCharge.TabIndex = 116;
            // 
            // CmbMonth
            // 
            this.CmbMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMonth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbMonth.ForeColor = System.Drawing.Color.Black;
            this.CmbMonth.FormattingEnabled = true;
            this.CmbMonth.Location = new System.Drawing.Point(519, 23);
            this.CmbMonth.Name = "CmbMonth";
            this.CmbMonth.Size = new System.Drawing.Size(110, 25);
            this.CmbMonth.TabIndex = 115;
            // 
            // btnsele
            // 
            this.btnsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.btnsele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsele.Location = new System.Drawing.Point(742, 22);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new System.Drawing.Size(65, 27);
            this.btnsele.TabIndex = 1;
            this.btnsele.Text = "查询";
            this.btnsele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new System.EventHandler(this.btnsele_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(72, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.dtgv);
            this.groupBox2.Location = new System.Drawing.Point(5, 50);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(815, 465);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // dtgv
            // 
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.AllowUserToDeleteRows = false;
            this.dtgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dtgv.BackgroundColor = System.Drawing.Color.White;
            this.dtgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgv.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgv.Location = new System.Drawing.Point(5, 15);
            this.dtgv.Name = "dtgv";
            this.dtgv.ReadOnly = true;
            this.dtgv.RowTemplate.Height = 23;
            this.dtgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new System.Drawing.Size(805, 445);
            this.dtgv.TabIndex = 0;
            this.dtgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgv_CellMouseDown);
            this.dtgv.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dtgv_DataBindingComplete);
            this.dtgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgv_RowPostPaint);
            this.dtgv.Click += new System.EventHandler(this.dtgv_Click);
            this.dtgv.DoubleClick += new System.EventHandler(this.dtgv_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.toolStripSeparator2,
            this.查看ToolStripMenuItem,
            this.toolStripSeparator1,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(107, 88);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(106, 24);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(103, 6);
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.Name = "查看ToolStripMenuItem";
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(106, 24);
            this.查看ToolStripMenuItem.Text = "查看";
            this.查看ToolStripMenuItem.Click += new System.EventHandler(this.查看ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(103, 6);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(106, 24);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // lblpagetitle
            // 
            this.lblpagetitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblpagetitle.AutoSize = true;
            this.lblpagetitle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblpagetitle.Location = new System.Drawing.Point(8, 522);
            this.lblpagetitle.Name = "lblpagetitle";
            this.lblpagetitle.Size = new System.Drawing.Size(211, 20);
            this.lblpagetitle.TabIndex = 2;
            this.lblpagetitle.Text = "共 0 条数据，每页 0 条，共 0 页";
            // 
            // btnlastpage
            // 
            this.btnlastpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnlastpage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnlastpage.Location = new System.Drawing.Point(766, 519);
            this.btnlastpage.Name = "btnlastpage";
            this.btnlastpage.Size = new System.Drawing.Size(50, 27);
            this.btnlastpage.TabIndex = 7;
            this.btnlastpage.Text = "尾页";
            this.btnlastpage.UseVisualStyleBackColor = true;
            this.btnlastpage.Click += new System.EventHandler(this.btnlastpage_Click);
            // 
            // btnnextpage
            // 
            this.btnnextpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnnextpage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnnextpage.Location = new System.Drawing.Point(710, 519);
            this.btnnextpage.Name = "btnnextpage";
            this.btnnextpage.Size = new System.Drawing.Size(50, 27);
            this.btnnextpage.TabIndex = 8;
            this.btnnextpage.Text = "后页";
            this.btnnextpage.UseVisualStyleBackColor = true;
            this.btnnextpage.Click += new System.EventHandler(this.btnnextpage_Click);
            // 
            // btnfirstpage
            // 
            this.btnfirstpage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfirstpage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnfirstpage.Location = new System.Drawing.Point(537, 519);
            this.btnfirstpage.Name = "btnfirstpage";
            this.btnfirstpage.Size = new System.Drawing.Size(50, 27);
            this.btnfirstpage.TabIndex = 10;
            this.btnfirstpage.Text = "首页";
            this.btnfirstpage.UseVisualStyleBackColor = true;
            this.btnfirstpage.Click += new System.EventHandler(this.btnfirstpage_Click);
            // 
            // btnprepage
            // 
            this.btnprepage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnprepage.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnprepage.Location = new System.Drawing.Point(593, 519);
            this.btnprepage.Name = "btnprepage";
            this.btnprepage.Size = new System.Drawing.Size(50, 27);
            this.btnprepage.TabIndex = 9;
            this.btnprepage.Text = "前页";
            this.btnprepage.UseVisualStyleBackColor = true;
            this.btnprepage.Click += new System.EventHandler(this.btnprepage_Click);
            // 
            // ndpageCurrent
            // 
            this.ndpageCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ndpageCurrent.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ndpageCurrent.Location = new System.Drawing.Point(652, 520);
            this.ndpageCurrent.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.ndpageCurrent.Name = "ndpageCurrent";
            this.ndpageCurrent.Size = new System.Drawing.Size(48, 25);
            this.ndpageCurrent.TabIndex = 13;
            this.ndpageCurrent.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnjump
            // 
            this.btnjump.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnjump.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnjump.Location = new System.Drawing.Point(704, 531);
            this.btnjump.Name = "btnjump";
            this.btnjump.Size = new System.Drawing.Size(2, 2);
            this.btnjump.TabIndex = 14;
            this.btnjump.Text = "跳转隐藏";
            this.btnjump.UseVisualStyleBackColor = true;
            this.btnjump.Click += new System.EventHandler(this.btnjump_Click);
            // 
            // JieZhuanMonthManagent
            // 
            this.AcceptButton = this.btnjump;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 550);
            this.Controls.Add(this.btnjump);
            this.Controls.Add(this.ndpageCurrent);
            this.Controls.Add(this.btnfirstpage);
            this.Controls.Add(this.btnprepage);
            this.Controls.Add(this.btnnextpage);
            this.Controls.Add(this.btnlastpage);
            this.Controls.Add(this.lblpagetitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 550);
            this.Name = "JieZhuanMonthManagent";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ndpageCurrent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
