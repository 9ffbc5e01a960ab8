/*
 * Deposit collection form: reuses FeeTem with charge type 5 and sets both the page name and the
 * window title.
 */
namespace PropertyMS.Setting
{
    /// <summary>收押金：添加一条押金类（Charging_Type_ID=5）应收，Receive_Fee_DepositType=1。</summary>
    public class FeeDeposit : FeeTem
    {
        public FeeDeposit()
        {
            ChargeTypeID = 5;
            PageName = Text = "收押金";
        }
    }
}
