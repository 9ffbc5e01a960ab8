/*
 * Collects rent for the room in EditID. On Load it reads the rent item and the current contract,
 * builds the fields, and starts the period the day after rent is already billed to. The month
 * count defaults to the contract's LeaseHouse_FuNum, with a minimum of 1. Recount keeps the end
 * date and amount in step with the price and month count. Save writes a lease record of type 4,
 * then a receivable that carries the id returned by AddRecord.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>收租金（EditID = Room_ID）：从已出租金账单的下一天起收若干个月，记一条"收费"记录并生成租金账单。</summary>
    public class HouseFeeEdit : HouseLeaseView
    {
        private TextBox TxtPrice, TxtMoney, TxtMark;
        private DateTimePicker TxtSDate, TxtEDate, TxtMonth;
        private NumericUpDown TxtMonthNum;
        private DataRow Item;

        public HouseFeeEdit() : base("房屋租赁")
        {
            Load += (s, e) =>
            {
                // Item may be null; Save checks for that and refuses before writing anything.
                Item = LeaseDb.HouseItem(1, false);
                // If the contract fails to load, no fields are built.
                if (!LoadContract(EditID)) return;
                TenantFields();
                Txt("TxtRound", "合同期限", true).Text = D("LeaseHouse_SDate") + " 至 " + D("LeaseHouse_EDate");
                TxtPrice = Txt("TxtPrice", "单价/月");
                TxtPrice.Text = M("LeaseHouse_Price");
                TxtSDate = Date("TxtSDate", "开始日期");
                TxtSDate.Enabled = false;
                TxtMonthNum = Add("TxtMonthNum", "收取月数", new NumericUpDown { Minimum = 1, Maximum = 120 });
                TxtEDate = Date("TxtEDate", "截止日期");
                TxtEDate.Enabled = false;
                TxtMoney = Txt("TxtMoney", "租金金额");
                TxtMonth = Date("TxtMonth", "账务月份");
                TxtMonth.CustomFormat = "yyyy-MM";
                TxtMark = Txt("TxtMark", "备注", false, true);
                // For example, rent billed through the 14th of a month starts this period on the
                // 15th.
                TxtSDate.Value = RentBilledTo().AddDays(1);
                TxtMonthNum.Value = Math.Max(1, Convert.ToInt32(Lease["LeaseHouse_FuNum"]));
                // The handlers are attached after the defaults are set, so Recount is called once
                // explicitly.
                TxtMonthNum.ValueChanged += (a, b) => Recount();
                TxtPrice.TextChanged += (a, b) => Recount();
                Recount();
            };
        }

        private void Recount()
        {
            // The end date is the start plus the month count, minus one day. A start on the 15th
            // with 1 month ends on the 14th of the next month.
            TxtEDate.Value = TxtSDate.Value.AddMonths((int)TxtMonthNum.Value).AddDays(-1);
            // For example, price 1500 × 3 months shows "4500.00". An unparsable price counts as
            // whatever Money returns for it.
            TxtMoney.Text = (Money(TxtPrice) * TxtMonthNum.Value).ToString("#0.00");
        }

        protected override void Save()
        {
            if (Item == null) { Refuse("错误：缺少房屋租金、押金费用信息，无法收取租金!"); return; }
            // Rent already collected past the contract end date blocks collection until the lease
            // is renewed.
            if (TxtSDate.Value.Date > Convert.ToDateTime(Lease["LeaseHouse_EDate"]).Date) { Refuse("保存失败：租金已收至合同截止日期，请续租后再收取!"); return; }
            if (Money(TxtMoney) <= 0) { Refuse("保存失败：租金金额填写不正确!"); return; }
            string id = AddRecord(4, TxtSDate.Value, TxtEDate.Value, DBNull.Value, (int)TxtMonthNum.Value, Money(TxtPrice), Money(TxtMoney), 0M, 0M, Month(TxtMonth.Value), TxtMark.Text.Trim());
            // The first two columns of Item supply the charge item id and name. The last argument
            // links the receivable to the new lease record.
            LeaseDb.AddReceivable(Item[0].ToString(), Item[1].ToString(), S("Room_ID"), Month(TxtMonth.Value), TxtSDate.Value, TxtEDate.Value, Money(TxtPrice), Money(TxtMoney), id);
            MessageBox.Show("收费成功，前往收银台进行费用结算!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            RefreshOwner();
            Close();
        }
    }
}
