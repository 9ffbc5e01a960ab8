/*
 * Uses the same ArrearsFrom and ItemFilter rows as the detail query, grouped per room by
 * RoomGroup, and returns each room's record count and summed Fee_Amount.
 */
namespace PropertyMS.Setting
{
    public class ArrearsReportItem : ReportViewerItem
    {
        public ArrearsReportItem()
        {
            ReportTitle = "欠费汇总表";
        }

        protected override string DataSql()
        {
            return "select " + RoomCols + ", COUNT(*) as '欠费笔数', SUM(X.Fee_Amount) as '欠费金额'" + ArrearsFrom + ItemFilter() + RoomGroup + RoomOrder;
        }
    }
}
