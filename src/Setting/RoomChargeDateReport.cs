using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>ReportSeleNew 不服务此页，故无"筛选"。</summary>
    public class RoomChargeDateReport : ReportShell
    {
        public RoomChargeDateReport()
        {
            ReportTitle = "业主缴费分析";
            BtnMoreSele.Visible = false;
        }

        protected override Form NewItem()
        {
            return new RoomChargeDateReportItem();
        }
    }
}
