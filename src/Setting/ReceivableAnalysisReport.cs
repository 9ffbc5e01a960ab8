/*
 * Report shell titled 应收分析表, whose NewItem returns a new ReceivableAnalysisReportItem form.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ReceivableAnalysisReport : ReportShell
    {
        public ReceivableAnalysisReport()
        {
            ReportTitle = "应收分析表";
        }

        protected override Form NewItem()
        {
            return new ReceivableAnalysisReportItem();
        }
    }
}
