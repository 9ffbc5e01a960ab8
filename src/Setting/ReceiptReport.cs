/*
 * Report shell titled 收据汇总表, whose NewItem returns a new ReceiptReportItem form.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ReceiptReport : ReportShell
    {
        public ReceiptReport()
        {
            ReportTitle = "收据汇总表";
        }

        protected override Form NewItem()
        {
            return new ReceiptReportItem();
        }
    }
}
