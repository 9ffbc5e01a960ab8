using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ChargeAnalysisReport : ReportShell
    {
        public ChargeAnalysisReport()
        {
            ReportTitle = "收费率分析表";
        }

        protected override Form NewItem()
        {
            return new ChargeAnalysisReportItem();
        }
    }
}
