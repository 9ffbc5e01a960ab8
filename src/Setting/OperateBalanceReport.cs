/*
 * Report window for operating income and expenditure; the extra filter button is hidden, and each
 * page it opens is an OperateBalanceReportItem.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>ReportSeleNew 不服务此页，故无"筛选"。</summary>
    public class OperateBalanceReport : ReportShell
    {
        public OperateBalanceReport()
        {
            ReportTitle = "运营收支分析";
            BtnMoreSele.Visible = false;
        }

        protected override Form NewItem()
        {
            return new OperateBalanceReportItem();
        }
    }
}
