/*
 * Report window for the monthly charge summary; each report page it opens is a new
 * MonthReportItem.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class MonthReport : ReportShell
    {
        public MonthReport()
        {
            ReportTitle = "月度收费汇总";
        }

        protected override Form NewItem()
        {
            return new MonthReportItem();
        }
    }
}
