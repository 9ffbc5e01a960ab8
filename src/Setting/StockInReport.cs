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

        protected override Form NewItem(string cname, string cid, string stockID, string sdate, string edate)
        {
            StockInReportItem item = new StockInReportItem();
            item.CName = cname;
            item.CID = cid;
            item.StockID = stockID;
            item.SDate = sdate;
            item.EDate = edate;
            return item;
        }
    }
}
