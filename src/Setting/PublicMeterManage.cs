/*
 * Lets a user build a reading sheet for a shared meter charge item, fill in current readings by
 * hand or from a spreadsheet, save them to E_Fee_Meter_Reading, and turn pending readings into
 * per-room rows in E_Fee_Accounts_Receivable. The ShareType code read for the chosen item ("1",
 * "2", "3" or any other value) controls several things: which location combos stay usable, how
 * NewReadBill groups the sheet, which template columns import expects, which columns export drops
 * and which key columns AddRecord writes. The fields ChargeID, ShareType, ReadStatus and sqlstr
 * carry state between the event handlers. A sheet therefore has to be generated with btnsele
 * before save, import or export work on it. Saving runs CheckNull, then AddRecord, then
 * ProductReceivable, in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// A borderless form whose grid holds one row per metering group. Most grid access below uses
    /// fixed column positions, so the SELECT lists built in NewReadBill set the layout that
    /// CheckNull, AddRecord and the cell handlers depend on. The import and export code uses column
    /// names instead.
    /// </summary>
    public class PublicMeterManage : Form
    {
        /// <summary>
        /// Copied from TxtReadDate at the start of AddRecord and written as Now_Date for first
        /// readings. It has no meaningful value before the first save.
        /// </summary>
        private DateTime ReadDate;

        /// <summary>
        /// Set to "1" after NewReadBill puts a sheet in the grid, and back to "0" at the end of
        /// AddRecord. btnsele_Click asks for confirmation before replacing the grid only while it
        /// is "1".
        /// </summary>
        private string ReadStatus = "0";

        /// <summary>
        /// Shared scratch string for the SQL built in this class. NewReadBill, AddRecord,
        /// ProductReceivable and SaveReceivableItem each overwrite it, so its value only means
        /// something right after it is assigned.
        /// </summary>
        private string sqlstr = "";

        /// <summary>
        /// Stays "0" until NewReadBill copies the chosen item's id into it. CheckNull and
        /// BtnExport_Click compare it with the combo's current value to detect a changed selection.
        /// </summary>
        private string ChargeID = "0";    //选择的收费项目

        /// <summary>
        /// Holds the MeterShare_ID read in CmbCharge_SelectedIndexChanged. "1", "2" and "3" select
        /// the community, building and unit layouts; any other value selects the room-floor layout.
        /// </summary>
        private string ShareType = "0";    //抄表分摊方式

        private Button btnclose;
        private Button btnsele;
        private GroupBox groupBox2;
        private Label lblpagetitle;
        /// <summary>
        /// Column positions after NewReadBill: 0 is the group key (Community_ID, Floor_ID, Unit_ID
        /// or Room_Floor, by ShareType), 1 to 4 are 小区/楼座/单元/楼层, 5 repeats the key, 6 is
        /// Charging_Item_ID, 7 上期抄表日期, 8 上期读数, 9 本期读数, 10 用量, 11 状态, and 12 and 13 are extra ids.
        /// For ShareType "3", column 13 is Floor_ID. For the room-floor layout, 12 is Unit_ID and
        /// 13 is Floor_ID.
        /// </summary>
        private DataGridView dtgv;
        private ComboBox cmbUnit;
        private ComboBox cmbFloor;
        private ComboBox CmbCharge;
        private DateTimePicker TxtReadDate;
        private Label label1;
        private GroupBox groupBox3;
        private Label label3;
        private Label label2;
        private GroupBox groupBox4;
        private Button BtnSave;
        private Label label4;
        private Button BtnExport;
        private Button BtnImport;
        private Label LblTitle;
        private Label label6;
        private Label label5;
        private DateTimePicker TxtAccountMonth;
        private Label label7;
        private ComboBox cmbRoom;
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// GvStyle.SetGridViewType runs after InitializeComponent because dtgv is only created
        /// there.
        /// </summary>
        public PublicMeterManage()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        public void Refresh_Method()
        {
        }

        /// <summary>
        /// Sets the account month to the first day of the current month by building a
        /// "year-month-01" string and parsing it. It then applies the role check and fills the
        /// combos.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            //设置默认日期
            TxtAccountMonth.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-01");
            CheckRole();
            // bindcmbFloor runs before bindcmbCharge because CmbCharge_SelectedIndexChanged sets
            // SelectedIndex to 0 on cmbFloor, cmbUnit and cmbRoom. Those combos must already hold
            // at least their placeholder row when that happens.
            bindcmbFloor();
            bindcmbCharge();
        }

        /// <summary>
        /// btnsele starts disabled in InitializeComponent. It is enabled only when Main.HP contains
        /// the form name followed by "-btnsele", and nothing in this form disables it again.
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnsele"))
            {
                btnsele.Enabled = true;
            }
        }

        /// <summary>
        /// Lists active items with Charging_Type_ID 2 and Meter_Type 2 for Main.CommunityID,
        /// ordered by Charging_Item_Ord, and inserts a placeholder row with id "0" at index 0. The
        /// handlers treat SelectedIndex 0 as "nothing chosen", so the placeholder has to stay
        /// first.
        /// </summary>
        private void bindcmbCharge()
        {
            string mssql = "select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Charging_Item_Status=1 and Charging_Type_ID=" + 2 + " and Meter_Type=" + 2 + " and Community_ID=" + Main.CommunityID + " order by Charging_Item_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(mssql);
            DataRow dr = dt.NewRow();
            dr["Charging_Item_ID"] = "0";
            dr["Charging_Item_Name"] = "选择抄表项目";
            dt.Rows.InsertAt(dr, 0);

            CmbCharge.DataSource = dt;
            CmbCharge.DisplayMember = "Charging_Item_Name";
            CmbCharge.ValueMember = "Charging_Item_ID";
        }
        /// <summary>
        /// Looks up MeterShare_ID for the picked item, stores it in ShareType, and locks the
        /// location combos that are finer than the sharing level. For "1", all three combos are
        /// reset to their placeholder and disabled; for "2", only the building combo stays open;
        /// for "3", building and unit stay open. Choosing the placeholder re-enables and resets all
        /// three but leaves ShareType at its previous value. If the lookup returns no row,
        /// ShareType and the combos keep their current state.
        /// </summary>
        private void CmbCharge_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbCharge.SelectedIndex != 0)
            {
                string str = "select MeterShare_ID from E_Basic_Charging_Item where Charging_Item_ID=" + CmbCharge.SelectedValue.ToString();
                DataTable dt = SQLHelper.GetDatatable(str);
                if (dt.Rows.Count > 0)
                {
                    ShareType = dt.Rows[0][0].ToString();

                    if (ShareType == "1")//按小区
                    {
                        cmbFloor.Enabled = false;
                        // Moving the building combo back to index 0 reloads cmbUnit through
                        // cmbFloor_SelectedIndexChanged, using the placeholder's Floor_ID of 0.
                        cmbFloor.SelectedIndex = 0;

                        cmbUnit.Enabled = false;
                        cmbUnit.SelectedIndex = 0;

                        cmbRoom.Enabled = false;
                        cmbRoom.SelectedIndex = 0;
                    }
                    else if (ShareType == "2")//按楼座
                    {
                        cmbFloor.Enabled = true;

                        cmbUnit.Enabled = false;
                        cmbUnit.SelectedIndex = 0;

                        cmbRoom.Enabled = false;
                        cmbRoom.SelectedIndex = 0;
                    }
                    else if (ShareType == "3")//按单元
                    {
                        cmbFloor.Enabled = true;
                        cmbUnit.Enabled = true;

                        cmbRoom.Enabled = false;
                        cmbRoom.SelectedIndex = 0;
                    }
                    else
                    {
                        // Codes other than 1 to 3 leave building and unit open, which matches the
                        // room-floor branch of NewReadBill that filters on both. cmbRoom is
                        // disabled whenever a real item is chosen, and NewReadBill never reads it.
                        cmbFloor.Enabled = true;
                        cmbUnit.Enabled = true;
                        cmbRoom.Enabled = false;
                        cmbRoom.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                cmbFloor.Enabled = true;
                cmbFloor.SelectedIndex = 0;

                cmbUnit.Enabled = true;
                cmbUnit.SelectedIndex = 0;

                cmbRoom.Enabled = true;
                cmbRoom.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the building combo for Main.CommunityID, with a "0" placeholder as the first row.
        /// Assigning DataSource selects a row, which runs cmbFloor_SelectedIndexChanged and,
        /// through it, cmbUnit_SelectedIndexChanged. The unit and room lists are filled as a side
        /// effect.
        /// </summary>
        private void bindcmbFloor()
        {
            string mssql = "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(mssql);
            DataRow dr = dt.NewRow();
            dr["Floor_ID"] = "0";
            dr["Floor_Name"] = "所有楼座";
            dt.Rows.InsertAt(dr, 0);

            cmbFloor.DataSource = dt;
            cmbFloor.DisplayMember = "Floor_Name";
            cmbFloor.ValueMember = "Floor_ID";
        }

        /// <summary>
        /// Reads Floor_ID from the selected DataRowView rather than from SelectedValue. This also
        /// works during the first selection raised by the DataSource assignment, before ValueMember
        /// is set. The placeholder yields Floor_ID 0, so the list always holds at least the 所有单元
        /// row. The -1 guard skips moments when no row is selected.
        /// </summary>
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFloor.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)cmbFloor.SelectedItem;  //赋值
                string FloorID = drv.Row["Floor_ID"].ToString();
                string mssql = "select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + FloorID + " order by Unit_Ord Asc";
                DataTable dt = SQLHelper.GetDatatable(mssql);
                DataRow dr = dt.NewRow();
                dr["Unit_ID"] = "0";
                dr["Unit_Name"] = "所有单元";
                dt.Rows.InsertAt(dr, 0);

                cmbUnit.DataSource = dt;
                cmbUnit.DisplayMember = "Unit_Name";
                cmbUnit.ValueMember = "Unit_ID";
            }
        }

        /// <summary>
        /// Same pattern one level down. The chosen Unit_ID (held in a variable named FloorID)
        /// selects rooms ordered by Room_Floor and then Room_Code, with a "0" placeholder on top.
        /// The room combo is filled and reset, but its selection is not read anywhere in this form.
        /// </summary>
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbUnit.SelectedIndex > -1)
            {
                DataRowView drv = (DataRowView)cmbUnit.SelectedItem;  //赋值
                string FloorID = drv.Row["Unit_ID"].ToString();
                string mssql = "select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=" + FloorID + " order by Room_Floor Asc,Room_Code Asc";
                DataTable dt = SQLHelper.GetDatatable(mssql);
                DataRow dr = dt.NewRow();
                dr["Room_ID"] = "0";
                dr["Room_Code"] = "选择房间";
                dt.Rows.InsertAt(dr, 0);

                cmbRoom.DataSource = dt;
                cmbRoom.DisplayMember = "Room_Code";
                cmbRoom.ValueMember = "Room_ID";
            }
        }

        /// <summary>
        /// Logs the action through InitForm.AddLog and closes the form. Unlike btnsele_Click, it
        /// makes no check for an unsaved sheet.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("抄公摊表", "关闭");
            this.Close();
        }

        /// <summary>
        /// Generates a sheet straight away when none is pending. With ReadStatus "1" it first asks
        /// for OK, because NewReadBill replaces the grid's data source and any typed readings would
        /// be lost; Cancel keeps the current grid.
        /// </summary>
        private void btnsele_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("抄公摊表", "开始抄表");
            if (ReadStatus == "0")
            {
                NewReadBill();
            }
            else
            {
                DialogResult result = MessageBox.Show("本次抄表单尚未保存，确定重新生成空白的抄表单？", "提示", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    NewReadBill();
                }
            }
        }

        /// <summary>
        /// 新的抄表方法
        /// </summary>
        private void NewReadBill()
        {
            // Index 0 is the placeholder, so nothing is queried until a real item is chosen.
            // ChargeID is recorded here, before the query runs, and later compared with the combo
            // by CheckNull and BtnExport_Click.
            if (CmbCharge.SelectedIndex != 0)
            {
                ChargeID = CmbCharge.SelectedValue.ToString();

                // Community-level sheet. TA yields one row per community that has rooms assigned
                // to this item in E_Basic_Distribut_Charging, with null building, unit and floor.
                // TB supplies that group's latest reading, whose Now_Date and Now_Reading appear
                // as the previous date and reading. The left join keeps groups with no history,
                // whose previous values are then null, which marks them as a first reading.
                if (ShareType == "1") //按小区抄表
                {
                    //写生成SQL语句
                    sqlstr = "select TA.Community_ID,TA.小区,TA.楼座,TA.单元,TA.楼层,TA.Community_ID,TB.Charging_Item_ID,TB.上期抄表日期,TB.上期读数,TB.本期读数,TB.用量,TA.状态,TA.Unit_ID,TA.FloorID2 from (select distinct R.Community_ID,c.Community_Name as '小区',null as '楼座',null as '单元',null as '楼层',Null as FloorID2,Null as Unit_ID,'未保存' as '状态' from E_Basic_Info_Room R,E_Basic_Info_Community C,E_Basic_Distribut_Charging D where D.Room_ID=R.Room_ID and R.Community_ID=C.Community_ID";
                    sqlstr = sqlstr + " and D.Community_ID=" + Main.CommunityID + " and D.Charging_Item_ID=" + ChargeID + ") ";
                    sqlstr = sqlstr + "AS TA left join (select Community_ID,Charging_Item_ID,Now_Date as '上期抄表日期',Now_Reading as '上期读数',Meter_Temp1 as '本期读数',Meter_Temp2 as '用量' ";
                    // The subquery keeps only the highest Meter_Fee_ID per Community_ID and
                    // Charging_Item_ID, so TB holds at most one reading row per group for this
                    // item.
                    sqlstr = sqlstr + "from E_Fee_Meter_Reading where Charging_Item_ID=" + ChargeID + " and Community_ID=" + Main.CommunityID + " and Meter_Fee_ID in (select max(Meter_Fee_ID) from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " group by Community_ID,Charging_Item_ID)) AS TB ";
                    sqlstr = sqlstr + "on TA.Community_ID=TB.Community_ID";
                }
                else
                    if (ShareType == "2") //按楼座
                    {
                        // Building-level sheet: one row per building that has assigned rooms. TB
                        // takes the highest Meter_Fee_ID per Floor_ID and item, and rows are
                        // ordered by Floor_Ord.
                        sqlstr =
                            "select TA.Floor_ID,TA.小区,TA.楼座,TA.单元,TA.楼层,TA.Floor_ID,TB.Charging_Item_ID,TB.上期抄表日期,TB.上期读数,TB.本期读数,TB.用量,TA.状态,TA.Unit_ID,TA.FloorID2 from (select distinct F.Floor_ID,C.Community_Name as '小区',F.Floor_Name as '楼座',null as '单元',null as '楼层',F.Floor_Ord,Null as FloorID2,Null as Unit_ID,'未保存' as '状态' from E_Basic_Info_Room R,E_Basic_Info_Floor F,E_Basic_Distribut_Charging D,E_Basic_Info_Community C where D.Room_ID=R.Room_ID and F.Community_ID=C.Community_ID and R.Floor_ID=F.Floor_ID";

                        // Index 0 means all buildings, so no building filter is added.
                        if (cmbFloor.SelectedIndex != 0)
                        {
                            sqlstr = sqlstr + " and F.Floor_ID=" + cmbFloor.SelectedValue.ToString();
                        }

                        sqlstr = sqlstr + " and D.Community_ID=" + Main.CommunityID + " and D.Charging_Item_ID=" + ChargeID + ") ";

                        sqlstr =
                            sqlstr +
                            "AS TA left join (select Floor_ID,Charging_Item_ID,Now_Date as '上期抄表日期',Now_Reading as '上期读数',Meter_Temp1 as '本期读数',Meter_Temp2 as '用量' from E_Fee_Meter_Reading where ";

                        sqlstr = sqlstr +
                                 "Charging_Item_ID=" + ChargeID + " and Community_ID=" + Main.CommunityID +
                                 " and Meter_Fee_ID in (select max(Meter_Fee_ID) from E_Fee_Meter_Reading where Community_ID=" +
                                 Main.CommunityID + " group by Floor_ID,Charging_Item_ID))";

                        // TA and TB are joined on Floor_ID only; TB is already limited to this
                        // item and community.
                        sqlstr = sqlstr + " AS TB on TA.Floor_ID=TB.Floor_ID order by TA.Floor_Ord Asc";
                    }
                    else
                        if (ShareType == "3") //按单元
                        {
                            // Unit-level sheet keyed by Unit_ID. Floor_ID is carried in column 13
                            // so AddRecord can store both ids. The building and unit filters below
                            // are each skipped when their combo is on the placeholder.
                            sqlstr =
                                "select TA.Unit_ID,TA.小区,TA.楼座,TA.单元,TA.楼层,TA.Unit_ID,TB.Charging_Item_ID,TB.上期抄表日期,TB.上期读数,TB.本期读数,TB.用量,TA.状态,TA.Unit_ID2,TA.Floor_ID from (select distinct U.Unit_ID,C.Community_Name as '小区',F.Floor_Name as '楼座',U.Unit_Name as '单元',";
                            sqlstr = sqlstr + "null as '楼层',F.Floor_Ord,U.Unit_Ord,F.Floor_ID,Null as FloorID2,Null as Unit_ID2,'未保存' as '状态' from E_Basic_Info_Room R,E_Basic_Info_Floor F,E_Basic_Info_Unit U,E_Basic_Distribut_Charging D,E_Basic_Info_Community C ";
                            sqlstr =
                                sqlstr +
                                "where D.Room_ID=R.Room_ID and F.Community_ID=C.Community_ID and R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID";

                            if (cmbFloor.SelectedIndex != 0)
                            {
                                sqlstr = sqlstr + " and F.Floor_ID=" + cmbFloor.SelectedValue.ToString();
                            }
                            if (cmbUnit.SelectedIndex != 0)
                            {
                                sqlstr = sqlstr + " and U.Unit_ID=" + cmbUnit.SelectedValue.ToString();
                            }

                            sqlstr = sqlstr + " and D.Community_ID=" + Main.CommunityID + " and D.Charging_Item_ID=" + ChargeID + ") ";
                            sqlstr =
                                sqlstr +
                                "AS TA left join (select Unit_ID,Charging_Item_ID,Now_Date as '上期抄表日期',Now_Reading as '上期读数',Meter_Temp1 as '本期读数',Meter_Temp2 as '用量' from E_Fee_Meter_Reading where ";
                            sqlstr = sqlstr + "Charging_Item_ID=" + ChargeID + " and Community_ID=" + Main.CommunityID + " and Meter_Fee_ID in (select max(Meter_Fee_ID) from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " group by Unit_ID,Charging_Item_ID))";
                            // Rows are sorted by building order and then unit order, so the sheet
                            // lists units building by building.
                            sqlstr = sqlstr + " AS TB on TA.Unit_ID=TB.Unit_ID order by TA.Floor_Ord Asc,TA.Unit_Ord Asc";
                        }

                        else //按房间
                        {
                            // Any other ShareType yields one row per distinct Room_Floor within
                            // each unit, so the same floor number in two units gives two rows.
                            // Column 0 holds the floor number itself rather than an id.
                            sqlstr =
                                "select TA.Room_Floor,TA.小区,TA.楼座,TA.单元,TA.楼层,TA.Room_Floor,TB.Charging_Item_ID,TB.上期抄表日期,TB.上期读数,TB.本期读数,TB.用量,TA.状态,TA.Unit_ID,TA.Floor_ID from (";
                            sqlstr = sqlstr + "select distinct R.Room_Floor,C.Community_Name as '小区',F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Floor as '楼层',F.Floor_Ord,U.Unit_Ord,F.Floor_ID,Null as FloorID2,U.Unit_ID,'未保存' as '状态' from E_Basic_Info_Room R,E_Basic_Info_Floor F,E_Basic_Info_Unit U,E_Basic_Distribut_Charging D,E_Basic_Info_Community C ";
                            sqlstr =
                                sqlstr +
                                "where D.Room_ID=R.Room_ID and F.Community_ID=C.Community_ID and R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID";

                            if (cmbFloor.SelectedIndex != 0)
                            {
                                sqlstr = sqlstr + " and F.Floor_ID=" + cmbFloor.SelectedValue.ToString();
                            }
                            if (cmbUnit.SelectedIndex != 0)
                            {
                                sqlstr = sqlstr + " and U.Unit_ID=" + cmbUnit.SelectedValue.ToString();
                            }

                            sqlstr = sqlstr + " and D.Community_ID=" + Main.CommunityID + " and D.Charging_Item_ID=" + ChargeID + ") ";
                            sqlstr =
                                sqlstr +
                                "AS TA left join (select Floor_ID,Unit_ID,Room_Floor,Charging_Item_ID,Now_Date as '上期抄表日期',Now_Reading as '上期读数',Meter_Temp1 as '本期读数',Meter_Temp2 as '用量' from E_Fee_Meter_Reading where ";
                            // Grouping by Room_Floor, Floor_ID and Unit_ID keeps one latest
                            // reading per floor of each unit. The join below matches on all three
                            // so readings from different units are not mixed.
                            sqlstr = sqlstr + "Charging_Item_ID=" + ChargeID + " and Community_ID=" + Main.CommunityID + " and Meter_Fee_ID in (select max(Meter_Fee_ID) from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " group by Room_Floor,Charging_Item_ID,Floor_ID,Unit_ID))";
                            sqlstr = sqlstr + " AS TB on TA.Room_Floor=TB.Room_Floor and TA.Floor_ID=TB.Floor_ID and TA.Unit_ID=TB.Unit_ID order by TA.Floor_Ord Asc,TA.Unit_Ord Asc,TA.Room_Floor Asc";
                        }

                // When the query returns no rows, only a warning is shown. The grid and ReadStatus
                // keep whatever the previous sheet left, while ChargeID already holds the newly
                // chosen item.
                DataTable dt = SQLHelper.GetDatatable(sqlstr);
                if (dt.Rows.Count > 0)
                {
                    dtgv.DataSource = dt;
                    dtgv.AllowUserToAddRows = false;

                    // Hides the key and helper columns 0, 5, 6, 12 and 13. They remain in each row
                    // and are still read by index in AddRecord.
                    dtgv.Columns[0].Visible = false;
                    dtgv.Columns[5].Visible = false;
                    dtgv.Columns[6].Visible = false;

                    dtgv.Columns[12].Visible = false;
                    dtgv.Columns[13].Visible = false;

                    // The count matches dt.Rows.Count here because AllowUserToAddRows was just
                    // turned off, so no new-row placeholder is counted.
                    lblpagetitle.Text = "共 " + dtgv.Rows.Count + " 条抄表明细";

                    dtgv.Columns[0].ReadOnly = true;
                    dtgv.Columns[1].ReadOnly = true;
                    dtgv.Columns[2].ReadOnly = true;
                    dtgv.Columns[3].ReadOnly = true;
                    dtgv.Columns[4].ReadOnly = true;

                    dtgv.Columns[5].ReadOnly = true;
                    dtgv.Columns[6].ReadOnly = true;
                    dtgv.Columns[7].ReadOnly = true;

                    // Column 8 (上期读数) is editable only when Main.HP contains the form name
                    // followed by "EditBefore"; the import methods apply the same test before
                    // writing that column. Column 9 is the only column that is always editable,
                    // and column 10 is filled in dtgv_CellValueChanged.
                    if (Main.HP.ContainsValue(this.Name.ToString() + "EditBefore"))
                    {
                        dtgv.Columns[8].ReadOnly = false;
                    }
                    else
                    {
                        dtgv.Columns[8].ReadOnly = true;
                    }
                    dtgv.Columns[9].ReadOnly = false;
                    dtgv.Columns[10].ReadOnly = true;
                    dtgv.Columns[11].ReadOnly = true;

                    // Editing starts as soon as a cell gets focus. The editing TextBox, and with
                    // it the key filter from dtgv_EditingControlShowing, is attached without a
                    // click or F2.
                    dtgv.EditMode = DataGridViewEditMode.EditOnEnter;

                    if (dt.Rows.Count > 0)
                    {
                        BtnSave.Enabled = true;
                        BtnImport.Enabled = true;
                        BtnExport.Enabled = true;
                    }
                    else
                    {
                        BtnSave.Enabled = false;
                        BtnImport.Enabled = false;
                        BtnExport.Enabled = false;
                    }
                    // The title takes the chosen item's text. ReadStatus "1" makes the next
                    // btnsele click ask before discarding this sheet.
                    LblTitle.Text = CmbCharge.Text.ToString() + "抄表单";
                    ReadStatus = "1";
                }
                else
                {
                    MessageBox.Show("系统没有检测到被分配本仪表费用的房间，所以无法抄表！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("请选择收费项目！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Paints the 1-based row number into each row header, 10 pixels right and 5 pixels down
        /// from the row's top-left corner. It uses the header fore colour and the row's font, or
        /// the grid's font when the row has none. Any drawing exception is shown as a warning.
        /// </summary>
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush v_SolidBrush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                var v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// DataGridView reuses one editing TextBox across cells. Removing the handler before adding
        /// it keeps exactly one tx_KeyPress subscription; without the removal, each edit would add
        /// another copy.
        /// </summary>
        private void dtgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tt = e.Control as TextBox;
            tt.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
            tt.KeyPress += new KeyPressEventHandler(tx_KeyPress);
        }

        /// <summary>
        /// Swallows the key whenever InitForm.CheckPoint returns true for this sender and event;
        /// the rule it applies lives in that method.
        /// </summary>
        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Recomputes 用量 (column 10) as 本期读数 (column 9) minus 上期读数 (column 8) on the first selected
        /// row. It relies on FullRowSelect so that the selected row is the one being edited. If
        /// either value is blank, 用量 becomes 0. Example: 上期读数 100 and 本期读数 125 give 25. 本期读数 90
        /// gives -10, which is still written, then triggers the warning, and CheckNull later
        /// refuses to save it.
        /// </summary>
        private void dtgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 10 (用量) is written below; Mono raises CellValueChanged even for an unchanged value,
            // so reacting to it would recurse without end.
            if (e.ColumnIndex == 10) return;
            string str = dtgv.SelectedRows[0].Cells[8].Value.ToString();
            string sty = dtgv.SelectedRows[0].Cells[9].Value.ToString();
            decimal amount = 0;
            if (str.Trim().ToString() == "" && sty.Trim().ToString() != "")
            {
                dtgv.SelectedRows[0].Cells[10].Value = amount;
            }
            else if (str.Trim().ToString() != "" && sty.Trim().ToString() == "")
            {
                dtgv.SelectedRows[0].Cells[10].Value = amount;
            }
            else if (str.Trim().ToString() == "" && sty.Trim().ToString() == "")
            {
                dtgv.SelectedRows[0].Cells[10].Value = amount;
            }
            else
            {
                // Convert.ToDecimal throws FormatException for non-numeric text, and this handler
                // does not catch it. Typed input first passes through tx_KeyPress.
                amount = Convert.ToDecimal(sty) - Convert.ToDecimal(str);
                dtgv.SelectedRows[0].Cells[10].Value = amount;
                if (amount < 0)
                {
                    MessageBox.Show("系统计算出的用量为负数，请确认本期读数、前期读数是否正确！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Validation comes first, then confirmation. After OK, AddRecord must run before
        /// ProductReceivable, because receivables are produced from the E_Fee_Meter_Reading rows
        /// AddRecord inserts. ProductReceivable runs whatever AddRecord reports and picks up every
        /// pending reading of the community, not only this sheet's.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (CheckNull())
            {
                DialogResult result = MessageBox.Show("是否保存本次抄表信息？", "提示", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    InitForm.AddLog("抄公摊表", "保存数据");
                    AddRecord();
                    ProductReceivable();
                }
            }
        }

        #region 导入导出多列

        /// <summary>
        /// Template columns each import layout must contain. They are exactly the columns
        /// BtnExport_Click leaves after its removals for the same ShareType, so an exported blank
        /// sheet can be filled in and imported back. Column order and extra columns in the sheet do
        /// not matter.
        /// </summary>
        private List<string> columnListOutCommunity = new List<string> { "小区", "上期抄表日期", "上期读数", "本期读数" };
        private List<string> columnListOutFloor = new List<string> { "小区", "楼座", "上期抄表日期", "上期读数", "本期读数" };
        private List<string> columnListOutUnit = new List<string> { "小区", "楼座", "单元", "上期抄表日期", "上期读数", "本期读数" };
        private List<string> columnListOutRoomFloor = new List<string> { "小区", "楼座", "单元", "楼层", "上期抄表日期", "上期读数", "本期读数" };

        /// <summary>
        /// Worksheet name passed to ExcelHelper.ImportExcelToDataTable.
        /// </summary>
        private string SheetName = "Sheet1";
        /// <summary>
        /// Instance used for import; export uses ExcelHelper's static members instead.
        /// </summary>
        ExcelHelper excelHelper = new ExcelHelper();

        #endregion

        #region 导入
        /// <summary>
        /// readData is the callback handed to ExcelHelper.ImportExcelToDataTable. It rejects a null
        /// or empty table, then checks that every template column for the current ShareType is
        /// present before copying readings into the grid. The branch follows the current ShareType,
        /// so the sheet has to match the sharing level of the item now selected.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("抄公摊表", "导入数据");
            Action<string, DataTable> readData = (str, dt) =>
            {
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("未检测到数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (ShareType == "1")//按小区
                {
                    // All() returns true only when every template name is a column of dt. A single
                    // missing name rejects the whole sheet before any grid cell is touched.
                    bool containsList = columnListOutCommunity.ToArray().All(t => dt.Columns.Contains(t));
                    if (!containsList)
                    {
                        MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    WriteMeteDataCommunity(dt);
                }
                else if (ShareType == "2")//按楼座
                {
                    bool containsList = columnListOutFloor.ToArray().All(t => dt.Columns.Contains(t));
                    if (!containsList)
                    {
                        MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    WriteMeteDataFloor(dt);
                }
                else if (ShareType == "3")//按单元
                {
                    bool containsList = columnListOutUnit.ToArray().All(t => dt.Columns.Contains(t));
                    if (!containsList)
                    {
                        MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    WriteMeteDataUnit(dt);
                }
                else//按房间
                {
                    bool containsList = columnListOutRoomFloor.ToArray().All(t => dt.Columns.Contains(t));
                    if (!containsList)
                    {
                        MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    WriteMeteDataRoomFloor(dt);
                }
            };
            excelHelper.ImportExcelToDataTable(this, readData, SheetName);
        }

        /// <summary>
        /// Compares each sheet row with every grid row by the 小区 text. Each match copies 上期读数 (only
        /// when Main.HP contains the "EditBefore" value) and 本期读数 into the grid, then recomputes
        /// 用量. The counters count matches, not sheet rows: a sheet row matching two grid rows adds
        /// 2 to thisTotal. Unparseable numbers count as failures and leave the grid cell as it was.
        /// Blank cells are skipped and not counted.
        /// </summary>
        private void WriteMeteDataCommunity(DataTable dt)
        {
            int lastTotal = 0, lastSuccess = 0, lastFail = 0, thisTotal = 0, thisSuccess = 0, thisFail = 0;
            string dtCommunity = "", dtgvCommunity = "";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dtgv.Rows.Count; j++)
                {
                    dtCommunity = dt.Rows[i]["小区"].ToString();
                    dtgvCommunity = dtgv.Rows[j].Cells["小区"].Value.ToString();
                    if (dtCommunity == dtgvCommunity)
                    {
                        decimal nuf = 0, nuq = 0;
                        if (dt.Rows[i]["上期读数"].ToString() != "")
                        {
                            if (Main.HP.ContainsValue(this.Name.ToString() + "EditBefore"))
                            {
                                lastTotal++;
                                try
                                {
                                    nuf = Convert.ToDecimal(dt.Rows[i]["上期读数"].ToString());
                                    dtgv.Rows[j].Cells["上期读数"].Value = nuf;
                                    lastSuccess++;
                                }
                                catch
                                {
                                    lastFail++;
                                }
                            }
                        }
                        // A blank 本期读数 in the sheet leaves the grid's current value in place, so a
                        // partly filled sheet only overwrites the groups it gives values for.
                        if (dt.Rows[i]["本期读数"].ToString() != "")
                        {
                            thisTotal++;
                            try
                            {
                                 nuq=  Convert.ToDecimal(dt.Rows[i]["本期读数"].ToString());
                                dtgv.Rows[j].Cells["本期读数"].Value = nuq;
                                thisSuccess++;
                            }
                            catch
                            {
                                thisFail++;
                            }
                        }
                        // When either reading is blank after the copy, 用量 is 0. Otherwise, for
                        // example, 本期读数 340 minus 上期读数 300 writes 40. Negative results are written
                        // without a warning here, and CheckNull blocks them at save time.
                        if (dtgv.Rows[j].Cells["上期读数"].Value.ToString() == "" || dtgv.Rows[j].Cells["本期读数"].Value.ToString() == "")
                        {
                            dtgv.Rows[j].Cells["用量"].Value = 0;
                        }
                        else
                        {
                            //计算用量
                            decimal sum = Convert.ToDecimal(dtgv.Rows[j].Cells["本期读数"].Value.ToString()) -
                                          Convert.ToDecimal(dtgv.Rows[j].Cells["上期读数"].Value.ToString());
                            dtgv.Rows[j].Cells["用量"].Value = sum;
                        }
                    }

                }
            }
            // Reports attempts, successes and failures for both reading columns in one dialog.
            // With no matching rows, all six counts are 0.
            string msg = "上期读数应导入：" + lastTotal + " 个，成功：" + lastSuccess + " 个，失败：" + lastFail + " 个。" +
                "\n本期读数应导入：" + thisTotal + " 个，成功：" + thisSuccess + " 个，失败：" + thisFail + " 个。";
            MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Same procedure as WriteMeteDataCommunity, but a match needs both 小区 and 楼座 to be equal
        /// as ordinal text. The permission test is folded into the 上期读数 condition, so without it
        /// those cells are neither written nor counted.
        /// </summary>
        private void WriteMeteDataFloor(DataTable dt)
        {
            int lastTotal = 0, lastSuccess = 0, lastFail = 0, thisTotal = 0, thisSuccess = 0, thisFail = 0;
            string dtCommunity = "", dtGuaguo = "", dtgvCommunity = "", dtgvGuaguo = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dtgv.Rows.Count; j++)
                {
                    dtCommunity = dt.Rows[i]["小区"].ToString();
                    dtGuaguo = dt.Rows[i]["楼座"].ToString();

                    dtgvCommunity = dtgv.Rows[j].Cells["小区"].Value.ToString();
                    dtgvGuaguo = dtgv.Rows[j].Cells["楼座"].Value.ToString();
                    if (dtCommunity == dtgvCommunity && dtGuaguo == dtgvGuaguo)
                    {
                        decimal nuf = 0, nuq = 0;
                        if (dt.Rows[i]["上期读数"].ToString() != "" && Main.HP.ContainsValue(this.Name.ToString() + "EditBefore"))
                        {
                            lastTotal++;
                            try
                            {
                                nuf = Convert.ToDecimal(dt.Rows[i]["上期读数"].ToString());
                                dtgv.Rows[j].Cells["上期读数"].Value = nuf;
                                lastSuccess++;
                            }
                            catch
                            {
                                lastFail++;
                            }
                        }
                        if (dt.Rows[i]["本期读数"].ToString() != "")
                        {
                            thisTotal++;
                            try
                            {
                                nuq = Convert.ToDecimal(dt.Rows[i]["本期读数"].ToString());
                                dtgv.Rows[j].Cells["本期读数"].Value = nuq;
                                thisSuccess++;
                            }
                            catch
                            {
                                thisFail++;
                            }
                        }
                        if (dtgv.Rows[j].Cells["上期读数"].Value.ToString() == "" || dtgv.Rows[j].Cells["本期读数"].Value.ToString() == "")
                        {
                            dtgv.Rows[j].Cells["用量"].Value = 0;
                        }
                        else
                        {
                            //计算用量
                            decimal sum = Convert.ToDecimal(dtgv.Rows[j].Cells["本期读数"].Value.ToString()) -
                                          Convert.ToDecimal(dtgv.Rows[j].Cells["上期读数"].Value.ToString());
                            dtgv.Rows[j].Cells["用量"].Value = sum;
                        }
                    }

                }
            }
            string msg = "上期读数应导入：" + lastTotal + " 个，成功：" + lastSuccess + " 个，失败：" + lastFail + " 个。" +
                "\n本期读数应导入：" + thisTotal + " 个，成功：" + thisSuccess + " 个，失败：" + thisFail + " 个。";
            MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Matches on 小区, 楼座 and 单元 together; otherwise it follows WriteMeteDataFloor step for
        /// step.
        /// </summary>
        private void WriteMeteDataUnit(DataTable dt)
        {
            int lastTotal = 0, lastSuccess = 0, lastFail = 0, thisTotal = 0, thisSuccess = 0, thisFail = 0;
            string dtCommunity = "", dtGuaguo = "", dtUnit = "", dtgvCommunity = "", dtgvGuaguo = "", dtgvUnit = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dtgv.Rows.Count; j++)
                {
                    dtCommunity = dt.Rows[i]["小区"].ToString();
                    dtGuaguo = dt.Rows[i]["楼座"].ToString();
                    dtUnit = dt.Rows[i]["单元"].ToString();
                    dtgvCommunity = dtgv.Rows[j].Cells["小区"].Value.ToString();
                    dtgvGuaguo = dtgv.Rows[j].Cells["楼座"].Value.ToString();
                    dtgvUnit = dtgv.Rows[j].Cells["单元"].Value.ToString();
                    if (dtCommunity == dtgvCommunity && dtGuaguo == dtgvGuaguo && dtUnit == dtgvUnit)
                    {
                        decimal nuf = 0, nuq = 0;
                        if (dt.Rows[i]["上期读数"].ToString() != "" && Main.HP.ContainsValue(this.Name.ToString() + "EditBefore"))
                        {
                            lastTotal++;
                            try
                            {
                                nuf = Convert.ToDecimal(dt.Rows[i]["上期读数"].ToString());
                                dtgv.Rows[j].Cells["上期读数"].Value = nuf;
                                lastSuccess++;
                            }
                            catch
                            {
                                lastFail++;
                            }
                        }
                        if (dt.Rows[i]["本期读数"].ToString() != "")
                        {
                            thisTotal++;
                            try
                            {
                                nuq = Convert.ToDecimal(dt.Rows[i]["本期读数"].ToString());
                                dtgv.Rows[j].Cells["本期读数"].Value = nuq;
                                thisSuccess++;
                            }
                            catch
                            {
                                thisFail++;
                            }
                        }
                        if (dtgv.Rows[j].Cells["上期读数"].Value.ToString() == "" || dtgv.Rows[j].Cells["本期读数"].Value.ToString() == "")
                        {
                            dtgv.Rows[j].Cells["用量"].Value = 0;
                        }
                        else
                        {
                            //计算用量
                            decimal sum = Convert.ToDecimal(dtgv.Rows[j].Cells["本期读数"].Value.ToString()) -
                                          Convert.ToDecimal(dtgv.Rows[j].Cells["上期读数"].Value.ToString());
                            dtgv.Rows[j].Cells["用量"].Value = sum;
                        }
                    }

                }
            }
            string msg = "上期读数应导入：" + lastTotal + " 个，成功：" + lastSuccess + " 个，失败：" + lastFail + " 个。" +
                "\n本期读数应导入：" + thisTotal + " 个，成功：" + thisSuccess + " 个，失败：" + thisFail + " 个。";
            MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Adds 楼层 to the match key, because in this layout each grid row stands for one floor of
        /// one unit. The floor is compared as text, so "3" in the sheet does not match "03".
        /// </summary>
        private void WriteMeteDataRoomFloor(DataTable dt)
        {
            int lastTotal = 0, lastSuccess = 0, lastFail = 0, thisTotal = 0, thisSuccess = 0, thisFail = 0;
            string
                dtCommunity = "",
                dtGuaguo = "",
                dtUnit = "",
                dtFloor = "",
                dtgvCommunity = "", dtgvGuaguo = "", dtgvUnit = "", dtgvFloor = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dtgv.Rows.Count; j++)
                {
                    dtCommunity = dt.Rows[i]["小区"].ToString();
                    dtGuaguo = dt.Rows[i]["楼座"].ToString();
                    dtUnit = dt.Rows[i]["单元"].ToString();
                    dtFloor = dt.Rows[i]["楼层"].ToString();

                    dtgvCommunity = dtgv.Rows[j].Cells["小区"].Value.ToString();
                    dtgvGuaguo = dtgv.Rows[j].Cells["楼座"].Value.ToString();
                    dtgvUnit = dtgv.Rows[j].Cells["单元"].Value.ToString();
                    dtgvFloor = dtgv.Rows[j].Cells["楼层"].Value.ToString();
                    if (dtCommunity == dtgvCommunity && dtGuaguo == dtgvGuaguo && dtUnit == dtgvUnit && dtFloor == dtgvFloor)
                    {
                        decimal nuf = 0, nuq = 0;
                        if (dt.Rows[i]["上期读数"].ToString() != "" && Main.HP.ContainsValue(this.Name.ToString() + "EditBefore"))
                        {
                            lastTotal++;
                            try
                            {
                                nuf = Convert.ToDecimal(dt.Rows[i]["上期读数"].ToString());
                                dtgv.Rows[j].Cells["上期读数"].Value = nuf;
                                lastSuccess++;
                            }
                            catch
                            {
                                lastFail++;
                            }
                        }
                        if (dt.Rows[i]["本期读数"].ToString() != "")
                        {
                            thisTotal++;
                            try
                            {
                                nuq = Convert.ToDecimal(dt.Rows[i]["本期读数"].ToString());
                                dtgv.Rows[j].Cells["本期读数"].Value = nuq;
                                thisSuccess++;
                            }
                            catch
                            {
                                thisFail++;
                            }
                        }
                        if (dtgv.Rows[j].Cells["上期读数"].Value.ToString() == "" || dtgv.Rows[j].Cells["本期读数"].Value.ToString() == "")
                        {
                            dtgv.Rows[j].Cells["用量"].Value = 0;
                        }
                        else
                        {
                            //计算用量
                            decimal sum = Convert.ToDecimal(dtgv.Rows[j].Cells["本期读数"].Value.ToString()) -
                                          Convert.ToDecimal(dtgv.Rows[j].Cells["上期读数"].Value.ToString());
                            dtgv.Rows[j].Cells["用量"].Value = sum;
                        }
                    }

                }
            }
            string msg = "上期读数应导入：" + lastTotal + " 个，成功：" + lastSuccess + " 个，失败：" + lastFail + " 个。" +
                "\n本期读数应导入：" + thisTotal + " 个，成功：" + thisSuccess + " 个，失败：" + thisFail + " 个。";
            MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("抄公摊表", "导出空表");
            // ShareType follows the combo, so the sheet must still belong to the selected item.
            if (ChargeID != CmbCharge.SelectedValue.ToString())
            {
                MessageBox.Show("所选仪表跟生成抄表单的仪表不一致，无法导出！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The exported table is trimmed with Columns.Remove by name. The names include the
            // "1"-suffixed duplicates produced when the key is repeated in column 5.
            // DataColumnCollection.Remove throws ArgumentException for a missing name, so these
            // lists must follow any change to the SELECT lists in NewReadBill.
            DataTable dt = ExcelHelper.GetDgvToTable(dtgv);
            if (ShareType == "1")//按小区
            {
                dt.Columns.Remove("Community_ID");
                dt.Columns.Remove("楼座");
                dt.Columns.Remove("单元");
                dt.Columns.Remove("楼层");
                dt.Columns.Remove("Community_ID1");
                dt.Columns.Remove("Charging_Item_ID");
                dt.Columns.Remove("用量");
                dt.Columns.Remove("状态");
                dt.Columns.Remove("Unit_ID");
                dt.Columns.Remove("FloorID2");
            }
            else if (ShareType == "2") //按楼座
            {
                dt.Columns.Remove("Floor_ID");
                dt.Columns.Remove("单元");
                dt.Columns.Remove("楼层");
                dt.Columns.Remove("Floor_ID1");
                dt.Columns.Remove("Charging_Item_ID");
                dt.Columns.Remove("用量");
                dt.Columns.Remove("状态");
                dt.Columns.Remove("Unit_ID");
                dt.Columns.Remove("FloorID2");
            }
            else if (ShareType == "3") //按单元
            {
                dt.Columns.Remove("Unit_ID");
                dt.Columns.Remove("楼层");
                dt.Columns.Remove("Unit_ID1");
                dt.Columns.Remove("Charging_Item_ID");
                dt.Columns.Remove("用量");
                dt.Columns.Remove("状态");
                dt.Columns.Remove("Unit_ID2");
                dt.Columns.Remove("Floor_ID");
            }
            else//按房间
            {
                dt.Columns.Remove("Room_Floor");
                dt.Columns.Remove("Room_Floor1");
                dt.Columns.Remove("Charging_Item_ID");
                dt.Columns.Remove("用量");
                dt.Columns.Remove("状态");
                dt.Columns.Remove("Unit_ID");
                dt.Columns.Remove("Floor_ID");
            }
            // 用量 and 状态 are not exported, so an imported sheet never supplies usage; the import
            // methods recompute it.
            ExcelHelper.ToExcel(dt);
        }

        /// <summary>
        /// Scans every grid row once, then reports the first problem found in a fixed order. The
        /// order is: no 本期读数 anywhere; a row with only one of 上期抄表日期 or 上期读数; any negative 用量; no
        /// row still 未保存; and finally a changed charge item. Row numbers are 1-based and
        /// comma-terminated, so rows 2 and 5 produce "2,5,". Returns true only if every check
        /// passes.
        /// </summary>
        private bool CheckNull()
        {
            decimal sum = 0;
            string str = "";
            decimal DYNum = 0; //计费用量为负数的行数
            decimal DYSavaNum = 0;  //判断是否有需要保存的数据
            for (int i = 0; i < dtgv.Rows.Count; i++)
            {
                if (dtgv.Rows[i].Cells[9].Value.ToString() != "")
                {
                    sum = sum + 1;
                }

                //上期读数与上期抄表日期只填写了其中一项
                if ((dtgv.Rows[i].Cells[8].Value.ToString() != "" && dtgv.Rows[i].Cells[7].Value.ToString() == "") ||
                    (dtgv.Rows[i].Cells[8].Value.ToString() == "" && dtgv.Rows[i].Cells[7].Value.ToString() != ""))
                {
                    str = str + (i + 1).ToString() + ",";
                }
                if (dtgv.Rows[i].Cells[10].Value.ToString() != "")
                {
                    // Convert.ToDecimal on column 10 throws for non-numeric text. Values written
                    // by this form are either a decimal difference or 0.
                    if (Convert.ToDecimal(dtgv.Rows[i].Cells[10].Value.ToString()) < 0)
                    {
                        DYNum = DYNum + 1;
                    }
                }

                //计算需要保存的数量
                if (dtgv.Rows[i].Cells[11].Value.ToString() == "未保存")
                {
                    DYSavaNum = DYSavaNum + 1;
                }
            }
            if (sum == 0)
            {
                MessageBox.Show("未录入本期读数，无法保存数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (str != "")
            {
                MessageBox.Show("第 " + str + " 行有错误，若有前期抄表数据，则必须填写前期抄表日期、读数！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (DYNum != 0)
            {
                MessageBox.Show("有 " + DYNum + " 行用量为负的数据，无法保存数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (DYSavaNum == 0)
            {
                MessageBox.Show("保存失败，没有需要保存的数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Checked last. ChargeID was fixed when the sheet was generated, so a different combo
            // value means the grid belongs to another item.
            if (ChargeID != CmbCharge.SelectedValue.ToString())
            {
                MessageBox.Show("所选仪表跟生成抄表单的仪表不一致，无法保存！\n（是不是生成账单后您又重新选了仪表？）", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts one E_Fee_Meter_Reading row for each grid row still marked 未保存, counting
        /// successes (an2), failures (an1) and rows already saved (an3). A row with a blank 上期读数
        /// and a 本期读数 is a first reading and stores only Now_Date and Now_Reading. A row with both
        /// 本期读数 and 用量 also stores Befor_Date and Befor_Reading from columns 7 and 8. Unsaved rows
        /// with no 本期读数 are skipped and not counted.
        /// </summary>
        private void AddRecord()
        {
            int an1 = 0;
            int an2 = 0;
            int an3 = 0;
            string str = "";

            // Account_Month is written as the year, a dash and a two-digit month: month 3 becomes
            // "-03" and month 11 stays "-11".
            if (TxtAccountMonth.Value.Month.ToString().Length == 1)
            {
                str = TxtAccountMonth.Value.Year.ToString() + "-0" + TxtAccountMonth.Value.Month.ToString();
            }
            else
            {
                str = TxtAccountMonth.Value.Year.ToString() + "-" + TxtAccountMonth.Value.Month.ToString();
            }
            // Captured once, so every first-reading insert in this call shares the same Now_Date.
            ReadDate = TxtReadDate.Value;

            for (int i = 0; i < dtgv.Rows.Count; i++)
            {
                if (dtgv.Rows[i].Cells[11].Value.ToString() == "未保存")
                {
                    int value = 0;

                    if (dtgv.Rows[i].Cells[8].Value.ToString() == "" && dtgv.Rows[i].Cells[9].Value.ToString() != "")//第一次抄表
                    {
                        // Column 0 is written to Community_ID, Floor_ID, Unit_ID or Room_Floor
                        // according to ShareType. The unit and room-floor layouts also take
                        // Floor_ID from column 13, and the room-floor layout takes Unit_ID from
                        // column 12. Only the community insert omits the trailing
                        // Main.CommunityID, because column 0 already is the community id.
                        if (ShareType == "1")//按小区
                        {
                            // SqlNumber throws FormatException on a blank or non-numeric cell.
                            // Nothing here catches it, so the loop stops at that row and later
                            // rows are not inserted.
                            sqlstr =
                                "insert into E_Fee_Meter_Reading(Charging_Item_ID,Community_ID,Account_Month,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date) values(" +
                                SqlNumber(ChargeID) + "," + SqlNumber(dtgv.Rows[i].Cells[0].Value) + ",'" + str + "','" + ReadDate + "'," +
                                SqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + SqlText(Main.UserName) +
                                "',CONVERT(varchar(100), GETDATE(), 120))";
                        }
                        else if (ShareType == "2")//按楼座
                        {
                            sqlstr =
                                "insert into E_Fee_Meter_Reading(Charging_Item_ID,Floor_ID,Account_Month,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date,Community_ID) values(" +
                                SqlNumber(ChargeID) + "," + SqlNumber(dtgv.Rows[i].Cells[0].Value) + ",'" + str + "','" + ReadDate + "'," +
                                SqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + SqlText(Main.UserName) +
                                "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                        }
                        else if (ShareType == "3")//按单元
                        {
                            sqlstr =
                                "insert into E_Fee_Meter_Reading(Charging_Item_ID,Floor_ID,Unit_ID,Account_Month,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date,Community_ID) values(" +
                                SqlNumber(ChargeID) + "," + SqlNumber(dtgv.Rows[i].Cells[13].Value) + "," + SqlNumber(dtgv.Rows[i].Cells[0].Value) +
                                ",'" + str + "','" + ReadDate + "'," +
                                SqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + SqlText(Main.UserName) +
                                "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                        }
                        else//按楼层
                        {
                            sqlstr =
                                "insert into E_Fee_Meter_Reading(Charging_Item_ID,Floor_ID,Unit_ID,Room_Floor,Account_Month,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date,Community_ID) values(" +
                                SqlNumber(ChargeID) + "," + SqlNumber(dtgv.Rows[i].Cells[13].Value) + "," + SqlNumber(dtgv.Rows[i].Cells[12].Value) +
                                "," + SqlNumber(dtgv.Rows[i].Cells[0].Value) + ",'" + str + "','" + ReadDate + "'," +
                                SqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + SqlText(Main.UserName) +
                                "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                        }

                        // A Getcmd result of 0 counts as a failure; anything else counts as a
                        // success. A success flips 状态 to 已保存, so a later save skips the row and
                        // counts it in an3.
                        value = SQLHelper.Getcmd(sqlstr);
                        if (value == 0)
                        {
                            an1++;
                        }
                        else
                        {
                            an2++;
                            dtgv.Rows[i].Cells[11].Value = "已保存";
                        }
                    }
                    else if (dtgv.Rows[i].Cells[9].Value.ToString() != "" && dtgv.Rows[i].Cells[10].Value.ToString() != "")
                    //能提交的数据是本期读数不为空，且计算出用量
                    {
                        // Befor_Date is the column 7 text escaped by SqlText. Now_Date is
                        // TxtReadDate.Value's default ToString text, which equals ReadDate here.
                        // Both are placed inside quoted literals, and Befor_Reading comes from
                        // column 8 through SqlNumber.
                        if (ShareType == "1")//按小区
                        {
                            sqlstr =
                                "insert into E_Fee_Meter_Reading(Charging_Item_ID,Community_ID,Account_Month,Befor_Date,Befor_Reading,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date) values(" +
                                SqlNumber(ChargeID) + "," + SqlNumber(dtgv.Rows[i].Cells[0].Value) + ",'" + str + "','" +
                                SqlText(dtgv.Rows[i].Cells[7].Value) + "'," + SqlNumber(dtgv.Rows[i].Cells[8].Value) + ",'" +
                                TxtReadDate.Value.ToString() + "'," + SqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + SqlText(Main.UserName) +
                                "',CONVERT(varchar(100), GETDATE(), 120))";
                        }
                        else if (ShareType == "2")//按楼座
                        {
                            sqlstr =
                                "insert into E_Fee_Meter_Reading(Charging_Item_ID,Floor_ID,Account_Month,Befor_Date,Befor_Reading,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date,Community_ID) values(" +
                                SqlNumber(ChargeID) + "," + SqlNumber(dtgv.Rows[i].Cells[0].Value) + ",'" + str + "','" +
                                SqlText(dtgv.Rows[i].Cells[7].Value) + "'," + SqlNumber(dtgv.Rows[i].Cells[8].Value) + ",'" +
                                TxtReadDate.Value.ToString() + "'," + SqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + SqlText(Main.UserName) +
                                "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                        }
                        else if (ShareType == "3")//按单元
                        {
                            sqlstr =
                                "insert into E_Fee_Meter_Reading(Charging_Item_ID,Floor_ID,Unit_ID,Account_Month,Befor_Date,Befor_Reading,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date,Community_ID) values(" +
                                SqlNumber(ChargeID) + "," + SqlNumber(dtgv.Rows[i].Cells[13].Value) + "," + SqlNumber(dtgv.Rows[i].Cells[0].Value) +
                                ",'" + str + "','" +
                                SqlText(dtgv.Rows[i].Cells[7].Value) + "'," + SqlNumber(dtgv.Rows[i].Cells[8].Value) + ",'" +
                                TxtReadDate.Value.ToString() + "'," + SqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + SqlText(Main.UserName) +
                                "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                        }
                        else//按楼层
                        {
                            sqlstr =
                                "insert into E_Fee_Meter_Reading(Charging_Item_ID,Floor_ID,Unit_ID,Room_Floor,Account_Month,Befor_Date,Befor_Reading,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date,Community_ID) values(" +
                                SqlNumber(ChargeID) + "," + SqlNumber(dtgv.Rows[i].Cells[13].Value) + "," + SqlNumber(dtgv.Rows[i].Cells[12].Value) +
                                "," + SqlNumber(dtgv.Rows[i].Cells[0].Value) + ",'" + str + "','" +
                                SqlText(dtgv.Rows[i].Cells[7].Value) + "'," + SqlNumber(dtgv.Rows[i].Cells[8].Value) + ",'" +
                                TxtReadDate.Value.ToString() + "'," + SqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + SqlText(Main.UserName) +
                                "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
                        }

                        value = SQLHelper.Getcmd(sqlstr);
                        if (value == 0)
                        {
                            an1++;
                        }
                        else
                        {
                            an2++;
                            dtgv.Rows[i].Cells[11].Value = "已保存";
                        }
                    }
                }
                else
                {
                    an3++;
                }
            }
            // Cleared even when some inserts failed, so the next btnsele click replaces the grid
            // without asking.
            ReadStatus = "0";
            string msg = "保存完成！\n成功： " + an2 + " 条。";
            if (an3 != 0)
            {
                msg = msg + "\n已保存无需重复保存的： " + an3 + " 条。";
            }
            if (an1 != 0)
            {
                msg = msg + "\n失败： " + an1 + " 条。";
            }
            MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Turns every pending reading of the community into per-room receivables; pending means a
        /// Meter_Type 2 item, Befor_Reading present and Meter_Fee_Status 0. For each reading it
        /// finds the rooms assigned to the item within the reading's scope, splits the usage among
        /// them and prices each share. It then inserts a receivable per room, plus a second one for
        /// the loss fee when present. First readings inserted by AddRecord do not write
        /// Befor_Reading, so they leave it empty and never qualify.
        /// </summary>
        private void ProductReceivable()
        {
            // The results are read by position. 0 Meter_Fee_ID, 1 Charging_Item_ID, 2 item name, 4
            // Account_Month, 5 Befor_Date, 6 Now_Date, 7 Befor_Reading, 8 Now_Reading, 9
            // Water_Amount (Now minus Befor), 10 price, 11 Wastage_Fee_Name, 12 Wastage_Fee, 13
            // MeterShare_ID, 14 Floor_ID, 15 Unit_ID, 16 Room_Floor, 17 MeterShare_ChargeType.
            sqlstr = "select R.Meter_Fee_ID,I.Charging_Item_ID,I.Charging_Item_Name,R.Room_ID,R.Account_Month,R.Befor_Date,R.Now_Date,R.Befor_Reading,R.Now_Reading,R.Now_Reading-R.Befor_Reading as Water_Amount,I.Charging_Item_Price,Wastage_Fee_Name,Wastage_Fee,I.MeterShare_ID,R.Floor_ID,R.Unit_ID,R.Room_Floor,MeterShare_ChargeType from E_Fee_Meter_Reading R,E_Basic_Charging_Item I where R.Charging_Item_ID=I.Charging_Item_ID and I.Meter_Type=2 and R.Befor_Reading IS Not Null and R.Meter_Fee_Status=0 and R.Community_ID=" + Main.CommunityID;
            DataTable DTb = SQLHelper.GetDatatable(sqlstr);
            if (DTb.Rows.Count > 0)
            {
                decimal money;
                int pronum = 0, pro1 = 0, pro2 = 0;
                string result;
                for (int i = 0; i < DTb.Rows.Count; i++)
                {
                    // Snapshot taken so that after the room loop the code can tell whether this
                    // reading produced at least one receivable.
                    int pro1Before = pro1;//本条读数之前的成功数
                    string ChargingID = DTb.Rows[i][1].ToString();//收费项目ID
                    // MeterShare_ID chooses which rooms share the reading, using the same codes as
                    // the ShareType field elsewhere in the form.
                    string ProvartType = DTb.Rows[i][13].ToString();//计费类型
                    string FloorID = DTb.Rows[i][14].ToString();//楼座ID
                    string UnitID = DTb.Rows[i][15].ToString();//单元ID
                    string RoomFloor = DTb.Rows[i][16].ToString();//楼层
                    // This local ShareType comes from MeterShare_ChargeType and hides the field of
                    // the same name. It selects the split rule below, not the room scope.
                    string ShareType = DTb.Rows[i]["MeterShare_ChargeType"].ToString();//分摊方式

                    string sqlChargeDisRoomID = "";
                    // Room scope: "1" takes all assigned rooms in the community, "2" those in the
                    // reading's Floor_ID, "3" those in its Unit_ID, and any other code those on
                    // its Room_Floor within its Unit_ID.
                    if (ProvartType == "1")//按小区
                    {
                        sqlChargeDisRoomID = "select R.Room_ID,Building_Area from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and D.Charging_Item_ID=" + ChargingID + " and R.Community_ID=" + Main.CommunityID;
                    }
                    else if (ProvartType=="2")//按楼座
                    {
                        sqlChargeDisRoomID = "select R.Room_ID,Building_Area from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and R.Floor_ID=" + FloorID + " and D.Charging_Item_ID=" + ChargingID + " and R.Community_ID=" + Main.CommunityID;
                    }
                    else if (ProvartType == "3")//按单元
                    {
                        sqlChargeDisRoomID = "select R.Room_ID,Building_Area from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and R.Unit_ID=" + UnitID + " and D.Charging_Item_ID=" + ChargingID + " and R.Community_ID=" + Main.CommunityID;
                    }
                    else//按楼层
                    {
                        sqlChargeDisRoomID = "select R.Room_ID,Building_Area from E_Basic_Info_Room R,E_Basic_Distribut_Charging D where R.Room_ID=D.Room_ID and R.Unit_ID=" + UnitID + " and R.Room_Floor=" + RoomFloor + " and D.Charging_Item_ID=" + ChargingID + " and R.Community_ID=" + Main.CommunityID;
                    }

                    DataTable dt = SQLHelper.GetDatatable(sqlChargeDisRoomID);

                    // If no rooms are assigned, nothing is inserted and pro2 grows by one for the
                    // whole reading. The reading's status stays 0, so a later run picks it up
                    // again.
                    if (dt.Rows.Count > 0)//判断收费项目分配的房间
                    {
                        decimal Water_Amount = Convert.ToDecimal(DTb.Rows[i]["Water_Amount"].ToString());      //本期用量
                        decimal Protice = Convert.ToDecimal(DTb.Rows[i]["Charging_Item_Price"].ToString());      //单价

                        decimal DisWaterAmount = 0;  //分配给每个房间的用量
                        // The room count, used as the divisor for equal sharing.
                        decimal BuildRate = dt.Rows.Count;//分摊的房间数
                        decimal SumBuildArea = 0;//总面积
                        for (int n = 0; n < dt.Rows.Count; n++)
                        {
                            SumBuildArea = SumBuildArea + Convert.ToDecimal(dt.Rows[n]["Building_Area"].ToString());
                        }
                        for (int z = 0; z < dt.Rows.Count; z++)
                        {
                            decimal RoomArea = Convert.ToDecimal(dt.Rows[z]["Building_Area"].ToString());  //每个房间的面积  
                            // A split code of "1" gives every room Water_Amount divided by the
                            // room count; any other code gives Water_Amount times room area over
                            // total area. Example: usage 300 over rooms of 50, 100 and 150 gives
                            // 100 each with the equal split, and 50, 100 and 150 with the area
                            // split. In the area branch a total area of 0 makes the decimal
                            // division throw DivideByZeroException.
                            if (ShareType == "1")//按房间平均分摊
                            {
                                DisWaterAmount = Convert.ToDecimal(Water_Amount / BuildRate);
                            }
                            else
                            {
                                DisWaterAmount = Convert.ToDecimal(Water_Amount * (RoomArea / SumBuildArea));
                            }
                            //计算保留小数位数
                            DataTable chaDT = SQLHelper.GetPointInfoByChargeID(ChargingID);
                            // PN and PT are read from the item's Charging_Item_PointNumber and
                            // Charging_Item_PointType. The lookup runs once per room and takes the
                            // first returned row.
                            int PN = Convert.ToInt32(chaDT.Rows[0]["Charging_Item_PointNumber"].ToString());
                            int PT = Convert.ToInt32(chaDT.Rows[0]["Charging_Item_PointType"].ToString());

                            // The share times the unit price (for example 100 × 2.5 = 250) goes
                            // through InitForm.SetDecimalPointNew with PN and PT. Its result is
                            // passed as both Fee_Receivable and Fee_Amount.
                            money = InitForm.SetDecimalPointNew((DisWaterAmount * Protice).ToString(), PN, PT);
                             
                            pronum = pronum + 1;
                            // ContactID receives Meter_Fee_ID, which links the receivable to its
                            // reading. Room_ID comes from the room row rather than from the
                            // reading.
                            int a1 = SaveReceivableItem(DTb.Rows[i][0].ToString(), DTb.Rows[i][1].ToString(), DTb.Rows[i][2].ToString(), dt.Rows[z][0].ToString(), DTb.Rows[i][4].ToString(), DTb.Rows[i][5].ToString(), DTb.Rows[i][6].ToString(), DTb.Rows[i][7].ToString(), DTb.Rows[i][8].ToString(), DisWaterAmount.ToString(), DTb.Rows[i][10].ToString(), money.ToString(), money.ToString());
                            if (a1 == 1)
                            {
                                //判断是否有损耗费用
                                if (DTb.Rows[i][11].ToString() != "损耗费用名称")
                                {

                                    // Reached only when column 11 differs from the literal 损耗费用名称
                                    // text. The loss fee reuses the room's share with Wastage_Fee
                                    // (column 12) as the price and column 11 as the name, and its
                                    // insert result does not affect pro1 or pro2.
                                    money = InitForm.SetDecimalPointNew((DisWaterAmount * Convert.ToDecimal(DTb.Rows[i][12].ToString())).ToString(), PN, PT);
                                    SaveReceivableItem(DTb.Rows[i][0].ToString(), DTb.Rows[i][1].ToString(), DTb.Rows[i][11].ToString(), dt.Rows[z][0].ToString(), DTb.Rows[i][4].ToString(), DTb.Rows[i][5].ToString(), DTb.Rows[i][6].ToString(), DTb.Rows[i][7].ToString(), DTb.Rows[i][8].ToString(), DisWaterAmount.ToString(), DTb.Rows[i][12].ToString(), money.ToString(), money.ToString());
                                }
                                // pro1 counts rooms, not readings. One reading shared over 3 rooms
                                // adds 3 when all inserts succeed.
                                pro1 = pro1 + 1;
                            }
                            else
                            {
                                pro2 = pro2 + 1;
                            }
                        }
                    }
                    else//没有数据
                    {
                        pro2 = pro2 + 1;
                    }
                    if (pro1 > pro1Before)
                    {
                        // Only a reading that made a receivable is marked; status 1 keeps the reading out of the query above on later runs.
                        UpdateProStatus(DTb.Rows[i][0].ToString());
                    }
                }
                // pronum counts attempted room receivables, while pro2 also counts readings with
                // no rooms, so successes plus failures need not equal pronum. Example: one reading
                // over 3 rooms that all succeed, plus one reading with no rooms, gives 3 due, 3
                // succeeded and 1 failed.
                result = "费用生成完毕！";
                result = result + "应生成： " + pronum + " 条。";
                if (pro1 != 0)
                {
                    result = result + "\n成功： " + pro1 + " 条。";
                }
                if (pro2 != 0)
                {
                    result = result + "\n失败： " + pro2 + " 条。";
                }
                MessageBox.Show(result);
            }
            else
            {
                // Shown when no reading is pending, for example when every row saved in this run
                // was a first reading.
                MessageBox.Show("没有需要生成应收的明细！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Inserts one E_Fee_Accounts_Receivable row. The name, month and date arguments go through
        /// SqlText. The id, reading, amount, price and fee arguments are placed into the SQL as
        /// given, so callers must pass numeric text. Returns Getcmd's result, which
        /// ProductReceivable compares with 1.
        /// </summary>
        private int SaveReceivableItem(string ContactID, string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEdate, string StartReading, string ThisReading, string MeterAmount, string ChargingPrice, string FeeReceivable, string FeeAmount)
        {
            sqlstr =
                "insert into E_Fee_Accounts_Receivable(Contact_ID,Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Start_Reading,This_Reading,Meter_Amount,Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID)values(" +
                ContactID + "," + ChargeID + ",'" + SqlText(ChargeName) + "'," + RoomID +
                ",'" + SqlText(AccountMonth) + "','" + SqlText(AccountSDate) + "','" + SqlText(AccountEdate) + "'," +
                StartReading + "," + ThisReading + "," + MeterAmount + "," + ChargingPrice + ","
                + FeeReceivable + " ," + FeeAmount + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            int result = SQLHelper.Getcmd(sqlstr);
            return result;
        }

        /// <summary>
        /// Converts the value to a string (null becomes empty) and doubles each single quote so it
        /// can sit inside a quoted T-SQL literal; for example it's becomes it''s.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Round-trips the value through decimal so that only a number reaches the SQL: "12.50"
        /// stays "12.50" and " 7 " becomes "7". Blank or non-numeric text throws FormatException.
        /// Parsing and output both use the current culture.
        /// </summary>
        private static string SqlNumber(object value)
        {
            return Convert.ToDecimal(Convert.ToString(value)).ToString();
        }

        /// <summary>
        /// Status 1 is what keeps the reading out of ProductReceivable's query on later runs.
        /// </summary>
        private void UpdateProStatus(string MeteFeeID)
        {
            SQLHelper.Getcmd("update E_Fee_Meter_Reading set Meter_Fee_Status=1 where Meter_Fee_ID=" + MeteFeeID);
        }

        /// <summary>
        /// Keeps the account month in step with the read date. AddRecord uses only the year and
        /// month of TxtAccountMonth.
        /// </summary>
        private void TxtReadDate_ValueChanged(object sender, EventArgs e)
        {
            TxtAccountMonth.Value = TxtReadDate.Value;
        }

        /// <summary>
        /// Releases the designer components before the base Form disposal.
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
        /// Designer layout: creates and places the controls and wires the handlers used above.
        /// btnsele, BtnSave, BtnExport and BtnImport start disabled until CheckRole or NewReadBill
        /// enables them. dtgv blocks adding and deleting rows and uses FullRowSelect, which
        /// dtgv_CellValueChanged relies on through SelectedRows[0].
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublicMeterManage));
            this.CmbCharge = new System.Windows.Forms.ComboBox();
            this.TxtReadDate = new System.Windows.Forms.DateTimePicker();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.cmbFloor = new System.Windows.Forms.ComboBox();
            this.btnsele = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LblTitle = new System.Windows.Forms.Label();
            this.dtgv = new System.Windows.Forms.DataGridView();
            this.lblpagetitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TxtAccountMonth = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.BtnSave = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnExport = new System.Windows.Forms.Button();
            this.BtnImport = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmbCharge
            // 
            this.CmbCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbCharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCharge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbCharge.ForeColor = System.Drawing.Color.Black;
            this.CmbCharge.FormattingEnabled = true;
            this.CmbCharge.Location = new System.Drawing.Point(80, 28);
            this.CmbCharge.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CmbCharge.Name = "CmbCharge";
            this.CmbCharge.Size = new System.Drawing.Size(125, 25);
            this.CmbCharge.TabIndex = 1;
            this.CmbCharge.SelectedIndexChanged += new System.EventHandler(this.CmbCharge_SelectedIndexChanged);
            // 
            // TxtReadDate
            // 
            this.TxtReadDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtReadDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtReadDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.TxtReadDate.Location = new System.Drawing.Point(80, 208);
            this.TxtReadDate.Name = "TxtReadDate";
            this.TxtReadDate.Size = new System.Drawing.Size(125, 25);
            this.TxtReadDate.TabIndex = 5;
            this.TxtReadDate.ValueChanged += new System.EventHandler(this.TxtReadDate_ValueChanged);
            // 
            // cmbUnit
            // 
            this.cmbUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbUnit.ForeColor = System.Drawing.Color.Black;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(80, 117);
            this.cmbUnit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(125, 25);
            this.cmbUnit.TabIndex = 3;
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // cmbFloor
            // 
            this.cmbFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFloor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbFloor.ForeColor = System.Drawing.Color.Black;
            this.cmbFloor.FormattingEnabled = true;
            this.cmbFloor.Location = new System.Drawing.Point(80, 73);
            this.cmbFloor.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbFloor.Name = "cmbFloor";
            this.cmbFloor.Size = new System.Drawing.Size(125, 25);
            this.cmbFloor.TabIndex = 2;
            this.cmbFloor.SelectedIndexChanged += new System.EventHandler(this.cmbFloor_SelectedIndexChanged);
            // 
            // btnsele
            // 
            this.btnsele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnsele.Enabled = false;
            this.btnsele.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsele.Location = new System.Drawing.Point(15, 305);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new System.Drawing.Size(191, 27);
            this.btnsele.TabIndex = 1;
            this.btnsele.Text = "开始抄表";
            this.btnsele.UseVisualStyleBackColor = true;
            this.btnsele.Click += new System.EventHandler(this.btnsele_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(15, 85);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(190, 27);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "关 闭";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.LblTitle);
            this.groupBox2.Controls.Add(this.dtgv);
            this.groupBox2.Location = new System.Drawing.Point(238, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(573, 580);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(8, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(430, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "说明：不填写（空）代表本次没有抄表，0代表读数为0，公摊表暂不支持倍率表";
            // 
            // LblTitle
            // 
            this.LblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTitle.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.LblTitle.Location = new System.Drawing.Point(7, 17);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new System.Drawing.Size(557, 30);
            this.LblTitle.TabIndex = 1;
            this.LblTitle.Text = "公摊表抄表单";
            this.LblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtgv
            // 
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.AllowUserToDeleteRows = false;
            this.dtgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dtgv.BackgroundColor = System.Drawing.Color.White;
            this.dtgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgv.Location = new System.Drawing.Point(7, 70);
            this.dtgv.Name = "dtgv";
            this.dtgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.CornflowerBlue;
            this.dtgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dtgv.RowTemplate.Height = 23;
            this.dtgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new System.Drawing.Size(557, 504);
            this.dtgv.TabIndex = 0;
            this.dtgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgv_CellValueChanged);
            this.dtgv.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dtgv_EditingControlShowing);
            this.dtgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dtgv_RowPostPaint);
            // 
            // lblpagetitle
            // 
            this.lblpagetitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblpagetitle.AutoSize = true;
            this.lblpagetitle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblpagetitle.Location = new System.Drawing.Point(241, 596);
            this.lblpagetitle.Name = "lblpagetitle";
            this.lblpagetitle.Size = new System.Drawing.Size(81, 20);
            this.lblpagetitle.TabIndex = 2;
            this.lblpagetitle.Text = "共 0 条数据";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(10, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "选择仪表";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.TxtAccountMonth);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.BtnSave);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.cmbRoom);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.TxtReadDate);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btnsele);
            this.groupBox3.Controls.Add(this.CmbCharge);
            this.groupBox3.Controls.Add(this.cmbUnit);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbFloor);
            this.groupBox3.Location = new System.Drawing.Point(10, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(222, 400);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // TxtAccountMonth
            // 
            this.TxtAccountMonth.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtAccountMonth.CustomFormat = "yyyy 年 MM 月";
            this.TxtAccountMonth.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.TxtAccountMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtAccountMonth.Location = new System.Drawing.Point(80, 253);
            this.TxtAccountMonth.Name = "TxtAccountMonth";
            this.TxtAccountMonth.ShowUpDown = true;
            this.TxtAccountMonth.Size = new System.Drawing.Size(125, 25);
            this.TxtAccountMonth.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label7.Location = new System.Drawing.Point(10, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 43;
            this.label7.Text = "选择房间";
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSave.Enabled = false;
            this.BtnSave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnSave.Location = new System.Drawing.Point(15, 350);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(190, 27);
            this.BtnSave.TabIndex = 43;
            this.BtnSave.Text = "保存数据";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label5.Location = new System.Drawing.Point(10, 255);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 45;
            this.label5.Text = "账务月份";
            // 
            // cmbRoom
            // 
            this.cmbRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRoom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbRoom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRoom.ForeColor = System.Drawing.Color.Black;
            this.cmbRoom.FormattingEnabled = true;
            this.cmbRoom.Location = new System.Drawing.Point(80, 162);
            this.cmbRoom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbRoom.Name = "cmbRoom";
            this.cmbRoom.Size = new System.Drawing.Size(125, 25);
            this.cmbRoom.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label4.Location = new System.Drawing.Point(10, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 42;
            this.label4.Text = "抄表日期";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.Location = new System.Drawing.Point(10, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 41;
            this.label3.Text = "选择单元";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.Location = new System.Drawing.Point(10, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 40;
            this.label2.Text = "选择楼座";
            // 
            // BtnExport
            // 
            this.BtnExport.Enabled = false;
            this.BtnExport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnExport.Location = new System.Drawing.Point(15, 35);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(80, 27);
            this.BtnExport.TabIndex = 7;
            this.BtnExport.Text = "导出空表";
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // BtnImport
            // 
            this.BtnImport.Enabled = false;
            this.BtnImport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnImport.Location = new System.Drawing.Point(125, 35);
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Size = new System.Drawing.Size(80, 27);
            this.BtnImport.TabIndex = 6;
            this.BtnImport.Text = "导入数据";
            this.BtnImport.UseVisualStyleBackColor = true;
            this.BtnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.BtnExport);
            this.groupBox4.Controls.Add(this.btnclose);
            this.groupBox4.Controls.Add(this.BtnImport);
            this.groupBox4.Location = new System.Drawing.Point(10, 440);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(222, 150);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            // 
            // PublicMeterManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 626);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lblpagetitle);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(825, 585);
            this.Name = "PublicMeterManage";
            this.Text = "Basic";
            this.Load += new System.EventHandler(this.UserInfo_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgv)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
