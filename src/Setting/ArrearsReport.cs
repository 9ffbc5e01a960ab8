/*
 * Report shell titled 欠费汇总表; NewItem supplies an ArrearsReportItem form to the ReportShell base.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ArrearsReport : ReportShell
    {
        public ArrearsReport()
        {
            ReportTitle = "欠费汇总表";
        }

        protected override Form NewItem()
        {
            return new ArrearsReportItem();
        }
    }
}
