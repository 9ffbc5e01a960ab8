/*
 * Report shell titled 欠费通知单; NewItem supplies an ArrearsNoticeReportItem form to the ReportShell
 * base.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ArrearsNoticeReport : ReportShell
    {
        public ArrearsNoticeReport()
        {
            ReportTitle = "欠费通知单";
        }

        protected override Form NewItem()
        {
            return new ArrearsNoticeReportItem();
        }
    }
}
