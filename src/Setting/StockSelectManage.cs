/*
 * Shows a paged, filterable stock report in dtgv for the current community. On load the form
 * builds the product-type tree, fills the warehouse list, checks export permission and runs a
 * first query. btnsele_Click folds every filter into one derived-table SQL string held in
 * tablename and sets the two sort strings. pagebtnclass then reads one page out of that table with
 * nested TOP queries, and getrowcount and setpagebtn refresh the totals label, the page box and
 * the buttons. Every paging, count and export call assumes btnsele_Click has built tablename
 * first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PropertyMS.DAL;
using System.Drawing;

namespace PropertyMS.Setting
{
    public partial class StockSelectManage : Form
    {
        /// <summary>
        /// Placeholder shown in grey in txtsele; btnsele_Click compares against it to tell the
        /// placeholder from a real keyword.
        /// </summary>
        private const string DEFAULT_TEXT = "产品名称/品牌/拼音简码";
        /// <summary>
        /// Empty means no type filter; otherwise a parenthesised SQL list such as ('5','8','12')
        /// holding the clicked node and all its descendants.
        /// </summary>
        private String TypeID = "";
        private String EditID = "";
        /// <summary>
        /// Rows per page; it sizes every TOP clause and is the divisor for PageCount.
        /// </summary>
        private int PageRowNum = 25;
        private int RowCount = 0;
        private int PageCount = 0;
        private int PageCurrent = 1;
        /// <summary>
        /// Shared scratch for the last query text; GetTypeList also overwrites it.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Holds "( select ... ) as TableA", used as the FROM source of every page, count and
        /// export query.
        /// </summary>
        private string tablename = "";
        private string sortfield = "";      //排序字段
        /// <summary>
        /// Exact reverse of sortfield; pagebtnclass flips the inner TOP set with it so the outer
        /// TOP takes the tail rows.
        /// </summary>
        private string sortingpage = "";    //翻页时的排序字段
        /// <summary>
        /// Extra conditions appended after "where 1=1"; btnsele_Click always resets it to empty
        /// because all filters live inside tablename.
        /// </summary>
        private string wh = "";     //条件集合

        public StockSelectManage()
        {
            // dtgv only exists once InitializeComponent has run, so the GvStyle call must come
            // after it.
            InitializeComponent();
            GvStyle.SetGridViewType(this.dtgv);
        }
        /// <summary>
        /// Recounts with the current tablename, then reloads the page number shown in
        /// ndpageCurrent; it needs tablename already built.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();
            btnjump_Click(null, null);
        }

        /// <summary>
        /// Order matters: the tree, the warehouse list and the placeholder text must be set before
        /// btnsele_Click reads TypeID, cmbStock and txtsele.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("库存报表", "查看");
            setTreeView(this.TreeCommunity, 0);
            this.TreeCommunity.ExpandAll();
            bindCmbStock();
            CheckRole();
            SetDefaultText();
            btnsele_Click(null,null);
        }
        /// <summary>
        /// 检查导出权限
        /// </summary>
        private void CheckRole()
        {
            // Looks for a value made of the form name plus "-btnexport" in Main.HP; without it
            // both export entry points stay disabled as set in the designer.
            if(Main.HP.ContainsValue(this.Name.ToString() + "-btnexport"))
            {
                this.btnexport.Enabled = true;
                this.导出全部ToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the children of parentId ordered by Product_Type_Ord and labels each node
        /// "Ord-Name" with its integer ID in Tag. Root types (parent 0) go straight into the tree;
        /// others are attached under their parent, which already exists because each node is added
        /// before the recursive call loads its own children. The tree is built depth first with one
        /// query per node.
        /// </summary>
        private void setTreeView(TreeView tr1, int parentId)
        {
            string sqlstr = "select Product_Type_ID,Product_Type_Name,Product_Type_Parent_ID,Product_Type_Ord from Stock_Product_Type where Product_Type_Parent_ID=" + parentId + " order by Product_Type_Ord asc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                int num = -1;
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode tnode = new TreeNode();
                    tnode.Text = dr["Product_Type_Ord"].ToString() + "-" + dr["Product_Type_Name"].ToString();
                    tnode.Tag = (int)dr["Product_Type_ID"];
                    tnode.Name = dr["Product_Type_ID"].ToString();
                    num = (int)dr["Product_Type_Parent_ID"];
                    if (num == 0)
                    {
                        tr1.Nodes.Add(tnode);
                    }
                    else
                    {
                        RefreshChildNode(tr1, tnode, num);
                    }
                    setTreeView(tr1, (int)tnode.Tag);
                }
            }
        }

        /// <summary>
        /// Searches the root nodes for the one whose Tag equals parentId, adds the node there and
        /// returns; otherwise it searches each root's subtree through FindChildNode.
        /// </summary>
        private void RefreshChildNode(TreeView tr1, TreeNode treeNode, int parentId)
        {
            foreach (TreeNode tr in tr1.Nodes)
            {
                if ((int)tr.Tag == parentId)
                {
                    tr.Nodes.Add(treeNode);
                    return;
                }
                else
                {
                    if (tr.Nodes.Count > 0)
                    {
                        FindChildNode(tr, treeNode, parentId);
                    }
                }
            }
        }

        /// <summary>
        /// Same depth-first search as RefreshChildNode, limited to one subtree.
        /// </summary>
        private void FindChildNode(TreeNode tNode, TreeNode treeNode, int parentId)
        {
            foreach (TreeNode tr in tNode.Nodes)
            {
                if ((int)tr.Tag == parentId)
                {
                    tr.Nodes.Add(treeNode);
                    return;
                }
                else
                {
                    if (tr.Nodes.Count > 0)
                    {
                        FindChildNode(tr, treeNode, parentId);
                    }
                }
            }
        }

        private void TreeCommunity_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only mouse selections start a query; TypeID then stays set until another node is
            // clicked, so later queries keep the type filter.
            if (e.Action == TreeViewAction.ByMouse)
            {
                // Example: a click on node 5, whose children are 8 and 9, where 8 has child 12,
                // gives "('5'", then ",'8'", ",'12'", ",'9'", then ")", i.e. ('5','8','12','9').
                TypeID = "('" + e.Node.Tag.ToString() + "'";
                GetTypeList(e.Node.Tag.ToString());
                TypeID += ")";
                btnsele_Click(null, null);
            }
        }

        /// <summary>
        /// Appends each child ID of ParentID to TypeID and recurses into it before the next
        /// sibling, so descendants follow their parent in the list.
        /// </summary>
        private void GetTypeList(string ParentID)
        {
            sqlstr = "select Product_Type_ID,Product_Type_Parent_ID from Stock_Product_Type where Product_Type_Parent_ID=" + ParentID;
            DataTable dta = SQLHelper.GetDatatable(sqlstr);
            if (dta.Rows.Count > 0)
            {
                for (int a = 0; a < dta.Rows.Count; a++)
                {
                    TypeID += ",'" + dta.Rows[a][0].ToString() + "'";
                    GetTypeList(dta.Rows[a][0].ToString());
                }
            }
        }


        private void SetDefaultText()
        {
            this.txtsele.Text = DEFAULT_TEXT;
            this.txtsele.ForeColor = Color.Gray;
        }

        private void txtsele_Enter(object sender, EventArgs e)
        {
            // Clears the box only when it holds the exact placeholder, so a real keyword survives
            // focus changes.
            if (this.txtsele.Text == DEFAULT_TEXT)
            {
                this.txtsele.Text = "";
                this.txtsele.ForeColor = Color.Black;
            }
        }

        private void txtsele_Leave(object sender, EventArgs e)
        {
            // Restores the placeholder only for an empty box; whitespace stays, and btnsele_Click
            // trims it to no keyword.
            if (String.IsNullOrEmpty(this.txtsele.Text))
                SetDefaultText();
        }

        private void bindCmbStock()
        {
            // Lists only warehouses with Status_ID 1 in the current community.
            string sql = "select Stock_ID,Stock_Name from Stock_Stock where Status_ID=1 and Community_ID=" + Main.CommunityID + " order by Stock_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(sql);
            // A row with Stock_ID 0 is inserted at index 0, so SelectedIndex 0 means "no warehouse
            // filter" in btnsele_Click.
            DataRow dr = dt.NewRow();
            dr["Stock_ID"] = "0";
            dr["Stock_Name"] = "选择仓库";
            dt.Rows.InsertAt(dr, 0);
            this.cmbStock.DataSource = dt;
            this.cmbStock.DisplayMember = "Stock_Name";
            this.cmbStock.ValueMember = "Stock_ID";
        }
        private void btnexport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("库存报表", "导出");
            // Same source, conditions and order as paging but without a page TOP, so every matched
            // row is exported; this local sqlstr hides the field, which keeps the last page query.
            string sqlstr = "select * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            DataTable dtexport = SQLHelper.GetDatatable(sqlstr);
            if (dtexport.Rows.Count > 0)
            {
                // ID and Product_Type_ID exist only for hiding and filtering, so they are dropped
                // before the Excel export.
                dtexport.Columns.Remove("ID");
                dtexport.Columns.Remove("Product_Type_ID");
                ExcelHelper.ExportToExcel(dtexport, true);
            }
            else
            {
                MessageBox.Show("无法获取数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("库存报表", "关闭");   
            this.Close();
        }

        /// <summary>
        /// 点击查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsele_Click(object sender, EventArgs e)
        {
            wh = "";
            tablename = "";
            tablename += "(";
            // SQL Server rejects ORDER BY inside a derived table without TOP, so the large TOP
            // lets the inner sort at the end stand. The Chinese aliases become the grid headers.
            tablename += "select top 9999999 Account_ID ID,Stock_Name '仓库',Product_Code '产品编码',Product_Name '产品名称',Product_Logo_Name '品牌'";
            // 库存金额 is quantity times average price rounded to two decimals, e.g. 3 × 12.345 =
            // 37.035 → 37.04.
            tablename += ",Product_Unit_Name '计量单位',Account_Num '库存数量',Account_Price '平均单价',CONVERT(decimal(19, 2), Account_Num * Account_Price) '库存金额'";
            tablename += ",ISNULL(Product_Upper,0) '库存上限',ISNULL(Product_Lower,0) '库存下限',Product_Tag '拼音简码',Product_Mark '备注',Product_Type_ID";
            tablename += " from (";
            tablename += "select * from Stock_Account";
            tablename += ") as TA left join(";
            tablename += "select * from Stock_Stock";
            tablename += ") as TB on TA.Stock_ID = TB.Stock_ID left join(";
            tablename += "select * from Stock_Product";
            tablename += ") as TC on TA.Product_ID = TC.Product_ID left join(";
            tablename += "select * from Stock_Product_Logo";
            tablename += ") as TD on TC.Product_Logo_ID = TD.Product_Logo_ID left join(";
            tablename += "select * from Stock_Product_Unit";
            tablename += ") as TE on TC.Product_Unit_ID = TE.Product_Unit_ID";
            // The community condition is on the left-joined warehouse table, so rows with no
            // matching warehouse drop out.
            tablename = tablename + " where TB.Community_ID = " + Main.CommunityID;
            if (txtsele.Text.Trim().ToString() != DEFAULT_TEXT && txtsele.Text.Trim().ToString() != "")
            {
                // Single quotes are doubled so the keyword stays inside the string literal, e.g.
                // O'Neil becomes O''Neil.
                string keyword = this.txtsele.Text.Trim().Replace("'", "''");
                tablename += " and (Product_Name like '%" + keyword + "%' or Product_Logo_Name like '%" + keyword + "%' or Product_Tag like '%" + keyword + "%')";
            }
            if (cmbStock.SelectedIndex.ToString() != "0")
            {
                // The filter matches on the shown warehouse name, not on Stock_ID.
                tablename = tablename + " and Stock_Name = '" + cmbStock.Text.ToString().Replace("'", "''") + "'";
            }
            if(!ChkShow0.Checked)
            {
                // With the box cleared, rows with zero or negative quantity are left out.
                tablename += " and Account_Num>0 ";
            }
            if (TypeID != "")
            {
                tablename = tablename + " and Product_Type_ID in " + TypeID;
            }
            tablename += " order by Product_Code Asc, TA.Stock_ID Asc, TA.Account_ID Asc";
            tablename += ") as TableA";
            // Sort keys use the aliases because the outer queries only see TableA's columns.
            sortfield = "产品编码 ASC,仓库 Asc,ID Asc";
            sortingpage = "产品编码 DESC,仓库 Desc,ID Desc";
            pagebtnclass("首页");
        }

        private void btnfirstpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("首页");
        }

        private void btnprepage_Click(object sender, EventArgs e)
        {
            pagebtnclass("前页");
        }

        private void btnnextpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("后页");
        }

        private void btnlastpage_Click(object sender, EventArgs e)
        {
            pagebtnclass("尾页");
        }

        private void btnjump_Click(object sender, EventArgs e)
        {
            // Page 0 appears when an empty result has clamped the box to 0. A middle page N is
            // loaded by stepping back to N-1 and reusing the "后页" path, e.g. entering 3 with 5
            // pages gives PageCurrent 2, then 3. btnjump is the AcceptButton, so Enter in the form
            // runs this.
            PageCurrent = Convert.ToInt32(ndpageCurrent.Value);
            if (PageCurrent >= PageCount)
            {
                pagebtnclass("尾页");
            }
            else if (PageCurrent == 0)
            {
                pagebtnclass("首页");
            }
            else
            {
                PageCurrent--;
                pagebtnclass("后页");
            }
        }

        //得到总行数、页数
        private void getrowcount()
        {
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dt.Rows[0].ItemArray[0].ToString());
            // PageCount is the rounded-up quotient, e.g. 51 rows / 25 = 2.04 → 3 pages; 0 rows
            // gives 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dt.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));
            // Lowering Maximum below Value makes NumericUpDown pull Value down too, so an empty
            // result leaves ndpageCurrent at 0.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum + " 条，共 " + PageCount + " 页";
        }

        #region 翻页按钮事件
        /// <summary>
        /// 翻页class
        /// </summary>
        /// <param name="btnname">点击对应的按钮名称</param>
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // When the box sits at 0 (last count was empty), Value is not set to 1, since that
                // would exceed Maximum 0 and throw.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;
                }
                sqlstr = "select top " + PageRowNum + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            }
            else if (btnname == "前页")
            {
                PageCurrent--;
                ndpageCurrent.Value = PageCurrent;
                // Takes the first PageRowNum × PageCurrent rows, reverses them and keeps
                // PageRowNum, then sorts ascending again, e.g. page 2 of 25: top 50 → rows 50..26
                // → rows 26..50.
                sqlstr = "select * from (select top " + PageRowNum + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent++;
                ndpageCurrent.Value = PageCurrent;
                if (PageCurrent == PageCount)
                {
                    // The last page takes only the leftover rows, e.g. 51 rows on page 3: 51 − 2 ×
                    // 25 = 1 row; a full 25 would repeat rows from page 2.
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                // Same leftover-size query as the last-page case of "后页".
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            DataTable dtbind = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dtbind;
            this.dtgv.AllowUserToAddRows = false;
            // Both columns are kept in the result for filtering and export but hidden from the
            // user.
            this.dtgv.Columns["ID"].Visible = false;
            this.dtgv.Columns["Product_Type_ID"].Visible = false;

            // Recounting after each page keeps the label, PageCount and the page box maximum in
            // step with the data.
            getrowcount();
            setpagebtn();
        }
        #endregion

        //添加行号
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                System.Drawing.SolidBrush v_SolidBrush = new System.Drawing.SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int v_RowIdx = 0;
                // Row numbers are 1-based per visible row, restarting on each page, and drawn 10
                // px right and 5 px down from the row's corner.
                v_RowIdx = e.RowIndex + 1;
                string v_Line = v_RowIdx.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception er)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + er.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //设置换页button是否可用
        private void setpagebtn()
        {
            // With 0 or 1 page no navigation is possible. On the last page only first and previous
            // stay on; on the first page only next and last. The last-page test runs first, but
            // with two or more pages it cannot clash with the first-page test.
            if (PageCount == 1 || PageCount == 0)
            {
                btnfirstpage.Enabled = false;
                btnprepage.Enabled = false;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == PageCount)
            {
                btnfirstpage.Enabled = true;
                btnprepage.Enabled = true;
                btnnextpage.Enabled = false;
                btnlastpage.Enabled = false;
            }
            else if (PageCurrent == 1 || PageCurrent == 0)
            {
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
        private void 导出全部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shared handlers ignore their arguments, so passing nulls is enough.
            btnexport_Click(null, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }

        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Header-row clicks (RowIndex -1) are ignored; a row-header click (ColumnIndex -1)
                // selects the row without moving the current cell.
                if (e.RowIndex >= 0)
                {
                    //右键单击处 将被选中
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Cell 0 is the hidden ID column, as ID is the first column selected into
                    // TableA.
                    EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    //弹出操作菜单
                    contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnsele_Click(null, null);
        }

        private void ChkShow0_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling reruns the whole query at once; the box starts checked, so zero-stock rows
            // show by default.
            btnsele_Click(null, null);
        }

        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each new binding clears the selection and EditID, so nothing stays selected until
            // the next right-click.
            EditID = "";
            dtgv.ClearSelection();
        }

    }
}
