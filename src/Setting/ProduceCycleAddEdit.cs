/*
 * Generates monthly receivables for periodic charge items. Load fills the building list and adds
 * one checkbox per active periodic item. On generate, each ticked item is applied to the matching
 * rooms. The per-month amount comes from the item formula, MonthRows splits each room's range into
 * months, and MonthAmount prices each month before the item's decimal settings are applied. Each
 * month is inserted as one receivable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;
using PropertyMS.Properties;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 生成周期费用 (opened by AccountsReceivableManage): receivables of the ticked periodic items for the billed rooms
    /// of the chosen building/unit over [开始日期, 结束日期], one per calendar month as FeeNextRound does. A room's start
    /// moves past its last receivable of the item and is never before its Charging_Date.
    /// </summary>
    public class ProduceCycleAddEdit : Form
    {
        public string FormType = "";
        private ComboBox CmbFloor = new ComboBox();
        private ComboBox CmbUnit = new ComboBox();
        private DateTimePicker TxtSDate = new DateTimePicker();
        private DateTimePicker TxtEDate = new DateTimePicker();
        private FlowLayoutPanel panelFee = new FlowLayoutPanel();
        private Button btnsave = new Button();
        private Button btnclose = new Button();

        public ProduceCycleAddEdit()
        {
            InitializeComponent();
        }

        private void ProduceCycleAddEdit_Load(object sender, EventArgs e)
        {
            // The synthetic row with ID 0 sits at index 0, and btnsave_Click adds a building
            // filter only when SelectedIndex is above 0; the unit list gets the same kind of row.
            DataTable dt = SQLHelper.GetDatatable("select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=" + Main.CommunityID + " order by Floor_Ord Asc");
            DataRow dr = dt.NewRow();
            dr["Floor_ID"] = "0";
            dr["Floor_Name"] = "所有楼座";
            dt.Rows.InsertAt(dr, 0);
            CmbFloor.DisplayMember = "Floor_Name";
            CmbFloor.ValueMember = "Floor_ID";
            // Setting DataSource selects the first row and raises SelectedIndexChanged, which
            // fills the unit list.
            CmbFloor.DataSource = dt;
            DataTable items = SQLHelper.GetDatatable("select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Charging_Item_Status=1 and Charging_Type_ID=1 and Community_ID=" + Main.CommunityID + " order by Charging_Item_Ord Asc");
            foreach (DataRow r in items.Rows)
            {
                // The checkbox Name carries the Charging_Item_ID and Text carries the item name;
                // both are reused in the queries and the insert.
                panelFee.Controls.Add(new CheckBox { Name = r[0].ToString(), Text = r[1].ToString(), AutoSize = true });
            }
        }

        //选择楼座
        private void CmbFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbFloor.SelectedIndex < 0) return;
            DataTable dt = SQLHelper.GetDatatable("select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=" + ((DataRowView)CmbFloor.SelectedItem)["Floor_ID"] + " order by Unit_Ord Asc");
            DataRow dr = dt.NewRow();
            dr["Unit_ID"] = "0";
            dr["Unit_Name"] = "所有单元";
            dt.Rows.InsertAt(dr, 0);
            CmbUnit.DisplayMember = "Unit_Name";
            CmbUnit.ValueMember = "Unit_ID";
            CmbUnit.DataSource = dt;
        }

        /// <summary>One row {start, end} per calendar month touched by [s, e].</summary>
        public static List<DateTime[]> MonthRows(DateTime s, DateTime e)
        {
            List<DateTime[]> rows = new List<DateTime[]>();
            // The first row starts at s itself, each later row starts on the 1st of the next
            // month, and the last row is cut at e. Example: s=15 Jan, e=10 Mar gives [15 Jan, 31
            // Jan], [1 Feb, end of Feb] and [1 Mar, 10 Mar]. If s is after e, the list is empty.
            for (DateTime a = s.Date; a <= e.Date; a = new DateTime(a.Year, a.Month, 1).AddMonths(1))
            {
                DateTime b = new DateTime(a.Year, a.Month, 1).AddMonths(1).AddDays(-1);
                rows.Add(new DateTime[] { a, b < e.Date ? b : e.Date });
            }
            return rows;
        }

        /// <summary>The monthly amount for a whole month, else its share by days (no rounding).</summary>
        public static decimal MonthAmount(decimal perMonth, DateTime s, DateTime e)
        {
            // Days are counted inclusively, and the month length is taken from s; each MonthRows
            // row lies in one month. Example: 100 per month over 15–31 Jan is 17 days, so
            // 100*17/31 = 54.838…; a full January returns exactly 100.
            int days = (e.Date - s.Date).Days + 1, monthDays = DateTime.DaysInMonth(s.Year, s.Month);
            return days == monthDays ? perMonth : perMonth * days / monthDays;
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("生成周期费用", "生成");
            DateTime SDate = TxtSDate.Value.Date, EDate = TxtEDate.Value.Date;
            if (SDate > EDate)
            {
                MessageBox.Show("开始日期不能大于结束日期", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<CheckBox> ticked = new List<CheckBox>();
            foreach (CheckBox cb in panelFee.Controls) if (cb.Checked) ticked.Add(cb);
            if (ticked.Count == 0)
            {
                MessageBox.Show("请选中费用后再进行生成！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The room filter always restricts to this community; building and unit narrow it only
            // when a real row is chosen.
            string where = " and R.Community_ID=" + Main.CommunityID;
            if (CmbFloor.SelectedIndex > 0) where += " and R.Floor_ID=" + CmbFloor.SelectedValue;
            if (CmbUnit.SelectedIndex > 0) where += " and R.Unit_ID=" + CmbUnit.SelectedValue;
            int should = 0, success = 0;
            foreach (CheckBox cb in ticked)
            {
                // Reads the item's formula, price and rate, plus the PointNumber and PointType
                // values that are passed to SetDecimalPointNew for each month's fee.
                DataRow item = SQLHelper.GetDatatable("select Charging_Item_Formula,Charging_Item_Price,Empty_Rate from E_Basic_Charging_Item where Charging_Item_ID=" + cb.Name).Rows[0];
                DataTable point = SQLHelper.GetPointInfoByChargeID(cb.Name);
                int PointNum = Convert.ToInt32(point.Rows[0]["Charging_Item_PointNumber"].ToString());
                int PointType = Convert.ToInt32(point.Rows[0]["Charging_Item_PointType"].ToString());
                decimal price = Convert.ToDecimal(item["Charging_Item_Price"].ToString());
                // Selects rooms with Sale_Type 1 that have this item assigned. LastDate is the
                // latest Account_EDate of the room's non-void receivables for the item.
                DataTable rooms = SQLHelper.GetDatatable("select R.Room_ID,R.Building_Area,R.Empty_Room,R.Charging_Date,(select max(A.Account_EDate) from E_Fee_Accounts_Receivable A where A.Room_ID=R.Room_ID and A.Charging_Item_ID=" + cb.Name + " and A.Receive_Fee_Void=0) as LastDate from E_Basic_Info_Room R where R.Sale_Type=1 and R.Room_ID in (select Room_ID from E_Basic_Distribut_Charging where Charging_Item_ID=" + cb.Name + ")" + where);
                foreach (DataRow r in rooms.Rows)
                {
                    DateTime s = SDate;
                    // The start moves to the day after LastDate when LastDate reaches SDate, and
                    // then to Charging_Date if that is later. Example: SDate 1 Mar, LastDate 31
                    // Mar and Charging_Date 10 Apr give a start of 10 Apr. If the start passes
                    // EDate, the room yields no rows.
                    if (r["LastDate"].ToString() != "" && Convert.ToDateTime(r["LastDate"]).Date >= s) s = Convert.ToDateTime(r["LastDate"]).Date.AddDays(1);
                    if (r["Charging_Date"].ToString() != "" && Convert.ToDateTime(r["Charging_Date"]).Date > s) s = Convert.ToDateTime(r["Charging_Date"]).Date;
                    // Only the two formulas are priced; any other formula gives 0 and so
                    // zero-amount rows. Example: area 80 at price 2 gives 160 per month, and with
                    // Empty_Room 0 and Empty_Rate 50 it becomes 80.
                    decimal perMonth = item["Charging_Item_Formula"].ToString() == "固定金额/月" ? price
                        : item["Charging_Item_Formula"].ToString() == "建筑面积*单价/月" ? Convert.ToDecimal(r["Building_Area"].ToString()) * price : 0;
                    if (r["Empty_Room"].ToString() == "0") perMonth = perMonth * Convert.ToDecimal(item["Empty_Rate"].ToString()) / 100;
                    foreach (DateTime[] m in MonthRows(s, EDate))
                    {
                        // should counts every month row attempted, while success counts only the
                        // inserts that did not throw; the difference is reported as failures.
                        should++;
                        decimal fee = InitForm.SetDecimalPointNew(MonthAmount(perMonth, m[0], m[1]).ToString(), PointNum, PointType);
                        try
                        {
                            // Receivable and amount both take the rounded fee, while the stored
                            // price is the item price, not the per-month amount.
                            SQLHelper.ExcuteScalar("insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate,Charging_Item_Price,Fee_Receivable,Fee_Amount,Meter_Fee_User,Meter_Fee_Date,Community_ID) values(@item,@name,@room,@month,@s,@e,@price,@fee,@fee,@user,GETDATE(),@cid)",
                                new SqlParameter("@item", cb.Name), new SqlParameter("@name", cb.Text), new SqlParameter("@room", r["Room_ID"].ToString()), new SqlParameter("@month", m[0].ToString("yyyy-MM")),
                                new SqlParameter("@s", m[0]), new SqlParameter("@e", m[1]), new SqlParameter("@price", price), new SqlParameter("@fee", fee),
                                new SqlParameter("@user", Main.UserName ?? ""), new SqlParameter("@cid", Main.CommunityID));
                            success++;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            string msg = "应生成 " + should + " 条。";
            if (success != 0) msg += "\n成功 " + success + " 条。";
            if (should != success) msg += "\n失败 " + (should - success) + " 条。";
            MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Mono gives a tab-hosted page no Owner: then the page refreshes on its own next query
            (Owner as AccountsReceivableManage)?.Refresh_Method();
            Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("生成周期费用", "关闭");
            Close();
        }

        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            string[] labels = { "选择楼座", "选择单元", "开始日期", "结束日期", "收费项目" };
            for (int i = 0; i < labels.Length; i++)
                Controls.Add(new Label { Text = labels[i], Font = font, AutoSize = true, Location = new Point(15, 23 + 40 * i) });
            Control[] boxes = { CmbFloor, CmbUnit, TxtSDate, TxtEDate };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Font = font;
                boxes[i].Location = new Point(95, 20 + 40 * i);
                boxes[i].Size = new Size(200, 25);
                Controls.Add(boxes[i]);
            }
            CmbFloor.Name = "CmbFloor";
            CmbUnit.Name = "CmbUnit";
            TxtSDate.Name = "TxtSDate";
            TxtEDate.Name = "TxtEDate";
            CmbFloor.DropDownStyle = CmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbFloor.SelectedIndexChanged += CmbFloor_SelectedIndexChanged;
            panelFee.Name = "panelFee";
            panelFee.Font = font;
            panelFee.AutoScroll = true;
            panelFee.BorderStyle = BorderStyle.FixedSingle;
            panelFee.Location = new Point(95, 180);
            panelFee.Size = new Size(300, 150);
            Controls.Add(panelFee);
            btnsave.Name = "btnsave";
            btnsave.Text = "生成";
            btnsave.Image = Resources.按钮保存;
            btnsave.Location = new Point(210, 345);
            btnsave.Click += btnsave_Click;
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Resources.按钮关闭;
            btnclose.Location = new Point(300, 345);
            btnclose.Click += btnclose_Click;
            foreach (Button b in new[] { btnsave, btnclose })
            {
                b.Font = font;
                b.Size = new Size(80, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
                Controls.Add(b);
            }
            ClientSize = new Size(420, 390);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.White;
            Name = "ProduceCycleAddEdit";
            Text = "生成周期费用";
            Load += ProduceCycleAddEdit_Load;
        }
    }
}
