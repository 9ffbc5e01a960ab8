/*
 * Builds the per-room monthly fee query: the room columns plus the account month, with receivable
 * and settled amounts summed. Rows are filtered by item and receipt, then grouped and ordered by
 * room and then month, so each room gets one row per month.
 */
namespace PropertyMS.Setting
{
    public class RoomMonthFeeReportItem : ReportViewerItem
    {
        public RoomMonthFeeReportItem()
        {
            ReportTitle = "分户月度收费表";
        }

        protected override string DataSql()
        {
            return "select " + RoomCols + ", X.Account_Month as '账务月份', SUM(X.Fee_Receivable) as '应收金额', SUM(X.Fee_Amount) as '结算金额'"
                + PaidFrom + ItemFilter() + ReceiptFilter() + RoomGroup + ", X.Account_Month" + RoomOrder + ", X.Account_Month";
        }
    }
}
