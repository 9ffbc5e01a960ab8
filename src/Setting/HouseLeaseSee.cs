/*
 * Shows one lease or renewal record read-only. On load it reads the record by EditID, fills the
 * tenant and contract fields from it, lists its bills, then calls ViewOnly.
 */
namespace PropertyMS.Setting
{
    /// <summary>租赁查看（EditID = 租赁/续租记录的 LeaseHouse_ID）。</summary>
    public class HouseLeaseSee : HouseLeaseView
    {
        public HouseLeaseSee() : base("房屋租赁记录")
        {
            Load += (s, e) =>
            {
                // A missing record stops here, before any field is built; the base class has
                // already warned and disabled saving.
                if (!LoadLease(EditID)) return;
                TenantFields();
                Txt("TxtType", "操作类型").Text = S("HouseLeaseType_Name");
                Txt("TxtSex", "性别").Text = S("SexName");
                Txt("TxtIDCard", "身份证号").Text = S("LeaseHouse_IDCard");
                Txt("TxtAddress", "地址").Text = S("LeaseHouse_Address");
                Txt("TxtSDate", "始租日期").Text = D("LeaseHouse_SDate");
                Txt("TxtEDate", "止租日期").Text = D("LeaseHouse_EDate");
                Txt("TxtMonthNum", "租赁周期/月").Text = S("LeaseHouse_MonthNum");
                Txt("TxtPrice", "单价/月").Text = M("LeaseHouse_Price");
                // The deposit and payment counts are joined into one text, e.g. YaNum 1 and FuNum
                // 3 show as 押1 付3.
                Txt("TxtYaFu", "计费方式").Text = "押" + S("LeaseHouse_YaNum") + " 付" + S("LeaseHouse_FuNum");
                Txt("TxtLeaseMoney", "租金金额").Text = M("LeaseHouse_LeaseMoney");
                Txt("TxtDepositMoney", "押金金额").Text = M("LeaseHouse_DepositMoney");
                Txt("TxtMonth", "账务月份").Text = S("LeaseHouse_Month");
                Txt("TxtMark", "备注", false, true).Text = S("LeaseHouse_Mark");
                BillGrid(EditID);
                ViewOnly();
            };
        }
    }
}
