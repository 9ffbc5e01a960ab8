/*
 * Report shell titled 欠费明细表. Its item form is ArrearsItemDateReportItem, which is a different
 * class from ArrearsDetailedReportItem.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ArrearsItemReport : ReportShell
    {
        public ArrearsItemReport()
        {
            ReportTitle = "欠费明细表";
        }

        protected override Form NewItem()
        {
            return new ArrearsItemDateReportItem();
        }
    }
}
