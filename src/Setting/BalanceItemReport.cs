/*
 * Report shell titled 余额流水查询; NewItem supplies a BalanceItemReportItem form to the ReportShell
 * base.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class BalanceItemReport : ReportShell
    {
        public BalanceItemReport()
        {
            ReportTitle = "余额流水查询";
        }

        protected override Form NewItem()
        {
            return new BalanceItemReportItem();
        }
    }
}
