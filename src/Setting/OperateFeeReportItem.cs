/*
 * Builds the operating expense summary: the count and total of expense entries per category within
 * the date range, in category order.
 */
namespace PropertyMS.Setting
{
    public class OperateFeeReportItem : ReportViewerItem
    {
        public OperateFeeReportItem()
        {
            ReportTitle = "运营支出汇总";
        }

        protected override string DataSql()
        {
            // The date range sits in the inner join, so a category with no entries in range is
            // left out rather than shown as zero.
            return "select O.OutFee_Name as '支出费用', COUNT(E.OperateFee_ID) as '笔数', ISNULL(SUM(E.OperateFee_Amount), 0) as '支出金额'"
                + " from E_Operate_OutFee O inner join E_Operate_Fee E on E.OutFee_ID = O.OutFee_ID and E.OperateFee_PayDate >= @SDate and E.OperateFee_PayDate <= @EDate"
                + " where O.Community_ID = @CID group by O.OutFee_ID, O.OutFee_Name, O.OutFee_Ord order by O.OutFee_Ord";
        }
    }
}
