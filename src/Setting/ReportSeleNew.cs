/*
 * Provides the advanced query dialog that report forms open to narrow their data by the
 * ChargeDivide, Charge, Floor, User and ReceiveType lists, four status and channel combos, one
 * room and one receipt. The owner sets CID, PageName and the current filter fields before showing
 * it. On load, the Bind methods query the database to build the checkbox panels and combo tables,
 * the Set methods restore the incoming filters, and SetEnableControl greys out what the named
 * report does not use. On confirm, refreshwindow turns the controls back into strings, copies them
 * onto the owner chosen by PageName, calls its Refresh_Method and closes.
 */
using System;


using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    public partial class ReportSeleNew : Form
    {
        /// <summary>
        /// Community id pasted unquoted into the SQL of BindCharge, BindFloor, BindUser,
        /// GetRoomList and GetChargeRecordList, so it must hold a numeric value before the form
        /// loads. The ChargeDivide, ReceiveType and channel lists are read without it and show the
        /// same rows for every community.
        /// </summary>
        public string CID = "";
        /// <summary>
        /// Report key compared by exact string in both SetEnableControl and refreshwindow. It
        /// decides which criteria are disabled and which form type this.Owner is cast to. A value
        /// matching no branch leaves every control enabled, and confirm then stores the selections
        /// in these fields without notifying any owner or closing the dialog.
        /// </summary>
        public string PageName = "";
        /// <summary>
        /// Filter state passed in from the owner and back out again. Panel fields hold a list such
        /// as ('3','7') or an empty string. UserID holds user names in that same form, not ids. The
        /// four combo fields hold "-1" for the all entry or an integer string. RoomID and
        /// ChargeRecordID hold a single id or an empty string. The owner has to assign all of them
        /// before Load, which feeds them straight into Replace, comparisons and Convert.ToInt32.
        /// </summary>
        public string ChargeDivideID,ChargeID,FloorID,RoomID,ChargeRecordID,AccountStatusID,BillStatusID,DepositStatusID,UserID,ReceiveTypeID,AccountTypeID;

        /// <summary>
        /// Only builds the designer controls. The checkboxes and combo tables that depend on the
        /// database are created in the Load handler, after the owner has set CID, PageName and the
        /// filter fields.
        /// </summary>
        public ReportSeleNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bind first, restore second, disable last. Each later step works on controls or data
        /// sources that the earlier step creates, so reordering these calls would leave panels or
        /// combos empty when they are matched or disabled.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            BindChargeDivide();
            BindCharge();
            BindFloor();
            BindUser();
            BindReceiveType();
            BindCmbAccountType();
            BindCmbAccountStatus();
            BindCmbChargeRecordStatus();
            BindCmbDepositStatus();

            // Runs after the Bind calls because it matches against the checkboxes they just
            // created; against an empty panel nothing would be ticked. The user panel goes through
            // the Name variant because UserID carries the Text of each box, not its id.
            this.SetPanelDefaultValue(this.PanelChargeDivide, this.ChargeDivideID);
            this.SetPanelDefaultValue(this.PanelCharge, this.ChargeID);
            this.SetPanelDefaultValue(this.PanelFloor, this.FloorID);
            this.SetPanelDefaultValueName(this.PanelUser, this.UserID);
            this.SetPanelDefaultValue(this.PanelReceiveType, this.ReceiveTypeID);

            // The combos are restored only after their DataSource is bound, since SelectedValue
            // can only match a row that exists. Each incoming value has to be "-1" or an integer
            // string that appears in that combo's table.
            this.SetCmbDefaultValue(this.CmbAccountStatus, this.AccountStatusID);
            this.SetCmbDefaultValue(this.CmbChargeRecordStatus, this.BillStatusID);
            this.SetCmbDefaultValue(this.CmbDepositStatus, this.DepositStatusID);
            this.SetCmbDefaultValue(this.CmbAccountType, this.AccountTypeID);

            // Room and receipt need a database lookup to turn the stored id back into the display
            // text the user saw when picking it.
            this.SetRoomValue(this.RoomID);
            this.SetChargeRecordValue(this.ChargeRecordID);

            // Comes last so its loops reach the checkboxes now sitting in the panels. Run before
            // the Bind calls, it would disable only the designer controls and leave every later
            // checkbox enabled.
            this.SetEnableControl();
        }

        /// <summary>
        /// Fills the channel combo from Sys_Channel in id order and puts a synthetic all row in
        /// front of it. ValueMember is Channel_ID, so the selected value that refreshwindow passes
        /// on is a channel id or -1.
        /// </summary>
        private void BindCmbAccountType()
        {
            string SQLStr = "";
            SQLStr = "select Channel_ID,Channel_Name from Sys_Channel order by Channel_ID Asc";
            DataTable DT = SQLHelper.GetDatatable(SQLStr);
            // The -1 row inserted at index 0 is the all entry. SetCmbDefaultValue and BtnClear
            // select it by index 0, and when it stays selected refreshwindow hands "-1" to the
            // owner.
            DataRow Row = DT.NewRow();
            Row["Channel_ID"] = "-1";
            Row["Channel_Name"] = "全部途径";
            DT.Rows.InsertAt(Row, 0);
            this.CmbAccountType.DataSource = DT;
            this.CmbAccountType.DisplayMember = "Channel_Name";
            this.CmbAccountType.ValueMember = "Channel_ID";
        }

        /// <summary>
        /// Builds a fixed three-row table in memory with no database call. The strings assigned to
        /// the Int32 ID column are converted by DataRow on assignment, so the combo values are the
        /// ints -1, 0 and 1. That is why SetCmbDefaultValue converts its string before setting
        /// SelectedValue.
        /// </summary>
        private void BindCmbAccountStatus()
        {
            DataTable DT = new DataTable();
            DataColumn Column1 = new DataColumn("ID", typeof(System.Int32));
            DataColumn Column2 = new DataColumn("Name", typeof(System.String));
            DT.Columns.Add(Column1);
            DT.Columns.Add(Column2);
            DataRow Row1 = DT.NewRow();
            Row1["ID"] = "-1";
            Row1["Name"] = "全部状态";
            // InsertAt with positions 0, 1 and 2 on a new table keeps the rows in -1, 0, 1 order.
            // This keeps the all row at index 0, where the index-based resets expect it.
            DT.Rows.InsertAt(Row1, 0);
            DataRow Row2 = DT.NewRow();
            Row2["ID"] = "0";
            Row2["Name"] = "未结算";
            DT.Rows.InsertAt(Row2, 1);
            DataRow Row3 = DT.NewRow();
            Row3["ID"] = "1";
            Row3["Name"] = "已结算";
            DT.Rows.InsertAt(Row3, 2);

            this.CmbAccountStatus.DataSource = DT;
            this.CmbAccountStatus.DisplayMember = "Name";
            this.CmbAccountStatus.ValueMember = "ID";
        }

        /// <summary>
        /// Same fixed -1/0/1 table as BindCmbAccountStatus, used for the receipt status combo.
        /// refreshwindow sends its value to the owner as BillStatusID.
        /// </summary>
        private void BindCmbChargeRecordStatus()
        {
            DataTable DT = new DataTable();
            DataColumn Column1 = new DataColumn("ID", typeof(System.Int32));
            DataColumn Column2 = new DataColumn("Name", typeof(System.String));
            DT.Columns.Add(Column1);
            DT.Columns.Add(Column2);
            DataRow Row1 = DT.NewRow();
            Row1["ID"] = "-1";
            Row1["Name"] = "全部状态";
            DT.Rows.InsertAt(Row1, 0);
            DataRow Row2 = DT.NewRow();
            Row2["ID"] = "0";
            Row2["Name"] = "正常";
            DT.Rows.InsertAt(Row2, 1);
            DataRow Row3 = DT.NewRow();
            Row3["ID"] = "1";
            Row3["Name"] = "已作废";
            DT.Rows.InsertAt(Row3, 2);

            this.CmbChargeRecordStatus.DataSource = DT;
            this.CmbChargeRecordStatus.DisplayMember = "Name";
            this.CmbChargeRecordStatus.ValueMember = "ID";
        }

        /// <summary>
        /// Same fixed -1/0/1 table again, for the deposit status combo. Several report branches in
        /// SetEnableControl disable this combo, but its value is still returned.
        /// </summary>
        private void BindCmbDepositStatus()
        {
            DataTable DT = new DataTable();
            DataColumn Column1 = new DataColumn("ID", typeof(System.Int32));
            DataColumn Column2 = new DataColumn("Name", typeof(System.String));
            DT.Columns.Add(Column1);
            DT.Columns.Add(Column2);
            DataRow Row1 = DT.NewRow();
            Row1["ID"] = "-1";
            Row1["Name"] = "全部状态";
            DT.Rows.InsertAt(Row1, 0);
            DataRow Row2 = DT.NewRow();
            Row2["ID"] = "0";
            Row2["Name"] = "未退";
            DT.Rows.InsertAt(Row2, 1);
            DataRow Row3 = DT.NewRow();
            Row3["ID"] = "1";
            Row3["Name"] = "已退";
            DT.Rows.InsertAt(Row3, 2);

            this.CmbDepositStatus.DataSource = DT;
            this.CmbDepositStatus.DisplayMember = "Name";
            this.CmbDepositStatus.ValueMember = "ID";
        }

        /// <summary>
        /// Adds one AutoSize CheckBox per row to PanelChargeDivide. The row id goes into Name and
        /// the label into Text, and GetCheckedID and SetPanelDefaultValue later depend on that
        /// Name. Rows stack 30 pixels apart starting at (10,10), so the fourth box sits at y=100.
        /// With the panel 515 pixels high, AutoScroll shows a scroll bar once boxes run past the
        /// bottom. An empty result leaves the panel empty, and every later loop over it does
        /// nothing.
        /// </summary>
        private void BindChargeDivide()
        {
            string SQLStr = "";

            int Left = 10;
            int Top = 10;

            SQLStr = "select Charging_Divide_ID,Charging_Divide_Name from E_Basic_Charging_Divide order by Charging_Divide_ID ASC";
            DataTable DT = PropertyMS.DAL.SQLHelper.GetDatatable(SQLStr);
            int j = 0;
            if (DT.Rows.Count > 0)
            {
                decimal num;
                // The loop bound is simply the row count; with zero rows the surrounding if has
                // already skipped the loop.
                num = Convert.ToDecimal(DT.Rows.Count);
                for (int i = 0; i < num; i++)
                {
                    CheckBox CK = new CheckBox();
                    CK.AutoSize = true;
                    CK.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                    CK.ForeColor = Color.Black;
                    CK.Name = DT.Rows[i]["Charging_Divide_ID"].ToString();
                    CK.Text = DT.Rows[i]["Charging_Divide_Name"].ToString();
                    CK.Location = new System.Drawing.Point(Left, Top);
                    this.PanelChargeDivide.Controls.Add(CK);
                    j++;
                    Top = Top + 30;
                }
            }
        }

        /// <summary>
        /// Same layout as BindChargeDivide, filling PanelCharge with the current community's charge
        /// items in Charging_Item_Ord order. Items whose name matches the Not Like pattern get no
        /// box, so a preset ChargeID pointing at one of them has nothing to tick and is dropped on
        /// the next confirm.
        /// </summary>
        private void BindCharge()
        {
            string SQLStr = "";

            int Left = 10;
            int Top = 10;

            SQLStr = "select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Community_ID=" + this.CID + " and Charging_Item_Name Not Like '%淘汰%' order by Charging_Item_Ord ASC";
            DataTable DT = SQLHelper.GetDatatable(SQLStr);
            int j = 0;
            if (DT.Rows.Count > 0)
            {
                decimal num;
                num = Convert.ToDecimal(DT.Rows.Count);
                for (int i = 0; i < num; i++)
                {
                    CheckBox CK = new CheckBox();
                    CK.AutoSize = true;
                    CK.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                    CK.ForeColor = Color.Black;
                    CK.Name = DT.Rows[i]["Charging_Item_ID"].ToString();
                    CK.Text = DT.Rows[i]["Charging_Item_Name"].ToString();
                    CK.Location = new System.Drawing.Point(Left, Top);
                    this.PanelCharge.Controls.Add(CK);
                    j++;
                    Top = Top + 30;
                }
            }
        }

        /// <summary>
        /// Same layout again for PanelFloor, limited to CID's floors and ordered by Floor_Ord.
        /// Floor ids become the box names that GetCheckedID returns as FloorID.
        /// </summary>
        private void BindFloor()
        {
            string SQLStr = "";

            int Left = 10;
            int Top = 10;

            SQLStr = "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + this.CID + " order by Floor_Ord ASC";
            DataTable DT = SQLHelper.GetDatatable(SQLStr);
            int j = 0;
            if (DT.Rows.Count > 0)
            {
                decimal num;
                num = Convert.ToDecimal(DT.Rows.Count);
                for (int i = 0; i < num; i++)
                {
                    CheckBox CK = new CheckBox();
                    CK.AutoSize = true;
                    CK.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                    CK.ForeColor = Color.Black;
                    CK.Name = DT.Rows[i]["Floor_ID"].ToString();
                    CK.Text = DT.Rows[i]["Floor_Name"].ToString();
                    CK.Location = new System.Drawing.Point(Left, Top);
                    this.PanelFloor.Controls.Add(CK);
                    j++;
                    Top = Top + 30;
                }
            }
        }

        /// <summary>
        /// Lists only users linked to the community through Rel_Basic_User_Community. Name gets
        /// User_ID as in the other panels, but refreshwindow reads this panel with GetCheckedName,
        /// so the owner receives the Text values instead. Two ticked users with the same name
        /// produce the same entry twice in that list.
        /// </summary>
        private void BindUser()
        {
            string SQLStr = "";

            int Left = 10;
            int Top = 10;

            SQLStr = "select User_ID,User_Name from Sys_Basic_User where User_ID in (select User_ID from Rel_Basic_User_Community where Community_ID=" + this.CID + ") order by User_ID ASC";
            DataTable DT = SQLHelper.GetDatatable(SQLStr);
            int j = 0;
            if (DT.Rows.Count > 0)
            {
                decimal num;
                num = Convert.ToDecimal(DT.Rows.Count);
                for (int i = 0; i < num; i++)
                {
                    CheckBox CK = new CheckBox();
                    CK.AutoSize = true;
                    CK.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                    CK.ForeColor = Color.Black;
                    CK.Name = DT.Rows[i]["User_ID"].ToString();
                    CK.Text = DT.Rows[i]["User_Name"].ToString();
                    CK.Location = new System.Drawing.Point(Left, Top);
                    this.PanelUser.Controls.Add(CK);
                    j++;
                    Top = Top + 30;
                }
            }
        }

        /// <summary>
        /// Same layout for PanelReceiveType, read from E_Basic_ReceiveMoney for all communities and
        /// ordered by ReceiveMoney_Ord.
        /// </summary>
        private void BindReceiveType()
        {
            string SQLStr = "";

            int Left = 10;
            int Top = 10;

            SQLStr = "select ReceiveMoney_ID,ReceiveMoney_Name from E_Basic_ReceiveMoney order by ReceiveMoney_Ord ASC";
            DataTable DT = SQLHelper.GetDatatable(SQLStr);
            int j = 0;
            if (DT.Rows.Count > 0)
            {
                decimal num;
                num = Convert.ToDecimal(DT.Rows.Count);
                for (int i = 0; i < num; i++)
                {
                    CheckBox CK = new CheckBox();
                    CK.AutoSize = true;
                    CK.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular);
                    CK.ForeColor = Color.Black;
                    CK.Name = DT.Rows[i]["ReceiveMoney_ID"].ToString();
                    CK.Text = DT.Rows[i]["ReceiveMoney_Name"].ToString();
                    CK.Location = new System.Drawing.Point(Left, Top);
                    this.PanelReceiveType.Controls.Add(CK);
                    j++;
                    Top = Top + 30;
                }
            }
        }

        /// <summary>
        /// Walks the panel's controls in the order they were added, collects the Name of each
        /// ticked CheckBox, and joins them as a quoted, comma-separated list in parentheses.
        /// Ticking boxes named 3 and 7 gives ('3','7'), one box gives ('3'), and none gives an
        /// empty string. Only Checked is tested, so ticked boxes in a disabled section are still
        /// included.
        /// </summary>
        private string GetCheckedID(Panel PanelName)
        {
            DataTable DT = new DataTable();
            DataColumn DC = null;
            DC = DT.Columns.Add("ID", Type.GetType("System.String"));
            foreach (object c in PanelName.Controls)
            {
                CheckBox CK = c as CheckBox;
                if (CK != null)
                {
                    if (CK.Checked)
                    {
                        DataRow Row = DT.NewRow();
                        Row["ID"] = CK.Name;
                        DT.Rows.Add(Row);
                    }
                }
            }

            string Result = "";

            if (DT.Rows.Count > 0)
            {
                // The first entry opens the list without a leading comma. Each later entry is
                // prefixed by one, and the closing parenthesis is added only when at least one row
                // exists.
                Result = "(" + "'" + Convert.ToString(DT.Rows[0][0]) + "'";
                for (int i = 1; i < DT.Rows.Count; i++)
                {
                    Result += "," + "'" + Convert.ToString(DT.Rows[i][0]) + "'";
                }
                Result += ")";
            }

            return Result;
        }

        /// <summary>
        /// Same join as GetCheckedID, but over each ticked box's Text; it is used for the user
        /// panel only. The result round-trips through SetPanelDefaultValueName only for names
        /// without commas, quotes or parentheses, because that method strips or splits on those
        /// characters.
        /// </summary>
        private string GetCheckedName(Panel PanelName)
        {
            DataTable DT = new DataTable();
            DataColumn DC = null;
            DC = DT.Columns.Add("Name", Type.GetType("System.String"));
            foreach (object c in PanelName.Controls)
            {
                CheckBox CK = c as CheckBox;
                if (CK != null)
                {
                    if (CK.Checked)
                    {
                        DataRow Row = DT.NewRow();
                        Row["Name"] = CK.Text;
                        DT.Rows.Add(Row);
                    }
                }
            }

            string Result = "";

            if (DT.Rows.Count > 0)
            {
                Result = "(" + "'" + Convert.ToString(DT.Rows[0][0]) + "'";
                for (int i = 1; i < DT.Rows.Count; i++)
                {
                    Result += "," + "'" + Convert.ToString(DT.Rows[i][0]) + "'";
                }
                Result += ")";
            }

            return Result;
        }

        /// <summary>
        /// Inverse of GetCheckedID. It strips parentheses and quotes from a list like ('3','7') to
        /// get 3,7, splits on commas, and ticks every box whose Name equals an entry. It only ever
        /// ticks, so unlisted boxes keep their current state, which after Bind is unchecked. An
        /// empty string unticks every box instead. Every control is treated as a CheckBox, which
        /// holds because only the Bind methods add controls to these panels.
        /// </summary>
        private void SetPanelDefaultValue(Panel PanelName, string IDStr)
        {
            if (IDStr != "")
            {
                IDStr = IDStr.Replace("(", "").Replace(")", "").Replace("'", "");
                string[] IDList = IDStr.Split(',');
                foreach (object c in PanelName.Controls)
                {
                    CheckBox CK = c as CheckBox;
                    for (int i = 0; i < IDList.Length; i++)
                    {
                        if (CK.Name == IDList[i])
                        {
                            CK.Checked = true;
                        }
                    }
                }
            }
            else
            {
                foreach (object c in PanelName.Controls)
                {
                    CheckBox CK = c as CheckBox;
                    CK.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same as SetPanelDefaultValue but compares against Text, matching the names
        /// GetCheckedName produced. For example, ('A','B') becomes A and B and ticks the boxes
        /// showing exactly those names. A name that BindUser no longer lists simply finds no box
        /// and drops out at the next confirm.
        /// </summary>
        private void SetPanelDefaultValueName(Panel PanelName, string NameStr)
        {
            if (NameStr != "")
            {
                NameStr = NameStr.Replace("(", "").Replace(")", "").Replace("'", "");
                string[] NameList = NameStr.Split(',');
                foreach (object c in PanelName.Controls)
                {
                    CheckBox CK = c as CheckBox;
                    for (int i = 0; i < NameList.Length; i++)
                    {
                        if (CK.Text == NameList[i])
                        {
                            CK.Checked = true;
                        }
                    }
                }
            }
            else
            {
                foreach (object c in PanelName.Controls)
                {
                    CheckBox CK = c as CheckBox;
                    CK.Checked = false;
                }
            }
        }

        /// <summary>
        /// "-1" is handled by index rather than value because the all row is first in every combo's
        /// table. Any other string is converted to int so it can match the integer ValueMember
        /// entries.
        /// </summary>
        private void SetCmbDefaultValue(ComboBox CmbName, string CmbID)
        {
            if (CmbID != "-1")
            {
                CmbName.SelectedValue = Convert.ToInt32(CmbID);   //值列为int，Mono不转换字符串
            }
            else
            {
                CmbName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the display text for a preset room id with the same joins and the same floor,
        /// unit, code, owner format as GetRoomList, so a restored room reads like a freshly picked
        /// one. The id is placed into the SQL unquoted and must be numeric. If no row comes back
        /// the text box stays empty, and refreshwindow then clears RoomID on confirm, because it
        /// treats empty text as no room.
        /// </summary>
        private void SetRoomValue(string Room_ID)
        {
            if (Room_ID != "")
            {
                this.RoomID = Room_ID;
                string SQLStr = "";
                SQLStr += "select Room_ID,Floor_Name+' '+Unit_Name+' '+Room_Code+' '+Room_Owner as Room_Name";
                SQLStr += " from(";
                SQLStr += "select Room_ID, Floor_ID, Unit_ID, Room_Code, Room_Owner, Room_Floor";
                SQLStr += " from E_Basic_Info_Room";
                SQLStr += " where Room_ID = " + Room_ID + "";
                SQLStr += ") as TA left join (";
                SQLStr += "select * from E_Basic_Info_Unit";
                SQLStr += ") as TB on TA.Unit_ID = TB.Unit_ID left join(";
                SQLStr += "select * from E_Basic_Info_Floor";
                SQLStr += ") as TC on TB.Floor_ID = TC.Floor_ID";
                DataTable DT = PropertyMS.DAL.SQLHelper.GetDatatable(SQLStr);
                if (DT.Rows.Count > 0)
                {
                    this.TxtSeleRoom.Text = DT.Rows[0]["Room_Name"].ToString();
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Looks up a preset receipt id and shows it as Room_Code followed by the receipt number,
        /// using the same alias that GetChargeRecordList binds, so the text matches what picking
        /// from LbRecord would show. Only the id filters this query, not CID. A missing row leaves
        /// the text empty, and refreshwindow then drops ChargeRecordID.
        /// </summary>
        private void SetChargeRecordValue(string Charge_Record_ID)
        {
            if (Charge_Record_ID != "")
            {
                this.ChargeRecordID = Charge_Record_ID;
                string SQLStr = "";
                SQLStr += "select Charge_Record_ID,Room_Code+' '+Charge_Record_No as Charge_Record_No";
                SQLStr += " from(";
                SQLStr += " select * from E_Fee_Charge_Record";
                SQLStr += " ) as TA left join (";
                SQLStr += " select * from E_Basic_Info_Room";
                SQLStr += " ) as TB on TA.Room_ID = TB.Room_ID";
                SQLStr += " where TA.Charge_Record_ID = " + Charge_Record_ID + "";
                DataTable DT = PropertyMS.DAL.SQLHelper.GetDatatable(SQLStr);
                if (DT.Rows.Count > 0)
                {
                    this.TxtSeleChargeRecord.Text = DT.Rows[0]["Charge_Record_No"].ToString();
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Ticks every box in the panel, enabled or not. Setting Checked from code raises no Click,
        /// so this does not re-enter the select-all handlers.
        /// </summary>
        private void SetAllChecked(Panel PanelName)
        {
            foreach (object c in PanelName.Controls)
            {
                CheckBox CK = c as CheckBox;
                CK.Checked = true;
            }
        }

        /// <summary>
        /// Unticks every box in the panel. BtnClear and the select-all handlers use it, and it also
        /// reaches boxes in sections SetEnableControl disabled.
        /// </summary>
        private void SetAllNoChecked(Panel PanelName)
        {
            foreach (object c in PanelName.Controls)
            {
                CheckBox CK = c as CheckBox;
                CK.Checked = false;
            }
        }

        /// <summary>
        /// Click is raised after the box has toggled its own Checked, so the handler reads the new
        /// state and copies it to every item. Ticking or unticking single items never updates this
        /// box, so it can show ticked while some items are not.
        /// </summary>
        private void CKChargeDivide_Click(object sender, EventArgs e)
        {
            if (CKChargeDivide.Checked)
            {
                this.SetAllChecked(this.PanelChargeDivide);
            }
            else
            {
                this.SetAllNoChecked(this.PanelChargeDivide);
            }
        }

        /// <summary>
        /// Same select-all toggle for PanelCharge.
        /// </summary>
        private void CKCharge_Click(object sender, EventArgs e)
        {
            if (CKCharge.Checked)
            {
                this.SetAllChecked(this.PanelCharge);
            }
            else
            {
                this.SetAllNoChecked(this.PanelCharge);
            }
        }

        /// <summary>
        /// Same select-all toggle for PanelFloor.
        /// </summary>
        private void CKFloor_Click(object sender, EventArgs e)
        {
            if (CKFloor.Checked)
            {
                this.SetAllChecked(this.PanelFloor);
            }
            else
            {
                this.SetAllNoChecked(this.PanelFloor);
            }
        }

        /// <summary>
        /// Same select-all toggle for PanelUser. Since that panel is read by name, this selects
        /// every user name listed for the community.
        /// </summary>
        private void CKUser_Click(object sender, EventArgs e)
        {
            if (CKUser.Checked)
            {
                this.SetAllChecked(this.PanelUser);
            }
            else
            {
                this.SetAllNoChecked(this.PanelUser);
            }
        }

        /// <summary>
        /// Same select-all toggle for PanelReceiveType.
        /// </summary>
        private void CKReceiveType_Click(object sender, EventArgs e)
        {
            if (CKReceiveType.Checked)
            {
                this.SetAllChecked(this.PanelReceiveType);
            }
            else
            {
                this.SetAllNoChecked(this.PanelReceiveType);
            }
        }

        /// <summary>
        /// KeyPress fires before the typed character reaches Text. This check therefore sees the
        /// text as it was and hides the suggestion list when the box was already blank.
        /// </summary>
        private void TxtSeleRoom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.TxtSeleRoom.Text.Trim() == "")
            {
                LbRoom.Visible = false;
            }
        }

        /// <summary>
        /// KeyUp runs after the edit, so blanking the box with Backspace or Delete hides the list
        /// here. Only Enter starts a search; typing alone never queries the database.
        /// </summary>
        private void TxtSeleRoom_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.TxtSeleRoom.Text.Trim() == "")
            {
                LbRoom.Visible = false;
            }

            if (e.KeyCode == Keys.Return)
            {
                if (this.TxtSeleRoom.Text.Trim() == "")
                {
                    LbRoom.Visible = false;
                }
                else
                {
                    // The trimmed text becomes a LIKE pattern in GetRoomList. RoomID itself is not
                    // touched until a row is picked, so editing the text without picking keeps the
                    // previous RoomID as long as the box is not left empty.
                    this.GetRoomList(Convert.ToString(this.TxtSeleRoom.Text.Trim()));
                }
            }
        }

        /// <summary>
        /// Searches the community's rooms whose code, owner or phone contains the text, returns at
        /// most 50 rows, and orders them by floor order, unit order, storey and code. Single quotes
        /// are doubled first so the text stays inside the '%...%' literals; for example, a'b
        /// becomes a''b. Room_Name joins floor, unit, code and owner with spaces, and that is what
        /// LbRoom displays.
        /// </summary>
        private void GetRoomList(string SeleInfo)
        {
            SeleInfo = SeleInfo.Replace("'", "''");
            string SQLStr = "";
            SQLStr += "select top 50 Room_ID,Floor_Name+' '+Unit_Name+' '+Room_Code+' '+Room_Owner as Room_Name,Room_Code,Floor_Ord,Unit_Ord,Room_Floor";
            SQLStr += " from(";
            SQLStr += "select Room_ID, Floor_ID, Unit_ID, Room_Code, Room_Owner, Room_Floor";
            SQLStr += " from E_Basic_Info_Room";
            SQLStr += " where Community_ID = " + this.CID + "";
            SQLStr += " and (Room_Code like '%" + SeleInfo + "%' or Room_Owner like '%" + SeleInfo + "%' or Tel like '%" + SeleInfo + "%')";
            SQLStr += ") as TA left join (";
            SQLStr += "select * from E_Basic_Info_Unit";
            SQLStr += ") as TB on TA.Unit_ID = TB.Unit_ID left join(";
            SQLStr += "select * from E_Basic_Info_Floor";
            SQLStr += ") as TC on TB.Floor_ID = TC.Floor_ID";
            SQLStr += " order by Floor_Ord Asc, Unit_Ord Asc, Room_Floor Asc, Room_Code";
            DataTable DT = PropertyMS.DAL.SQLHelper.GetDatatable(SQLStr);
            // A hit binds the table to LbRoom with Room_ID as value. It grows the one-row list to
            // 200 pixels so it lies over the controls beneath it, and it moves focus there so
            // arrow keys and Enter reach LbRoom_KeyUp.
            if (DT.Rows.Count > 0)
            {
                this.LbRoom.DataSource = DT;
                this.LbRoom.DisplayMember = "Room_Name";
                this.LbRoom.ValueMember = "Room_ID";
                this.LbRoom.Visible = true;
                this.LbRoom.Height = 200;
                this.LbRoom.Focus();
            }
            else
            {
                // With no hit, the text is cleared as well as the list hidden. A confirm right
                // after a failed search therefore resets RoomID to empty in refreshwindow.
                this.LbRoom.Visible = false;
                this.TxtSeleRoom.Text = "";
                MessageBox.Show("没有符合条件的业主", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Takes the clicked row's Room_ID as the new RoomID and copies its display text into the
        /// search box. It then hides the list and returns focus to the search box.
        /// </summary>
        private void LbRoom_Click(object sender, EventArgs e)
        {
            this.RoomID = this.LbRoom.SelectedValue.ToString();
            this.TxtSeleRoom.Text = this.LbRoom.Text.ToString();
            this.LbRoom.Visible = false;
            this.TxtSeleRoom.Focus();
        }

        /// <summary>
        /// Enter confirms the highlighted row the same way a click does. Other keys only move the
        /// selection inside the list and change nothing else.
        /// </summary>
        private void LbRoom_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.LbRoom.SelectedItem != null)
                {
                    this.RoomID = this.LbRoom.SelectedValue.ToString();
                    this.TxtSeleRoom.Text = this.LbRoom.Text.ToString();
                    this.LbRoom.Visible = false;
                    this.TxtSeleRoom.Focus();
                }
            }
        }

        /// <summary>
        /// Receipt counterpart of TxtSeleRoom_KeyPress: it sees the text before the key is applied
        /// and hides LbRecord when the box was blank.
        /// </summary>
        private void TxtSeleChargeRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.TxtSeleChargeRecord.Text.Trim() == "")
            {
                LbRecord.Visible = false;
            }
        }

        /// <summary>
        /// Receipt counterpart of TxtSeleRoom_KeyUp. The list hides once the box is emptied, and
        /// only Enter with non-blank text runs GetChargeRecordList.
        /// </summary>
        private void TxtSeleChargeRecord_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.TxtSeleChargeRecord.Text.Trim() == "")
            {
                LbRecord.Visible = false;
            }

            if (e.KeyCode == Keys.Return)
            {
                if (this.TxtSeleChargeRecord.Text.Trim() == "")
                {
                    LbRecord.Visible = false;
                }
                else
                {
                    this.GetChargeRecordList(Convert.ToString(this.TxtSeleChargeRecord.Text.Trim()));
                }
            }
        }

        /// <summary>
        /// Sets ChargeRecordID from the clicked row, shows its room-and-number text, hides the list
        /// and returns focus to the receipt box.
        /// </summary>
        private void LbRecord_Click(object sender, EventArgs e)
        {
            this.ChargeRecordID = this.LbRecord.SelectedValue.ToString();
            this.TxtSeleChargeRecord.Text = this.LbRecord.Text.ToString();
            this.LbRecord.Visible = false;
            this.TxtSeleChargeRecord.Focus();
        }

        /// <summary>
        /// Enter on a highlighted receipt row does the same as a click. Without a selected item,
        /// nothing changes.
        /// </summary>
        private void LbRecord_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.LbRecord.SelectedItem != null)
                {
                    this.ChargeRecordID = this.LbRecord.SelectedValue.ToString();
                    this.TxtSeleChargeRecord.Text = this.LbRecord.Text.ToString();
                    this.LbRecord.Visible = false;
                    this.TxtSeleChargeRecord.Focus();
                }
            }
        }

        /// <summary>
        /// Finds the community's receipts whose number or room code contains the text, after
        /// doubling single quotes, and orders them by id. There is no row cap here, so a short
        /// search text can bind every receipt of the community. The left join keeps receipts whose
        /// room row is absent, and the list shows Room_Code plus the receipt number under the
        /// Charge_Record_No alias.
        /// </summary>
        private void GetChargeRecordList(string SeleInfo)
        {
            SeleInfo = SeleInfo.Replace("'", "''");
            string SQLStr = "";
            SQLStr += "select Charge_Record_ID,Room_Code+' '+Charge_Record_No as Charge_Record_No";
            SQLStr += " from(";
            SQLStr += " select * from E_Fee_Charge_Record";
            SQLStr += " ) as TA left join (";
            SQLStr += " select * from E_Basic_Info_Room";
            SQLStr += " ) as TB on TA.Room_ID = TB.Room_ID";
            SQLStr += " where TA.Community_ID = " + this.CID + "";
            SQLStr += " and (Charge_Record_No like '%" + SeleInfo + "%' or Room_Code Like '%" + SeleInfo + "%')";
            SQLStr += " order by Charge_Record_ID Asc";
            DataTable DT = PropertyMS.DAL.SQLHelper.GetDatatable(SQLStr);
            if (DT.Rows.Count > 0)
            {
                this.LbRecord.DataSource = DT;
                this.LbRecord.DisplayMember = "Charge_Record_No";
                this.LbRecord.ValueMember = "Charge_Record_ID";
                this.LbRecord.Visible = true;
                this.LbRecord.Height = 200;
                this.LbRecord.Focus();
            }
            else
            {
                this.LbRecord.Visible = false;
                this.TxtSeleChargeRecord.Text = "";
                MessageBox.Show("没有符合条件的收据", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Closing here writes nothing back to the owner, so its filter fields keep the values they
        /// had before the dialog opened; apart from the log call, nothing else happens.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("高级查询", "关闭");
            this.Close();
        }

        /// <summary>
        /// Confirm logs first. refreshwindow then copies the selections to the owner and closes the
        /// dialog when PageName names a known report.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("高级查询", "确定");
            this.refreshwindow();
        }

        /// <summary>
        /// Disables the criteria that the report named by PageName does not use. AllReport and
        /// unknown names keep everything enabled. Controls are only ever disabled here, never
        /// re-enabled. Disabling leaves Checked and SelectedValue unchanged, so a preset filter in
        /// a greyed-out section is still collected and handed back by refreshwindow.
        /// </summary>
        private void SetEnableControl()
        {
            if (this.PageName == "BusinessReport")
            {
                // Most payment-style reports lock the three status combos and leave every panel,
                // the channel combo and both search boxes open.
                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "RoomChargeReport")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "MonthReport")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "AllReport")
            {
            }
            else if (this.PageName == "ChargeReport")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "ChargeItemReport")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "ArrearsReport")
            {
                // Looping over the title panel disables its select-all box and label, and looping
                // over the list panel disables each bound checkbox. Both are needed, because
                // select-all drives SetAllChecked, which would still tick greyed items if only the
                // list were disabled.
                foreach (Control c in this.PanelReceiveTypeTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelReceiveType.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUserTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUser.Controls)
                {
                    c.Enabled = false;
                }

                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                // The arrears-type reports also lock the channel combo, along with the ReceiveType
                // and User sections above.
                this.CmbAccountType.Enabled = false;

                // The receipt search box is disabled, but any ChargeRecordID and text preset by
                // SetChargeRecordValue remain and are still returned on confirm.
                this.TxtSeleChargeRecord.Enabled = false;
            }
            else if (this.PageName == "ArrearsItemReport")
            {
                foreach (Control c in this.PanelReceiveTypeTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelReceiveType.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUserTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUser.Controls)
                {
                    c.Enabled = false;
                }

                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                this.CmbAccountType.Enabled = false;

                this.TxtSeleChargeRecord.Enabled = false;
            }
            else if (this.PageName == "ArrearsDetailedReport")
            {
                foreach (Control c in this.PanelReceiveTypeTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelReceiveType.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUserTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUser.Controls)
                {
                    c.Enabled = false;
                }

                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                this.CmbAccountType.Enabled = false;

                this.TxtSeleChargeRecord.Enabled = false;
            }
            else if (this.PageName == "BalanceItemReport")
            {
                // This branch locks the ChargeDivide and Charge sections instead and leaves
                // CmbChargeRecordStatus and CmbAccountType editable.
                foreach (Control c in this.PanelChargeDivideTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelChargeDivide.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelChargeTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelCharge.Controls)
                {
                    c.Enabled = false;
                }

                this.CmbAccountStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "ChargeRateReport")
            {
                // Only the account and deposit combos are locked here, so receipt status remains a
                // usable filter for this report.
                this.CmbAccountStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "BillReport")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "BillProofManagent")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
            }
            else if (this.PageName == "BillItemReport")
            {
                // BillItemReport locks just the deposit combo, keeping the account status filter
                // that most other reports disable.
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "ArrearsNoticeReport")
            {
                foreach (Control c in this.PanelReceiveTypeTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelReceiveType.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUserTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUser.Controls)
                {
                    c.Enabled = false;
                }

                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                this.CmbAccountType.Enabled = false;

                this.TxtSeleChargeRecord.Enabled = false;
            }
            else if (this.PageName == "RoomMonthFeeReport")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "BalanceReport")
            {
                // BalanceReport disables every checkbox section except floors, plus all four
                // combos. Building, room and receipt are the only filters the user can still
                // change.
                foreach (Control c in this.PanelChargeDivideTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelChargeDivide.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelChargeTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelCharge.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelReceiveTypeTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelReceiveType.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUserTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUser.Controls)
                {
                    c.Enabled = false;
                }

                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                this.CmbAccountType.Enabled = false;
            }
            else if (this.PageName == "DiscountReport")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
            }
            else if (this.PageName == "RoomMeteReport")
            {
                this.CmbDepositStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
            }
            else if (this.PageName == "ReceiptReport")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
            }
            else if (this.PageName == "DepositReport")
            {
                // DepositReport keeps CmbDepositStatus and CmbAccountType open while locking the
                // ChargeDivide and Charge sections and the other two status combos.
                foreach (Control c in this.PanelChargeDivideTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelChargeDivide.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelChargeTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelCharge.Controls)
                {
                    c.Enabled = false;
                }

                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
            }
            else if (this.PageName == "MonthArrearsReport")
            {
                foreach (Control c in this.PanelReceiveTypeTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelReceiveType.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUserTitle.Controls)
                {
                    c.Enabled = false;
                }

                foreach (Control c in this.PanelUser.Controls)
                {
                    c.Enabled = false;
                }

                this.CmbAccountStatus.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                this.CmbAccountType.Enabled = false;

                this.TxtSeleChargeRecord.Enabled = false;
            }
            else if (this.PageName == "ChargeAnalysisReport")
            {
                // The two analysis reports lock all four combos and the receipt search. Every
                // checkbox section and the room search stay open.
                this.CmbAccountStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                this.CmbAccountType.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.TxtSeleChargeRecord.Enabled = false;
            }
            else if (this.PageName == "ReceivableAnalysisReport")
            {
                this.CmbAccountStatus.Enabled = false;
                this.CmbDepositStatus.Enabled = false;
                this.CmbAccountType.Enabled = false;
                this.CmbChargeRecordStatus.Enabled = false;
                this.TxtSeleChargeRecord.Enabled = false;
            }
        }

        /// <summary>
        /// Reads every control back into the filter fields, then pushes the same eleven values onto
        /// the owner form, calls its Refresh_Method, and closes. Each branch casts this.Owner to
        /// the report type named by PageName. The dialog therefore has to be shown with an owner
        /// whose actual type matches that name.
        /// </summary>
        private void refreshwindow()
        {
            this.ChargeDivideID = this.GetCheckedID(this.PanelChargeDivide);
            this.ChargeID = this.GetCheckedID(this.PanelCharge);
            this.FloorID = this.GetCheckedID(this.PanelFloor);
            // Users are returned by name through GetCheckedName, the same form
            // SetPanelDefaultValueName expects when the dialog is opened again.
            this.UserID = this.GetCheckedName(this.PanelUser);
            this.ReceiveTypeID = this.GetCheckedID(this.PanelReceiveType);

            // The combo values are ints, so they reach the owner as strings such as "-1", "0" or
            // "1". CmbAccountType gives a channel id or "-1".
            this.AccountStatusID = this.CmbAccountStatus.SelectedValue.ToString();
            this.BillStatusID = this.CmbChargeRecordStatus.SelectedValue.ToString();
            this.DepositStatusID = this.CmbDepositStatus.SelectedValue.ToString();
            this.AccountTypeID = this.CmbAccountType.SelectedValue.ToString();

            // Empty text means no room, whatever RoomID held. Non-empty text keeps the RoomID from
            // the last pick or preset, even if the text was edited afterwards.
            if (this.TxtSeleRoom.Text.Trim() == "")
            {
                this.RoomID = "";
            }

            // Same rule for the receipt: only a blank receipt box clears ChargeRecordID.
            if (this.TxtSeleChargeRecord.Text.Trim() == "")
            {
                this.ChargeRecordID = "";
            }

            // Every branch copies the same fields in the same order and calls Refresh_Method only
            // after all of them are set. The owner therefore refreshes with the complete new
            // filter set while this dialog is still open, and the dialog closes afterwards.
            if (this.PageName == "BusinessReport")
            {
                BusinessReport F = (BusinessReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "RoomChargeReport")
            {
                RoomChargeReport F = (RoomChargeReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "MonthReport")
            {
                MonthReport F = (MonthReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "AllReport")
            {
                // AllReport is the one report for which SetEnableControl disabled nothing, so
                // every value it receives comes from a control the user could change.
                AllReport F = (AllReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ChargeReport")
            {
                ChargeReport F = (ChargeReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ChargeItemReport")
            {
                ChargeItemReport F = (ChargeItemReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ArrearsReport")
            {
                // For the arrears reports, ReceiveTypeID, UserID, the combo values and
                // ChargeRecordID are whatever was preset or left at load, since those controls
                // were disabled.
                ArrearsReport F = (ArrearsReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ArrearsItemReport")
            {
                ArrearsItemReport F = (ArrearsItemReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ArrearsDetailedReport")
            {
                ArrearsDetailedReport F = (ArrearsDetailedReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "BalanceItemReport")
            {
                BalanceItemReport F = (BalanceItemReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ChargeRateReport")
            {
                ChargeRateReport F = (ChargeRateReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "BillReport")
            {
                BillReport F = (BillReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "BillProofManagent")
            {
                BillProofManagent F = (BillProofManagent)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "BillItemReport")
            {
                BillItemReport F = (BillItemReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ArrearsNoticeReport")
            {
                ArrearsNoticeReport F = (ArrearsNoticeReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "RoomMonthFeeReport")
            {
                RoomMonthFeeReport F = (RoomMonthFeeReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "BalanceReport")
            {
                // For BalanceReport, the ChargeDivide, Charge, User and ReceiveType lists are
                // passed back exactly as the owner preset them, because those sections could not
                // be edited.
                BalanceReport F = (BalanceReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "DiscountReport")
            {
                DiscountReport F = (DiscountReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "RoomMeteReport")
            {
                RoomMeteReport F = (RoomMeteReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ReceiptReport")
            {
                ReceiptReport F = (ReceiptReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "DepositReport")
            {
                // DepositReport is one of the few targets whose DepositStatusID can change in this
                // dialog, since its deposit combo stays enabled.
                DepositReport F = (DepositReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "MonthArrearsReport")
            {
                MonthArrearsReport F = (MonthArrearsReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ChargeAnalysisReport")
            {
                ChargeAnalysisReport F = (ChargeAnalysisReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
            else if (this.PageName == "ReceivableAnalysisReport")
            {
                ReceivableAnalysisReport F = (ReceivableAnalysisReport)this.Owner;
                F.ChargeDivideID = this.ChargeDivideID;
                F.ChargeID = this.ChargeID;
                F.FloorID = this.FloorID;
                F.UserID = this.UserID;
                F.ReceiveTypeID = this.ReceiveTypeID;

                F.AccountStatusID = this.AccountStatusID;
                F.BillStatusID = this.BillStatusID;
                F.DepositStatusID = this.DepositStatusID;
                F.AccountTypeID = this.AccountTypeID;

                F.RoomID = this.RoomID;
                F.ChargeRecordID = this.ChargeRecordID;

                F.Refresh_Method();

                this.Close();
            }
        }

        /// <summary>
        /// Resets the dialog to no filters without closing it or touching the owner; the cleared
        /// values reach the owner only if the user then confirms. It also unticks boxes in sections
        /// SetEnableControl disabled, so it is the only way here to drop presets there.
        /// </summary>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("高级查询", "清空");
            // Each select-all box and its panel are reset separately. Setting Checked from code
            // raises no Click, so unticking the select-all box alone would leave the panel items
            // ticked.
            this.CKChargeDivide.Checked = false;
            this.SetAllNoChecked(this.PanelChargeDivide);
            this.CKCharge.Checked = false;
            this.SetAllNoChecked(this.PanelCharge);
            this.CKFloor.Checked = false;
            this.SetAllNoChecked(this.PanelFloor);
            this.CKUser.Checked = false;
            this.SetAllNoChecked(this.PanelUser);
            this.CKReceiveType.Checked = false;
            this.SetAllNoChecked(this.PanelReceiveType);

            // Index 0 is the -1 all row in every combo, so all four combo fields become "-1" on
            // the next confirm.
            this.CmbAccountStatus.SelectedIndex = 0;
            this.CmbChargeRecordStatus.SelectedIndex = 0;
            this.CmbDepositStatus.SelectedIndex = 0;
            this.CmbAccountType.SelectedIndex = 0;

            // Both the ids and their texts are cleared, so the fields are empty at once rather
            // than only after refreshwindow finds the boxes blank.
            this.RoomID = "";
            this.TxtSeleRoom.Text = "";
            this.ChargeRecordID = "";
            this.TxtSeleChargeRecord.Text = "";
        }
    }
}
