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

        protected override Form NewItem(string cname, string cid, string stockID, string sdate, string edate)
        {
            StockOutReportItem item = new StockOutReportItem();
            item.CName = cname;
            item.CID = cid;
            item.StockID = stockID;
            item.SDate = sdate;
            item.EDate = edate;
            return item;
        }
    }
}
