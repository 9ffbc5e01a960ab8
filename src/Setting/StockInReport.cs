/*
 * Inbound summary query page: StockReportPage supplies the filters and tab hosting, and NewItem
 * returns the StockInReportItem shown after 统计.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>入库汇总表：查询页，统计结果为 StockInReportItem。</summary>
    public class StockInReport : StockReportPage
    {
        public StockInReport()
        {
            Text = ReportTitle = "入库汇总表";
        }

        protected override Form NewItem()
        {
            return new StockInReportItem();
        }
    }
}
