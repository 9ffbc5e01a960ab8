/*
 * Generates parking management fees up to a chosen end date. Each space with status 3 is matched
 * to its latest lease record, and a start date is derived from that record. The monthly fee is
 * summed over months with ProduceCycleAddEdit's MonthRows and MonthAmount, then rounded by
 * LeaseDb.Round. A new record is inserted, its ID is passed to LeaseDb.AddReceivable, and the
 * owning form is refreshed afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;
using PropertyMS.Properties;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 生成车位管理费 (AccountsReceivableManage; the cashier passes its room as EditID): for every sold space (status 3)
    /// whose latest record belongs to the room (any room when EditID is ""), a 收费 record (type 4) from the space's
    /// next charge date (the sale's Lease_ChargeDate, else the day after the last Lease_Edate) to 截止日期, and its
    /// receivable (item Parking_Item_ManageID, Contact_ID = the record, amount = monthly fee by calendar month).
    /// </summary>
    public class ProduceManageFeeAddEdit : Form
    {
        public string EditID = "";
        public string FormType = "";
        private DateTimePicker TxtEDate = new DateTimePicker();
        private DateTimePicker TxtMonth = new DateTimePicker();
        private Button btnsave = new Button();
        private Button btnclose = new Button();

        public ProduceManageFeeAddEdit()
        {
            InitializeComponent();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("生成车位管理费", "生成");
            DateTime EDate = TxtEDate.Value.Date;
            // Only the year and month of TxtMonth are used, as Lease_Month and as the receivable's
            // month.
            string month = TxtMonth.Value.ToString("yyyy-MM");
            DataTable parks = SQLHelper.GetDatatable("select P.Parking_Item_ID,P.Parking_Item_Code,P.Parking_Item_ManageFee,P.Parking_Item_ManageID,CI.Charging_Item_Name from E_Basic_Parking_Item P,E_Basic_Charging_Item CI where P.Parking_Item_ManageID=CI.Charging_Item_ID and P.Parking_Status_ID=3 and P.Community_ID=" + Main.CommunityID + " order by P.Parking_Item_Ord Asc");
            int should = 0, success = 0;
            foreach (DataRow p in parks.Rows)
            {
                DataTable lease = SQLHelper.GetDatatable("select top 1 Room_ID,Lease_Tel,Lease_Card,Lease_CarCode,Lease_Edate,Lease_ChargeDate from E_Fee_Lease_Parking where Parking_Item_ID=" + p["Parking_Item_ID"] + " order by Lease_ID Desc");
                // A space is skipped without being counted if it has no record, or if EditID is
                // set and its latest record belongs to another room.
                if (lease.Rows.Count == 0 || (EditID != "" && lease.Rows[0]["Room_ID"].ToString() != EditID)) continue;
                DataRow l = lease.Rows[0];
                DateTime SDate;
                // A space with neither date is skipped, as is one whose start falls after EDate;
                // neither counts toward should.
                if (l["Lease_ChargeDate"].ToString() != "") SDate = Convert.ToDateTime(l["Lease_ChargeDate"]).Date;
                else if (l["Lease_Edate"].ToString() != "") SDate = Convert.ToDateTime(l["Lease_Edate"]).Date.AddDays(1);
                else continue;
                if (SDate > EDate) continue;
                should++;
                decimal price = Convert.ToDecimal(p["Parking_Item_ManageFee"].ToString()), money = 0;
                // Example: fee 30, SDate 16 Jan and EDate 31 Mar give 30*16/31 = 15.483… + 30 + 30
                // = 75.483…, which is rounded once afterwards by the item's rule rather than month
                // by month.
                foreach (DateTime[] m in ProduceCycleAddEdit.MonthRows(SDate, EDate)) money += ProduceCycleAddEdit.MonthAmount(price, m[0], m[1]);
                money = LeaseDb.Round(p["Parking_Item_ManageID"].ToString(), money);
                try
                {
                    // ExcuteScalar returns the new record's identity from select @@IDENTITY. It is
                    // converted to an int and passed to AddReceivable as the link to the record.
                    object leaseID = SQLHelper.ExcuteScalar("insert into E_Fee_Lease_Parking(Parking_Item_ID,Room_ID,Lease_Tel,Lease_Card,Lease_CarCode,Lease_Price,Lease_Month,Lease_Sdate,Lease_Edate,Lease_Money,Parking_LeaseType_ID,Lease_Mark,Lease_User,Lease_Date,Community_ID) values(@park,@room,@tel,@card,@car,@price,@month,@s,@e,@money,4,'生成车位管理费',@user,GETDATE(),@cid);select @@IDENTITY",
                        new SqlParameter("@park", p["Parking_Item_ID"].ToString()), new SqlParameter("@room", l["Room_ID"].ToString()), new SqlParameter("@tel", l["Lease_Tel"].ToString()),
                        new SqlParameter("@card", l["Lease_Card"].ToString()), new SqlParameter("@car", l["Lease_CarCode"].ToString()), new SqlParameter("@price", price), new SqlParameter("@month", month),
                        new SqlParameter("@s", SDate), new SqlParameter("@e", EDate), new SqlParameter("@money", money), new SqlParameter("@user", Main.UserName ?? ""), new SqlParameter("@cid", Main.CommunityID));
                    LeaseDb.AddReceivable(p["Parking_Item_ManageID"].ToString(), p["Charging_Item_Name"] + "(" + p["Parking_Item_Code"] + ")", l["Room_ID"].ToString(), month, SDate, EDate, price, money,
                        Convert.ToInt32(leaseID).ToString(), Convert.ToInt32(p["Parking_Item_ID"]));
                    // An exception from either insert is swallowed and shows up as a failure in
                    // the counts.
                    success++;
                }
                catch
                {
                }
            }
            // With nothing to generate, the dialog stays open and the owner is not refreshed.
            if (should == 0)
            {
                MessageBox.Show("没有需要生成管理费的车位！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string msg = "应生成 " + should + " 条。";
            if (success != 0) msg += "\n成功 " + success + " 条。";
            if (should != success) msg += "\n失败 " + (should - success) + " 条。";
            MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The owner is AccountsReceivableManage or CashierManage; both have Refresh_Method.
            Owner?.GetType().GetMethod("Refresh_Method").Invoke(Owner, null);
            Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("生成车位管理费", "关闭");
            Close();
        }

        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Controls.Add(new Label { Text = "截止日期", Font = font, AutoSize = true, Location = new Point(15, 23) });
            Controls.Add(new Label { Text = "账务月份", Font = font, AutoSize = true, Location = new Point(15, 63) });
            TxtEDate.Name = "TxtEDate";
            TxtEDate.Location = new Point(95, 20);
            TxtMonth.Name = "TxtMonth";
            TxtMonth.Location = new Point(95, 60);
            TxtMonth.Format = DateTimePickerFormat.Custom;
            TxtMonth.CustomFormat = "yyyy-MM";
            foreach (DateTimePicker d in new[] { TxtEDate, TxtMonth })
            {
                d.Font = font;
                d.Size = new Size(200, 25);
                Controls.Add(d);
            }
            btnsave.Name = "btnsave";
            btnsave.Text = "生成";
            btnsave.Image = Resources.按钮保存;
            btnsave.Location = new Point(125, 110);
            btnsave.Click += btnsave_Click;
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Resources.按钮关闭;
            btnclose.Location = new Point(215, 110);
            btnclose.Click += btnclose_Click;
            foreach (Button b in new[] { btnsave, btnclose })
            {
                b.Font = font;
                b.Size = new Size(80, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
                Controls.Add(b);
            }
            ClientSize = new Size(320, 155);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.White;
            Name = "ProduceManageFeeAddEdit";
            Text = "生成车位管理费";
        }
    }
}
