/*
 * Corrects the current reading of one meter record and recomputes its unpaid receivables from the
 * new usage. The caller sets Meter_Fee_ID, Charging_Item_ID and an Owner that is a CashierManage
 * before showing the form. Load reads the item name and the previous and current readings. Save
 * checks the new reading, updates E_Fee_Meter_Reading, rewrites each matching unpaid receivable
 * and refreshes the owner's grid.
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
    /// 调整止码：改正收银台所选仪表费用的本期读数（E_Fee_Meter_Reading.Now_Reading），并按新用量重算该抄表记录
    /// 未收的应收（本费用及其损耗费用）：金额 = 用量 × 应收记录的单价，按收费项目的小数设置取舍。
    /// </summary>
    public class FeeEditNowReading : Form
    {
        public string Accounts_Receivable_ID = "";
        public string Charging_Item_ID = "";
        public string Meter_Fee_ID = "";
        public string Room_ID = "";
        /// <summary>
        /// Previous reading, read on Load with a blank value taken as 0. It is the lower bound for
        /// the new reading and is subtracted to give usage.
        /// </summary>
        private decimal BeforReading = 0;
        private Label LblItem = new Label();
        private Label LblBefor = new Label();
        private Label LblNow = new Label();
        private TextBox TxtNowReading = new TextBox();
        private Button btnsave = new Button();
        private Button btnclose = new Button();

        public FeeEditNowReading()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F);
            string[] names = { "收费项目：", "上期读数：", "原止码：", "新止码：" };
            Control[] boxes = { LblItem, LblBefor, LblNow, TxtNowReading };
            for (int i = 0; i < names.Length; i++)
            {
                Controls.Add(new Label { Text = names[i], Font = f, Location = new Point(20, 23 + i * 38), AutoSize = true });
                boxes[i].Font = f;
                boxes[i].Location = new Point(110, 20 + i * 38);
                boxes[i].Size = new Size(180, 26);
                Controls.Add(boxes[i]);
            }
            TxtNowReading.Name = "TxtNowReading";
            TxtNowReading.KeyPress += (s, e) => { if (InitForm.CheckPoint(s, e)) e.Handled = true; };
            btnsave.Name = "btnsave";
            btnsave.Text = "保存";
            btnsave.Image = Properties.Resources.按钮保存;
            btnsave.Location = new Point(140, 180);
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Properties.Resources.按钮关闭;
            btnclose.Location = new Point(225, 180);
            foreach (Button b in new[] { btnsave, btnclose })
            {
                b.Font = f;
                b.Size = new Size(65, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
                Controls.Add(b);
            }
            btnsave.Click += btnsave_Click;
            btnclose.Click += (s, e) => { InitForm.AddLog("收银台", "调整止码-关闭"); Close(); };
            AcceptButton = btnsave;
            BackColor = Color.White;
            ClientSize = new Size(310, 225);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "FeeEditNowReading";
            Text = "调整止码";
            Load += FeeEditNowReading_Load;
        }

        private void FeeEditNowReading_Load(object sender, EventArgs e)
        {
            DataTable dt = SQLHelper.GetDatatable("select I.Charging_Item_Name,R.Befor_Reading,R.Now_Reading from E_Fee_Meter_Reading R,E_Basic_Charging_Item I where R.Charging_Item_ID=I.Charging_Item_ID and R.Meter_Fee_ID=@id",
                new SqlParameter("@id", Convert.ToInt32(Meter_Fee_ID)));
            if (dt.Rows.Count > 0)
            {
                LblItem.Text = dt.Rows[0][0].ToString();
                BeforReading = dt.Rows[0][1].ToString() == "" ? 0 : Convert.ToDecimal(dt.Rows[0][1].ToString());
                LblBefor.Text = BeforReading.ToString();
                LblNow.Text = TxtNowReading.Text = dt.Rows[0][2].ToString();
            }
            else
            {
                MessageBox.Show("抄表记录不存在！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // When the record is missing, save stays disabled, so nothing is written for it.
                btnsave.Enabled = false;
            }
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "调整止码-保存");
            decimal now;
            if (!decimal.TryParse(TxtNowReading.Text.Trim(), out now))
            {
                MessageBox.Show("请输入新止码！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An equal reading is accepted and gives usage 0, so the receivable becomes 0 and the
            // amount becomes minus the discount.
            if (now < BeforReading)
            {
                MessageBox.Show("新止码不能小于上期读数！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            decimal usage = now - BeforReading;
            DataTable point = SQLHelper.GetPointInfoByChargeID(Charging_Item_ID);
            // The item's digit count and rounding mode are used by both SetDecimalPointNew calls
            // below.
            int PointNum = Convert.ToInt32(point.Rows[0]["Charging_Item_PointNumber"].ToString());
            int PointType = Convert.ToInt32(point.Rows[0]["Charging_Item_PointType"].ToString());
            SQLHelper.ExcuteScalar("update E_Fee_Meter_Reading set Now_Reading=@now where Meter_Fee_ID=@id", new SqlParameter("@now", now), new SqlParameter("@id", Convert.ToInt32(Meter_Fee_ID)));
            //本费用及同一抄表记录生成的损耗费用
            DataTable rows = SQLHelper.GetDatatable("select Accounts_Receivable_ID,Charging_Item_Price,Fee_Rate,Fee_Discount from E_Fee_Accounts_Receivable where Receive_Fee_Status=0 and Contact_ID=@id and Charging_Item_ID=@item",
                new SqlParameter("@id", Convert.ToInt32(Meter_Fee_ID)), new SqlParameter("@item", Convert.ToInt32(Charging_Item_ID)));
            foreach (DataRow r in rows.Rows)
            {
                // Example: previous 120 and new 150 give usage 30; at price 2.5 the receivable is
                // 75 before rounding. With Fee_Rate 90 and discount 5, the amount is 75*90/100-5 =
                // 62.5, which is rounded again.
                decimal receivable = InitForm.SetDecimalPointNew((usage * Convert.ToDecimal(r["Charging_Item_Price"].ToString())).ToString(), PointNum, PointType);
                // A blank rate counts as 100, meaning the full receivable, and a blank discount
                // counts as 0.
                decimal rate = r["Fee_Rate"].ToString() == "" ? 100 : Convert.ToDecimal(r["Fee_Rate"].ToString());
                decimal discount = r["Fee_Discount"].ToString() == "" ? 0 : Convert.ToDecimal(r["Fee_Discount"].ToString());
                decimal amount = InitForm.SetDecimalPointNew((receivable * rate / 100 - discount).ToString(), PointNum, PointType);
                // Every matched row gets the same reading and usage; the rows differ only in
                // price, rate and discount.
                SQLHelper.ExcuteScalar("update E_Fee_Accounts_Receivable set This_Reading=@now,Meter_Amount=@usage,Fee_Receivable=@rec,Fee_Amount=@amt where Accounts_Receivable_ID=@id",
                    new SqlParameter("@now", now), new SqlParameter("@usage", usage), new SqlParameter("@rec", receivable), new SqlParameter("@amt", amount), new SqlParameter("@id", r["Accounts_Receivable_ID"]));
            }
            ((CashierManage)Owner).Refresh_Method();
            // By this point Owner has been cast to CashierManage and refreshed, so this form has
            // to be opened with such an owner.
            MessageBox.Show("调整成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
