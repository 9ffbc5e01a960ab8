/*
 * Adds one unpaid receivable for the room in EditID, using an active charge item of type
 * ChargeTypeID from the current community. Subclasses change only ChargeTypeID and PageName in
 * their constructor. They run after this base constructor but before Load, and FeeTem_Load reads
 * ChargeTypeID to fill the combo. Choosing an item fills the price, and CountMoney recalculates
 * the amount whenever the item, price or quantity changes. Save checks the inputs and then calls
 * the static AddReceivable, which FeeReDeposit also uses to add negative refund rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 临时费用：为收银台当前房间添加一条未收的临时类（Charging_Type_ID=3）应收。
    /// FeeReCharge（水电卡充值，类型4）和 FeeDeposit（收押金，类型5）是同一窗体的另两种费用类型。
    /// </summary>
    public class FeeTem : Form
    {
        public string EditID = "";//房间ID
        /// <summary>
        /// This is the Charging_Type_ID filter used in FeeTem_Load.
        /// </summary>
        protected int ChargeTypeID = 3;
        /// <summary>
        /// Used as the page name in log entries.
        /// </summary>
        protected string PageName = "临时费用";
        protected ComboBox CmbCharge = new ComboBox();
        protected TextBox TxtPrice = new TextBox();
        protected TextBox TxtNum = new TextBox();
        protected Label LblMoney = new Label();
        protected DateTimePicker TxtMonth = new DateTimePicker();
        protected Button btnsave = new Button();
        protected Button btnclose = new Button();

        public FeeTem()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F);
            string[] names = { "收费项目：", "单　　价：", "数　　量：", "金　　额：", "账务月份：" };
            Control[] boxes = { CmbCharge, TxtPrice, TxtNum, LblMoney, TxtMonth };
            for (int i = 0; i < names.Length; i++)
            {
                Controls.Add(new Label { Text = names[i], Font = f, Location = new Point(20, 23 + i * 38), AutoSize = true });
                boxes[i].Font = f;
                boxes[i].Location = new Point(110, 20 + i * 38);
                boxes[i].Size = new Size(200, 26);
                Controls.Add(boxes[i]);
            }
            CmbCharge.Name = "CmbCharge";
            CmbCharge.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbCharge.SelectedIndexChanged += CmbCharge_SelectedIndexChanged;
            TxtPrice.Name = "TxtPrice";
            TxtNum.Name = "TxtNum";
            TxtNum.Text = "1";
            TxtPrice.KeyPress += Txt_KeyPress;
            TxtNum.KeyPress += Txt_KeyPress;
            TxtPrice.TextChanged += (s, e) => CountMoney();
            TxtNum.TextChanged += (s, e) => CountMoney();
            LblMoney.Name = "LblMoney";
            LblMoney.ForeColor = Color.Red;
            TxtMonth.Name = "TxtMonth";
            TxtMonth.Format = DateTimePickerFormat.Custom;
            TxtMonth.CustomFormat = "yyyy-MM";
            btnsave.Name = "btnsave";
            btnsave.Text = "保存";
            btnsave.Image = Properties.Resources.按钮保存;
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Properties.Resources.按钮关闭;
            foreach (Button b in new[] { btnsave, btnclose })
            {
                b.Font = f;
                b.Size = new Size(65, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
                Controls.Add(b);
            }
            btnsave.Location = new Point(160, 220);
            btnclose.Location = new Point(245, 220);
            btnsave.Click += btnsave_Click;
            btnclose.Click += (s, e) => { InitForm.AddLog(PageName, "关闭"); Close(); };
            AcceptButton = btnsave;
            BackColor = Color.White;
            ClientSize = new Size(340, 265);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = GetType().Name;
            Text = "临时费用";
            Load += FeeTem_Load;
        }

        private void FeeTem_Load(object sender, EventArgs e)
        {
            DataTable dt = SQLHelper.GetDatatable("select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Charging_Type_ID=@t and Charging_Item_Status=1 and Community_ID=@c order by Charging_Item_Ord Asc",
                new SqlParameter("@t", ChargeTypeID), new SqlParameter("@c", Main.CommunityID));
            // A placeholder row with id 0 goes at index 0, so SelectedIndex > 0 always means a
            // real item.
            DataRow dr = dt.NewRow();
            dr["Charging_Item_ID"] = 0;
            dr["Charging_Item_Name"] = "选择收费项目";
            dt.Rows.InsertAt(dr, 0);
            CmbCharge.DataSource = dt;
            CmbCharge.DisplayMember = "Charging_Item_Name";
            CmbCharge.ValueMember = "Charging_Item_ID";
        }

        private void CmbCharge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder skips the price lookup and keeps any typed price, but CountMoney
            // still shows 0 for it.
            if (CmbCharge.SelectedIndex > 0)
            {
                DataTable dt = SQLHelper.GetDatatable("select Charging_Item_Price from E_Basic_Charging_Item where Charging_Item_ID=@id", new SqlParameter("@id", CmbCharge.SelectedValue.ToString()));
                // If the item row is gone, the price becomes 0.
                TxtPrice.Text = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "0";
            }
            CountMoney();
        }

        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A true result from CheckPoint blocks the key.
            if (InitForm.CheckPoint(sender, e))
                e.Handled = true;
        }

        /// <summary>金额 = 单价 × 数量，按收费项目的小数位数和取舍方式处理</summary>
        protected decimal CountMoney()
        {
            decimal price, num, money = 0;
            // The amount stays 0 when the placeholder is selected or the price or quantity does
            // not parse.
            if (CmbCharge.SelectedIndex > 0 && decimal.TryParse(TxtPrice.Text, out price) && decimal.TryParse(TxtNum.Text, out num))
            {
                DataTable point = SQLHelper.GetPointInfoByChargeID(CmbCharge.SelectedValue.ToString());
                // The product goes as a string to SetDecimalPointNew, along with the item's
                // decimal-place count and rounding type. For example, price 2.5 × quantity 3
                // passes "7.5". This assumes GetPointInfoByChargeID returns at least one row.
                money = InitForm.SetDecimalPointNew((price * num).ToString(), Convert.ToInt32(point.Rows[0]["Charging_Item_PointNumber"].ToString()), Convert.ToInt32(point.Rows[0]["Charging_Item_PointType"].ToString()));
            }
            LblMoney.Text = money.ToString();
            return money;
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageName, "保存");
            decimal price, num;
            if (CmbCharge.SelectedIndex <= 0)
            {
                MessageBox.Show("请选择收费项目！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!decimal.TryParse(TxtPrice.Text, out price) || !decimal.TryParse(TxtNum.Text, out num) || CountMoney() <= 0)
            {
                MessageBox.Show("请输入正确的单价和数量！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (AddReceivable(CmbCharge.SelectedValue.ToString(), CmbCharge.Text, EditID, TxtMonth.Value.ToString("yyyy-MM"), price, num, CountMoney(), 1, "0"))
            {
                ((CashierManage)Owner).Refresh_Method();
                MessageBox.Show("保存成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show("保存失败！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 添加一条未收应收（当天为费用周期）。DepositType：1 收取、0 退押金；ContactID：退押金时为原押金的应收ID。
        /// </summary>
        internal static bool AddReceivable(string ChargeID, string ChargeName, string RoomID, string AccountMonth, decimal Price, decimal Amount, decimal Money, int DepositType, string ContactID)
        {
            // Any exception returns false, including Convert failures on ChargeID, RoomID,
            // ContactID or Main.CommunityID.
            try
            {
                // Account_SDate and Account_EDate are both today. Fee_Receivable and Fee_Amount
                // both get Money, and the row starts unpaid, not voided and not refunded, with
                // rate 100.
                SQLHelper.ExcuteScalar("insert into E_Fee_Accounts_Receivable(Charging_Item_ID,Charging_Item_Name,Room_ID,Account_Month,Account_SDate,Account_EDate,Meter_Amount,Charging_Item_Price,Fee_Receivable,Fee_Amount,Fee_Rate,Fee_Discount,Fee_LateAmount,Receive_Fee_Status,Receive_Fee_UP,Receive_Fee_Void,Receive_Fee_DepositType,Receive_Fee_Refund,Contact_ID,Meter_Fee_User,Meter_Fee_Date,Community_ID)"
                    + " values(@item,@name,@room,@month,@date,@date,@amount,@price,@money,@money,100,0,0,0,0,0,@dtype,0,@contact,@user,@now,@c)",
                    new SqlParameter("@item", Convert.ToInt32(ChargeID)), new SqlParameter("@name", ChargeName), new SqlParameter("@room", Convert.ToInt32(RoomID)),
                    new SqlParameter("@month", AccountMonth), new SqlParameter("@date", DateTime.Today), new SqlParameter("@amount", Amount),
                    new SqlParameter("@price", Price), new SqlParameter("@money", Money), new SqlParameter("@dtype", DepositType),
                    new SqlParameter("@contact", Convert.ToInt32(ContactID)), new SqlParameter("@user", Main.UserName ?? ""), new SqlParameter("@now", DateTime.Now),
                    new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
