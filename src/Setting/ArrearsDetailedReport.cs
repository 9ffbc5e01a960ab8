/*
 * Report shell titled 欠费明细查询; NewItem supplies the ArrearsDetailedReportItem form, which builds
 * the detail query.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ArrearsDetailedReport : ReportShell
    {
        public ArrearsDetailedReport()
        {
            ReportTitle = "欠费明细查询";
        }

        protected override Form NewItem()
        {
            return new ArrearsDetailedReportItem();
        }
    }
}
