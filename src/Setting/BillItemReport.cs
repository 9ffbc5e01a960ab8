/*
 * Sets the settlement-detail title and overrides NewItem so that ReportShell builds a
 * BillItemReportItem.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class BillItemReport : ReportShell
    {
        public BillItemReport()
        {
            ReportTitle = "结算明细查询";
        }

        protected override Form NewItem()
        {
            return new BillItemReportItem();
        }
    }
}
