/*
 * Report shell for the discount summary; each new item window is a DiscountReportItem.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class DiscountReport : ReportShell
    {
        public DiscountReport()
        {
            ReportTitle = "优惠汇总表";
        }

        protected override Form NewItem()
        {
            return new DiscountReportItem();
        }
    }
}
