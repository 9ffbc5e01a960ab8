// Stand-in for the Grid++Report COM control (grproLib): the report object that loads a template, takes
// parameters and detail records from the caller's Initialize/FetchRecord handlers, and shows them.
//
// Template format (*.grf, UTF-8 text; the real Grid++Report format is not available here). One entry per
// line; blank lines and lines starting with '#' or ';' are ignored. Before any section, "Title=<text>" names
// the report (default: the file name). "[Parameters]" lists one parameter name per line. "[Fields]" lists the
// detail fields as "<Name>=<Type>" or "<Name>=<Type>,<DBFieldName>", Type being String, Integer, Float,
// Currency, Boolean or DateTime (DBFieldName, default Name, is what RunningDBField returns). "[Controls]"
// lists named controls as "<Name>=<True|False>" (initially visible or not) or "<Name>=<True|False>,<Text>"
// (the text the view shows while the control is visible). Example:
//   Title=结算汇总表
//   [Parameters]
//   小区名称
//   [Fields]
//   费用项目=String
//   结算金额=Float
//   [Controls]
//   PictureBox2=False,电子印章
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace grproLib
{
    public delegate void _IGridppReportEvents_InitializeEventHandler();
    public delegate void _IGridppReportEvents_FetchRecordEventHandler();

    public interface IGridppReport
    {
        GRParameter ParameterByName(string name);
        GRControl ControlByName(string name);
        GRDetailGrid DetailGrid { get; }
        void Print(bool showPrintDialog);
        void PrintPreview(bool showModal);
    }

    public interface IGRField
    {
        string Name { get; }
        string RunningDBField { get; }
        object Value { get; set; }
    }

    public class GridppReport : IGridppReport
    {
        static readonly Dictionary<string, Type> FieldTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "String", typeof(string) }, { "Integer", typeof(int) }, { "Float", typeof(double) },
            { "Currency", typeof(decimal) }, { "Boolean", typeof(bool) }, { "DateTime", typeof(DateTime) },
        };

        readonly List<GRParameter> parameters = new List<GRParameter>();
        readonly List<GRControl> controls = new List<GRControl>();
        string fileName;

        public GridppReport() { DetailGrid = new GRDetailGrid(this); Records = new DataTable("Records"); }

        public event _IGridppReportEvents_InitializeEventHandler Initialize;
        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;

        public GRDetailGrid DetailGrid { get; }
        /// <summary>Report title from the template (for windows and exports).</summary>
        public string Title { get; private set; } = "";
        /// <summary>The detail records posted so far: one column per template field, in template order.</summary>
        public DataTable Records { get; private set; }
        /// <summary>Parameter names and current values (AsString), in template order.</summary>
        public IDictionary<string, string> Parameters
        {
            get
            {
                var d = new Dictionary<string, string>();
                foreach (var p in parameters) d[p.Name] = p.AsString;
                return d;
            }
        }
        internal IEnumerable<GRControl> Controls => controls;

        /// <summary>Reads a template (format at the top of this file); replaces fields, parameters and records.</summary>
        public void LoadFromFile(string path)
        {
            if (!File.Exists(path) && Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
            Load(File.ReadAllLines(path, Encoding.UTF8), path);
        }

        /// <summary>Writes the template back in the same format (used by AxgrdesLib.AxGRDesigner).</summary>
        public void SaveToFile(string path)
        {
            File.WriteAllLines(path, TemplateLines(), new UTF8Encoding(false));
        }

        internal string FileName => fileName;

        internal void Load(IEnumerable<string> lines, string source)
        {
            string section = "", title = Path.GetFileNameWithoutExtension(source);
            var pars = new List<GRParameter>();
            var ctls = new List<GRControl>();
            var table = new DataTable("Records");
            var dbNames = new List<string>();
            int no = 0;
            foreach (string raw in lines)
            {
                no++;
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#' || line[0] == ';') continue;
                if (line[0] == '[' && line[line.Length - 1] == ']') { section = line.Substring(1, line.Length - 2).Trim(); continue; }
                int eq = line.IndexOf('=');
                string name = (eq < 0 ? line : line.Substring(0, eq)).Trim();
                string rest = eq < 0 ? null : line.Substring(eq + 1).Trim();
                string[] val = rest == null ? new string[0] : rest.Split(new[] { ',' }, 2).Select(s => s.Trim()).ToArray();
                Func<string, Exception> bad = why => new FormatException($"Grid++Report template {source} line {no}: {why}: {raw}");
                switch (section.ToLowerInvariant())
                {
                    case "":
                        if (!name.Equals("Title", StringComparison.OrdinalIgnoreCase) || rest == null) throw bad("expected Title=<text>");
                        title = rest;
                        break;
                    case "parameters":
                        if (eq >= 0) throw bad("a parameter line is just its name");
                        pars.Add(new GRParameter(name));
                        break;
                    case "fields":
                        if (val.Length == 0 || !FieldTypes.TryGetValue(val[0], out Type t)) throw bad("expected <Name>=<String|Integer|Float|Currency|Boolean|DateTime>[,<DBFieldName>]");
                        if (table.Columns.Contains(name)) throw bad("duplicate field");
                        table.Columns.Add(name, t);
                        dbNames.Add(val.Length > 1 && val[1] != "" ? val[1] : name);
                        break;
                    case "controls":
                        if (val.Length == 0 || !bool.TryParse(val[0], out bool visible)) throw bad("expected <Name>=<True|False>[,<Text>]");
                        ctls.Add(new GRControl(name, visible, val.Length > 1 ? val[1] : name));
                        break;
                    default:
                        throw bad("unknown section [" + section + "]");
                }
            }
            fileName = source;
            Title = title;
            parameters.Clear(); parameters.AddRange(pars);
            controls.Clear(); controls.AddRange(ctls);
            Records = table;
            DetailGrid.Recordset.Reset(table, dbNames);
        }

        internal List<string> TemplateLines()
        {
            var lines = new List<string> { "Title=" + Title, "[Parameters]" };
            lines.AddRange(parameters.Select(p => p.Name));
            lines.Add("[Fields]");
            foreach (IGRField f in DetailGrid.Recordset.Fields)
            {
                string type = FieldTypes.First(kv => kv.Value == Records.Columns[f.Name].DataType).Key;
                lines.Add(f.Name + "=" + type + (f.RunningDBField != f.Name ? "," + f.RunningDBField : ""));
            }
            lines.Add("[Controls]");
            lines.AddRange(controls.Select(c => c.Name + "=" + c.Visible + (c.Text != c.Name ? "," + c.Text : "")));
            return lines;
        }

        public GRParameter ParameterByName(string name)
        {
            return parameters.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException($"Grid++Report: the template {fileName ?? "(none loaded)"} has no parameter \"{name}\"");
        }

        public GRControl ControlByName(string name)
        {
            return controls.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException($"Grid++Report: the template {fileName ?? "(none loaded)"} has no control \"{name}\"");
        }

        /// <summary>Runs the report: clears the records, raises Initialize, then FetchRecord.</summary>
        public void Generate()
        {
            if (fileName == null) throw new InvalidOperationException("Grid++Report: no template loaded (LoadFromFile)");
            Records.Rows.Clear();
            DetailGrid.Recordset.Cancel();
            Initialize?.Invoke();
            FetchRecord?.Invoke();
        }

        /// <summary>Runs the report and shows it in a preview window (modal when showModal).</summary>
        public void PrintPreview(bool showModal)
        {
            ShowWindow(" - 打印预览", showModal);
        }

        /// <summary>No printer is reachable here: runs the report and shows the same window as PrintPreview
        /// (always modal, titled "打印"); nothing is sent anywhere.</summary>
        public void Print(bool showPrintDialog)
        {
            ShowWindow(" - 打印", true);
        }

        void ShowWindow(string caption, bool modal)
        {
            Generate();
            var form = new Form { Text = Title + caption, Size = new System.Drawing.Size(800, 600), StartPosition = FormStartPosition.CenterScreen };
            var view = new ReportView { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            view.Bind(this);
            if (modal) using (form) form.ShowDialog(); else form.Show();
        }

        internal static object ToColumnValue(object value, Type type)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }
    }

    public class GridppReportClass : GridppReport { }

    public class GRParameter
    {
        object current;
        internal GRParameter(string name) { Name = name; }
        public string Name { get; }
        public string AsString
        {
            get => Convert.ToString(current, CultureInfo.CurrentCulture) ?? "";
            set => current = value;
        }
        public double AsFloat
        {
            get => current == null || current as string == "" ? 0 : Convert.ToDouble(current, CultureInfo.CurrentCulture);
            set => current = value;
        }
    }

    public class GRControl
    {
        internal GRControl(string name, bool visible, string text) { Name = name; Visible = visible; Text = text; }
        public string Name { get; }
        public bool Visible { get; set; }
        internal string Text { get; }
    }

    public class GRDetailGrid
    {
        internal GRDetailGrid(GridppReport report) { Recordset = new GRRecordset(report); }
        public GRRecordset Recordset { get; }
    }

    /// <summary>Detail records: Append starts a record, the fields' Value setters fill it, Post adds it to Records.</summary>
    public class GRRecordset
    {
        readonly GridppReport report;
        internal DataRow Pending;
        internal GRRecordset(GridppReport report) { this.report = report; Fields = new GRFields(new List<IGRField>()); }

        public GRFields Fields { get; private set; }

        internal void Reset(DataTable table, List<string> dbNames)
        {
            Pending = null;
            Fields = new GRFields(table.Columns.Cast<DataColumn>().Select((c, i) => (IGRField)new GRField(this, c, dbNames[i])).ToList());
        }

        internal void Cancel() { Pending = null; }

        public void Append()
        {
            Pending = report.Records.NewRow();
        }

        public void Post()
        {
            if (Pending == null) throw new InvalidOperationException("Grid++Report: Recordset.Post without Append");
            report.Records.Rows.Add(Pending);
            Pending = null;
        }
    }

    public class GRFields : IEnumerable
    {
        readonly List<IGRField> list;
        internal GRFields(List<IGRField> list) { this.list = list; }
        public int Count => list.Count;
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    class GRField : IGRField
    {
        readonly GRRecordset owner;
        readonly DataColumn column;
        internal GRField(GRRecordset owner, DataColumn column, string dbField) { this.owner = owner; this.column = column; RunningDBField = dbField; }
        public string Name => column.ColumnName;
        public string RunningDBField { get; }
        public object Value
        {
            get { object v = owner.Pending?[column]; return v is DBNull ? null : v; }
            set
            {
                if (owner.Pending == null) throw new InvalidOperationException($"Grid++Report: field \"{Name}\" set outside Append/Post");
                owner.Pending[column] = GridppReport.ToColumnValue(value, column.DataType);
            }
        }
    }
}
