/*
 * Gives the report shell its title and returns a new MonthArrearsReportItem from the NewItem
 * override.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class MonthArrearsReport : ReportShell
    {
        public MonthArrearsReport()
        {
            ReportTitle = "分户月度欠费";
        }

        protected override Form NewItem()
        {
            return new MonthArrearsReportItem();
        }
    }
}
