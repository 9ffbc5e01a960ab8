// Stand-in for the Grid++Report COM control (AxgrproLib.AxGRDisplayViewer, the ActiveX display viewer):
// shows a report's title, its parameters ("name: value") and visible named controls above its detail
// records in a read-only grid. ReportView is the shared view, also used by the preview window.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using grproLib;

namespace AxgrproLib
{
    public class AxGRDisplayViewer : UserControl, ISupportInitialize
    {
        readonly ReportView view = new ReportView { Dock = DockStyle.Fill };

        public AxGRDisplayViewer() { Controls.Add(view); }

        /// <summary>The ActiveX persisted state from the form's resources; unused here, may be null.</summary>
        public AxHost.State OcxState { get; set; }

        public GridppReport Report { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Runs the report (Initialize, then FetchRecord) and shows the result.</summary>
        public void Start()
        {
            if (Report == null) throw new InvalidOperationException("Grid++Report: AxGRDisplayViewer.Start without a Report");
            Report.Generate();
            view.Bind(Report);
        }
    }
}

namespace grproLib
{
    internal class ReportView : Panel
    {
        readonly FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, BackgroundColor = Color.White,
        };

        public ReportView()
        {
            Controls.Add(grid);
            Controls.Add(header);
        }

        public void Bind(GridppReport report)
        {
            header.Controls.Clear();
            var title = new Label { Text = report.Title, AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            header.Controls.Add(title);
            header.SetFlowBreak(title, true);
            foreach (var p in report.Parameters)
                header.Controls.Add(new Label { Text = p.Key + ": " + p.Value, AutoSize = true });
            foreach (var c in report.Controls)
                if (c.Visible) header.Controls.Add(new Label { Text = "[" + c.Text + "]", AutoSize = true });
            grid.DataSource = null;
            grid.DataSource = report.Records;
        }
    }
}
