/*
 * Report shell titled 余额汇总表; NewItem supplies a BalanceReportItem form to the ReportShell base.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class BalanceReport : ReportShell
    {
        public BalanceReport()
        {
            ReportTitle = "余额汇总表";
        }

        protected override Form NewItem()
        {
            return new BalanceReportItem();
        }
    }
}
