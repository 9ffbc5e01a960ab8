using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class RoomChargeReport : ReportShell
    {
        public RoomChargeReport()
        {
            ReportTitle = "收费汇总表";
        }

        protected override Form NewItem()
        {
            return new RoomChargeReportItem();
        }
    }
}
