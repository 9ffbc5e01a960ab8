/*
 * Report shell for the deposit analysis table; every new item window it creates is a
 * DepositReportItem.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class DepositReport : ReportShell
    {
        public DepositReport()
        {
            ReportTitle = "押金分析表";
        }

        protected override Form NewItem()
        {
            return new DepositReportItem();
        }
    }
}
