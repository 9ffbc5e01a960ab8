/*
 * Lists fee receipts from E_Fee_Charge_Record for one community and date range, and turns a
 * selected set of them into a single accounting voucher. The voucher is saved through
 * KISProfessionalPlugin into the database that KingdeeLink queries, and the receipts are then
 * flagged as generated. Refresh_Method builds one SQL query from the combo boxes, the date pickers
 * and the public filter fields and binds the result to the grid. The grid's first column is the
 * receipt ID, and every action that works on selected rows reads it from there. Generation first
 * runs CheckProofSet over the selection; BtnExport_Click then sums fees and payments into credit
 * and debit entries inside a plugin transaction, and updates local status only when the save
 * succeeds. A separate action resets status so receipts show as not generated again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;
using System.Data.OleDb;

namespace PropertyMS.Setting
{
    /// <summary>
    /// Form for browsing receipts and generating vouchers from them. Its public fields carry the
    /// advanced-filter state between this form and ReportSeleNew. Its private fields cache the
    /// voucher settings read by GetKindeePara.
    /// </summary>
    public class BillProofManagent : Form
    {
        #region 变量
        /// <summary>
        /// Receipt ID of the row last right-clicked in the grid, taken from cell 0 in
        /// dtgv_CellMouseDown.
        /// </summary>
        string EditID = "";
        /// <summary>
        /// Buffer for the SQL text of the list query. Refresh_Method clears it and rebuilds it on
        /// every call, so nothing from an earlier query carries over.
        /// </summary>
        string tablename = "";

        /// <summary>
        /// Voucher group ID passed to GetVoucherGroup. This default applies only when
        /// Sys_Kingdee_Server has no row for the current community; otherwise GetKindeePara
        /// overwrites it.
        /// </summary>
        string VoucherGroupID = "2";
        /// <summary>
        /// Chooses how GetVoucherDate picks the voucher date: "2" uses the current time, and "3"
        /// uses the end of the accounting period that holds the date. The default is overwritten by
        /// GetKindeePara when a configuration row exists.
        /// </summary>
        string BillDateType = "3";

        public string CID = "";
        /// <summary>
        /// Advanced-filter values. Refresh_Method pastes ChargeDivideID, ChargeID, FloorID, UserID
        /// and ReceiveTypeID directly after SQL "in", so each one must be an empty string or a
        /// parenthesised list such as "(3,7)". An empty string means the filter is skipped.
        /// </summary>
        public string ChargeDivideID = "";
        public string ChargeID = "";
        public string FloorID = "";
        public string RoomID = "";

        /// <summary>
        /// Single receipt ID to match exactly. Refresh_Method doubles any quote before quoting the
        /// value.
        /// </summary>
        public string ChargeRecordID = "";
        /// <summary>
        /// These status values are only forwarded to ReportSeleNew by BtnMoreSele_Click. The list
        /// query in this form does not read them.
        /// </summary>
        public string AccountStatusID = "-1";
        public string BillStatusID = "0";
        public string DepositStatusID= "-1";
        public string UserID = "";
        public string ReceiveTypeID = "";
        /// <summary>
        /// "-1" means no account-type filter. Any other value is compared with one character of the
        /// receipt number in Refresh_Method.
        /// </summary>
        public string AccountTypeID = "-1";
        #endregion
        /// <summary>
        /// InitializeComponent must run first, because it creates dtgv before GvStyle styles it.
        /// </summary>
        public BillProofManagent()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        /// <summary>
        /// Load handler; the order of steps matters. Both combo boxes are bound and given a
        /// selected value before btnsele_Click runs the first query, because that query reads their
        /// SelectedValue. The status combo starts on 1, so only receipts that are not yet generated
        /// are listed.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("收据生成凭证", "查看");
            CheckRole();
            bindCmbCommunity();
            // The community combo starts on the community from Main.CommunityID. If the user has
            // no link to that community in Rel_Basic_User_Community, the value matches no row.
            CmbCommunity.SelectedValue = Convert.ToInt32(Main.CommunityID);//值列为int，Mono不转换字符串
            bindCmbProofStatus();
            CmbProofStatus.SelectedValue = 1;
            // Loads the voucher settings before any generation can happen.
            initwindow();
            btnsele_Click(null, null);
        }
        /// <summary>
        /// The generate and revert buttons start disabled in the designer. Each is enabled only
        /// when Main.HP holds the matching permission key among its values.
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue("BillProofManagent-btnExport"))
            {
                BtnExport.Enabled = true;
            }
            if (Main.HP.ContainsValue("BillProofManagent-BtnUnSet"))
            {
                BtnUnSet.Enabled = true;
            }
        }
        #region 方法

        /// <summary>
        ///索引刷新方法
        /// </summary>
        public void Refresh_Method()
        {
            // 清除字符串
            tablename = "";
            // Charge_Record_ID is selected first on purpose. Every action in this form reads the
            // receipt ID from Cells[0] of the selected rows.
            tablename += "select top 99999999 Charge_Record_ID,TA.Community_ID,Community_Name '小区',TF.Floor_ID,Floor_Name '楼座',TE.Unit_ID,Unit_Name '单元',TA.Room_ID,Room_Code '房间'";
            tablename += ",Room_Owner '业主',Charge_Record_No '单据编号',Charging_Item_Name '收费项目',TA.ReceiveMoney1_ID,TB.ReceiveMoney_Name '收款方式1',TA.Charge_Record1_Money '收款金额1'";
            tablename += ",TA.ReceiveMoney2_ID,TC.ReceiveMoney_Name '收款方式2',TA.Charge_Record2_Money '收款金额2',Charge_Record_Mark '备注',Charge_Record_User '操作员'";
            // A proof status of 2 shows as generated. Any other value, including NULL, shows as
            // not generated.
            tablename += ",Charge_Record_Date '操作日期',case Charge_Record_ProofStatus when 2 then '已生成' else '未生成' end as '凭证生成状态'";
            tablename += " from(";
            tablename += "select Charge_Record_ID, Community_ID, Room_ID, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record1_Money, Charge_Record2_Money, Charging_Item_Name, Charge_Record_No";
            tablename += ", Charge_Record_ProofStatus, Charge_Record_Mark, Charge_Record_User, Charge_Record_Date";
            tablename += " from E_Fee_Charge_Record";
            tablename += " where Charge_Record_Status=0 and (Charge_Record1_Money+Charge_Record2_Money)>0";
            // The start and end bounds come from InitForm.FormatSDateStr and FormatEDateStr, and
            // both ends are inclusive.
            tablename += " and Charge_Record_Date >= '" + InitForm.FormatSDateStr(TxtSDate.Value) + "'";
            tablename += " and Charge_Record_Date <= '" + InitForm.FormatEDateStr(TxtEDate.Value) + "'";
            tablename += " and Community_ID = " + (CmbCommunity.SelectedValue.ToString() ?? "");
            // Combo value 0 adds no status condition. Value 1 keeps rows whose status is not 2,
            // with NULL counted as 0 through ISNULL. Any other value keeps only status 2.
            if (CmbProofStatus.SelectedValue.ToString() != "0")
            {
                if (CmbProofStatus.SelectedValue.ToString() == "1")
                {
                    tablename += " and ISNULL(Charge_Record_ProofStatus,0) != 2";
                }
                else
                {
                    tablename += " and ISNULL(Charge_Record_ProofStatus,0) = 2";
                }
            }
            //收费大类
            if (ChargeDivideID != "")
            {
                // Keeps receipts that have at least one receivable line whose charging item
                // belongs to one of the listed charge categories.
                tablename += " and Charge_Record_ID in (select Charge_Record_ID from E_Fee_Accounts_Receivable where Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Divide_ID in " + ChargeDivideID + "))";
            }
            //收费项目
            if (ChargeID != "")
            {
                tablename += " and Charge_Record_ID in (select Charge_Record_ID from E_Fee_Accounts_Receivable where Charging_Item_ID in " + ChargeID + ")";
            }
            //单据编号
            if (ChargeRecordID != "")
            {
                tablename += " and Charge_Record_ID='" + ChargeRecordID.Replace("'", "''") + "'";
            }
            //操作员
            if (UserID != "")
            {
                tablename += " and Charge_Record_User in " + UserID;
            }
            //收款方式
            if (ReceiveTypeID != "")
            {
                tablename += " and (ReceiveMoney1_ID in " + ReceiveTypeID + " or ReceiveMoney2_ID in " + ReceiveTypeID + ")";
            }
            if (AccountTypeID != "-1")
            {
                // SQL SUBSTRING is 1-based, so this compares the 13th character of
                // Charge_Record_No with AccountTypeID. Receipt numbers shorter than 13 characters
                // yield an empty string and never match.
                tablename += " and SUBSTRING(Charge_Record_No,13,1)='" + (AccountTypeID ?? "").Replace("'", "''") + "'";
            }
            tablename += ") as TA left join (";
            tablename += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            tablename += ") as TB on TA.ReceiveMoney1_ID = TB.ReceiveMoney_ID left join(";
            tablename += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            tablename += ") as TC on TA.ReceiveMoney2_ID = TC.ReceiveMoney_ID left join(";
            tablename += "select Room_ID, Room_Code, Room_Owner, Unit_ID from E_Basic_Info_Room";
            tablename += ") as TD on TA.Room_ID = TD.Room_ID left join(";
            tablename += "select Unit_ID, Unit_Name, Floor_ID from E_Basic_Info_Unit";
            tablename += ") as TE on TD.Unit_ID = TE.Unit_ID left join(";
            tablename += "select Floor_ID, Floor_Name from E_Basic_Info_Floor";
            tablename += ") as TF on TE.Floor_ID = TF.Floor_ID left join(";
            tablename += "select Community_ID, Community_Name from E_Basic_Info_Community";
            tablename += ") as TG on TA.Community_ID = TG.Community_ID";
            tablename += " where 1=1";
            //楼座
            if (FloorID != "")
            {
                tablename += " and TF.Floor_ID in " + FloorID;
            }
            //房间
            if (RoomID != "")
            {
                tablename += " and TA.Room_ID ='" + RoomID.Replace("'", "''") + "'";
            }
            tablename += " order by Charge_Record_ID Desc";
            // The order of receipts by descending ID keeps the newest receipts at the top.
            DataTable dt = SQLHelper.GetDatatable(tablename);
            dtgv.DataSource = dt;
            dtgv.AllowUserToAddRows = false;

            // These column names must match the aliases in the select list above. If a column is
            // renamed there, the indexer returns null and setting Visible throws.
            dtgv.Columns["Charge_Record_ID"].Visible = false;
            dtgv.Columns["Community_ID"].Visible = false;
            dtgv.Columns["Floor_ID"].Visible = false;
            dtgv.Columns["Unit_ID"].Visible = false;
            dtgv.Columns["Room_ID"].Visible = false;
            dtgv.Columns["ReceiveMoney1_ID"].Visible = false;
            dtgv.Columns["ReceiveMoney2_ID"].Visible = false;
            // Overwrites the designer's placeholder text with the real row count.
            lblpagetitle.Text = "共 " + dt.Rows.Count.ToString() + " 条数据";
        }

        //绑定下拉列表
        private void bindCmbCommunity()
        {
            // Loads only the communities linked to the logged-in user, in Community_Ord order.
            DataTable dt = SQLHelper.GetDatatable("select C.Community_ID,C.Community_Name from E_Basic_Info_Community C,Rel_Basic_User_Community UC where UC.Community_ID=C.Community_ID and UC.User_ID=" + Main.UserID + " order by C.Community_Ord ASC");
            // Inserts a placeholder row with ID 0 at index 0. btnsele_Click and BtnMoreSele_Click
            // refuse to run while it is selected.
            DataRow row = dt.NewRow();
            row["Community_ID"] = "0";
            row["Community_Name"] = "选择小区";
            dt.Rows.InsertAt(row, 0);

            CmbCommunity.DataSource = dt;
            CmbCommunity.DisplayMember = "Community_Name";
            CmbCommunity.ValueMember = "Community_ID";
        }
        //绑定下拉列表
        private void bindCmbProofStatus()
        {
            DataTable dt = new DataTable();
            // The ID column is Int32 so that the int given to SelectedValue in UserInfo_Load
            // matches a row. The string values assigned below are converted to Int32 by the
            // DataRow.
            DataColumn column = new DataColumn("ID", System.Type.GetType("System.Int32"));
            DataColumn column2 = new DataColumn("Name", System.Type.GetType("System.String"));
            dt.Columns.Add(column);
            dt.Columns.Add(column2);
            // The three rows 0, 1 and 2 are exactly the values that Refresh_Method's status branch
            // tests.
            DataRow drt = dt.NewRow();
            drt["ID"] = "0";
            drt["Name"] = "全部状态";
            dt.Rows.InsertAt(drt, 0);

            DataRow dr2 = dt.NewRow();
            dr2["ID"] = "1";
            dr2["Name"] = "未生成";
            dt.Rows.InsertAt(dr2, 1);
            DataRow dr1 = dt.NewRow();
            dr1["ID"] = "2";
            dr1["Name"] = "已生成";
            dt.Rows.InsertAt(dr1, 2);
            
            CmbProofStatus.DataSource = dt;
            CmbProofStatus.DisplayMember = "Name";
            CmbProofStatus.ValueMember = "ID";
        }

        private void initwindow()
        {
            GetKindeePara();
        }

        //获取金蝶配置信息
        private void GetKindeePara()
        {
            string sqlstr = "";
            sqlstr = "select * from Sys_Kingdee_Server where Community_ID=" + Main.CommunityID ;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                BillDateType = dt.Rows[0]["Kingdee_Server_BillDateType"].ToString();
                VoucherGroupID = dt.Rows[0]["Kingdee_Server_VoucherGroup"].ToString();
            }
        }
        #endregion

        #region 事件

        #region 按钮
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收据生成凭证", "关闭");
            Close();
        }
        #endregion

        #region 查询事件
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsele_Click(object sender, EventArgs e)
        {
            if (CmbCommunity.SelectedIndex == 0)
            {
                MessageBox.Show("请选择一个小区，再生成报表", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if(Convert.ToDateTime(TxtSDate.Value.ToShortDateString()) > Convert.ToDateTime(TxtEDate.Value.ToShortDateString()))
            {
                MessageBox.Show("开始日期不能大于截止日期！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Refresh_Method();
            }
        }
        #endregion
        #region 修改方法
        /// <summary>
        /// Double-clicking a row opens the paper-style receipt view, the same action as the hidden
        /// BtnEdit button.
        /// </summary>
        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            BtnEdit_Click(null, null);
        }
        //打开修改窗体
        private void openwindow(string opentype)
        {
        }


        #endregion

        #region 打印
        //列头上打印
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 1-based row number in the row header: row index 0 shows "1", drawn 5 pixels
            // right of and below the row's top-left corner. The row header style's fore colour is
            // used, and the inherited font falls back to the grid's own font.
            try
            {
                SolidBrush v_SolidBrush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_LineNoStr = v_LineNo.ToString();
                e.Graphics.DrawString(v_LineNoStr, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 5, e.RowBounds.Location.Y + 5);
            }
            catch (Exception err)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + err.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        #endregion

        #region 下拉框小区菜单选择变化事件
        private void CmbCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region 右键菜单

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnclose_Click(null, null);
        }

        #endregion
        #region 右键菜单

        /// <summary>
        /// On a right-click in a data row, selects only that row and makes the clicked cell
        /// current, so the context menu acts on the row under the cursor. Clicks on the column
        /// header row have a RowIndex below 0 and are ignored.
        /// </summary>
        private void dtgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0)
                    return;
                dtgv.ClearSelection();
                dtgv.Rows[e.RowIndex].Selected = true;
                if (e.ColumnIndex >= 0)
                    dtgv.CurrentCell = dtgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Reads the receipt ID from column 0, which Refresh_Method fills with
                // Charge_Record_ID.
                EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();

                contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        /// <summary>
        /// Re-runs the query with the current filters, without the date check in btnsele_Click.
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_Method();
        }

        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BtnEdit_Click(null, null);
        }
        #endregion

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收据生成凭证", "查看收据");
            OpenBill("Bill");
        }

        private void 查看电子收据toolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收据生成凭证", "查看电子收据");
            OpenBill("Seal");
        }

        /// <summary>
        /// Opens the Bill dialog modally for exactly one selected row, passing its receipt ID and
        /// the view type: "Bill" from BtnEdit_Click or "Seal" from the electronic-receipt menu.
        /// Zero or several selected rows show a warning instead.
        /// </summary>
        private void OpenBill(string SeeType)
        {
            if (dtgv.SelectedRows != null && dtgv.SelectedRows.Count == 1)
            {
                Bill frm = new Bill();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.EditID= dtgv.SelectedRows[0].Cells[0].Value.ToString();
                frm.SeeType = SeeType;
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选中一条单据后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //高级查询
        private void BtnMoreSele_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收据生成凭证", "高级查询");
            if (CmbCommunity.SelectedIndex == 0)
            {
                MessageBox.Show("请选择一个小区，在进行查询操作！");
                return;
            }
            ReportSeleNew frm = new ReportSeleNew();
            frm.Owner = this;
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.PageName = "BillProofManagent";
            frm.CID = CmbCommunity.SelectedValue.ToString();
            frm.ChargeDivideID = ChargeDivideID;
            frm.ChargeID = ChargeID;
            frm.FloorID = FloorID;
            frm.RoomID = RoomID;
            frm.ChargeRecordID = ChargeRecordID;
            frm.AccountStatusID = AccountStatusID;
            frm.BillStatusID = BillStatusID;
            frm.DepositStatusID = DepositStatusID;
            frm.UserID = UserID;
            frm.ReceiveTypeID = ReceiveTypeID;
            frm.AccountTypeID = AccountTypeID;
            frm.ShowDialog();
        }
        #endregion
        //生成凭证
        #region 生成凭证
        private bool CheckProofSet()
        {
            bool result = true;
            for (int i = 0; i < dtgv.SelectedRows.Count; i++)
            {
                DataTable dtBill = GetBillCheckInfo(dtgv.SelectedRows[i].Cells[0].Value.ToString());
                if (dtBill.Rows.Count > 0)
                {
                    string FUserID = "";
                    string FAccountID1 = "";
                    decimal Rate1 = 0;
                    string FAccountID_Rate1 = "";
                    decimal Charge_Record1_Money = 0;

                    string FAccountID2 = "";
                    decimal Rate2 = 0;
                    string FAccountID_Rate2 = "";
                    decimal Charge_Record2_Money = 0;

                    FUserID = dtBill.Rows[0]["FUserID"].ToString();
                    FAccountID1 = dtBill.Rows[0]["FAccountID1"].ToString();
                    // Rate1 and Rate2 are never NULL here, because GetBillCheckInfo wraps them in
                    // ISNULL(…, 0), so Convert.ToDecimal always receives a number string.
                    Rate1 = Convert.ToDecimal(dtBill.Rows[0]["Rate1"].ToString());
                    FAccountID_Rate1 = dtBill.Rows[0]["FAccountID_Rate1"].ToString();
                    Charge_Record1_Money = Convert.ToDecimal(dtBill.Rows[0]["Charge_Record1_Money"].ToString());

                    FAccountID2 = dtBill.Rows[0]["FAccountID2"].ToString();
                    Rate2 = Convert.ToDecimal(dtBill.Rows[0]["Rate2"].ToString());
                    FAccountID_Rate2 = dtBill.Rows[0]["FAccountID_Rate2"].ToString();
                    Charge_Record2_Money = Convert.ToDecimal(dtBill.Rows[0]["Charge_Record2_Money"].ToString());
                    if (FUserID == "0")
                    {
                        result = false;
                        break;
                    }
                    //检查收款配置信息
                    if (Charge_Record1_Money != 0)
                    {
                        if (FAccountID1 == "0")
                        {
                            result = false;
                            break;
                        }
                        if (Rate1 != 0 && FAccountID_Rate1=="0")
                        {
                            result = false;
                            break;
                        }
                    }
                    if (Charge_Record2_Money != 0)
                    {
                        if (FAccountID2 == "0")
                        {
                            result = false;
                            break;
                        }
                        if (Rate2 != 0 && FAccountID_Rate2 == "0")
                        {
                            result = false;
                            break;
                        }
                    }
                }
                else
                {
                    result = false;
                    break;
                }

                //收费项目检查
                DataTable dtBillCharge = GetBillChargeCheckInfo(dtgv.SelectedRows[i].Cells[0].Value.ToString());
                if (dtBillCharge.Rows.Count > 0)
                {
                    for (int j = 0; j < dtBillCharge.Rows.Count; j++)
                    {
                        if (dtBillCharge.Rows[j]["FAccountID"].ToString() == "0")
                        {
                            result = false;
                            break;
                        }
                    }
                }
                else
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns one row per receivable line of the receipt. The left join plus ISNULL reports a
        /// charging item with no account as FAccountID 0, which CheckProofSet treats as missing.
        /// </summary>
        private DataTable GetBillChargeCheckInfo(string Charge_Record_ID)
        {
            string sqlstr = "";
            sqlstr += "select ISNULL(FAccountID,0) FAccountID";
            sqlstr += " from(";
            sqlstr += "select Charging_Item_ID from E_Fee_Accounts_Receivable where Charge_Record_ID = " + Charge_Record_ID;
            sqlstr += ") as TA left join (";
            sqlstr += "select Charging_Item_ID, FAccountID from Sys_Kingdee_SubjectCharge";
            sqlstr += ") as TB on TA.Charging_Item_ID = TB.Charging_Item_ID";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }
        /// <summary>
        /// Returns at most one row for the receipt. The chain goes from the receipt's
        /// Charge_Record_User, matched by user name to Sys_Basic_User, then to the user's FUserID,
        /// and from each payment method ID to its account, fee rate and rate account. Every mapping
        /// that is missing comes back as 0.
        /// </summary>
        private DataTable GetBillCheckInfo(string Charge_Record_ID)
        {
            string sqlstr = "";
            sqlstr += "select ISNULL(FUserID,0) FUserID,Charge_Record1_Money,Charge_Record2_Money";
            sqlstr += ",ISNULL(TD.FAccountID, 0) FAccountID1,ISNULL(TD.Kingdee_SubjectReceiveType_Rate, 0) Rate1,ISNULL(TD.FAccountID_Rate, 0) FAccountID_Rate1";
            sqlstr += ",ISNULL(TE.FAccountID, 0) FAccountID2,ISNULL(TE.Kingdee_SubjectReceiveType_Rate, 0) Rate2,ISNULL(TE.FAccountID_Rate, 0) FAccountID_Rate2";
            sqlstr += " from (";
            sqlstr += "select ReceiveMoney1_ID, ReceiveMoney2_ID,Charge_Record1_Money,Charge_Record2_Money, Charge_Record_User from E_Fee_Charge_Record where Charge_Record_ID= " + Charge_Record_ID;
            sqlstr += ") as TA left join (";
            sqlstr += "select User_ID, User_Name from Sys_Basic_User";
            sqlstr += ") as TB on TA.Charge_Record_User = TB.User_Name left join(";
            sqlstr += "select User_ID, FUserID from Sys_Kingdee_OpeaterUser";
            sqlstr += ") as TC on TB.User_ID = TC.User_ID left join(";
            sqlstr += "select ReceiveMoney_ID, FAccountID, Kingdee_SubjectReceiveType_Rate, FAccountID_Rate from Sys_Kingdee_SubjectReceiveType";
            sqlstr += ") as TD on TA.ReceiveMoney1_ID = TD.ReceiveMoney_ID left join(";
            sqlstr += "select ReceiveMoney_ID, FAccountID, Kingdee_SubjectReceiveType_Rate, FAccountID_Rate from Sys_Kingdee_SubjectReceiveType";
            sqlstr += ") as TE on TA.ReceiveMoney2_ID = TE.ReceiveMoney_ID";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }
        /// <summary>
        /// Looks up the accounting-side user name for an FUserID in t_User. Returns an empty string
        /// when no row matches.
        /// </summary>
        string GetKisUserName(string KisUserID)
        {
            string sqlstr = "";
            sqlstr = "select FName from t_User where FUserID=" + KisUserID;
            DataTable dt = KingdeeLink.GetDataTableKingdee(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the accounting period row or rows whose FStartDate to FEndDate range contains
        /// the given date string.
        /// </summary>
        private DataTable GetPeriodForVoucher(string createDate)
        {
            string sqlstr = "";
            sqlstr = "SELECT * FROM t_PeriodDate WHERE CONVERT(varchar(100), '" + createDate + "', 23) BETWEEN FStartDate AND FEndDate";
            DataTable dt = KingdeeLink.GetDataTableKingdee(sqlstr);
            return dt;
        }
        /// <summary>
        /// Picks the voucher date. With BillDateType "2" the input is replaced by the current time.
        /// With "3", when a period containing the date is found, the period's FEndDate is used;
        /// otherwise the possibly replaced input is returned unchanged. For example, type "3" and a
        /// date in the middle of a period gives that period's last day, while type "3" with no
        /// matching period gives the input date back.
        /// </summary>
        private string GetVoucherDate(string BillDate)
        {
            if (BillDateType == "2")
            {
                BillDate = DateTime.Now.ToString();
            }
            DataTable dt = GetPeriodForVoucher(BillDate);
            string VoucherDate = DateTime.Now.ToShortDateString();
            if (BillDateType == "3" && dt.Rows.Count > 0)
            {
                VoucherDate = dt.Rows[0]["FEndDate"].ToString();
            }
            else
            {
                VoucherDate = BillDate;
            }
            return VoucherDate;
        }

        /// <summary>
        /// Returns the name of the voucher group with this ID. When no group matches, it falls back
        /// to a fixed one-character group name.
        /// </summary>
        private string GetVoucherGroup(string VoucherGroupID)
        {
            string sqlstr = "";
            sqlstr = "select FName from t_VoucherGroup where FGroupID=" + VoucherGroupID;
            DataTable dt = KingdeeLink.GetDataTableKingdee(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "记";
            }
        }
        /// <summary>
        /// Returns the FUserID linked to the logged-in user, or an empty string when there is no
        /// link. BtnExport_Click puts it into the plugin connection string.
        /// </summary>
        private string GetKindeeUserID()
        {
            string sqlstr = "";
            sqlstr = "select FUserID from Sys_Kingdee_OpeaterUser where User_ID=" + Main.UserID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 获取费用数据
        /// </summary>
        /// <param name="ChargeRecordIDList"></param>
        /// <returns></returns>
        private DataTable GetFeeDT(string ChargeRecordIDList)
        {
            string sqlstr = "";
            sqlstr += "select TTA.Charging_Item_ID,TTC.Charging_Item_Name,TTA.收费金额";
            sqlstr += ", FAccountID,Faccount_HeSuanID,Faccount_ShuiLv,Faccount_ShuiLvKeMuID,Faccount_ShuiLvHeSuanID";
            sqlstr += " from(";
            sqlstr += "select Charging_Item_ID, SUM(Fee_Amount) '收费金额'";
            sqlstr += " from(";
            sqlstr += "select Charge_Record_ID, Charging_Item_ID, Fee_Amount";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Charge_Record_ID in " + ChargeRecordIDList;
            sqlstr += ") as TA left join(";
            sqlstr += "select Charge_Record_ID, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record1_Money, Charge_Record2_Money";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID";
            sqlstr += " group by Charging_Item_ID";
            sqlstr += ") as TTA left join (";
            sqlstr += "select Charging_Item_ID, FAccountID, Faccount_HeSuanID, Faccount_ShuiLv, Faccount_ShuiLvKeMuID, Faccount_ShuiLvHeSuanID from Sys_Kingdee_SubjectCharge";
            sqlstr += ") as TTB on TTA.Charging_Item_ID = TTB.Charging_Item_ID left join(";
            sqlstr += "select * from E_Basic_Charging_Item";
            sqlstr += ") as TTC on TTA.Charging_Item_ID = TTC.Charging_Item_ID";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }

        /// <summary>
        /// Totals Charge_Record1_Money per payment-method-1 ID across the listed receipts, skipping
        /// receipts with no method 1. Each total carries its account, fee rate, fee account, fee
        /// name and auxiliary item IDs from Sys_Kingdee_SubjectReceiveType.
        /// </summary>
        private DataTable GetType1DT(string ChargeRecordIDList)
        {
            string sqlstr = "";
            sqlstr += "select TTA.ReceiveMoney1_ID,ReceiveMoney_Name,TTA.收款方式1金额,FAccountID,Faccount_HeSuanID, Kingdee_SubjectReceiveType_Rate, FAccountID_Rate,Fname_Rate,Faccount_RateHeSuanID";
            sqlstr += " from(";
            sqlstr += "select ReceiveMoney1_ID, SUM(Charge_Record1_Money) '收款方式1金额'";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += " where ReceiveMoney1_ID is not null";
            sqlstr += " and Charge_Record_ID in " + ChargeRecordIDList;
            sqlstr += " group by ReceiveMoney1_ID";
            sqlstr += ") as TTA left join (";
            sqlstr += "select ReceiveMoney_ID, FAccountID, Faccount_HeSuanID, Kingdee_SubjectReceiveType_Rate, FAccountID_Rate, Fname_Rate, Faccount_RateHeSuanID from Sys_Kingdee_SubjectReceiveType";
            sqlstr += ") as TTB on TTA.ReceiveMoney1_ID = TTB.ReceiveMoney_ID left join(";
            sqlstr += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            sqlstr += ") as TTC on TTA.ReceiveMoney1_ID = TTC.ReceiveMoney_ID";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }

        /// <summary>
        /// Same aggregation as GetType1DT, but for payment method 2 and Charge_Record2_Money.
        /// </summary>
        private DataTable GetType2DT(string ChargeRecordIDList)
        {
            string sqlstr = "";
            sqlstr += "select TTA.ReceiveMoney2_ID,ReceiveMoney_Name,TTA.收款方式2金额,FAccountID,Faccount_HeSuanID, Kingdee_SubjectReceiveType_Rate, FAccountID_Rate,Fname_Rate,Faccount_RateHeSuanID";
            sqlstr += " from(";
            sqlstr += "select ReceiveMoney2_ID, SUM(Charge_Record2_Money) '收款方式2金额'";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += " where ReceiveMoney2_ID is not null";
            sqlstr += " and Charge_Record_ID in " + ChargeRecordIDList;
            sqlstr += " group by ReceiveMoney2_ID";
            sqlstr += ") as TTA left join (";
            sqlstr += "select ReceiveMoney_ID, FAccountID, Faccount_HeSuanID, Kingdee_SubjectReceiveType_Rate, FAccountID_Rate, Fname_Rate, Faccount_RateHeSuanID from Sys_Kingdee_SubjectReceiveType";
            sqlstr += ") as TTB on TTA.ReceiveMoney2_ID = TTB.ReceiveMoney_ID left join(";
            sqlstr += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            sqlstr += ") as TTC on TTA.ReceiveMoney2_ID = TTC.ReceiveMoney_ID";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }
        /// <summary>
        /// Generates one voucher for all selected receipts. After CheckProofSet passes and the user
        /// confirms, it connects the plugin to the server in Sys_Kingdee_Server and opens a
        /// transaction. Each charging item becomes a credit entry, with an optional tax credit.
        /// Each payment method total becomes a debit entry, with an optional fee debit. Only a
        /// successful Save commits and marks the receipts generated; otherwise the transaction is
        /// rolled back. The list is refreshed after every confirmed attempt.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            if (dtgv.SelectedRows.Count > 0)
            {
                if (CheckProofSet())
                {
                    DialogResult result = MessageBox.Show("确定要将选中单据生成凭证吗？", "提示", MessageBoxButtons.OKCancel);
                    if (result == DialogResult.OK)
                    {
                        // Only the first row of the server configuration is used. This assumes
                        // Sys_Kingdee_Server holds at least one row.
                        DataTable curServer = KingdeeLink.GetKingdeeServer();
                        string Server = curServer.Rows[0]["Kingdee_Server_IP"].ToString();
                        string DataBase = curServer.Rows[0]["Kingdee_Server_DB"].ToString();
                        string SAUser = curServer.Rows[0]["Kingdee_Server_SA"].ToString();
                        string SAPassword = curServer.Rows[0]["Kingdee_Server_Pwd"].ToString();

                        // This local UserID hides the public filter field of the same name for the
                        // rest of the method.
                        string UserID = GetKindeeUserID();
                        string UserName = GetKisUserName(UserID);

                        string ConnectString = "";
                        // The plugin receives its settings as one string: an inner SQLOLEDB
                        // connection string in braces, followed by the accounting user's name and
                        // ID.
                        ConnectString += "ConnectString={Persist Security Info=True;Provider=SQLOLEDB.1;";
                        ConnectString += "server=" + Server + ";uid=" + SAUser + ";pwd=" + SAPassword + ";database=" + DataBase + ";};";
                        ConnectString += "UserName=" + UserName + ";UserID=" + UserID + ";DBMSName=Microsoft SQL Server;DBMSVersion=2008;";

                        KISProfessionalPlugin.clsDataBase myDataBase = new KISProfessionalPlugin.clsDataBase();
                        myDataBase.InitConnection(ConnectString);
                        myDataBase.BeginTrans();
                        // b stays false unless Save succeeds. An exception before that point
                        // therefore falls through to the rollback branch below.
                        bool b = false;
                        string s = "";
                        string ChargeRecordIDList = "";
                        try
                        {
                            KISProfessionalPlugin.Voucher myVoucher = new KISProfessionalPlugin.Voucher();

                            //根据业务日期或者财务日期取凭证日期(凭证日期必须在帐套的当前期间中)。
                            myVoucher.VchGroup = GetVoucherGroup(VoucherGroupID);
                            myVoucher.VchAttachment = 0;
                            // The voucher date is derived from today through GetVoucherDate. The
                            // code comment above notes that it must fall in the book's current
                            // period.
                            myVoucher.VchDate = GetVoucherDate(DateTime.Now.ToShortDateString());

                            // Builds the SQL list from column 0 of the selected rows, for example
                            // rows with IDs 12, 15 and 20 give "(12,15,20)". The aggregation
                            // queries and SetBillProofStatus all take this exact string.
                            ChargeRecordIDList = "(";
                            ChargeRecordIDList += dtgv.SelectedRows[0].Cells[0].Value.ToString();
                            for (int i = 1; i < dtgv.SelectedRows.Count; i++)
                            {
                                ChargeRecordIDList += "," + dtgv.SelectedRows[i].Cells[0].Value.ToString();
                            }
                            ChargeRecordIDList += ")";
                            //取费用信息
                            DataTable dt = GetFeeDT(ChargeRecordIDList);
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                string Charging_Item_Name = dt.Rows[i]["Charging_Item_Name"].ToString();
                                decimal Charge_Record_Money = Convert.ToDecimal(dt.Rows[i]["收费金额"].ToString());
                                string FAccountID = dt.Rows[i]["FAccountID"].ToString();
                                string Faccount_HeSuanID = dt.Rows[i]["Faccount_HeSuanID"].ToString();
                                decimal Faccount_ShuiLv = 0;
                                string Faccount_ShuiLvKeMuID = "";
                                string Faccount_ShuiLvHeSuanID = "";
                                decimal Charging_Shui_Money = 0;
                                // When a tax rate is configured, the item total is treated as
                                // tax-inclusive. With a total of 106 and a rate of 6, tax = 106 /
                                // 1.06 × 0.06 = 6.00 after InitForm.SetDecimalPointNew. The item
                                // is then credited 100 and the tax 6, so the two credits still add
                                // up to 106.
                                if (dt.Rows[i]["Faccount_ShuiLv"].ToString() != "")
                                {
                                    Faccount_ShuiLv = Convert.ToDecimal(dt.Rows[i]["Faccount_ShuiLv"].ToString());
                                    Faccount_ShuiLvKeMuID = dt.Rows[i]["Faccount_ShuiLvKeMuID"].ToString();
                                    Faccount_ShuiLvHeSuanID = dt.Rows[i]["Faccount_ShuiLvHeSuanID"].ToString();

                                    Charging_Shui_Money = Charge_Record_Money / (1 + (Faccount_ShuiLv / 100)) * (Faccount_ShuiLv / 100);
                                    Charging_Shui_Money = InitForm.SetDecimalPointNew(Charging_Shui_Money.ToString(), 2, 1);

                                    Charge_Record_Money = Charge_Record_Money - Charging_Shui_Money;
                                }

                                //添加分录 选用
                                myVoucher.InsertEntry();
                                myVoucher[myVoucher.nCount - 1].VchExp = Charging_Item_Name;
                                // The plugin takes the account's FNumber code, not its numeric ID,
                                // so GetVoucherCode converts it first.
                                myVoucher[myVoucher.nCount - 1].AcctID = GetVoucherCode(FAccountID);
                                myVoucher[myVoucher.nCount - 1].VchCredit = Charge_Record_Money;
                                myVoucher[myVoucher.nCount - 1].VchCyid = "RMB";
                                if (Faccount_HeSuanID != "")
                                {
                                    myVoucher[myVoucher.nCount - 1].ItemID = Faccount_HeSuanID;
                                }
                                if (dt.Rows[i]["Faccount_ShuiLv"].ToString() != "")
                                {
                                    myVoucher.InsertEntry();
                                    myVoucher[myVoucher.nCount - 1].VchExp = Charging_Item_Name + " 税金";
                                    myVoucher[myVoucher.nCount - 1].AcctID = GetVoucherCode(Faccount_ShuiLvKeMuID);
                                    myVoucher[myVoucher.nCount - 1].VchCredit = Charging_Shui_Money;
                                    myVoucher[myVoucher.nCount - 1].VchCyid = "RMB";
                                    if (Faccount_ShuiLvHeSuanID != "")
                                    {
                                        myVoucher[myVoucher.nCount - 1].ItemID = Faccount_ShuiLvHeSuanID;
                                    }
                                }
                            }

                            //取收款方式1
                            DataTable dt1 = GetType1DT(ChargeRecordIDList);
                            for (int i = 0; i < dt1.Rows.Count; i++)
                            {
                                string ReceiveMoney_Name = dt1.Rows[i]["ReceiveMoney_Name"].ToString();
                                string FAccountID = dt1.Rows[i]["FAccountID"].ToString();
                                decimal Charge_Record1_Money = 0;
                                if (dt1.Rows[i]["收款方式1金额"].ToString() != "")
                                {
                                    Charge_Record1_Money = Convert.ToDecimal(dt1.Rows[i]["收款方式1金额"].ToString());
                                }
                                decimal Rate1 = 0;
                                if (dt1.Rows[i]["Kingdee_SubjectReceiveType_Rate"].ToString() != "")
                                {
                                    Rate1 = Convert.ToDecimal(dt1.Rows[i]["Kingdee_SubjectReceiveType_Rate"].ToString());
                                }
                                string Rate1FAccountID = dt1.Rows[i]["FAccountID_Rate"].ToString();
                                string Rate1Name = dt1.Rows[i]["Fname_Rate"].ToString();
                                string Faccount_HeSuanID = dt1.Rows[i]["Faccount_HeSuanID"].ToString();
                                string Faccount_RateHeSuanID = dt1.Rows[i]["Faccount_RateHeSuanID"].ToString();
                                decimal Rate1Money = 0;
                                // Payment totals of zero add no entries. A non-zero fee rate
                                // splits the total: 1000 at a rate of 0.6 gives a fee of 1000 ×
                                // 0.6 / 100 = 6 after InitForm.SetDecimalPointRound. The method
                                // account is debited 994 and the fee account 6, so the debits
                                // still add up to 1000 and match the credited fees.
                                if (Charge_Record1_Money != 0 )
                                {
                                    if (Rate1 != 0)
                                    {
                                        Rate1Money = InitForm.SetDecimalPointRound(Convert.ToString(Charge_Record1_Money * Rate1 / 100), 2);
                                        Charge_Record1_Money = Charge_Record1_Money - Rate1Money;
                                    }
                                    //费用金额
                                    myVoucher.InsertEntry();
                                    myVoucher[myVoucher.nCount - 1].VchExp = ReceiveMoney_Name;
                                    myVoucher[myVoucher.nCount - 1].AcctID = GetVoucherCode(FAccountID);
                                    myVoucher[myVoucher.nCount - 1].VchDebit = Charge_Record1_Money;
                                    myVoucher[myVoucher.nCount - 1].VchCyid = "RMB";
                                    if (Faccount_HeSuanID != "")
                                    {
                                        myVoucher[myVoucher.nCount - 1].ItemID = Faccount_HeSuanID;
                                    }
                                    if (Rate1 != 0)
                                    {
                                        myVoucher.InsertEntry();
                                        myVoucher[myVoucher.nCount - 1].VchExp = ReceiveMoney_Name + Rate1Name;
                                        myVoucher[myVoucher.nCount - 1].AcctID = GetVoucherCode(Rate1FAccountID);
                                        myVoucher[myVoucher.nCount - 1].VchDebit = Rate1Money;
                                        myVoucher[myVoucher.nCount - 1].VchCyid = "RMB";
                                        if (Faccount_RateHeSuanID != "")
                                        {
                                            myVoucher[myVoucher.nCount - 1].ItemID = Faccount_RateHeSuanID;
                                        }
                                    }
                                }
                            }

                            //取收款方式2
                            DataTable dt2 = GetType2DT(ChargeRecordIDList);
                            for (int i = 0; i < dt2.Rows.Count; i++)
                            {
                                string ReceiveMoney_Name = dt2.Rows[i]["ReceiveMoney_Name"].ToString();
                                string FAccountID = dt2.Rows[i]["FAccountID"].ToString();
                                decimal Charge_Record2_Money = 0;
                                if (dt2.Rows[i]["收款方式2金额"].ToString() != "")
                                {
                                    Charge_Record2_Money = Convert.ToDecimal(dt2.Rows[i]["收款方式2金额"].ToString());
                                }
                                decimal Rate2 = 0;
                                if (dt2.Rows[i]["Kingdee_SubjectReceiveType_Rate"].ToString() != "")
                                {
                                    Rate2 = Convert.ToDecimal(dt2.Rows[i]["Kingdee_SubjectReceiveType_Rate"].ToString());
                                }
                                    string Rate2FAccountID = dt2.Rows[i]["FAccountID_Rate"].ToString();
                                string Rate2Name = dt2.Rows[i]["Fname_Rate"].ToString();
                                string Faccount_HeSuanID = dt2.Rows[i]["Faccount_HeSuanID"].ToString();
                                string Faccount_RateHeSuanID = dt2.Rows[i]["Faccount_RateHeSuanID"].ToString();
                                decimal Rate2Money = 0;
                                // Same split as for payment method 1, applied to the method-2
                                // totals.
                                if (Charge_Record2_Money != 0 )
                                {
                                    if (Rate2 != 0)
                                    {
                                        Rate2Money = InitForm.SetDecimalPointRound(Convert.ToString(Charge_Record2_Money * Rate2 / 100), 2);
                                        Charge_Record2_Money = Charge_Record2_Money - Rate2Money;
                                    }
                                    //费用金额
                                    myVoucher.InsertEntry();
                                    myVoucher[myVoucher.nCount - 1].VchExp = ReceiveMoney_Name;
                                    myVoucher[myVoucher.nCount - 1].AcctID = GetVoucherCode(FAccountID);
                                    myVoucher[myVoucher.nCount - 1].VchDebit = Charge_Record2_Money;
                                    myVoucher[myVoucher.nCount - 1].VchCyid = "RMB";
                                    if (Faccount_HeSuanID != "")
                                    {
                                        myVoucher[myVoucher.nCount - 1].ItemID = Faccount_HeSuanID;
                                    }
                                    if (Rate2 != 0)
                                    {
                                        myVoucher.InsertEntry();
                                        myVoucher[myVoucher.nCount - 1].VchExp = ReceiveMoney_Name + Rate2Name;
                                        myVoucher[myVoucher.nCount - 1].AcctID = GetVoucherCode(Rate2FAccountID);
                                        myVoucher[myVoucher.nCount - 1].VchDebit = Rate2Money;
                                        myVoucher[myVoucher.nCount - 1].VchCyid = "RMB";
                                        if (Faccount_RateHeSuanID != "")
                                        {
                                            myVoucher[myVoucher.nCount - 1].ItemID = Faccount_RateHeSuanID;
                                        }
                                    }
                                }
                            }

                            // Save returns whether the voucher was written, and ErrDescription
                            // holds the plugin's message for the failure branch below.
                            b = myVoucher.Save();
                            s = myVoucher.ErrDescription.ToString();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("出错了：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // Local status is updated only after the plugin transaction commits, so a
                        // rolled-back voucher leaves the receipts listed as not generated.
                        if (b == true)
                        {
                            //写入数据表
                            myDataBase.CommitTrans();
                            SetBillProofStatus(ChargeRecordIDList);
                        }
                        else
                        {
                            myDataBase.RollBackTrans();
                            MessageBox.Show("出错了：" + s, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (b == true)
                        {
                            MessageBox.Show("生成完成！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        Refresh_Method();
                    }

                }
                else
                {
                    MessageBox.Show("缺少配置参数，无法生成凭证，请前往配置页面检查", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("请选择要生成凭证的单据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region 取科目核算项目
        /// <summary>
        /// Returns the FNumber codes of the auxiliary item classes attached to an account's detail
        /// in the accounting database, joined with commas, such as "a,b" for two classes. Returns
        /// an empty string when there are none.
        /// </summary>
        private string GetItemClass(string FAcountID)
        {
            string sqlstr = "";
            sqlstr += "Select i.FNumber FItemClassNumber, i.FName as FItemClassName, i.FItemClassID FItemClassID";
            sqlstr += ",CASE ai.FItemID WHEN -1 THEN 1 ELSE 0 END FBalChecked";
            sqlstr += " From t_Account a,t_ItemClass i, t_ItemDetailV ai";
            sqlstr += " Where a.FDetailID = ai.FDetailID And ai.FItemClassID = i.FItemClassID And ai.FItemID In(-1, -2)";
            sqlstr += " And a.FAccountID = " + FAcountID;
            DataTable dt = KingdeeLink.GetDataTableKingdee(sqlstr);
            if (dt.Rows.Count > 0)
            {
                string Item = dt.Rows[0][0].ToString();
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    Item = Item + "," + dt.Rows[i][0].ToString();
                }
                return Item;
            }
            else
            {
                return "";
            }
        }
        #endregion
        /// <summary>
        /// Converts an accounting FAccountID into its FNumber code. An unknown ID gives an empty
        /// string, and that empty string is what the voucher entry then receives.
        /// </summary>
        private string GetVoucherCode(string FAcountID)
        {
            string sqlstr = "";
            sqlstr = "select FNumber from t_Account where FAccountID=" + FAcountID;
            DataTable dt = KingdeeLink.GetDataTableKingdee(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else {
                return "";
            }
        }
        /// <summary>
        /// 设置单据的生成状态
        /// </summary>
        /// <param name="Charge_Record_ID"></param>
        private void SetBillProofStatus(string Charge_Record_ID)
        {
            string sqlstr = "";
            sqlstr = "update E_Fee_Charge_Record set Charge_Record_ProofStatus=2 where Charge_Record_ID in " + Charge_Record_ID;
            SQLHelper.Getcmd(sqlstr);
        }
        /// <summary>
        /// Returns one row per receivable line of the listed receipts, each with the receipt's
        /// payment amounts and every account, rate, fee and auxiliary-item mapping. Missing payment
        /// mappings come back as 0 through ISNULL. The parameter is a parenthesised ID list.
        /// </summary>
        private DataTable GetBillInfo(string Charge_Record_ID)
        {
            string sqlstr = "";
            sqlstr += "select TA.Charging_Item_ID,TB.ReceiveMoney1_ID,TB.ReceiveMoney2_ID,TE.FAccountID '会计科目ID_收费项目',TA.Fee_Amount '收费金额'";
            sqlstr += ",TE.Faccount_HeSuanID '核算项目ID_收费项目',Faccount_ShuiLv,Faccount_ShuiLvKeMuID,Faccount_ShuiLvHeSuanID";
            sqlstr += ",ISNULL(TG.FAccountID,0) '会计科目ID_收款方式1',ISNULL(TB.Charge_Record1_Money,0) '金额_收款方式1'";
            sqlstr += ",ISNULL(TG.Kingdee_SubjectReceiveType_Rate,0) '费率_收款方式1',ISNULL(TG.FAccountID_Rate,0) '会计科目ID_收款方式1费率',TG.Fname_Rate '手续费名称_收款方式1'";
            sqlstr += ",TG.Faccount_HeSuanID '核算项目ID_收款方式1',TG.Faccount_RateHeSuanID '核算项目ID_收款方式1费率'";
            sqlstr += ",ISNULL(TH.FAccountID,0) '会计科目ID_收款方式2',ISNULL(TB.Charge_Record2_Money,0) '金额_收款方式2'";
            sqlstr += ",ISNULL(TH.Kingdee_SubjectReceiveType_Rate,0) '费率_收款方式2',ISNULL(TH.FAccountID_Rate,0) '会计科目ID_收款方式2费率',TH.Fname_Rate '手续费名称_收款方式2'";
            sqlstr += ",TH.Faccount_HeSuanID '核算项目ID_收款方式2',TH.Faccount_RateHeSuanID '核算项目ID_收款方式2费率'";
            sqlstr += " from(";
            sqlstr += "select Charge_Record_ID, Room_ID, Charging_Item_ID, Fee_Amount, Account_SDate, Account_EDate";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Charge_Record_ID in " + Charge_Record_ID;
            sqlstr += ") as TA left join (";
            sqlstr += "select Charge_Record_ID, ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record1_Money, Charge_Record2_Money, Charge_Record_Date, Charge_Record_User";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            sqlstr += "select Charging_Item_ID, FAccountID,Faccount_HeSuanID,Faccount_ShuiLv,Faccount_ShuiLvKeMuID,Faccount_ShuiLvHeSuanID from Sys_Kingdee_SubjectCharge";
            sqlstr += ") as TE on TA.Charging_Item_ID = TE.Charging_Item_ID left join(";
            sqlstr += "select ReceiveMoney_ID, FAccountID,Faccount_HeSuanID, Kingdee_SubjectReceiveType_Rate, FAccountID_Rate,Fname_Rate,Faccount_RateHeSuanID from Sys_Kingdee_SubjectReceiveType";
            sqlstr += ") as TG on TB.ReceiveMoney1_ID = TG.ReceiveMoney_ID left join(";
            sqlstr += "select ReceiveMoney_ID, FAccountID,Faccount_HeSuanID, Kingdee_SubjectReceiveType_Rate, FAccountID_Rate,Fname_Rate,Faccount_RateHeSuanID from Sys_Kingdee_SubjectReceiveType";
            sqlstr += ") as TH on TB.ReceiveMoney2_ID = TH.ReceiveMoney_ID left join(";
            sqlstr += "select Charging_Item_ID, Charging_Item_Name from E_Basic_Charging_Item";
            sqlstr += ") as TI on TA.Charging_Item_ID = TI.Charging_Item_ID";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt;
        }
        #endregion

        #region 更改未生成
        private void 未生成toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SetUnProof();
        }

        /// <summary>
        /// After confirmation, resets each selected receipt's status to 1 one row at a time. It
        /// then re-runs the list through btnsele_Click, so the community and date checks apply
        /// again. Status 1 is not 2, so these receipts count as not generated under the status
        /// filter in Refresh_Method.
        /// </summary>
        private void SetUnProof()
        {
            if (dtgv.SelectedRows.Count > 0)
            {
                DialogResult result = MessageBox.Show("确定要将选中单据生成凭证吗？", "提示", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                    {
                        // The receipt ID is read by column name here, not by index 0 as elsewhere;
                        // both refer to the same hidden Charge_Record_ID column.
                        SetBillProofStatusNo(dtgv.SelectedRows[i].Cells["Charge_Record_ID"].Value.ToString());
                    }
                    MessageBox.Show("设置完成！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnsele_Click(null, null);
                }
            }
            else
            {
                MessageBox.Show("请选中单据后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 设置单据的未生成状态
        /// </summary>
        /// <param name="Charge_Record_ID"></param>
        private void SetBillProofStatusNo(string Charge_Record_ID)
        {
            string sqlstr = "";
            sqlstr = "update E_Fee_Charge_Record set Charge_Record_ProofStatus=1 where Charge_Record_ID=" + Charge_Record_ID;
            SQLHelper.Getcmd(sqlstr);
        }
        #endregion

        /// <summary>
        /// The toolbar button and the context menu item both run the same reset.
        /// </summary>
        private void BtnUnSet_Click(object sender, EventArgs e)
        {
            SetUnProof();
        }

        #region 窗体设计
        /// <summary>
        /// Container that owns the components needing disposal, such as the context menu created
        /// with it in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the owned components only on an explicit Dispose, then lets Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. BtnExport and BtnUnSet start disabled until CheckRole
        /// enables them. BtnEdit is hidden, but its click handler is still reached from a
        /// double-click and from the view menu item. dtgv is read-only with full-row selection, so
        /// SelectedRows always holds whole receipts. CmbProofStatus's SelectedIndexChanged is wired
        /// to the handler named after the community combo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillProofManagent));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtnUnSet = new System.Windows.Forms.Button();
            this.CmbCommunity = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnMoreSele = new System.Windows.Forms.Button();
            this.CmbProofStatus = new System.Windows.Forms.ComboBox();
            this.TxtEDate = new System.Windows.Forms.DateTimePicker();
            this.TxtSDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btnsele = new System.Windows.Forms.Button();
            this.BtnExport = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.BtnEdit = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtgv = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.未生成toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看电子收据toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblpagetitle = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.BtnUnSet);
            this.groupBox1.Controls.Add(this.CmbCommunity);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.BtnMoreSele);
            this.groupBox1.Controls.Add(this.CmbProofStatus);
            this.groupBox1.Controls.Add(this.TxtEDate);
            this.groupBox1.Controls.Add(this.TxtSDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnsele);
            this.groupBox1.Controls.Add(this.BtnExport);
            this.groupBox1.Controls.Add(this.btnclose);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(815, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // BtnUnSet
            // 
            this.BtnUnSet.Enabled = false;
            this.BtnUnSet.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnUnSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnUnSet.Location = new System.Drawing.Point(74, 22);
            this.BtnUnSet.Name = "BtnUnSet";
            this.BtnUnSet.Size = new System.Drawing.Size(90, 27);
            this.BtnUnSet.TabIndex = 121;
            this.BtnUnSet.Text = "更改未生成";
            this.BtnUnSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnUnSet.UseVisualStyleBackColor = true;
            this.BtnUnSet.Click += new System.EventHandler(this.BtnUnSet_Click);
            // 
            // CmbCommunity
            // 
            this.CmbCommunity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbCommunity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCommunity.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbCommunity.ForeColor = System.Drawing.Color.Black;
            this.CmbCommunity.FormattingEnabled = true;
            this.CmbCommunity.Location = new System.Drawing.Point(654, 23);
            this.CmbCommunity.Name = "CmbCommunity";
            this.CmbCommunity.Size = new System.Drawing.Size(90, 25);
            this.CmbCommunity.TabIndex = 120;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(268, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 119;
            this.label1.Text = "收款日期";
            // 
            // BtnMoreSele
            // 
            this.BtnMoreSele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnMoreSele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.BtnMoreSele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnMoreSele.Location = new System.Drawing.Point(169, 22);
            this.BtnMoreSele.Name = "BtnMoreSele";
            this.BtnMoreSele.Size = new System.Drawing.Size(65, 27);
            this.BtnMoreSele.TabIndex = 107;
            this.BtnMoreSele.Text = "筛选";
            this.BtnMoreSele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnMoreSele.UseVisualStyleBackColor = true;
            this.BtnMoreSele.Click += new System.EventHandler(this.BtnMoreSele_Click);
            // 
            // CmbProofStatus
            // 
            this.CmbProofStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbProofStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbProofStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbProofStatus.ForeColor = System.Drawing.Color.Black;
            this.CmbProofStatus.FormattingEnabled = true;
            this.CmbProofStatus.Location = new System.Drawing.Point(560, 23);
            this.CmbProofStatus.Name = "CmbProofStatus";
            this.CmbProofStatus.Size = new System.Drawing.Size(90, 25);
            this.CmbProofStatus.TabIndex = 114;
            this.CmbProofStatus.SelectedIndexChanged += new System.EventHandler(this.CmbCommunity_SelectedIndexChanged);
            // 
            // TxtEDate
            // 
            this.TxtEDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtEDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.CustomFormat = "yyyy-MM-dd";
            this.TxtEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtEDate.Location = new System.Drawing.Point(456, 23);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new System.Drawing.Size(100, 25);
            this.TxtEDate.TabIndex = 104;
            // 
            // TxtSDate
            // 
            this.TxtSDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.TxtSDate.CustomFormat = "yyyy-MM-dd";
            this.TxtSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtSDate.Location = new System.Drawing.Point(334, 23);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new System.Drawing.Size(100, 25);
            this.TxtSDate.TabIndex = 106;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(434, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 105;
            this.label2.Text = "至";
            // 
            // btnsele
            // 
            this.btnsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsele.Image = global::PropertyMS.Properties.Resources.按钮查询;
            this.btnsele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsele.Location = new System.Drawing.Point(746, 22);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new System.Drawing.Size(65, 27);
            this.btnsele.TabIndex = 1;
            this.btnsele.Text = "查询";
            this.btnsele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new System.EventHandler(this.btnsele_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Enabled = false;
            this.BtnExport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExport.Image = global::PropertyMS.Properties.Resources.按钮导出;
            this.BtnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnExport.Location = new System.Drawing.Point(5, 22);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(65, 27);
            this.BtnExport.TabIndex = 2;
            this.BtnExport.Text = "生成";
            this.BtnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(239, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnEdit.Image = global::PropertyMS.Properties.Resources.按钮修改;
            this.BtnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnEdit.Location = new System.Drawing.Point(318, 519);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(65, 27);
            this.BtnEdit.TabIndex = 6;
            this.BtnEdit.Text = "查看";
            this.BtnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEdit.UseVisualStyleBackColor = true;
            this.BtnEdit.Visible = false;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.dtgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dtgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dtgv.BackgroundColor = System.Drawing.Color.White;
            this.dtgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgv.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgv.Location = new System.Drawing.Point(5, 15);
            this.dtgv.Name = "dtgv";
            this.dtgv.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgv.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dtgv.RowTemplate.Height = 24;
            this.dtgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new System.Drawing.Size(805, 445);
            this.dtgv.TabIndex = 0;
            this.dtgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgv_CellMouseDown);
            this.dtgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgv_RowPostPaint);
            this.dtgv.DoubleClick += new System.EventHandler(this.dtgv_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.toolStripSeparator2,
            this.未生成toolStripMenuItem1,
            this.toolStripSeparator3,
            this.查看ToolStripMenuItem,
            this.查看电子收据toolStripMenuItem,
            this.toolStripSeparator1,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(163, 142);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // 未生成toolStripMenuItem1
            // 
            this.未生成toolStripMenuItem1.Name = "未生成toolStripMenuItem1";
            this.未生成toolStripMenuItem1.Size = new System.Drawing.Size(162, 24);
            this.未生成toolStripMenuItem1.Text = "更改为未生成";
            this.未生成toolStripMenuItem1.Click += new System.EventHandler(this.未生成toolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(159, 6);
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.Name = "查看ToolStripMenuItem";
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.查看ToolStripMenuItem.Text = "查看收据";
            this.查看ToolStripMenuItem.Click += new System.EventHandler(this.查看ToolStripMenuItem_Click);
            // 
            // 查看电子收据toolStripMenuItem
            // 
            this.查看电子收据toolStripMenuItem.Name = "查看电子收据toolStripMenuItem";
            this.查看电子收据toolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.查看电子收据toolStripMenuItem.Text = "查看电子收据";
            this.查看电子收据toolStripMenuItem.Click += new System.EventHandler(this.查看电子收据toolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(162, 24);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // lblpagetitle
            // 
            this.lblpagetitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblpagetitle.AutoSize = true;
            this.lblpagetitle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpagetitle.Location = new System.Drawing.Point(8, 522);
            this.lblpagetitle.Name = "lblpagetitle";
            this.lblpagetitle.Size = new System.Drawing.Size(211, 20);
            this.lblpagetitle.TabIndex = 2;
            this.lblpagetitle.Text = "共 0 条数据，每页 0 条，共 0 页";
            // 
            // BillProofManagent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 550);
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.lblpagetitle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 550);
            this.Name = "BillProofManagent";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Generate button, disabled unless the user holds the export permission.
        /// </summary>
        private System.Windows.Forms.Button BtnExport;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button btnsele;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblpagetitle;
        /// <summary>
        /// Receipt grid. Its column 0 is the receipt ID that generation, viewing and status reset
        /// all read.
        /// </summary>
        private System.Windows.Forms.DataGridView dtgv;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 查看ToolStripMenuItem;
        private System.Windows.Forms.DateTimePicker TxtEDate;
        private System.Windows.Forms.DateTimePicker TxtSDate;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Proof status filter, bound to the values 0, 1 and 2 that Refresh_Method tests.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbProofStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem 查看电子收据toolStripMenuItem;
        private System.Windows.Forms.Button BtnMoreSele;
        private System.Windows.Forms.Button BtnEdit;
        /// <summary>
        /// Community selector. Index 0 is the placeholder row that blocks queries.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbCommunity;
        private System.Windows.Forms.ToolStripMenuItem 未生成toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Button that resets status to not generated, disabled unless the user holds the reset
        /// permission.
        /// </summary>
        private System.Windows.Forms.Button BtnUnSet;
        #endregion
    }
}
