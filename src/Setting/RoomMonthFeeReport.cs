/*
 * Names the per-room monthly fee report and returns a new RoomMonthFeeReportItem from NewItem for
 * the report shell.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class RoomMonthFeeReport : ReportShell
    {
        public RoomMonthFeeReport()
        {
            ReportTitle = "分户月度收费表";
        }

        protected override Form NewItem()
        {
            return new RoomMonthFeeReportItem();
        }
    }
}
