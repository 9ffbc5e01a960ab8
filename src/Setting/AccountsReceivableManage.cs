/*
 * Lists the current community's unpaid, non-void receivable records in a paged grid, filtered by
 * generation date range, charge item, floor, unit and room, and lets permitted users open the
 * fee-generation dialogs or delete selected records. btnsele_Click builds a derived-table query
 * into tablename. pagebtnclass wraps that query in nested TOP selects to fetch one page, binds the
 * result, then calls getrowcount and setpagebtn to refresh the totals and the page buttons. The
 * paging fields and the sqlstr scratch string are shared by these methods, so btnsele_Click must
 * set tablename before any page button or count runs. The floor, unit and room lists cascade
 * through their SelectedIndexChanged handlers, and every list starts with a placeholder row whose
 * index 0 means no filter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class AccountsReceivableManage : Form
    {
        #region 参数项
        /// <summary>
        /// Set to the first cell (Accounts_Receivable_ID) of the row that was clicked or
        /// right-clicked, and reset to empty whenever the grid finishes binding.
        /// </summary>
        private string EditID = "";//定义value编辑标记
        #endregion

        #region 参数项（表格用）
        /// <summary>
        /// Page size; with 25, a result of 60 rows gives PageCount 3 and a last page of 10 rows.
        /// </summary>
        private int PageRowNum = 25;//定义每页所要显示的行数         
        /// <summary>
        /// Total from the last getrowcount; the last-page query uses it to size the final page.
        /// </summary>
        private int RowCount = 0;   //定义从数据库中查询出来的总行数
        /// <summary>
        /// Ceiling of RowCount / PageRowNum; it is 0 when nothing matches, which setpagebtn treats
        /// like a single page.
        /// </summary>
        private int PageCount = 0;  //定义总共有多少页
        /// <summary>
        /// 1-based page on display; each branch of pagebtnclass moves it before building its query.
        /// </summary>
        private int PageCurrent = 1;//当前所在页
        /// <summary>
        /// Scratch SQL text shared by paging, counting and the delete checks; each writer assigns
        /// it afresh before running it.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Holds a whole parenthesised select aliased as TableA, so other queries can place it
        /// directly after "from".
        /// </summary>
        private string tablename = "";  //定义从哪个表中查询数据,含where后语句
        /// <summary>
        /// Descending key order used for the first and outer page selects.
        /// </summary>
        private string sortfield = "";//定义要按哪个字段进行排序以便分页，如果其中的唯一键是自动增长的型类，最好使用它进行排序
        /// <summary>
        /// Must name the same key as sortfield in the opposite direction, because the nested TOP
        /// paging reads the inner block backwards with it.
        /// </summary>
        private string sortingpage = "";//定义要按哪个字段进行排序倒序排序，如果其中的唯一键是自动增长的型类，最好使用它进行排序        
        /// <summary>
        /// Extra where text appended after "where 1=1". btnsele_Click resets it to empty. Any
        /// non-empty value needs a leading space, because getrowcount appends it with none. It also
        /// needs a trailing space, because the page queries put "order by" straight after it.
        /// </summary>
        private string wh = "";     //查询用筛选字段，如果为空，则代表查询所有数据，当然使用*许多字段还是很费时的，所以最好按照自己的需要来设定      
        #endregion

        public AccountsReceivableManage()
        {
            InitializeComponent();
            // Runs after InitializeComponent because dtgv exists only once the designer code has
            // created it.
            DAL.GvStyle.SetGridViewType(this.dtgv);
        }

        /// <summary>
        /// Counts with whatever tablename is already set, then reruns the query from the current
        /// filters, which returns to the first page and counts again.
        /// </summary>
        public void Refresh_Method()
        {
            getrowcount();
            btnsele_Click(null, null);
        }

        #region 窗体初始化方法
        private void UserInfo_Load(object sender, EventArgs e)
        {           
            DAL.InitForm.AddLog("应收管理", "查看");
            // Order matters: the combo boxes are bound before btnsele_Click, because the query
            // reads their SelectedIndex and SelectedValue.
            CheckRole();
            bindcmbCharge();
            // Binding the floor list raises cmbFloor_SelectedIndexChanged, which fills the units
            // and, through the unit handler, the rooms, so all three start on their placeholder.
            bindCmbFloor();
            btnsele_Click(null, null);
        }
        #endregion

        #region 检查权限
        /// <summary>
        /// Each generate or delete control is enabled only when Main.HP contains the form's Name
        /// joined with the matching suffix; otherwise it keeps the disabled state the designer
        /// gives it.
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnCycle"))//周期费用权限
            {
                BtnProduceCycle.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnMete"))//仪表费用权限
            {
                BtnProduceMeter.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnManageFee"))//车位管理费权限
            {
                BtnProduceManageFee.Enabled = true;
            }
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btndelete"))//删除权限
            {
                btndelete.Enabled = true;
                // The grid's context-menu delete is enabled together with the button, since both
                // run btndelete_Click.
                this.删除ToolStripMenuItem.Enabled = true;
            }
        }
        #endregion

        #region 绑定收费项目
        /// <summary>
        /// 绑定收费项目
        /// </summary>
        private void bindcmbCharge()
        {
            // Lists only items with status 1 for the current community that join to a charge type,
            // in Charging_Item_Ord order.
            string chargesql = "select I.Charging_Item_ID,I.Charging_Item_Name,I.Charging_Type_ID from E_Basic_Charging_Item I,E_Basic_Charging_Type T where I.Charging_Type_ID=t.Charging_Type_ID and Charging_Item_Status=1 and I.Community_ID=" + Main.CommunityID;
            chargesql += " order by Charging_Item_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(chargesql);
            // A placeholder with ID 0 goes in at index 0; btnsele_Click treats index 0 as no item
            // filter. Its Charging_Type_ID stays empty.
            DataRow newRow = dt.NewRow();
            newRow["Charging_Item_ID"] = "0";
            newRow["Charging_Item_Name"] = "选择收费项目";
            dt.Rows.InsertAt(newRow, 0);
            cmbCharge.DataSource = dt;
            //以哪一个成员做为显示文本
            cmbCharge.DisplayMember = "Charging_Item_Name";
            //以哪一个成员做为实际的值
            cmbCharge.ValueMember = "Charging_Item_ID";
        }
        #endregion

        #region 周期费用
        private void btnadd_Click(object sender, EventArgs e)
        {
            // Logs the action, then opens the cycle-fee dialog; the designer wires the cycle
            // button to this handler.
            DAL.InitForm.AddLog("应收管理", "生成周期费用");
            openwindow("Cycle");
        }
        #endregion

        #region 仪表费用
        private void BtnProduceMeter_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 车位管理费
        private void BtnProduceManageFee_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("应收管理", "生成车位管理费");
            openwindow("ManageFee");
        }
        #endregion

        #region 打开新增/编辑窗口（showDialog）
        /// <summary>
        /// 打开生成费用窗口
        /// </summary>
        /// <param name="opentype">窗口类型</param>
        private void openwindow(string opentype)
        {
            //周期费用
            if (opentype == "Cycle")
            {
                // Each branch opens its generator dialog modally in add mode, owned by this form.
                // ShowDialog blocks until the dialog closes, and this method does not requery the
                // grid afterwards. An opentype other than the three names opens nothing.
                ProduceCycleAddEdit ae = new ProduceCycleAddEdit();
                ae.Owner = this;
                ae.StartPosition = FormStartPosition.CenterScreen;
                ae.Text = "生成周期费用";
                ae.FormType = "新增";
                ae.ShowDialog();
            }
            else if (opentype == "Mete")
            {
                //仪表费用
                ProduceMeteAddEdit ae = new ProduceMeteAddEdit();
                ae.Owner = this;
                ae.StartPosition = FormStartPosition.CenterScreen;
                ae.Text = "生成仪表费用";
                ae.FormType = "新增";
                ae.ShowDialog();
            }
            else if (opentype == "ManageFee")
            {
                //车位管理费
                ProduceManageFeeAddEdit ae = new ProduceManageFeeAddEdit();
                ae.Owner = this;
                ae.StartPosition = FormStartPosition.CenterScreen;
                ae.Text = "生成车位管理费";
                ae.FormType = "新增";
                ae.ShowDialog();
            }
            else
            {
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// Handles only rows selected in the grid. Each row is checked against the hidden
        /// Charging_Type_ID column before its record is deleted from E_Fee_Accounts_Receivable by
        /// the ID in cell 0.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("应收管理", "删除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要删除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                DialogResult result = MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    int allselectcount = 0; //选中总数
                    int deletecount = 0;    //删除总数
                    int nodeletecount = 0;  //未删除总数
                    int NoNewestDel = 0;//非最新账期数
                    // Walks the selection from last to first. The grid is not changed here; rows
                    // leave it only when Refresh_Method requeries at the end.
                    for (int i = dtgv.SelectedRows.Count - 1; i >= 0; i--)
                    {
                        allselectcount = allselectcount + 1;
                        // Type 0 and type 2 rows are never deleted and count as failures. Type 1
                        // rows are deleted only if CheckNewestReceivable confirms they are the
                        // latest. Every other value is deleted directly, including the empty
                        // string that DBNull gives when the item join found nothing.
                        if (dtgv.SelectedRows[i].Cells["Charging_Type_ID"].Value.ToString() != "0")//系统预设周期收费项目
                        {
                            if (dtgv.SelectedRows[i].Cells["Charging_Type_ID"].Value.ToString() != "2")//不允许删除已缴押金项目生成的欠费记录
                            {
                                if (dtgv.SelectedRows[i].Cells["Charging_Type_ID"].Value.ToString() != "1")
                                {
                                    //删除欠费表中的记录
                                    int par = SQLHelper.Getcmd("delete from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + dtgv.SelectedRows[i].Cells[0].Value + "");
                                    // Only a delete that affects exactly one row counts as a
                                    // success; any other result adds to none of the totals.
                                    if (par == 1)
                                    {
                                        deletecount = deletecount + 1;
                                    }
                                }
                                else//仪表抄表记录仅允许删除最新记录
                                {
                                    // A type 1 record that is not the newest for its item and room
                                    // is counted in NoNewestDel instead of being deleted.
                                    if (this.CheckNewestReceivable(dtgv.SelectedRows[i].Cells[0].Value.ToString()))
                                    {
                                        //删除欠费表中的记录
                                        int par = SQLHelper.Getcmd("delete from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + dtgv.SelectedRows[i].Cells[0].Value + "");
                                        if (par == 1)
                                        {
                                            deletecount = deletecount + 1;
                                        }
                                    }
                                    else
                                    {
                                        NoNewestDel = NoNewestDel + 1;
                                    }
                                }
                            }
                            else
                            {
                                nodeletecount = nodeletecount + 1;
                            }
                        }
                        else
                        {
                            nodeletecount = nodeletecount + 1;
                        }
                    }
                    // Example: 5 selected, 3 deleted, 1 of type 2 and 1 older type 1 record gives
                    // the success line plus both extra lines.
                    string TipMessage = "删除完成！\n共选中：" + allselectcount.ToString() + "条。\n删除成功：" + deletecount.ToString() + "条。\n";
                    if (nodeletecount > 0)
                    {
                        TipMessage = TipMessage + "删除失败：" + nodeletecount.ToString() + "条（仪表、车位生成的费用请从业务记录表中删除！）";
                    }
                    if (NoNewestDel > 0)
                    {
                        TipMessage= TipMessage+ "非最新周期费用无法删除：" + NoNewestDel.ToString() + "条（周期费用不允许跨账期删除）";
                    }
                    MessageBox.Show(TipMessage, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Requeries so that deleted rows leave the grid and the counts and page
                    // buttons match the new total.
                    Refresh_Method();
                }
            }
        }

        /// <summary>
        /// 检查该住户是否有其他账单
        /// </summary>
        /// <param name="ContactID"></param>
        /// <param name="RCID"></param>
        /// <returns></returns>
        private bool CheckOtherBill(string ContactID,string RCID)
        {
            // Returns true when the contact has no other non-void receivable whose item has charge
            // type 2, ignoring record RCID itself; any such row makes it false.
            this.sqlstr = "select Accounts_Receivable_ID from E_Fee_Accounts_Receivable RC,E_Basic_Charging_Item CI where RC.Charging_Item_ID=CI.Charging_Item_ID and CI.Charging_Type_ID=2 and Receive_Fee_Void=0 and RC.Contact_ID="+ContactID+"" +
                " and Accounts_Receivable_ID!="+RCID+"" ;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 更新仪表抄表记录状态
        /// </summary>
        /// <param name="ContactID"></param>
        private void UpdateMeteReadStatus(string ContactID)
        {
            // Sets Meter_Fee_Status back to 0 on the meter reading whose Meter_Fee_ID equals the
            // value passed in.
            SQLHelper.Getcmd("update E_Fee_Meter_Reading set Meter_Fee_Status=0 where Meter_Fee_ID="+ContactID);
        }

        /// <summary>
        /// 检查欠费记录是否是最新周期记录
        /// </summary>
        /// <param name="RCID"></param>
        /// <returns></returns>
        private bool CheckNewestReceivable(string RCID)
        {
            // Collects every non-void receivable with the same charge item and room as RCID,
            // newest Account_EDate first. It returns true only when RCID is that first row. An
            // unknown RCID matches no rows and gives false.
            sqlstr = "";
            sqlstr += "select Accounts_Receivable_ID";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr+=" where Charging_Item_ID = (select Charging_Item_ID from E_Fee_Accounts_Receivable where Accounts_Receivable_ID = "+RCID+")";
            sqlstr += " and Room_ID = (select Room_ID from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=" + RCID + ") and Receive_Fee_Void = 0";
            sqlstr += " order by Account_EDate Desc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // Example: for a room with records 10 and 12, where 12 has the later end date,
                // only 12 passes and checking 10 returns false.
                if (dt.Rows[0][0].ToString() == RCID)    //如果第一条数是该行ID，证明该行数据是最新的
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新押金状态
        /// </summary>
        /// <param name="ContactID"></param>
        private void UpdateDepositStatus(string ContactID)
        {
            // Sets Receive_Fee_Refund to 0 on the receivable with this ID.
            SQLHelper.Getcmd("update E_Fee_Accounts_Receivable set Receive_Fee_Refund=0 where Accounts_Receivable_ID="+ContactID);
        }
        #endregion 删除 结束

        private void btnclose_Click(object sender, EventArgs e)
        {
            // Logs before closing; the context-menu close item calls this handler too.
            DAL.InitForm.AddLog("应收管理", "管理");
            Close();
        }

        #region 查询按钮
        private void btnsele_Click(object sender, EventArgs e)
        {
            // Rebuilds tablename from scratch on every call, so filter changes take effect only
            // through this method.
            wh = "";
            tablename = "";
            tablename += "(";
            // The column aliases fix the grid's column order: the ID first, display columns 1 to
            // 13, then the four helper columns 14 to 17 that pagebtnclass hides and
            // btndelete_Click reads. TOP lets the ORDER BY stand inside a derived table, which SQL
            // Server otherwise rejects.
            tablename += "select top 99999999 Accounts_Receivable_ID,Floor_Name '楼座',Unit_Name '单元',Room_Code '房间',Charging_Item_Name '收费项目'";
            tablename += ",CONVERT(varchar(100), Account_SDate, 111) '开始日期',CONVERT(varchar(100), Account_EDate, 111) '截止日期',Start_Reading '起码',This_Reading '止码'";
            tablename += ",Meter_Amount '用量',Charging_Item_Price '单价',Fee_Receivable '金额',Meter_Fee_User '操作人',Meter_Fee_Date '生成时间'";
            tablename+=",Receive_Fee_DepositType,Contact_ID";
            tablename += ",Charging_Type_ID,TA.Charging_Item_ID";
            tablename += " from(";
            tablename += "select Accounts_Receivable_ID, Room_ID, Charging_Item_ID, Charging_Item_Name, Account_SDate, Account_EDate, Start_Reading";
            tablename += ", This_Reading, Meter_Amount, Charging_Item_Price, Fee_Receivable, Meter_Fee_User, Meter_Fee_Date, Receive_Fee_DepositType, Contact_ID";
            tablename += " from E_Fee_Accounts_Receivable";
            // Lists only unpaid, non-void records of the current community whose Meter_Fee_Date
            // lies between the two pickers.
            tablename += " where Receive_Fee_Status = 0 and Receive_Fee_Void = 0 and Community_ID = " + Main.CommunityID;
            tablename += " and Meter_Fee_Date>='"+DAL.InitForm.FormatSDateStr(TxtSDate.Value)+"'";
            tablename += " and Meter_Fee_Date<='" + DAL.InitForm.FormatEDateStr(TxtEDate.Value) + "'";
            // Index 0 is the placeholder row, so it means no filter. The item and room filters
            // apply inside the receivable subquery, while the floor and unit filters apply after
            // the joins.
            if (cmbCharge.SelectedIndex.ToString() != "0")
            {
                tablename += " and Charging_Item_ID = " + cmbCharge.SelectedValue.ToString() + "";
            }
            if (cmbRoom.SelectedIndex.ToString() != "0")
            {
                tablename += " and Room_ID = " + cmbRoom.SelectedValue.ToString() + "";
            }
            // Left joins keep a receivable even when its room, unit, floor or item row is missing,
            // leaving those columns null, though a floor or unit filter then drops it.
            tablename += ") as TA left join (";
            tablename += "select Room_ID, Unit_ID, Room_Code from E_Basic_Info_Room";
            tablename += ") as TB on TA.Room_ID = TB.Room_ID left join(";
            tablename += "select Unit_ID, Unit_Name, Floor_ID from E_Basic_Info_Unit";
            tablename += ") as TC on tb.Unit_ID = tc.Unit_ID left join(";
            tablename += "select Floor_ID, Floor_Name from E_Basic_Info_Floor";
            tablename += ") as td on TC.Floor_ID = TD.Floor_ID left join(";
            tablename += "select Charging_Item_ID, Charging_Type_ID, Charging_Divide_ID from E_Basic_Charging_Item";
            tablename += ") as TE on TA.Charging_Item_ID = TE.Charging_Item_ID";
            // "where 1=1" lets each optional filter be appended as " and ...".
            tablename += " where 1=1";
            if (cmbFloor.SelectedIndex.ToString() != "0")
            {
                tablename += " and TC.Floor_ID = " + cmbFloor.SelectedValue.ToString() + "";
            }
            if (cmbUnit.SelectedIndex.ToString() != "0")
            {
                tablename += " and TB.Unit_ID = " + cmbUnit.SelectedValue.ToString() + "";
            }

            tablename += " order by Accounts_Receivable_ID Desc";
            tablename += ") as TableA";
            // Pages run newest ID first; sortingpage is the reverse order that the paging needs.
            sortfield = "Accounts_Receivable_ID Desc";
            sortingpage = "Accounts_Receivable_ID Asc";
            // A new query always starts again on the first page.
            pagebtnclass("首页");
        }
        #endregion

        #region dgv中的选择行的事件
        private void dtgv_Click(object sender, EventArgs e)
        {
            // Records the ID of the first selected row; a click that leaves nothing selected keeps
            // the old value.
            if (this.dtgv.SelectedRows != null && this.dtgv.SelectedRows.Count > 0)
            {
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
            }
        }
        #endregion

        #region pagebuttonclick------------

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

        /// <summary>
        /// Also fires on Enter, since the designer makes this button the form's AcceptButton. A
        /// page at or past PageCount goes to the last page, and 0 goes to the first. Any other
        /// value is lowered by one so that the "后页" branch raises it back: entering 3 sets
        /// PageCurrent to 2, which then fetches page 3.
        /// </summary>
        private void btnjump_Click(object sender, EventArgs e)
        {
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
        /// <summary>
        /// / 求出总行数
        /// </summary>
        private void getrowcount()
        {
            // Counts rows of the same derived table the pages read, so the totals follow the
            // current filters.
            sqlstr = "select Count(*) from " + tablename + " where 1=1" + wh;
            DataTable dtbc = SQLHelper.GetDatatable(sqlstr);
            RowCount = Convert.ToInt32(dtbc.Rows[0].ItemArray[0].ToString());//总行数
            // Rounds up: 60 rows at 25 per page is 2.4, giving 3 pages; 0 rows give 0 pages.
            PageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dtbc.Rows[0].ItemArray[0].ToString()) / Convert.ToDecimal(PageRowNum)));//页数
            // Caps the page spinner at PageCount, so with no rows its maximum becomes 0.
            ndpageCurrent.Maximum = PageCount;
            lblpagetitle.Text = "共 " + RowCount.ToString() + " 条数据，每页 " + PageRowNum.ToString() + " 条，共 " + PageCount.ToString() + " 页";
        }

        /// <summary>
        /// Moves PageCurrent for the named button, builds one page query over tablename, binds it,
        /// hides the helper columns, then recounts and updates the buttons. Each page uses three
        /// nested selects. The first takes the first N times page rows, newest first. The second
        /// keeps the last page's worth of them by reading that block in ascending order. The third
        /// sorts them back to descending.
        /// </summary>
        public void pagebtnclass(string btnname)
        {
            if (btnname == "首页")
            {
                // Skips writing 1 when the spinner shows 0, because after a count of 0 its Maximum
                // is 0 and NumericUpDown.Value throws for values above Maximum.
                if (ndpageCurrent.Value != 0)
                {
                    PageCurrent = 1;
                    ndpageCurrent.Value = PageCurrent;//首页一定放在获取总行数之前，因为值变化会导致重新刷新
                }
                sqlstr = "select top " + PageRowNum.ToString() + " * from " + tablename + " where 1 = 1 " + wh + "order by " + sortfield;
            }
            else if (btnname == "前页")
            {
                PageCurrent--;
                ndpageCurrent.Value = PageCurrent;
                // Example with 25 per page, moving to page 2: the inner select takes the top 50,
                // the middle keeps the 25 lowest IDs of those (rows 26 to 50), and the outer
                // select restores descending order.
                sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            else if (btnname == "后页")
            {
                PageCurrent++;
                ndpageCurrent.Value = PageCurrent;
                if (PageCurrent == PageCount)
                {
                    // On the last page only the remainder is taken: RowCount 60 on page 3 keeps 60
                    // - 2*25 = 10 rows out of all 60.
                    sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
                else
                {
                    sqlstr = "select * from (select top " + PageRowNum.ToString() + " * from (select top " + Convert.ToString(PageRowNum * PageCurrent) + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
                }
            }
            else if (btnname == "尾页")
            {
                // Uses PageCount and RowCount from the previous count, because getrowcount runs
                // only after this fetch.
                PageCurrent = PageCount;
                ndpageCurrent.Value = PageCurrent;
                sqlstr = "select * from (select top " + Convert.ToString(RowCount - (PageCurrent - 1) * PageRowNum) + " * from (select top " + RowCount.ToString() + " * from " + tablename + " where 1=1 " + wh + "order by " + sortfield + ") as A order by " + sortingpage + ") as B order by " + sortfield;
            }
            System.Data.DataTable dt = SQLHelper.GetDatatable(sqlstr);
            dtgv.DataSource = dt; //dt为查询结果的datatable
            dtgv.AllowUserToAddRows = false;
            // Hides the ID and columns 14 to 17 by position, so the column order set in
            // btnsele_Click must not change.
            dtgv.Columns[0].Visible = false;
            dtgv.Columns[14].Visible = false;
            dtgv.Columns[15].Visible = false;
            dtgv.Columns[16].Visible = false;
            dtgv.Columns[17].Visible = false;
            // Counting follows the fetch, and setpagebtn must come after it to see the fresh
            // PageCount.
            getrowcount();
            setpagebtn();
        }

        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)//forecolor 是指要画的颜色的颜色
        {
            try
            {
                // Draws a 1-based number in each row header, so the numbering restarts at 1 on
                // every page. Any drawing error is shown in a message box instead of propagating.
                SolidBrush sbr = new SolidBrush(this.dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int Tempint1;
                Tempint1 = e.RowIndex + 1;
                string t = Tempint1.ToString();
                e.Graphics.DrawString(t, e.InheritedRowStyle.Font ?? ((Control)sender).Font, sbr, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);//参数:要画的内容，现实内容的字体，画刷及其颜色，以及显示的坐标（X,Y）
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion end pagebtnclass

        #region 按当前页码按钮样式
        private void setpagebtn()
        {
            // No pages or a single page disables all four buttons. Otherwise, the last page
            // disables next and last, the first page disables first and previous, and any middle
            // page enables all four.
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
        #endregion 按当前页码按钮样式 结束

        #region 菜单栏动作
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btndelete_Click(null, null);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }
        #endregion

        #region 右键显示菜单栏
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // On a right click over a data row, that row becomes the only selection before the
            // menu opens, so the menu's delete acts on it. A click on the column header (RowIndex
            // -1) does nothing here.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    dtgv.ClearSelection();
                    dtgv.Rows[e.RowIndex].Selected = true;
                    if (e.ColumnIndex >= 0)
                        dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    this.EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }
        #endregion 

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same path as after a delete: recount, then rerun the query from the first page.
            Refresh_Method();
        }

        #region 绑定楼座
        /// <summary>
        /// 绑定楼座
        /// </summary>
        private void bindCmbFloor()
        {
            // Lists the floors of the current community in Floor_Ord order, headed by a
            // placeholder with ID 0.
            DataTable dt = SQLHelper.GetDatatable("select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc");
            DataRow newRow = dt.NewRow();
            newRow["Floor_ID"] = "0";
            newRow["Floor_Name"] = "选择楼座";
            dt.Rows.InsertAt(newRow, 0);
            cmbFloor.DataSource = dt;
            //以哪一个成员做为显示文本
            cmbFloor.DisplayMember = "Floor_Name";
            //以哪一个成员做为实际的值
            cmbFloor.ValueMember = "Floor_ID";
        }
        #endregion 楼座结束

        #region cmbFloor下拉触发事件
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the unit list for the chosen floor; choosing the placeholder queries
            // Floor_ID 0 as well. Setting cmbUnit's DataSource in turn drives
            // cmbUnit_SelectedIndexChanged and reloads the room list.
            if (cmbFloor.SelectedIndex > -1)
            {
                DataRowView dv = (DataRowView)cmbFloor.SelectedItem;
                string FloorID = dv.Row["Floor_ID"].ToString();
                DataTable dt = SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + FloorID + " order by Unit_Ord Asc");
                DataRow newRow = dt.NewRow();
                newRow["Unit_ID"] = "0";
                newRow["Unit_Name"] = "选择单元";
                dt.Rows.InsertAt(newRow, 0);
                cmbUnit.DataSource = dt;
                cmbUnit.DisplayMember = "Unit_Name";
                cmbUnit.ValueMember = "Unit_ID";
            }
        }
        #endregion

        #region cmbUnit下来触发事件
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the room list for the chosen unit, ordered by Room_Floor then Room_Code,
            // with a placeholder ID 0 at index 0.
            if (cmbUnit.SelectedIndex > -1)
            {
                DataRowView dv = (DataRowView)cmbUnit.SelectedItem;
                string UintID = dv.Row["Unit_ID"].ToString();
                DataTable dt = SQLHelper.GetDatatable("select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=" + UintID + " order by Room_Floor Asc,Room_Code Asc");
                DataRow newRow = dt.NewRow();
                newRow["Room_ID"] = "0";
                newRow["Room_Code"] = "选择房间";
                dt.Rows.InsertAt(newRow, 0);
                cmbRoom.DataSource = dt;
                cmbRoom.DisplayMember = "Room_Code";
                cmbRoom.ValueMember = "Room_ID";
            }
        }
        #endregion
        #region 右键菜单栏
        private void 生成周期费用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the cycle-fee dialog only when Main.HP contains the same value CheckRole tests
            // for the cycle button.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnCycle"))//周期费用权限
            {
                openwindow("Cycle");
            }
        }
        private void 生成仪表费用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the meter-fee dialog only when Main.HP contains the value CheckRole tests for
            // the meter button.
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnMete"))//仪表费用权限
            {
                openwindow("Mete");
            }
        }
        #endregion

        /// <summary>
        /// 绑定完之后清除选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind, so no row is selected after a page change and a delete
            // needs an explicit choice.
            EditID = "";
            dtgv.ClearSelection();
        }

        private void cmbCharge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the item or room selection does not requery; the new filter applies only
            // when btnsele_Click next runs.
            if (cmbCharge.SelectedIndex > -1)
            {
            }
        }

        private void cmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRoom.SelectedIndex > -1)
            {
            }
        }

    }
}
