/*
 * Builds the 欠费明细查询 query with one row per record: room columns, charging item, account month,
 * start and end dates as yyyy-mm-dd (CONVERT style 23) and Fee_Amount, ordered by room and then by
 * month.
 */
namespace PropertyMS.Setting
{
    public class ArrearsDetailedReportItem : ReportViewerItem
    {
        public ArrearsDetailedReportItem()
        {
            ReportTitle = "欠费明细查询";
        }

        protected override string DataSql()
        {
            return "select " + RoomCols + ", X.Charging_Item_Name as '收费项目', X.Account_Month as '账务月份', CONVERT(varchar(10), X.Account_SDate, 23) as '开始日期', CONVERT(varchar(10), X.Account_EDate, 23) as '截止日期', X.Fee_Amount as '欠费金额'"
                + ArrearsFrom + ItemFilter() + RoomOrder + ", X.Account_Month";
        }
    }
}
