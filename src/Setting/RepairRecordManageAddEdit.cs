using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 报修单新增/修改/查看
    /// </summary>
    public class RepairRecordManageAddEdit : Form
    {
        public string FormType = "";
        public string EditID = "";
        public string SourceType = "";

        private GroupBox groupBox1;
        private ComboBox CmbFloor, CmbUnit, CmbRoom, CmbRepairType, CmbRepairAttribute, CmbInType;
        private TextBox TxtOwner, TxtTel, TxtReason;
        private DateTimePicker TxtRepairDate, TxtAppointmentDate;
        private Button btnsave, btnclose;

        public RepairRecordManageAddEdit()
        {
            InitializeComponent();
        }

        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            BindCmb(CmbFloor, "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=@ID order by Floor_Ord Asc", Main.CommunityID, "选择楼座");
            BindCmb(CmbRepairType, "select Repair_Type_ID,Repair_Type_Title from U_Basic_Repair_Type order by Repair_Type_Index Asc", null, "选择类型");
            BindCmb(CmbRepairAttribute, "select RepairAttribute_ID,RepairAttribute_Name from Sys_RepairAttribute order by RepairAttribute_ID Asc", null, "选择属性");
            BindCmb(CmbInType, "select InType_ID,InType_Name from Sys_InType order by InType_ID Asc", null, "选择途径");
            if (FormType != "新增")
            {
                getdata();
            }
            if (FormType == "查看")
            {
                btnsave.Enabled = false;
                groupBox1.Enabled = false;
            }
        }

        //绑定下拉列表，首行为“选择”占位（值0）
        private void BindCmb(ComboBox cmb, string sql, string id, string tip)
        {
            DataTable dt = id == null ? SQLHelper.GetDatatable(sql) : SQLHelper.GetDatatable(sql, new SqlParameter("@ID", id));
            if (dt.Columns.Count < 2)
            {
                dt = new DataTable();
                dt.Columns.Add("ID");
                dt.Columns.Add("Name");
            }
            DataRow dr = dt.NewRow();
            dr[0] = "0";
            dr[1] = tip;
            dt.Rows.InsertAt(dr, 0);
            cmb.DataSource = dt;
            cmb.DisplayMember = dt.Columns[1].ColumnName;
            cmb.ValueMember = dt.Columns[0].ColumnName;
        }

        //按值选中（值取自数据表，类型与下拉列表的值列一致）
        private static void SetCmb(ComboBox cmb, object value)
        {
            if (value != DBNull.Value) cmb.SelectedValue = value;
        }

        private static string CmbValue(ComboBox cmb)
        {
            return cmb.SelectedValue == null ? "0" : cmb.SelectedValue.ToString();
        }

        private void CmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindCmb(CmbUnit, "select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=@ID order by Unit_Ord Asc", CmbValue(CmbFloor), "选择单元");
        }

        private void CmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindCmb(CmbRoom, "select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=@ID order by Room_Code Asc", CmbValue(CmbUnit), "选择房间");
        }

        private void CmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = SQLHelper.GetDatatable("select Room_Owner from E_Basic_Info_Room where Room_ID=@ID", new SqlParameter("@ID", CmbValue(CmbRoom)));
            TxtOwner.Text = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        //加载报修单
        private void getdata()
        {
            DataTable dt = SQLHelper.GetDatatable("select R.Room_ID,R.Repair_Type_ID,R.RepairAttribute_ID,R.InType_ID,R.Link_Tel,R.Usual_Repair_Reason,R.Usual_Repair_Update,R.Appointment_Date,U.Floor_ID,Rm.Unit_ID from U_Basic_Repair_Record R left join E_Basic_Info_Room Rm on R.Room_ID=Rm.Room_ID left join E_Basic_Info_Unit U on Rm.Unit_ID=U.Unit_ID where R.Usual_Repair_ID=@ID", new SqlParameter("@ID", EditID));
            if (dt.Rows.Count == 0)
            {
                return;
            }
            DataRow r = dt.Rows[0];
            SetCmb(CmbFloor, r["Floor_ID"]);
            SetCmb(CmbUnit, r["Unit_ID"]);
            SetCmb(CmbRoom, r["Room_ID"]);
            SetCmb(CmbRepairType, r["Repair_Type_ID"]);
            SetCmb(CmbRepairAttribute, r["RepairAttribute_ID"]);
            SetCmb(CmbInType, r["InType_ID"]);
            TxtTel.Text = r["Link_Tel"].ToString();
            TxtReason.Text = r["Usual_Repair_Reason"].ToString();
            DateTime d;
            if (DateTime.TryParse(r["Usual_Repair_Update"].ToString(), out d)) TxtRepairDate.Value = d;
            if (DateTime.TryParse(r["Appointment_Date"].ToString(), out d)) TxtAppointmentDate.Value = d;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "报修单-关闭");
            Close();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "报修单-保存");
            string msg = "";
            if (CmbValue(CmbRoom) == "0") msg = "请选择报修房间！";
            else if (TxtTel.Text.Trim() == "") msg = "请输入联系电话！";
            else if (CmbValue(CmbRepairType) == "0") msg = "请选择工单类型！";
            else if (TxtReason.Text.Trim() == "") msg = "请输入故障描述！";
            if (msg != "")
            {
                MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string sql;
            if (FormType == "新增")
            {
                sql = "insert into U_Basic_Repair_Record(Usual_Repair_Code,Community_ID,Repair_Type_ID,RepairAttribute_ID,InType_ID,Room_ID,Link_Tel,Appointment_Date,Usual_Repair_Reason,Usual_Repair_Status,Repair_Fee_ID,Repair_Fee_Money,Usual_Repair_Update,Repairer_ID,Usual_Repair_User,Usual_Repair_Date)"
                    + " values(@Code,@CID,@Type,@Attr,@InType,@Room,@Tel,@App,@Reason,1,0,0,@Update,0,@User,CONVERT(varchar(100), GETDATE(), 120))";
            }
            else
            {
                sql = "update U_Basic_Repair_Record set Repair_Type_ID=@Type,RepairAttribute_ID=@Attr,InType_ID=@InType,Room_ID=@Room,Link_Tel=@Tel,Appointment_Date=@App,Usual_Repair_Reason=@Reason,Usual_Repair_Update=@Update where Usual_Repair_ID=@ID";
            }
            SQLHelper.ExcuteScalar(sql,
                new SqlParameter("@Code", FormType == "新增" ? InitForm.GetBillCode("BX", "0", "U_Basic_Repair_Record", "Usual_Repair_Code", "Usual_Repair_ID") : ""),
                new SqlParameter("@CID", Main.CommunityID),
                new SqlParameter("@Type", CmbValue(CmbRepairType)),
                new SqlParameter("@Attr", CmbValue(CmbRepairAttribute)),
                new SqlParameter("@InType", CmbValue(CmbInType)),
                new SqlParameter("@Room", CmbValue(CmbRoom)),
                new SqlParameter("@Tel", TxtTel.Text.Trim()),
                new SqlParameter("@App", TxtAppointmentDate.Value.ToString("yyyy-MM-dd HH:mm:ss")),
                new SqlParameter("@Reason", TxtReason.Text.Trim()),
                new SqlParameter("@Update", TxtRepairDate.Value.ToString("yyyy-MM-dd HH:mm:ss")),
                new SqlParameter("@User", Main.UserName),
                new SqlParameter("@ID", EditID));
            MessageBox.Show("保存成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            refreshwindow();
            Close();
        }

        //刷新打开本窗口的列表
        private void refreshwindow()
        {
            switch (SourceType)
            {
                case "RepairRecordManage": ((RepairRecordManage)Owner).Refresh_Method(); break;
                case "RepairAssignManage": ((RepairAssignManage)Owner).Refresh_Method(); break;
                case "RepairEvaluateManage": ((RepairEvaluateManage)Owner).Refresh_Method(); break;
                case "RepairNoticeListManage": ((RepairNoticeListManage)Owner).Refresh_Method(); break;
                case "RepairNoticeManage": ((RepairNoticeManage)Owner).Refresh_Method(); break;
                case "RepairResultManage": ((RepairResultManage)Owner).Refresh_Method(); break;
            }
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            groupBox1 = new GroupBox { Text = "报修信息", Location = new Point(20, 15), Size = new Size(560, 300), Name = "groupBox1", ForeColor = SystemColors.MenuHighlight, Font = new Font("宋体", 9F, FontStyle.Bold) };
            Func<string, int, int, Label> lbl = (t, x, y) => { Label l = new Label { Text = t, AutoSize = true, Location = new Point(x, y + 3), Font = f, ForeColor = Color.Black }; groupBox1.Controls.Add(l); return l; };
            Func<string, int, int, int, ComboBox> cmb = (n, x, y, w) => { ComboBox c = new ComboBox { Name = n, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x, y), Size = new Size(w, 25), Font = f }; groupBox1.Controls.Add(c); return c; };
            Func<string, int, int, int, TextBox> txt = (n, x, y, w) => { TextBox t = new TextBox { Name = n, Location = new Point(x, y), Size = new Size(w, 25), Font = f }; groupBox1.Controls.Add(t); return t; };
            Func<string, int, int, DateTimePicker> dtp = (n, x, y) => { DateTimePicker d = new DateTimePicker { Name = n, Location = new Point(x, y), Size = new Size(170, 25), Font = f, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" }; groupBox1.Controls.Add(d); return d; };

            lbl("楼座", 15, 30); CmbFloor = cmb("CmbFloor", 80, 30, 110);
            lbl("单元", 200, 30); CmbUnit = cmb("CmbUnit", 245, 30, 110);
            lbl("房间", 365, 30); CmbRoom = cmb("CmbRoom", 410, 30, 135);
            lbl("业主", 15, 68); TxtOwner = txt("TxtOwner", 80, 68, 195); TxtOwner.ReadOnly = true;
            lbl("联系电话", 285, 68); TxtTel = txt("TxtTel", 355, 68, 190);
            lbl("工单类型", 15, 106); CmbRepairType = cmb("CmbRepairType", 80, 106, 110);
            lbl("工单属性", 195, 106); CmbRepairAttribute = cmb("CmbRepairAttribute", 260, 106, 95);
            lbl("报修途径", 365, 106); CmbInType = cmb("CmbInType", 430, 106, 115);
            lbl("报修日期", 15, 144); TxtRepairDate = dtp("TxtRepairDate", 80, 144);
            lbl("预约维修", 285, 144); TxtAppointmentDate = dtp("TxtAppointmentDate", 355, 144);
            lbl("故障描述", 15, 182); TxtReason = txt("TxtReason", 80, 182, 465); TxtReason.Multiline = true; TxtReason.Height = 100;

            btnsave = new Button { Name = "btnsave", Text = "保存", Font = f, Image = Properties.Resources.按钮保存, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Location = new Point(423, 325), Size = new Size(65, 27), UseVisualStyleBackColor = true };
            btnclose = new Button { Name = "btnclose", Text = "关闭", Font = f, Image = Properties.Resources.按钮关闭, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Location = new Point(515, 325), Size = new Size(65, 27), UseVisualStyleBackColor = true };
            btnsave.Click += btnsave_Click;
            btnclose.Click += btnclose_Click;
            CmbFloor.SelectedIndexChanged += CmbFloor_SelectedIndexChanged;
            CmbUnit.SelectedIndexChanged += CmbUnit_SelectedIndexChanged;
            CmbRoom.SelectedIndexChanged += CmbRoom_SelectedIndexChanged;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(600, 365);
            Controls.Add(groupBox1);
            Controls.Add(btnsave);
            Controls.Add(btnclose);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RepairRecordManageAddEdit";
            Text = "报修单";
            Load += UserInfoAddEdit_Load;
        }
    }
}
