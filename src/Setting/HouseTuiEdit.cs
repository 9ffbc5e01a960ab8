/*
 * Checks a tenant out of a room, or shows a past check-out. In check-out mode EditID is a room:
 * the room's current contract is loaded and the form offers a rent settlement and a deposit
 * refund. Saving writes a type 3 record, sets the room's status to 1 and raises up to two bills
 * linked to that record. In view mode EditID is a check-out record, and it is shown read-only with
 * its bills.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 退租（FormType 退租，EditID = Room_ID）：记一条"退租"记录，房间回到空闲，租金结算与退押金记到"[退]"项目的账单（负数为退还）。
    /// 查看（EditID = 退租记录的 LeaseHouse_ID）。
    /// </summary>
    public class HouseTuiEdit : HouseLeaseView
    {
        private DateTimePicker TxtOutDate;
        private TextBox TxtMoneyT, TxtDeposit, TxtMark;

        public HouseTuiEdit() : base("房屋租赁")
        {
            Load += (s, e) =>
            {
                bool see = FormType == "查看";
                // The same EditID means a record ID when viewing and a room ID otherwise.
                if (!(see ? LoadLease(EditID) : LoadContract(EditID))) return;
                TenantFields();
                Txt("TxtRound", "合同期限", true).Text = D("LeaseHouse_SDate") + " 至 " + D("LeaseHouse_EDate");
                Txt("TxtBilled", "租金已出至", true).Text = see ? "" : RentBilledTo().ToString("yyyy-MM-dd");
                TxtOutDate = Date("TxtOutDate", "退租日期");
                TxtMoneyT = Txt("TxtMoneyT", "租金结算(负数退还)");
                TxtDeposit = Txt("TxtDeposit", "退还押金");
                TxtMark = Txt("TxtMark", "备注", false, true);
                if (see)
                {
                    TxtOutDate.Value = Convert.ToDateTime(Lease["LeaseHouse_OutDate"]);
                    TxtMoneyT.Text = M("LeaseHouse_MoneyT");
                    TxtDeposit.Text = M("LeaseHouse_DepositMoney");
                    TxtMark.Text = S("LeaseHouse_Mark");
                    BillGrid(EditID);
                    ViewOnly();
                }
                else
                {
                    TxtMoneyT.Text = "0.00";
                    // The default refund is the deposit of the record whose LeaseHouse_ID equals
                    // ChainID.
                    TxtDeposit.Text = Convert.ToDecimal(LeaseDb.Scalar("select LeaseHouse_DepositMoney from E_Fee_LeaseHouse where LeaseHouse_ID=@p0", ChainID) ?? 0M).ToString("#0.00");
                }
            };
        }

        protected override void Save()
        {
            DataRow rentT = LeaseDb.HouseItem(1, true), depositT = LeaseDb.HouseItem(2, true);
            if (rentT == null || depositT == null) { Refuse("错误：缺少房屋租金、押金费用信息，无法退租!"); return; }
            decimal d;
            // The settlement may be negative, meaning money returned to the tenant; the deposit
            // refund below may not.
            if (!decimal.TryParse(TxtMoneyT.Text.Trim(), out d)) { Refuse("保存失败：租金结算金额填写不正确!"); return; }
            if (!decimal.TryParse(TxtDeposit.Text.Trim(), out d) || d < 0) { Refuse("保存失败：退还押金填写不正确!"); return; }
            DateTime sdate = Convert.ToDateTime(Lease["LeaseHouse_SDate"]), edate = Convert.ToDateTime(Lease["LeaseHouse_EDate"]);
            if (TxtOutDate.Value.Date < sdate.Date) { Refuse("保存失败：退租日期不能早于始租日期!"); return; }
            string month = Month(DateTime.Now);
            string id = AddRecord(3, sdate, edate, TxtOutDate.Value.Date, 0, Convert.ToDecimal(Lease["LeaseHouse_Price"]), 0M, Money(TxtDeposit), Money(TxtMoneyT), month, TxtMark.Text.Trim());
            LeaseDb.Scalar("update E_Basic_Info_Room set HouseLeaseStatus_ID=1 where Room_ID=@p0", EditID);
            // The settlement bill runs from the check-out date to the contract end at the
            // contract's monthly price; a zero amount raises no bill.
            if (Money(TxtMoneyT) != 0)
                LeaseDb.AddReceivable(rentT[0].ToString(), rentT[1].ToString(), EditID, month, TxtOutDate.Value, edate, Convert.ToDecimal(Lease["LeaseHouse_Price"]), Money(TxtMoneyT), id);
            // The deposit bill runs from the contract start to check-out and is written negated,
            // e.g. a refund of 500 becomes -500.
            if (Money(TxtDeposit) != 0)
                LeaseDb.AddReceivable(depositT[0].ToString(), depositT[1].ToString(), EditID, month, sdate, TxtOutDate.Value, Money(TxtDeposit), -Money(TxtDeposit), id);
            MessageBox.Show("退租成功，请前往收银台进行结算!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            RefreshOwner();
            Close();
        }
    }
}
