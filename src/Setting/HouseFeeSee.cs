/*
 * Shows one rent-collection record read-only. On Load it reads the lease row for EditID, fills
 * text boxes from its columns, lists the related bills through BillGrid, and locks the form with
 * ViewOnly.
 */
namespace PropertyMS.Setting
{
    /// <summary>收租金查看（EditID = 收费记录的 LeaseHouse_ID）。</summary>
    public class HouseFeeSee : HouseLeaseView
    {
        public HouseFeeSee() : base("房屋租赁记录")
        {
            Load += (s, e) =>
            {
                // If the record is not found, nothing is built.
                if (!LoadLease(EditID)) return;
                TenantFields();
                Txt("TxtPrice", "单价/月").Text = M("LeaseHouse_Price");
                Txt("TxtMonthNum", "收取月数").Text = S("LeaseHouse_MonthNum");
                Txt("TxtSDate", "开始日期").Text = D("LeaseHouse_SDate");
                Txt("TxtEDate", "截止日期").Text = D("LeaseHouse_EDate");
                Txt("TxtMoney", "租金金额").Text = M("LeaseHouse_LeaseMoney");
                Txt("TxtMonth", "账务月份").Text = S("LeaseHouse_Month");
                Txt("TxtMark", "备注", false, true).Text = S("LeaseHouse_Mark");
                BillGrid(EditID);
                ViewOnly();
            };
        }
    }
}
