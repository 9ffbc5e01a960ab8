/*
 * Builds the per-room monthly arrears query: arrears amounts are summed for each room and account
 * month, and rows sort by room, then by month.
 */
namespace PropertyMS.Setting
{
    public class MonthArrearsReportItem : ReportViewerItem
    {
        public MonthArrearsReportItem()
        {
            ReportTitle = "分户月度欠费";
        }

        protected override string DataSql()
        {
            return "select " + RoomCols + ", X.Account_Month as '账务月份', SUM(X.Fee_Amount) as '欠费金额'" + ArrearsFrom + ItemFilter()
                + RoomGroup + ", X.Account_Month" + RoomOrder + ", X.Account_Month";
        }
    }
}
