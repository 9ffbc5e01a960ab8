using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ChargeRateReport : ReportShell
    {
        public ChargeRateReport()
        {
            ReportTitle = "优惠明细表";
        }

        protected override Form NewItem()
        {
            return new ChargeRateReportItem();
        }
    }
}
