using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ChargeItemReport : ReportShell
    {
        private ComboBox CmbReportType;

        public ChargeItemReport()
        {
            ReportTitle = "结算明细表";
            groupBox1.Height = 95;
            groupBox1.Controls.Add(new Label { Text = "报表类型", AutoSize = true, Location = new Point(5, 62) });
            CmbReportType = new ComboBox { Name = "CmbReportType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(75, 59), Size = new Size(90, 25) };
            CmbReportType.Items.AddRange(new object[] { "按户", "按日期" });
            CmbReportType.SelectedIndex = 0;
            groupBox1.Controls.Add(CmbReportType);
        }

        protected override Form NewItem()
        {
            if (CmbReportType.SelectedIndex == 1) return new ChargeItemDateReportItem();
            return new ChargeItemReportItem();
        }
    }
}
