using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class BusinessReport : ReportShell
    {
        public BusinessReport()
        {
            ReportTitle = "营业报表";
        }

        protected override Form NewItem()
        {
            return new BusinessReportItem();
        }
    }
}
