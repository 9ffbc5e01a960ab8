/*
 * Report window for the operating expense summary; the extra filter button is hidden, and each
 * page it opens is an OperateFeeReportItem.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>ReportSeleNew 不服务此页，故无"筛选"。</summary>
    public class OperateFeeReport : ReportShell
    {
        public OperateFeeReport()
        {
            ReportTitle = "运营支出汇总";
            BtnMoreSele.Visible = false;
        }

        protected override Form NewItem()
        {
            return new OperateFeeReportItem();
        }
    }
}
