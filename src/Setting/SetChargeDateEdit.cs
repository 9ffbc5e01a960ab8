/*
 * A dialog that records a start-charging date for one room's periodic charge items. On load it
 * shows the room, builds one checkbox per periodic item assigned to the room, and lists the start
 * dates already set. Saving inserts, for each checked item, a zero-amount record into
 * E_Fee_Charge_Record and a matching receivable row in E_Fee_Accounts_Receivable that carries the
 * new record's ID. Clearing deletes both kinds of row by Charge_Record_ID. The public EditID must
 * hold the room ID before the form is shown, because each query concatenates it directly.
 */
namespace PropertyMS.Setting
{
    using Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class SetChargeDateEdit : Form
    {
        private Button btnsave;
        private Button btnclose;
        private GroupBox groupBox1;
        /// <summary>
        /// Container for the checkboxes built by AddTxt; getFeeChecked later reads the checked ones
        /// back from it.
        /// </summary>
        private Panel panelFee;
        private Label label1;
        private DateTimePicker txtSDate;
        public Label label5;
        public Label lblRoom;
        private GroupBox groupBox2;
        private DataGridView dtgv;
        private Button btndelete;
        public string FormType = "";
        /// <summary>
        /// Room ID; it is inserted unquoted into every SQL statement, so it must be numeric text.
        /// </summary>
        public string EditID = "";
        private IContainer components = null;

        public SetChargeDateEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds one checkbox per active item whose charge type has the literal periodic type
        /// name, is distributed to this room and belongs to Main.CommunityID. Each checkbox stores
        /// the item ID in Name, the item name in Text and the type ID in Tag, which is the layout
        /// getFeeChecked expects. Checkboxes stack 30 pixels apart from y = 10, so the third one
        /// sits at y = 70. Running it twice on the same panel adds duplicates.
        /// </summary>
        public void AddTxt(Panel gb)
        {
            decimal num2;
            num2 = 0M;
            int num = 10;
            string str = "";
            str = (((str + "select I.Charging_Item_ID,I.Charging_Item_Name,I.Charging_Type_ID") + " from E_Basic_Charging_Item I, E_Basic_Charging_Type T") + " where I.Charging_Item_Status=1 and I.Charging_Type_ID = t.Charging_Type_ID AND T.Charging_Type_Name = '周期费用'") + " and I.Charging_Item_ID in (select Charging_Item_ID from E_Basic_Distribut_Charging where Room_ID = " + this.EditID + ")" + " and I.Community_ID = " + Main.CommunityID;
            DataTable dt = DAL.SQLHelper.GetDatatable(str);
            num2 = dt.Rows.Count;
            int num3 = 0;
            int num4 = 0;
            while (num4 < num2)
            {
                int num5 = num3;
                num3 = num5 + 1;
                CheckBox txt = new CheckBox
                {
                    AutoSize = true,
                    Font = new Font("微软雅黑", 10f, FontStyle.Regular),
                    ForeColor = Color.Black,
                    Name = dt.Rows[num4].ItemArray[0].ToString(),
                    Text = dt.Rows[num4].ItemArray[1].ToString(),
                    Tag = dt.Rows[num4].ItemArray[2].ToString(),
                    Location = new Point(10, num)
                };
                gb.Controls.Add(txt);
                num += 30;
                num5 = num4;
                num4 = num5 + 1;
            }
        }

        /// <summary>
        /// Inserts one receivable row linked to ChargeRecordID. Fee_Receivable and Fee_Amount both
        /// get FeeReceivables, the operator and the server's current time are stamped, and the
        /// status, deposit, refund and contact columns get fixed constants. It returns the value
        /// from DAL.SQLHelper.Getcmd, which SaveData ignores.
        /// </summary>
        private int AddInfo(string ChargeID, string ChargeName, string RoomID, string AccountMonth, string AccountSDate, string AccountEDate, decimal FeeReceivables, decimal ChargePrice, string ChargeRecordID)
        {
            string text = "";
            text += "insert into E_Fee_Accounts_Receivable(";
            text += "Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate";
            text += ",Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID";
            text += ",Receive_Fee_Status,Receive_Fee_UP,Receive_Fee_Void,Receive_Fee_DepositType,Receive_Fee_Refund,Deposit_Account_ID,Contact_ID,Charge_Record_ID";
            text += ") values (";
            text = text + ChargeID + ",'" + ChargeName.Replace("'", "''") + "'," + RoomID + ",'" + AccountMonth + "','" + AccountSDate + "','" + AccountEDate + "'";
            text = text + "," + ChargePrice + "," + FeeReceivables + "," + FeeReceivables + ",'" + Main.UserName.Replace("'", "''") + "',CONVERT(varchar(100), GETDATE(), 120)," + Main.CommunityID;
            text = text + ",1,0,0,1,0,0,0," + ChargeRecordID;
            text += ")";
            return DAL.SQLHelper.Getcmd(text);
        }

        /// <summary>
        /// Takes the first ReceiveMoney_ID the table returns. The query has no ORDER BY, so which
        /// row comes first is not fixed. It returns "" when the table is empty.
        /// </summary>
        private string GetMoneyTypeID()
        {
            string text = "";
            text = "select top 1 ReceiveMoney_ID from E_Basic_ReceiveMoney";
            DataTable dataTable = DAL.SQLHelper.GetDatatable(text);
            if (dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0][0].ToString();
            }
            return "";
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("设置计费日期", "关闭");
            base.Close();
        }

