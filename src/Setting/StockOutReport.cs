/*
 * Outbound summary query page: StockReportPage supplies filters and tab hosting, and NewItem
 * returns the StockOutReportItem opened by 统计.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>出库汇总表：查询页，统计结果为 StockOutReportItem。</summary>
    public class StockOutReport : StockReportPage
    {
        public StockOutReport()
        {
            Text = ReportTitle = "出库汇总表";
        }

        protected override Form NewItem()
        {
            return new StockOutReportItem();
        }
    }
}
