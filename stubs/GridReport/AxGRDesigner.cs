// Stand-in for the Grid++Report COM control (AxgrdesLib.AxGRDesigner, the ActiveX report designer):
// shows the template of its Report (title, parameters, fields, controls; format in GridppReport.cs) as
// rows "节 / 名称 / 设置" in an editable grid; Post() puts the edited rows back into the Report, and
// the caller saves them with Report.SaveToFile(path).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using grproLib;

namespace AxgrdesLib
{
    public class AxGRDesigner : UserControl, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        GridppReport report;

        public AxGRDesigner()
        {
            grid.Columns.Add("Section", "节");
            grid.Columns.Add("Name", "名称");
            grid.Columns.Add("Setting", "设置");
            Controls.Add(grid);
        }

        /// <summary>The ActiveX persisted state from the form's resources; unused here, may be null.</summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The report whose template is edited; setting it shows the template's rows.</summary>
        public GridppReport Report
        {
            get => report;
            set
            {
                report = value;
                grid.Rows.Clear();
                if (report == null) return;
                string section = "";
                foreach (string line in report.TemplateLines())
                {
                    if (line.StartsWith("[")) { section = line.Trim('[', ']'); continue; }
                    int eq = line.IndexOf('=');
                    grid.Rows.Add(section, eq < 0 ? line : line.Substring(0, eq), eq < 0 ? "" : line.Substring(eq + 1));
                }
            }
        }

        /// <summary>Puts the edited rows back into Report (throws FormatException for a bad row).</summary>
        public void Post()
        {
            grid.EndEdit();
            var lines = new List<string>();
            string section = "";
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow) continue;
                string sec = (row.Cells[0].Value as string ?? "").Trim(), name = (row.Cells[1].Value as string ?? "").Trim(), setting = (row.Cells[2].Value as string ?? "").Trim();
                if (name == "") continue;
                if (sec != section) lines.Add("[" + (section = sec) + "]");
                lines.Add(setting == "" ? name : name + "=" + setting);
            }
            report.Load(lines, report.FileName);
        }
    }
}
