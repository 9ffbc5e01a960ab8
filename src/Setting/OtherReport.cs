/*
 * Report window for the other income and expense summary; the extra filter button is hidden, and
 * each page it opens is an OtherReportItem.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>ReportSeleNew 不服务此页，故无"筛选"。</summary>
    public class OtherReport : ReportShell
    {
        public OtherReport()
        {
            ReportTitle = "其他收支汇总";
            BtnMoreSele.Visible = false;
        }

        protected override Form NewItem()
        {
            return new OtherReportItem();
        }
    }
}