        /// <summary>
        /// For each selected grid row, the hidden column 0 supplies the Charge_Record_ID. The
        /// receivable rows that point at that record are deleted first, then the record itself, and
        /// the grid is rebound afterwards.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("设置计费日期", "清除");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要清除的记录后再进行删除操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                if (MessageBox.Show("清除后不可恢复，确定要清除所选房间已设置的开始计费日期吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    for (int i = 0; i < dtgv.SelectedRows.Count; i++)
                    {
                        if (dtgv.SelectedRows[i].Selected)
                        {
                            string text = "";
                            text += "delete from E_Fee_Accounts_Receivable";
                            text = text + " where Charge_Record_ID=" + dtgv.SelectedRows[i].Cells[0].Value;
                            DAL.SQLHelper.Getcmd(text);
                            string text2 = "";
                            text2 += "delete from E_Fee_Charge_Record";
                            text2 = text2 + " where Charge_Record_ID=" + dtgv.SelectedRows[i].Cells[0].Value;
                            DAL.SQLHelper.Getcmd(text2);
                        }
                    }
                    MessageBox.Show("清除完成", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.BindData();
                }
            }
        }

        /// <summary>
        /// Lists only charge records with Charge_Record_No '0', which is the number
        /// InsertBillRecord writes, so rows made by other screens stay hidden. The left join keeps
        /// a record even when it has no receivable row, and then the date column is empty. Newest
        /// IDs come first, and column 0 holds the hidden ID that the delete and open actions read.
        /// Nothing happens when EditID is empty.
        /// </summary>
        private void BindData()
        {
            if (this.EditID != "")
            {
                string text = "";
                text += "select TA.Charge_Record_ID,单据编号,收费项目,费用结算日期,操作员";
                text += " from(";
                text += "select Charge_Record_ID, Charge_Record_No '单据编号', Charging_Item_Name '收费项目'";
                text += ", Charge_Record_User as '操作员'";
                text += " from E_Fee_Charge_Record";
                text = (text + " where Room_ID = " + this.EditID + " and Charge_Record_No = '0'") + "";
                text += ") as TA left join (";
                text += "select Account_SDate '费用结算日期', Charge_Record_ID";
                text += " from E_Fee_Accounts_Receivable";
                text = (text + " where room_ID = " + this.EditID) + "";
                text += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID";
                text += " order by TA.Charge_Record_ID Desc";
                DataTable dataTable = DAL.SQLHelper.GetDatatable(text);
                this.dtgv.DataSource = dataTable;
                this.dtgv.AllowUserToAddRows = false;
                this.dtgv.Columns[0].Visible = false;
            }
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("设置计费日期", "设置");
            this.SaveData();
        }

        private string InsertBillRecord(string RoomID, string ChargeName, string AmountMoney, string MoneyType, string ChargeDate)
        {
            string text = "";
            text += "insert into E_Fee_Charge_Record(";
            text += "Room_ID,Charge_Record_No,Charging_Item_Name,Amount_Money,ReceiveMoney1_ID,Charge_Record1_Money";
            text += ",ReceiveMoney2_ID,Charge_Record2_Money,Charge_Record_Balance,Charge_Record_OutMoney";
            text += ",Charge_Record_Status,Print_Record,Charge_Record_Mark,Charge_Record_User,Charge_Record_Date,Community_ID";
            text = text + ")values(" + RoomID + ",'0','" + ChargeName.Replace("'", "''") + "'," + AmountMoney + "," + MoneyType + "," + AmountMoney;
            text += ",0,0,0,0";
            text = text + ",0,0,'设置计费日期','" + Main.UserName.Replace("'", "''") + "','" + ChargeDate + "'," + Main.CommunityID + ");select @@IDENTITY";
            DataTable dataTable = DAL.SQLHelper.GetDatatable(text);
            if (dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0][0].ToString();
            }
            return "";
        }

        private void dtgv_DoubleClick(object sender, EventArgs e)
        {
            DAL.InitForm.AddLog("收银台", "交费记录-查看单据");
            this.OpenBill("Bill");
        }

        /// <summary>
        /// Turns every checked checkbox in panelFee into a row of treedt, using the Name/Tag/Text
        /// layout that AddTxt set. Controls that are not checkboxes are skipped.
        /// </summary>
        private System.Data.DataTable getFeeChecked(System.Data.DataTable treedt)
        {
            foreach (Control control in this.panelFee.Controls)
            {
                CheckBox item = control as CheckBox;
                if ((item != null) && item.Checked)
                {
                    DataRow row = treedt.NewRow();
                    row["Fee_ID"] = item.Name.ToString();
                    row["Type_ID"] = item.Tag.ToString();
                    row["Charging_Item_Name"] = item.Text.ToString();
                    treedt.Rows.Add(row);
                }
            }
            return treedt;
        }

        /// <summary>
        /// Shows the room code and owner joined by a space. If the room is not found, the label
        /// keeps its designer text.
        /// </summary>
        private void GetRoomInfo(string Room_ID)
        {
            string text = "";
            text = (("select * from E_Basic_Info_Room" + " where Room_ID=") + Room_ID) + "";
            DataTable dt = DAL.SQLHelper.GetDatatable(text);
            if (dt.Rows.Count > 0)
            {
                string str = dt.Rows[0]["Room_Code"].ToString();
                string str2 = dt.Rows[0]["Room_Owner"].ToString();
                this.lblRoom.Text = str + " " + str2;
            }
        }

        private void initwindow()
        {
        }

        /// <summary>
        /// Opens the Bill form modally for exactly one selected record, passing its
        /// Charge_Record_ID; any other selection count only shows a warning.
        /// </summary>
        private void OpenBill(string SeeType)
        {
            if ((this.dtgv.SelectedRows != null) && (this.dtgv.SelectedRows.Count == 1))
            {
                string id = this.dtgv.SelectedRows[0].Cells[0].Value.ToString();
                Bill frm = new Bill
                {
                    StartPosition = FormStartPosition.CenterScreen,
                    EditID = id,
                    SeeType = SeeType
                };
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选中一条单据后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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

        /// <summary>
        /// Designer layout. AcceptButton is set to btnsave, so pressing Enter runs SaveData, and
        /// Load is wired to UserInfoAddEdit_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetChargeDateEdit));
            this.btnsave = new Button();
            this.btnclose = new Button();
            this.groupBox1 = new GroupBox();
            this.panelFee = new Panel();
            this.label1 = new Label();
            this.txtSDate = new DateTimePicker();
            this.label5 = new Label();
            this.lblRoom = new Label();
            this.groupBox2 = new GroupBox();
            this.dtgv = new DataGridView();
            this.btndelete = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.dtgv).BeginInit();
            base.SuspendLayout();
            this.btnsave.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnsave.Image = Resources.按钮保存;
            this.btnsave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsave.Location = new Point(0x11d, 0x1e7);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new Size(0x41, 0x1b);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "设置";
            this.btnsave.TextAlign = ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new EventHandler(this.btnsave_Click);
            this.btnclose.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnclose.Image = Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(0x179, 0x1e7);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(0x41, 0x1b);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.groupBox1.Controls.Add(this.panelFee);
            this.groupBox1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.groupBox1.ForeColor = SystemColors.MenuHighlight;
            this.groupBox1.Location = new Point(0x10, 0x4f);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x1af, 0xc4);
            this.groupBox1.TabIndex = 0x1c;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "计费项目";
            this.panelFee.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelFee.AutoScroll = true;
            this.panelFee.Location = new Point(6, 0x13);
            this.panelFee.Name = "panelFee";
            this.panelFee.Size = new Size(0x1a3, 170);
            this.panelFee.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(10, 0x2b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x6b, 20);
            this.label1.TabIndex = 0x1d;
            this.label1.Text = "开始计费日期：";
            this.txtSDate.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtSDate.Format = DateTimePickerFormat.Short;
            this.txtSDate.Location = new Point(0x6f, 0x2a);
            this.txtSDate.Name = "txtSDate";
            this.txtSDate.Size = new Size(0x150, 0x19);
            this.txtSDate.TabIndex = 0x22;
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(10, 11);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x33, 20);
            this.label5.TabIndex = 0x26;
            this.label5.Text = "房间：";
            this.lblRoom.AutoSize = true;
            this.lblRoom.BackColor = Color.Transparent;
            this.lblRoom.Font = new Font("微软雅黑", 10f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblRoom.ForeColor = Color.RoyalBlue;
            this.lblRoom.Location = new Point(0x3d, 11);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new Size(0x25, 0x13);
            this.lblRoom.TabIndex = 0x25;
            this.lblRoom.Text = "房间";
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.dtgv);
            this.groupBox2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.groupBox2.ForeColor = Color.DodgerBlue;
            this.groupBox2.Location = new Point(0x10, 0x11f);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x1af, 0xb5);
            this.groupBox2.TabIndex = 0x24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "已设置";
            this.dtgv.AllowUserToAddRows = false;
            this.dtgv.AllowUserToDeleteRows = false;
            this.dtgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dtgv.BackgroundColor = Color.White;
            this.dtgv.BorderStyle = BorderStyle.Fixed3D;
            this.dtgv.Location = new Point(5, 0x15);
            this.dtgv.Margin = new Padding(2, 3, 2, 3);
            this.dtgv.Name = "dtgv";
            this.dtgv.ReadOnly = true;
            this.dtgv.RowHeadersVisible = false;
            this.dtgv.RowTemplate.Height = 0x17;
            this.dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgv.Size = new Size(0x1a1, 0x9a);
            this.dtgv.TabIndex = 1;
            this.dtgv.DoubleClick += new EventHandler(this.dtgv_DoubleClick);
            this.btndelete.Font = new Font("微软雅黑", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btndelete.Image = Resources.按钮删除;
            this.btndelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btndelete.Location = new Point(0x15, 0x1e7);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new Size(0x41, 0x1b);
            this.btndelete.TabIndex = 0x27;
            this.btndelete.Text = "清除";
            this.btndelete.TextAlign = ContentAlignment.MiddleRight;
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new EventHandler(this.btndelete_Click);
            base.AcceptButton = this.btnsave;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x1cb, 0x216);
            base.Controls.Add(this.btndelete);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.lblRoom);
            base.Controls.Add(this.txtSDate);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnclose);
            base.Controls.Add(this.btnsave);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SetChargeDateEdit";
            this.Text = "设置计费日期";
            base.Load += new EventHandler(this.UserInfoAddEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.dtgv).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Requires the form to have been shown with a SetChargeDateManage as its Owner. Any other
        /// owner makes the cast throw, and no owner leads to a null dereference.
        /// </summary>
        private void refreshwindow()
        {
            SetChargeDateManage owner = (SetChargeDateManage)base.Owner;
            owner.Refresh_Method();
        }

        /// <summary>
        /// For each checked item it first inserts the charge record to obtain an ID, then the
        /// receivable row that references that ID; the order matters because the second insert
        /// needs the first one's ID. Both the start and end of the receivable period are the picker
        /// date minus one day, so picking the first of a month stores the last day of the month
        /// before. The month and charge date are fixed literals, and the amounts are zero.
        /// </summary>
        private void SaveData()
        {
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            DataTable treedt = new DataTable();
            treedt.Columns.Add("Fee_ID", Type.GetType("System.String"));
            treedt.Columns.Add("Type_ID", Type.GetType("System.String"));
            treedt.Columns.Add("Charging_Item_Name", Type.GetType("System.String"));
            treedt = this.getFeeChecked(treedt);
            if (treedt.Rows.Count > 0)
            {
                // num3 is the expected count, num the number of completed items and num2 the
                // failures.
                num3 = treedt.Rows.Count;
                // The try wraps the whole loop, so an exception stops the remaining items. Rows
                // already inserted stay in place, and exactly one failure is counted. With 3
                // checked items and a throw on the second, the message reads 3 expected, 1
                // succeeded and 1 failed.
                try
                {
                    for (int i = 0; i < treedt.Rows.Count; i++)
                    {
                        string str = treedt.Rows[i][0].ToString();
                        // Despite its name, this holds the item name from column 2; it is passed
                        // as the ChargeName argument to both inserts.
                        string roomID = treedt.Rows[i][2].ToString();
                        string item = this.EditID;
                        string accountMonth = "2000-01";
                        string str6 = this.txtSDate.Value.AddDays(-1.0).ToShortDateString();
                        string accountEDate = this.txtSDate.Value.AddDays(-1.0).ToShortDateString();
                        decimal feeReceivables = 0M;
                        decimal chargePrice = 0M;
                        string moneyType = this.GetMoneyTypeID();
                        string chargeDate = "2000-01-01";
                        string chargeRecordID = this.InsertBillRecord(item, roomID, feeReceivables.ToString(), moneyType, chargeDate);
                        this.AddInfo(str, roomID, item, accountMonth, str6, accountEDate, feeReceivables, chargePrice, chargeRecordID);
                        num++;
                    }
                }
                catch
                {
                    num2++;
                }
                string str10 = "应生成 " + num3.ToString() + " 条。";
                if (num != 0)
                {
                    str10 = str10 + "\n成功 " + num.ToString() + " 条。";
                }
                if (num2 != 0)
                {
                    str10 = str10 + "\n失败 " + num2.ToString() + " 条。";
                }
                MessageBox.Show(str10, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The owner list is refreshed and the dialog closes even when some items failed.
                this.refreshwindow();
                base.Close();
            }
            else
            {
                MessageBox.Show("请选中费用后再进行生成！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Order matters: the room label, the checkboxes and then the grid all read EditID, which
        /// the caller must set before Show.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            this.GetRoomInfo(this.EditID);
            this.AddTxt(this.panelFee);
            this.initwindow();
            this.BindData();
        }
    }
}
