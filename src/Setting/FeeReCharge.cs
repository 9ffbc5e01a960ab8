/*
 * Shows the temporary-fee form unchanged, but it lists only the active charge items of type 4.
 */
namespace PropertyMS.Setting
{
    /// <summary>水电卡充值：添加一条水电卡充值类（Charging_Type_ID=4）应收，金额为充值金额。</summary>
    public class FeeReCharge : FeeTem
    {
        public FeeReCharge()
        {
            ChargeTypeID = 4;
            PageName = Text = "水电卡充值";
        }
    }
}
