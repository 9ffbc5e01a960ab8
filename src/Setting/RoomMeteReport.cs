/*
 * Gives ReportShell the title 仪表用量汇总 and returns a new RoomMeteReportItem each time NewItem is
 * called.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class RoomMeteReport : ReportShell
    {
        public RoomMeteReport()
        {
            ReportTitle = "仪表用量汇总";
        }

        protected override Form NewItem()
        {
            return new RoomMeteReportItem();
        }
    }
}
