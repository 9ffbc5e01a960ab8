/*
 * Report shell titled 小区收费汇总; NewItem supplies an AllReportItem form to the ReportShell base.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class AllReport : ReportShell
    {
        public AllReport()
        {
            ReportTitle = "小区收费汇总";
        }

        protected override Form NewItem()
        {
            return new AllReportItem();
        }
    }
}
