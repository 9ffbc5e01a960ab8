/*
 * Runs a meter-reading sheet for one charge item chosen from items whose Meter_Type equals
 * MeterTypeID. The user narrows the rooms by building, unit and room, and the sheet lists each
 * assigned room with its latest stored reading as the previous reading. Current readings are typed
 * into the grid or imported from Excel, and usage is recalculated as they change. Saving first
 * validates the grid, then inserts reading rows into E_Fee_Meter_Reading, then turns unbilled
 * readings into receivable rows and marks them billed. ChargeID and ReadStatus carry state from
 * building the sheet to saving it, and the save, import and export buttons only become usable once
 * a non-empty sheet has been built.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using PropertyMS.DAL;
using ExcelHelper = PropertyMS.DAL.ExcelHelper;
using System.Collections.Generic;
using System.Linq;

namespace PropertyMS.Setting
{
    /// <summary>
    /// Heat meter reading form. It builds a sheet from the rooms assigned to a Meter_Type 3 item
    /// and takes typed or imported readings. It then saves them under a heating-fee tag and bills
    /// the unbilled readings. RoomMeterManage reuses it for room meters (MeterTypeID 1, no tag,
    /// its own ProductReceivable).
    /// </summary>
    public class HotMeterManage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled from TxtReadDate in AddRecord and written as Now_Date for rows that have no
        /// previous reading.
        /// </summary>
        DateTime ReadDate;
        /// <summary>
        /// "1" after NewReadBill builds a sheet and "0" again after AddRecord; while it is "1",
        /// btnsele_Click asks before discarding the grid.
        /// </summary>
        string ReadStatus = "0";//本次抄表为单状态
        /// <summary>
        /// Shared query buffer that NewReadBill, CheckExistTag, SaveReceivableItem and
        /// UpdateProStatus each overwrite, so it only ever holds the last statement built.
        /// </summary>
        string sqlstr = "";
        /// <summary>
        /// Charge item the current sheet was built for. CheckNull compares it with the combo so a
        /// sheet cannot be saved after another item is picked, and AddRecord writes it into each
        /// reading row.
        /// </summary>
        string ChargeID = "0";
        /// <summary>
        /// bindCmbTuiTag overwrites this with the last tag whose status is 1; if none has that
        /// status it stays "0", which selects the placeholder row.
        /// </summary>
        public string DefaultTagID = "0";   // 默认暖费标签的id
        /// <summary>
        /// 仪表类型（Meter_Type）、日志页面名称、是否按暖费标签抄表；抄分户表（RoomMeterManage）沿用本页面
        /// </summary>
        protected string MeterTypeID = "3";
        /// <summary>
        /// Page label passed to InitForm.AddLog with every logged action.
        /// </summary>
        protected string PageName = "抄暖表";
        /// <summary>
        /// When false, the tag combo is never bound, AddRecord skips the duplicate-tag check and
        /// writes NULL for MeterTuiTag_ID, and CheckNull does not require a tag.
        /// </summary>
        protected bool UseTuiTag = true;
        private Button btnclose;
        private Button btnsele;
        private GroupBox groupBox2;
        private Label lblpagetitle;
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
        private ExcelHelper excelHelper = new ExcelHelper();
        private Button BtnSave;
        private Label label4;
        private Button BtnExport;
        private Button BtnImport;
        protected Label LblTitle;
        private Label label6;
        private Label label5;
        private DateTimePicker TxtAccountMonth;
        private Label label7;
        private ComboBox cmbRoom;
        /// <summary>
        /// Headers an imported sheet must all contain; order is not checked and extra columns are
        /// allowed. They also name the grid columns WriteMeteData writes to.
        /// </summary>
        List<string> columnListOut = new List<string>() { "楼座", "单元", "房间", "业主", "上期抄表日期", "上期读数", "本期读数" };
        /// <summary>
        /// Worksheet name handed to ExcelHelper.ImportExcelToDataTable.
        /// </summary>
        string SheetName = "Sheet1";
        protected ComboBox CmbTuiTag;
        protected Label label23;
        private System.ComponentModel.IContainer components = null;

        public HotMeterManage()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Grid styling has to follow InitializeComponent, because dtgv only exists after it
            // runs.
            GvStyle.SetGridViewType(dtgv);
        }

        /// <summary>
        /// Has no body, so calling it changes nothing.
        /// </summary>
        public void Refresh_Method()
        {
        }

        //加载
        private void UserInfo_Load(object sender, EventArgs e)
        {
            // Builds a "year-month-01" string and parses it, giving the first day of the current
            // month; month 3 gives "-3-01".
            TxtAccountMonth.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-01");
            // Floor binding raises cmbFloor_SelectedIndexChanged, which in turn binds units and
            // then rooms, so all three filters are filled by this one call.
            CheckRole();
            bindcmbFloor();
            bindcmbCharge();
            if (UseTuiTag)
            {
                // DefaultTagID is only set inside bindCmbTuiTag, so the selection on the next line
                // must come after binding.
                bindCmbTuiTag();
                CmbTuiTag.SelectedValue = Convert.ToInt32(DefaultTagID);
            }
        }

        //校验登陆用户的角色
        private void CheckRole()
        {
            //权限判断按钮启用
            if (Main.HP.ContainsValue(((this.Name.ToString()) + "-btnsele")))
            {
                // The button starts disabled in the designer and is enabled only when Main.HP
                // holds "<this form's Name>-btnsele".
                btnsele.Enabled = true;
            };
        }

        //绑定收费项目 暖费
        private void bindcmbCharge()
        {
            // Only active items (status 1) of charging type 2 with this form's MeterTypeID in the
            // current community are listed, in their configured order.
            DataTable dt = SQLHelper.GetDatatable("select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item " +
                "where Charging_Item_Status=1 and Charging_Type_ID=2 and Meter_Type=" + MeterTypeID + " and Community_ID=" + Main.CommunityID + " order by Charging_Item_Ord Asc");
            // Placeholder with id 0 at index 0; NewReadBill treats index 0 as no item chosen.
            DataRow dr = dt.NewRow();
            dr["Charging_Item_ID"] = "0";
            dr["Charging_Item_Name"] = "选择抄表项目";
            dt.Rows.InsertAt(dr, 0);
            CmbCharge.DataSource = dt;
            CmbCharge.DisplayMember = "Charging_Item_Name";
            CmbCharge.ValueMember = "Charging_Item_ID";
        }

        //绑定暖费标签
        private void bindCmbTuiTag() {
            // Reads every tag, ordered by id, with no community filter.
            DataTable dt = SQLHelper.GetDatatable("select MeterTuiTag_ID,MeterTuiTag_Name,MeterTuiTag_Status from E_Basic_MeterTuiTag order by MeterTuiTag_ID Asc");
            // The combo is bound only when at least one tag exists; otherwise it stays unbound,
            // its SelectedValue is null, and CheckNull refuses to save.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr["MeterTuiTag_ID"] = "0";
                dr["MeterTuiTag_Name"] = "选择标签";
                dt.Rows.InsertAt(dr, 0);
                CmbTuiTag.DataSource = dt;
                CmbTuiTag.DisplayMember = "MeterTuiTag_Name";
                CmbTuiTag.ValueMember = "MeterTuiTag_ID";
                // Every row is checked, including the placeholder whose status is empty; a later
                // status-1 row overwrites an earlier one, so the highest id among them wins.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if(dt.Rows[i]["MeterTuiTag_Status"].ToString() == "1")
                    {
                        DefaultTagID = dt.Rows[i]["MeterTuiTag_ID"].ToString();
                    }
                }
            }
            else
            {
                MessageBox.Show("失败：系统未设置暖费标签，请尽快设置!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //绑定楼座
        private void bindcmbFloor()
        {
            // Floors of the current community, with an id-0 "所有楼座" row at index 0 that NewReadBill
            // treats as no floor filter.
            DataTable dt = SQLHelper.GetDatatable("select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc");
            DataRow dr = dt.NewRow();
            dr["Floor_ID"] = "0";
            dr["Floor_Name"] = "所有楼座";
            dt.Rows.InsertAt(dr, 0);
            cmbFloor.DataSource = dt;
            cmbFloor.DisplayMember = "Floor_Name";
            cmbFloor.ValueMember = "Floor_ID";
        }

        //选择楼座
        private void cmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFloor.SelectedIndex > -1)
            {
                // Each selection rebinds the next list (floor to units, unit to rooms), each with
                // its own id-0 placeholder at index 0.
                DataRowView txt = (DataRowView)cmbFloor.SelectedItem;
                string FloorID = txt.Row["Floor_ID"].ToString();
                DataTable dt = SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + FloorID + " order by Unit_Ord Asc");
                DataRow dr = dt.NewRow();
                dr["Unit_ID"] = "0";
                dr["Unit_Name"] = "所有单元";
                dt.Rows.InsertAt(dr, 0);
                cmbUnit.DataSource = dt;
                cmbUnit.DisplayMember = "Unit_Name";
                cmbUnit.ValueMember = "Unit_ID";
            }
        }

        //选择单元
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbUnit.SelectedIndex > -1)
            {
                DataRowView txt = (DataRowView)cmbUnit.SelectedItem;
                string UnitID = txt.Row["Unit_ID"].ToString();

                // Rooms are ordered by Room_Floor then Room_Code; the id-0 "选择房间" row at index 0
                // means no room filter.
                DataTable dt = SQLHelper.GetDatatable("select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=" + UnitID + " order by Room_Floor Asc,Room_Code Asc");
                DataRow dr = dt.NewRow();
                dr["Room_ID"] = "0";
                dr["Room_Code"] = "选择房间";
                dt.Rows.InsertAt(dr, 0);
                cmbRoom.DataSource = dt;
                cmbRoom.DisplayMember = "Room_Code";
                cmbRoom.ValueMember = "Room_ID";
            }
        }

        //关闭
        private void btnclose_Click(object sender, EventArgs e)
        {
            // The action is logged before the form closes.
            InitForm.AddLog(PageName, "关闭");
            this.Close();
        }

        //生成抄表单
        private void btnsele_Click(object sender, EventArgs e)
        {
            // Logged whether or not a new sheet is then built.
            InitForm.AddLog(PageName, "开始抄表");
            //判断有没有保存，没保存则提示是否保存
            if (ReadStatus == "0")//为0则全部保存，直接生成新的抄表
            {
                // No unsaved sheet, so the grid can be replaced without asking.
                NewReadBill();
            }
            else
            {
                // Choosing OK rebuilds the grid and drops any readings not yet saved.
                DialogResult result1 = MessageBox.Show("本次抄表单尚未保存，确定重新生成空白的抄表单？", "提示", MessageBoxButtons.OKCancel);
                if (result1 == DialogResult.OK)
                {
                    NewReadBill();
                }
            }
        }

        private void NewReadBill()
        {
            // Index 0 is the placeholder, so no sheet is built and ChargeID keeps its previous
            // value.
            if(CmbCharge.SelectedIndex != 0)
            {
                ChargeID = CmbCharge.SelectedValue.ToString();
                // TA lists rooms assigned to the item through E_Basic_Distribut_Charging, each
                // marked '未保存'. TB takes, per room and item, the reading with the highest
                // Meter_Fee_ID and exposes its Now_Date and Now_Reading as previous date and
                // reading. The left join leaves rooms with no history with empty previous values.
                sqlstr = "select TA.Room_ID,TA.楼座,TA.单元,TA.房间,TA.业主,TA.Room_ID,TB.Charging_Item_ID,TB.上期抄表日期,TB.上期读数,TB.本期读数,TB.用量,TA.状态 " +
                    "from (select R.Room_ID,F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',R.Room_Owner as '业主',F.Floor_Ord,U.Unit_Ord,R.Room_Floor,'未保存' as '状态' " +
                    "from E_Basic_Distribut_Charging D,E_Basic_Info_Room R,E_Basic_Info_Floor F,E_Basic_Info_Unit U where D.Room_ID=R.Room_ID and R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID";
                // Each filter is added only when its combo is off the placeholder at index 0; the
                // filters combine with AND.
                if (cmbFloor.SelectedIndex != 0)
                {
                    sqlstr += " and F.Floor_ID=" + cmbFloor.SelectedValue.ToString();
                }
                if (cmbUnit.SelectedIndex != 0)
                {
                    sqlstr += " and U.Unit_ID=" + cmbUnit.SelectedValue.ToString();
                }
                if (cmbRoom.SelectedIndex != 0)
                {
                    sqlstr += " and R.Room_ID=" + cmbRoom.SelectedValue.ToString();
                }
                // Closes TA with the community and item filter, then appends TB and the floor,
                // unit, floor level and room ordering.
                sqlstr += " and D.Community_ID=" + Main.CommunityID + " and D.Charging_Item_ID=" + ChargeID + ") AS TA " +
                    "left join " +
                    "(select Room_ID,Charging_Item_ID,Now_Date as '上期抄表日期',Now_Reading as '上期读数',Meter_Temp1 as '本期读数',Meter_Temp2 as '用量' from E_Fee_Meter_Reading " +
                    "where Charging_Item_ID=" + ChargeID + " and Community_ID=" + Main.CommunityID + " and Meter_Fee_ID in (select max(Meter_Fee_ID) from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " group by Room_ID,Charging_Item_ID)) AS TB " +
                    "on TA.Room_ID=TB.Room_ID order by TA.Floor_Ord Asc,TA.Unit_Ord Asc,TA.Room_Floor Asc,TA.房间 Asc";
                // The SELECT order fixes the grid columns: 0 Room_ID, 1–4 floor, unit, room,
                // owner, 5 Room_ID again, 6 item id, 7 previous date, 8 previous reading, 9
                // current reading, 10 usage, 11 status. Later methods index cells by these
                // positions.
                DataTable dt = SQLHelper.GetDatatable(sqlstr);
                dtgv.DataSource = dt;
                dtgv.AllowUserToAddRows = false; //不添加新行
                // Hides both room-id columns and the item id.
                dtgv.Columns[0].Visible = false;
                dtgv.Columns[5].Visible = false;
                dtgv.Columns[6].Visible = false;
                // With AllowUserToAddRows off, the row count equals the number of rooms returned.
                lblpagetitle.Text = "共 " + dtgv.Rows.Count.ToString() + " 条抄表明细";
                dtgv.Columns[0].ReadOnly = true;//房间ID
                dtgv.Columns[1].ReadOnly = true;//楼座
                dtgv.Columns[2].ReadOnly = true;//单元
                dtgv.Columns[3].ReadOnly = true;//房间
                dtgv.Columns[4].ReadOnly = true;//业主
                dtgv.Columns[5].ReadOnly = true;
                dtgv.Columns[6].ReadOnly = true;
                dtgv.Columns[7].ReadOnly = true;//上期留底日期
                // The previous reading is editable only with the "<Name>EditBefore" permission,
                // which has no hyphen, unlike the btnsele check.
                if (Main.HP.ContainsValue(((this.Name.ToString()) + "EditBefore")))
                {
                    dtgv.Columns[8].ReadOnly = false;//上期读数
                }
                else
                {
                    dtgv.Columns[8].ReadOnly = true;//上期读数
                }

                // The current reading is the one column that is always editable.
                dtgv.Columns[9].ReadOnly = false;//本期读数
                dtgv.Columns[10].ReadOnly = true;//用量
                dtgv.Columns[11].ReadOnly = true;//保存状态
                // EditOnEnter starts editing as soon as a cell is entered, which shows the editing
                // control and attaches the key filter.
                dtgv.EditMode = DataGridViewEditMode.EditOnEnter;
                // Save, import and export are usable only when the sheet has at least one row.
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
                LblTitle.Text = CmbCharge.Text.ToString() + "抄表单";
                // The sheet counts as unsaved even when it has no rows.
                ReadStatus = "1";
            }
            else
            {
                MessageBox.Show("请选择收费项目！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //自动添加行号
        private void dtgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Draws the 1-based row number in the row header, offset 10 and 5 pixels from the
                // row's corner; row index 0 shows "1".
                SolidBrush v_SolidBrush = new SolidBrush(dtgv.RowHeadersDefaultCellStyle.ForeColor);
                int v_LineNo = 0;
                v_LineNo = e.RowIndex + 1;
                string v_Line = v_LineNo.ToString();
                e.Graphics.DrawString(v_Line, e.InheritedRowStyle.Font ?? ((Control)sender).Font, v_SolidBrush, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //单元格只允许输入数字
        private void dtgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox textBox = e.Control as TextBox;
            // The grid reuses one editing TextBox, so the handler is removed before it is added to
            // keep it attached exactly once.
            textBox.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
            textBox.KeyPress += new KeyPressEventHandler(tx_KeyPress);
        }

        //单元格录入限制只能录入数字
        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key is dropped whenever InitForm.CheckPoint returns true; the rules for which keys
            // pass live there.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;//true则阻止输入此输入
            }
        }

        //单元格值改变调用的方法
        private void dtgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 10 (用量) is written below; Mono raises CellValueChanged even for an unchanged value,
            // so reacting to it would recurse without end.
            if (e.ColumnIndex == 10) return;
            //当前有数据的用量开始计算
            if (e.RowIndex >= 0 && (e.ColumnIndex == 8 || e.ColumnIndex == 9) && dtgv.SelectedRows.Count > 0 && dtgv.SelectedRows[0].Index == e.RowIndex)
            {
                // Only previous or current reading edits trigger recalculation, and only for the
                // selected row, because GetUseCount works on SelectedRows[0] rather than
                // e.RowIndex.
                GetUseCount();
            }
        }

        //计算用量
        private void GetUseCount()
        {
            // An empty cell converts to "", which gives usage 0. Otherwise usage is current minus
            // previous, so 130 - 120.5 = 9.5.
            string BeforRead = dtgv.SelectedRows[0].Cells[8].Value.ToString();
            string ThisRead = dtgv.SelectedRows[0].Cells[9].Value.ToString();
            decimal Num = 0;
            if (BeforRead.Trim().ToString() == "" || ThisRead.Trim().ToString() == "")
            {
                // Writing column 10 raises CellValueChanged with ColumnIndex 10, which the handler
                // ignores.
                dtgv.SelectedRows[0].Cells[10].Value = Num;
            }
            else
            {
                Num = (Convert.ToDecimal(ThisRead) - Convert.ToDecimal(BeforRead));
                dtgv.SelectedRows[0].Cells[10].Value = Num;
                // A negative result is still written to the cell; the warning only informs, and
                // CheckNull later blocks saving.
                if (Num < 0)
                {
                    MessageBox.Show("系统计算出的用量为负数，请确认本期读数、前期读数是否正确！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        //保存单
        private void BtnSave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageName, "保存数据");
            // Save order matters: validate, confirm, AddRecord inserts readings with
            // Meter_Fee_Status 0, and ProductReceivable then bills those unbilled rows.
            if (CheckNull())
            {
                DialogResult result1 = MessageBox.Show("是否保存本次抄表信息？", "提示", MessageBoxButtons.OKCancel);
                if (result1 == DialogResult.OK)
                {
                    AddRecord();
                    ProductReceivable();
                }
            }
        }

        /// <summary>
        /// 检查是否存在
        /// </summary>
        /// <param name="RoomID">房间ID</param>
        /// <param name="ChargeID">费项ID</param>
        /// <param name="TuiTagID">暖费标签ID</param>
        /// <returns></returns>
        private bool CheckExistTag(string RoomID,string ChargeID,string TuiTagID) {
            // Looks for any stored reading for the same room, item and tag; one or more rows means
            // the room was already read under that tag.
            sqlstr = "select Meter_Fee_ID from E_Fee_Meter_Reading where Community_ID=" + Main.CommunityID + " and Room_ID=" + RoomID + " and Charging_Item_ID=" + ChargeID + " and MeterTuiTag_ID=" + TuiTagID ?? "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region 导出、导入
        //导入
        private void BtnImport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageName, "导入数据");
            // Callback that ExcelHelper runs with the loaded sheet; it rejects empty data and
            // sheets missing any header in columnListOut.
            Action<string, DataTable> action = (string str, DataTable dt) =>
            {
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("未检测到数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    //检查模板是否对应
                    if (!columnListOut.ToArray().All(t => dt.Columns.Contains(t)))
                    {
                        MessageBox.Show("列名错误，请用正确的模板导入！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Reached only after every required header is found.
                    WriteMeteData(dt);
                }
            };
            // Passes the form, the callback and the sheet name; the rows come back through the
            // callback, not through a return value.
            excelHelper.ImportExcelToDataTable(this, action, SheetName);
        }

        /// <summary>
        /// 将excel导入的数据写到表格里
        /// </summary>
        /// <param name="dt">excele数据表</param>
        private void WriteMeteData(DataTable dt)
        {
            //应该导入的上期，成功上期，失败上期，本期导入，本期成功，本期失败
            int ShouldOldRead = 0, SucOldRead = 0, FaiOldRead = 0, ShouldThisRead = 0, SucThisRead = 0, FaiThisRead = 0;
            // Each imported row is compared with every grid row by floor, unit and room text.
            // Repeated rooms in the file overwrite earlier values, and file rows with no match
            // change nothing and are counted nowhere.
            string FloorName = "", UnitName = "", RoomCode = "";
            string FloorName1 = "", UnitName1 = "", RoomCode1 = "";
            for (int i = 0; i < dt.Rows.Count; i++)//遍历待批量写入的资料行
            {
                for (int j = 0; j < dtgv.Rows.Count; j++)//遍历表格行
                {
                    FloorName = dt.Rows[i]["楼座"].ToString();
                    UnitName = dt.Rows[i]["单元"].ToString();
                    RoomCode = dt.Rows[i]["房间"].ToString();
                    FloorName1 = dtgv.Rows[j].Cells["楼座"].Value.ToString();
                    UnitName1 = dtgv.Rows[j].Cells["单元"].Value.ToString();
                    RoomCode1 = dtgv.Rows[j].Cells["房间"].Value.ToString();
                    if (FloorName == FloorName1 && UnitName == UnitName1 && RoomCode == RoomCode1)//如果匹配上了三个字段是一样的
                    {
                        decimal OldRead = 0;
                        decimal ThisRead = 0;
                        // A non-empty previous reading is imported only with the EditBefore
                        // permission; otherwise the grid value stays as it was.
                        if (dt.Rows[i]["上期读数"].ToString() != "")//判断是否不等于空
                        {
                            if (Main.HP.ContainsValue(((this.Name.ToString()) + "EditBefore")))//有权修改上期读时
                            {
                                ShouldOldRead += 1;//应该上期读数量加1
                                try
                                {
                                    // Text that Convert.ToDecimal cannot parse counts as a failure
                                    // and leaves the cell unchanged.
                                    OldRead = Convert.ToDecimal(dt.Rows[i]["上期读数"].ToString());
                                    dtgv.Rows[j].Cells["上期读数"].Value = OldRead;
                                    SucOldRead += 1;//导入之后上期成功加1
                                }
                                catch
                                {
                                    FaiOldRead += 1;//导入之后上期失败加1
                                }
                            }
                            else
                            {
                                //保持为空不改变
                            }
                        }
                        // Current readings need no permission; empty cells are skipped.
                        if (dt.Rows[i]["本期读数"].ToString() != "")//判断是否不等于空
                        {
                            ShouldThisRead += 1;//应该本期读数量加1
                            try
                            {
                                ThisRead = Convert.ToDecimal(dt.Rows[i]["本期读数"].ToString());
                                dtgv.Rows[j].Cells["本期读数"].Value = ThisRead;
                                SucThisRead += 1;//导入之后本期成功加1
                            }
                            catch
                            {
                                FaiThisRead += 1;//导入之后本期失败加1
                            }
                        }
                        //用量
                        if (dtgv.Rows[j].Cells["上期读数"].Value.ToString() == "" || dtgv.Rows[j].Cells["本期读数"].Value.ToString() == "")
                        {
                            dtgv.Rows[j].Cells["用量"].Value = 0;
                        }
                        else
                        {
                            decimal UseAmount = Convert.ToDecimal(dtgv.Rows[j].Cells["本期读数"].Value.ToString()) - Convert.ToDecimal(dtgv.Rows[j].Cells["上期读数"].Value.ToString());
                            dtgv.Rows[j].Cells["用量"].Value = UseAmount;
                        }
                    }
                }
            }
            // Summary of attempted, successful and failed imports, kept separately for previous
            // and current readings.
            string Result = "上期读数应导入：" + ShouldOldRead.ToString() + " 个，成功：" + SucOldRead.ToString() + " 个，失败：" + FaiOldRead.ToString() + " 个。\n本期读数应导入：" + ShouldThisRead.ToString() + " 个，成功：" + SucThisRead.ToString() + " 个，失败：" + FaiThisRead.ToString() + " 个。";
            MessageBox.Show(Result, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //导出
        private void BtnExport_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageName, "导出空表");
            // The second Room_ID column arrives as Room_ID1 because result columns with the same
            // name are given a numeric suffix. After ids, status and usage are removed, the export
            // keeps exactly the headers columnListOut requires, so it can be imported again.
            DataTable dt1 = ExcelHelper.GetDgvToTable(dtgv);
            dt1.Columns.Remove("Room_ID");
            dt1.Columns.Remove("Room_ID1");
            dt1.Columns.Remove("Charging_Item_ID");
            dt1.Columns.Remove("状态");
            dt1.Columns.Remove("用量");
            ExcelHelper.ToExcel(dt1);
        }
        #endregion

        /// <summary>
        /// 检查表格是否有保存异常
        /// </summary>
        /// <returns></returns>
        private bool CheckNull()
        {
            // The four counters are only compared with zero or shown; their decimal type does not
            // affect the checks.
            decimal ThisReadNum = 0;    // 本期读数的行数，不能为0
            string OldReadErrRow = "";    // 前后日期或数值不对应的行数
            decimal UsageRight = 0;     // 判断用量的某行是否为负数
            decimal Num = 0;     // 需要保存的行数
            #region 判断本期读数是否为空
            for (int i = 0; i < dtgv.Rows.Count; i++)
            {
                // Empty grid cells come from database nulls, whose ToString is "", so "" means not
                // read.
                if (dtgv.Rows[i].Cells[9].Value.ToString() != "")//判断是否不等于空
                {
                    ThisReadNum = ThisReadNum + 1;
                }
                // The previous date and previous reading must both be present or both be empty;
                // offending 1-based row numbers are collected as "2,5,".
                if ((dtgv.Rows[i].Cells[8].Value.ToString()!="" && dtgv.Rows[i].Cells[7].Value.ToString()=="") || (dtgv.Rows[i].Cells[8].Value.ToString()=="" && dtgv.Rows[i].Cells[7].Value.ToString()!=""))
                {
                    OldReadErrRow = OldReadErrRow + (i + 1).ToString() + ",";
                }
                // Counts rows whose usage is below zero.
                if (dtgv.Rows[i].Cells[10].Value.ToString() != "")//判断是否不等于空
                {
                    if (Convert.ToDecimal(dtgv.Rows[i].Cells[10].Value.ToString()) < 0)
                    {
                        UsageRight = UsageRight + 1;
                    }
                }

                // Only rows still marked '未保存' need saving; rows AddRecord has saved show '已保存'.
                if(dtgv.Rows[i].Cells[11].Value.ToString() == "未保存")
                {
                    Num++;
                }
            }
            // The checks run in a fixed order, and the first failure shows its message and returns
            // false.
            if (ThisReadNum == 0)
            {
                MessageBox.Show("保存失败：未录入本期读数，无法保存数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (OldReadErrRow != "")
            {
                MessageBox.Show("保存失败：第 " + OldReadErrRow + " 行有错误，若有前期抄表数据，则必须填写前期抄表日期、读数！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (UsageRight != 0)
            {
                MessageBox.Show("保存失败：有 " + UsageRight + " 行用量为负的数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (Num == 0)
            {
                MessageBox.Show("保存失败：没有需要保存的数据！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Catches an item picked after the sheet was built, since ChargeID still holds the
            // item the grid came from.
            if (ChargeID != CmbCharge.SelectedValue.ToString())
            {
                MessageBox.Show("保存失败：所选仪表跟生成抄表单的仪表不一致，无法保存！\n（是不是生成账单后您又重新选了仪表？）", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The tag is required only when UseTuiTag is set; SelectedValue is null when the tag
            // combo was never bound.
            if (UseTuiTag && CmbTuiTag.SelectedValue == null)
            {
                MessageBox.Show("保存失败：未设置暖费标签，无法保存！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
            #endregion
        }

        //暖表计费，保存到记录表
        private void AddRecord()
        {

            //应该保存，已经保存，保存失败
            int ShoudSave = 0, AlreadySave = 0, FaileSave = 0, NotChange = 0;
            string AccountMonth = "";
            // Builds a zero-padded "yyyy-MM" month: month 3 gives "-03", month 11 gives "-11".
            if (TxtAccountMonth.Value.Month.ToString().Length == 1)
            {
                AccountMonth = TxtAccountMonth.Value.Year.ToString() + "-0" + TxtAccountMonth.Value.Month.ToString();
            }
            else
            {
                AccountMonth = TxtAccountMonth.Value.Year.ToString() + "-" + TxtAccountMonth.Value.Month.ToString();
            }
            // The read date is taken once for all rows of this save.
            ReadDate = TxtReadDate.Value;

            int TagCount = 0;
            for (int i = 0; i < dtgv.Rows.Count; i++)
            {
                if (dtgv.Rows[i].Cells[11].Value.ToString() == "未保存")
                {
                    // A room already read under this item and tag is skipped and counted in
                    // TagCount, and its row stays '未保存'.
                    if (UseTuiTag && CheckExistTag(dtgv.Rows[i].Cells[0].Value.ToString(), CmbCharge.SelectedValue.ToString(), CmbTuiTag.SelectedValue.ToString()))
                    {
                        TagCount += 1;
                        continue;
                    }
                    int result = 0;
                    // Two insert shapes exist: without a previous reading only the Now_ fields are
                    // written, and with one the Befor_ date and reading come from columns 7 and 8.
                    // A row with no current reading matches neither branch and is counted in no
                    // total.
                    if (dtgv.Rows[i].Cells[8].Value.ToString() == "" && dtgv.Rows[i].Cells[9].Value.ToString() != "")//上期读无值，本期读有值
                    {
                        // ToSqlNumber writes readings with a '.' decimal point and ToSqlText
                        // doubles quotes in the user name; the tag id, or NULL when tags are off,
                        // goes last.
                        result = SQLHelper.Getcmd("insert into E_Fee_Meter_Reading(Charging_Item_ID,Room_ID,Account_Month,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date,Community_ID,MeterTuiTag_ID)" +
                            " values(" + ChargeID + "," + ToSqlNumber(dtgv.Rows[i].Cells[0].Value) + ",'" + AccountMonth + "','" + ReadDate + "'," + ToSqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + ToSqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + "," + (UseTuiTag ? CmbTuiTag.SelectedValue.ToString() : "NULL") + ")");                        
                        // A zero result from SQLHelper.Getcmd counts as a failed insert.
                        if (result == 0)
                        {
                            FaileSave += 1;
                        }
                        else
                        {
                            AlreadySave += 1;
                            // Marking the row '已保存' makes a repeat save count it under NotChange,
                            // and CheckNull's pending count leaves it out.
                            dtgv.Rows[i].Cells[11].Value = "已保存";
                        }
                    }
                    else if (dtgv.Rows[i].Cells[8].Value.ToString() != "" && dtgv.Rows[i].Cells[9].Value.ToString() != "")//上期读有值，本期读有值
                    {
                        result = SQLHelper.Getcmd("insert into E_Fee_Meter_Reading(Charging_Item_ID,Room_ID,Account_Month,Befor_Date,Befor_Reading,Now_Date,Now_Reading,Meter_Fee_User,Meter_Fee_Date,Community_ID,MeterTuiTag_ID)" +
                            " values(" + ChargeID + "," + ToSqlNumber(dtgv.Rows[i].Cells[0].Value) + ",'" + AccountMonth + "','" + ToSqlText(dtgv.Rows[i].Cells[7].Value.ToString()) + "'," + ToSqlNumber(dtgv.Rows[i].Cells[8].Value) + ",'" + TxtReadDate.Value.ToString() + "'," + ToSqlNumber(dtgv.Rows[i].Cells[9].Value) + ",'" + ToSqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + "," + (UseTuiTag ? CmbTuiTag.SelectedValue.ToString() : "NULL") + ")");
                        if (result == 0)
                        {
                            FaileSave += 1;
                        }
                        else
                        {
                            AlreadySave += 1;
                            dtgv.Rows[i].Cells[11].Value = "已保存";
                        }
                    }
                }
                else
                {
                    NotChange += 1;
                }
            }
            // The sheet counts as saved even if some inserts failed.
            ReadStatus = "0";
            string Result = "保存完成！\n成功： " + AlreadySave.ToString() + " 条。";
            if (NotChange != 0)
            {
                Result = Result + "\n已保存无需重复保存的： " + NotChange.ToString() + " 条。";
            }
            if (FaileSave != 0)
            {
                Result = Result + "\n失败： " + FaileSave.ToString() + " 条。";
            }
            if (TagCount != 0)
            {
                Result = Result + "\n已退费禁止二次退费： " + TagCount.ToString() + " 条。";
            }
            MessageBox.Show(Result, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //生成账单
        protected virtual void ProductReceivable()
        {
            string mySql = "";
            // TA holds unbilled (status 0) readings of Meter_Type 3 items in the community that
            // have a previous reading, with usage as current minus previous. First readings
            // without a previous value are never billed, and unbilled readings from earlier saves
            // are picked up too.
            mySql += "select TA.Meter_Fee_ID,TA.Charging_Item_ID,TA.Room_ID,TA.Account_Month,TA.Befor_Date,TA.Now_Date,TA.Befor_Reading,TA.Now_Reading,Water_Amount,";
            mySql += "TB.Building_Area,暖表费用名称,基础热价,计量热价,关联退费ID,收取暖费名称,收费计算公式,收费单价,ISNULL(取暖已收金额,0) 取暖已收金额";
            mySql += " from(";
            mySql += "select Meter_Fee_ID, MR.Charging_Item_ID, Room_ID, Account_Month, Befor_Date, Now_Date, Befor_Reading, Now_Reading, Now_Reading - Befor_Reading as Water_Amount";
            mySql += " from E_Fee_Meter_Reading MR, E_Basic_Charging_Item CI";
            mySql += " where Befor_Reading IS Not Null and MR.Charging_Item_ID = CI.Charging_Item_ID and CI.Meter_Type = 3";
            mySql += " and Meter_Fee_Status = 0 and MR.Community_ID=" + Main.CommunityID ?? "";
            mySql += ") as TA left join (";//MR.Charging_Item_ID = CI.Charging_Item_ID and CI.Meter_Type = 3 是为了从收费项上确定暖表类别,排除其他收费标准
            // TB adds the room area, TC adds the item's base and metered heat prices and its
            // linked refund item id, TD adds that linked item's name, formula and price, and TE
            // adds the amount already received for the linked item under the selected tag.
            mySql += "select Room_ID, Building_Area from E_Basic_Info_Room";
            mySql += ") as TB on TA.Room_ID = TB.Room_ID left join(";
            mySql += "select Charging_Item_ID, Charging_Item_Name as '暖表费用名称', Charging_Item_BasicHotPrice '基础热价', Charging_Item_NumberHotPrice '计量热价', Charging_Item_TuiFeeID '关联退费ID'";
            mySql += " from E_Basic_Charging_Item where Meter_Type = 3";
            mySql += ") as TC on TA.Charging_Item_ID = TC.Charging_Item_ID left join(";
            mySql += "select Charging_Item_ID, Charging_Item_Name '收取暖费名称', Charging_Item_Formula '收费计算公式', Charging_Item_Price '收费单价'";
            mySql += " from E_Basic_Charging_Item";
            mySql += ") as TD on TC.关联退费ID = TD.Charging_Item_ID left join (";//关联退费ID
            mySql += "select distinct Room_ID,Charging_Item_ID,Fee_Amount '取暖已收金额'";
            mySql += " from E_Fee_Accounts_Receivable";
            mySql += " where Receive_Fee_Status = 1 and Receive_Fee_Void = 0 and Contact_ID = " + CmbTuiTag.SelectedValue.ToString() ?? "";
            mySql += ") as TE on TA.Room_ID = TE.Room_ID and TD.Charging_Item_ID=TE.Charging_Item_ID";
            DataTable dt = SQLHelper.GetDatatable(mySql);
            // Each returned reading becomes one receivable row.
            if (dt.Rows.Count > 0)
            {
                decimal Response = 0;
                int shouldnum = 0, sucelenum = 0, faielenum = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    shouldnum += 1;
                    // 第 i 列已收暖费金额
                    decimal TuiHotMoney = Convert.ToDecimal(dt.Rows[i]["取暖已收金额"].ToString());
                    // 第 i 列面积
                    decimal FBuildArea = Convert.ToDecimal(dt.Rows[i]["Building_Area"].ToString());
                    // 第 i 列基础热价
                    decimal DBasicHotPrice = Convert.ToDecimal(dt.Rows[i]["基础热价"].ToString());
                    // 第 i 列用量
                    decimal CWaterAmountB = Convert.ToDecimal(dt.Rows[i]["Water_Amount"].ToString());
                    // 第 i 列计量热价
                    decimal EPriceB = Convert.ToDecimal(dt.Rows[i]["计量热价"].ToString());
                    DataTable tbPointInfo = SQLHelper.GetPointInfoByChargeID(dt.Rows[i]["Charging_Item_ID"].ToString());
                    // Decimal places and rounding type come from the first configuration row for
                    // the item and are handed to InitForm.SetDecimalPointNew.
                    int ElectricSmallNumber = Convert.ToInt32(tbPointInfo.Rows[0]["Charging_Item_PointNumber"].ToString());//保留小数位
                    int PointType = Convert.ToInt32(tbPointInfo.Rows[0]["Charging_Item_PointType"].ToString());//取小数类型
                    #region 并入水表方法计算
                    // When an amount was already received, the charge is area × base price + usage
                    // × metered price − received. With area 100, base 20, usage 50 and metered 3,
                    // that is 2150; a received 2500 gives −350.
                    if (Convert.ToDecimal(dt.Rows[i]["取暖已收金额"].ToString()) != 0)//已退过费
                    {
                        // （首期金额 - 已收金额）总费用
                        Response = 0 - (TuiHotMoney - (FBuildArea * DBasicHotPrice + CWaterAmountB * EPriceB));
                        decimal RetureS = 0;
                        RetureS = InitForm.SetDecimalPointNew(Response.ToString(), ElectricSmallNumber, PointType);
                        Response = RetureS;
                    }
                    else//没有退过费
                    {
                        // With nothing received, the charge is the full 2150 from the same
                        // figures, before rounding.
                        Response = FBuildArea * DBasicHotPrice + CWaterAmountB * EPriceB;
                        decimal RetureS = 0;
                        RetureS = InitForm.SetDecimalPointNew(Response.ToString(), ElectricSmallNumber, PointType);
                        Response = RetureS;
                    }
                    // The Meter_Fee_ID goes in as Contact_ID, and the same rounded amount is used
                    // for both receivable and amount.
                    int result = SaveReceivableItem(dt.Rows[i]["Meter_Fee_ID"].ToString(), dt.Rows[i]["Charging_Item_ID"].ToString(), dt.Rows[i]["暖表费用名称"].ToString(),
                        dt.Rows[i]["Room_ID"].ToString(), dt.Rows[i]["Account_Month"].ToString(), dt.Rows[i]["Befor_Date"].ToString(), dt.Rows[i]["Now_Date"].ToString(), dt.Rows[i]["Befor_Reading"].ToString(), dt.Rows[i]["Now_Reading"].ToString(), dt.Rows[i]["Water_Amount"].ToString(), dt.Rows[i]["收费单价"].ToString(), Response.ToString(), Response.ToString());
                    #endregion
                    // Only a result of exactly 1 marks the reading billed; any other result leaves
                    // it at status 0, so the next run tries it again.
                    if (result == 1)
                    {
                        UpdateProStatus(dt.Rows[i][0].ToString());
                        sucelenum += 1;
                    }
                    else
                    {
                        faielenum += 1;
                    }
                }
                string TipsInfo = "";
                TipsInfo += "应生成： " + shouldnum.ToString() + " 条。";
                if (sucelenum != 0)
                {
                    TipsInfo = TipsInfo + "\n成功： " + sucelenum.ToString() + " 条。";
                }
                if (faielenum != 0)
                {
                    TipsInfo = TipsInfo + "\n失败： " + faielenum.ToString() + " 条。";
                }
                MessageBox.Show(TipsInfo, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("没有需要生成应收的明细！","消息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        //保存单条账单明细
        protected int SaveReceivableItem(string ContactID, string ChargeID, string ChargeName, string RoomID, string AccountMonth,string AccountSDate,
            string AccountEdate, string StartReading, string ThisReading, string MeterAmount, string ChargingPrice, string FeeReceivable, string FeeAmount)
        {
            // The name, month and dates are quote-escaped and quoted, while the id, reading,
            // amount and price strings are inserted unquoted as numbers.
            sqlstr = "insert into E_Fee_Accounts_Receivable(Contact_ID,Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_Edate,Start_Reading,This_Reading,Meter_Amount,"
    + "Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID)values(" + ContactID + "," + ChargeID + ",'" + (ChargeName ?? "").Replace("'", "''")
    + "'," + RoomID + ",'" + ToSqlText(AccountMonth) + "','" + ToSqlText(AccountSDate) + "','" + ToSqlText(AccountEdate) + "'," + StartReading + "," + ThisReading + "," + MeterAmount + "," + ChargingPrice + "," + FeeReceivable + " ,"
    + FeeAmount + ",'" + ToSqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID + ")";
            int SaveInsert = SQLHelper.Getcmd(sqlstr);
            return SaveInsert;
        }

        //更新生成状态
        protected void UpdateProStatus(string MeteFeeID)
        {
            // Status 1 takes the reading out of ProductReceivable's status-0 selection.
            sqlstr = "update E_Fee_Meter_Reading set Meter_Fee_Status=1 where Meter_Fee_ID=" + MeteFeeID;
            SQLHelper.Getcmd(sqlstr);
        }

        //数值单元格转为SQL数字文本
        protected static string ToSqlNumber(object value)
        {
            // Parses with the current culture and writes with the invariant culture, so the
            // decimal point is always '.'; empty or non-numeric text throws.
            return Convert.ToDecimal(value.ToString()).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        //字符串中的单引号转义
        protected static string ToSqlText(string value)
        {
            // Doubles each single quote, turning a'b into a''b, and treats null as an empty
            // string.
            return (value ?? "").Replace("'", "''");
        }

        //选择抄表日期
        private void TxtReadDate_ValueChanged(object sender, EventArgs e)
        {
            // Changing the read date moves the account month picker, which shows only year and
            // month, to the same date.
            TxtAccountMonth.Value = TxtReadDate.Value;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires Load, the grid events, the combo cascades and the buttons;
        /// btnsele, save, import and export start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HotMeterManage));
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
            this.CmbTuiTag = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.BtnSave = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtAccountMonth = new System.Windows.Forms.DateTimePicker();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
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
            this.cmbUnit.Location = new System.Drawing.Point(80, 118);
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
            this.btnsele.Location = new System.Drawing.Point(15, 345);
            this.btnsele.Name = "btnsele";
            this.btnsele.Size = new System.Drawing.Size(190, 27);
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
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.LblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTitle.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.LblTitle.Location = new System.Drawing.Point(7, 17);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new System.Drawing.Size(557, 30);
            this.LblTitle.TabIndex = 1;
            this.LblTitle.Text = "暖表抄表单";
            this.LblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.lblpagetitle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpagetitle.Location = new System.Drawing.Point(241, 596);
            this.lblpagetitle.Name = "lblpagetitle";
            this.lblpagetitle.Size = new System.Drawing.Size(77, 19);
            this.lblpagetitle.TabIndex = 2;
            this.lblpagetitle.Text = "共 0 条数据";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(10, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "选择仪表";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CmbTuiTag);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.BtnSave);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.TxtAccountMonth);
            this.groupBox3.Controls.Add(this.cmbRoom);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.TxtReadDate);
            this.groupBox3.Controls.Add(this.btnsele);
            this.groupBox3.Controls.Add(this.CmbCharge);
            this.groupBox3.Controls.Add(this.cmbUnit);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbFloor);
            this.groupBox3.Location = new System.Drawing.Point(10, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(222, 428);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // CmbTuiTag
            // 
            this.CmbTuiTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTuiTag.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbTuiTag.FormattingEnabled = true;
            this.CmbTuiTag.Location = new System.Drawing.Point(80, 298);
            this.CmbTuiTag.Name = "CmbTuiTag";
            this.CmbTuiTag.Size = new System.Drawing.Size(125, 25);
            this.CmbTuiTag.TabIndex = 47;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(11, 300);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 20);
            this.label23.TabIndex = 46;
            this.label23.Text = "暖费标签";
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSave.Enabled = false;
            this.BtnSave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnSave.Location = new System.Drawing.Point(15, 386);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(190, 27);
            this.BtnSave.TabIndex = 43;
            this.BtnSave.Text = "保存数据";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(10, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 43;
            this.label7.Text = "选择房间";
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
            // cmbRoom
            // 
            this.cmbRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRoom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbRoom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbRoom.ForeColor = System.Drawing.Color.Black;
            this.cmbRoom.FormattingEnabled = true;
            this.cmbRoom.Location = new System.Drawing.Point(80, 163);
            this.cmbRoom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cmbRoom.Name = "cmbRoom";
            this.cmbRoom.Size = new System.Drawing.Size(125, 25);
            this.cmbRoom.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(10, 255);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 45;
            this.label5.Text = "账务月份";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 40;
            this.label2.Text = "选择楼座";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(10, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 42;
            this.label4.Text = "抄表日期";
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
            this.groupBox4.Controls.Add(this.btnclose);
            this.groupBox4.Controls.Add(this.BtnExport);
            this.groupBox4.Controls.Add(this.BtnImport);
            this.groupBox4.Location = new System.Drawing.Point(10, 444);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(222, 146);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            // 
            // HotMeterManage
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
            this.Name = "HotMeterManage";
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
