using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.Setting;

namespace PropertyMS.Tests
{
    /// <summary>
    /// Driving the list pages of Main (BasicListPage and the like) and their edit dialogs, whose fields are named
    /// "txt"+column: fill, save, read the grid, select a row, click a button.
    /// </summary>
    public static class Pages
    {
        private static int seq;

        /// <summary>A name of its own: s, a running number and the time.</summary>
        public static string U(string s) { return s + System.Threading.Interlocked.Increment(ref seq) + DateTime.Now.Ticks % 100000; }

        /// <summary>Fills the dialog's fields (control "txt"+column): text, combo value or combo text, date.
        /// comboByText: a combo is picked by its text only (not first by value).</summary>
        public static void Fill(Form dlg, object[] colvals, bool comboByText = false)
        {
            for (int i = 0; i < colvals.Length; i += 2)
            {
                Control c = Ui.Find<Control>(dlg, "txt" + colvals[i]);
                object v = colvals[i + 1];
                if (c is ComboBox cb)
                {
                    if (!comboByText) cb.SelectedValue = v.ToString();
                    if (comboByText || Convert.ToString(cb.SelectedValue) != v.ToString()) cb.SelectedIndex = cb.FindStringExact(v.ToString());
                }
                else if (c is DateTimePicker dp) dp.Value = (DateTime)v;
                else c.Text = v.ToString();
            }
        }

        /// <summary>Clicks a button of a page that opens an edit dialog, fills it and saves; returns the message texts shown.</summary>
        public static List<string> Edit(Form page, string button, params object[] colvals) { return Edit(page, button, false, colvals); }

        /// <summary>Edit, picking the dialog's combos by their text only.</summary>
        public static List<string> EditByText(Form page, string button, params object[] colvals) { return Edit(page, button, true, colvals); }

        private static List<string> Edit(Form page, string button, bool comboByText, object[] colvals)
        {
            Front(page);
            return Dialogs.Run(() => Ui.Find<Button>(page, button).PerformClick(), dlg =>
            {
                Fill(dlg, colvals, comboByText);
                dlg.BeginInvoke((MethodInvoker)(() =>
                {
                    Ui.Find<Button>(dlg, "btnsave").PerformClick();
                    if (!dlg.IsDisposed && dlg.Visible) dlg.Close();
                }));
                return true;
            });
        }

        public static DataTable Grid(Form page) { return Ui.Get(() => (DataTable)Ui.Find<DataGridView>(page, "dtgv").DataSource); }

        /// <summary>Selects the grid row whose column has the value (and sets a BasicListPage's EditID as a click does).</summary>
        public static void Select(Form page, string column, string value)
        {
            Ui.Run(() =>
            {
                var g = Ui.Find<DataGridView>(page, "dtgv");
                g.ClearSelection();
                var row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value);
                row.Selected = true;
                g.CurrentCell = row.Cells[column];
                if (page is BasicListPage) Ui.SetField(page, "EditID", row.Cells[0].Value.ToString());
            });
        }

        /// <summary>Selects the grid row whose column has the value and runs the page's dtgv_Click (call on the UI thread).</summary>
        public static void SelectRow(Form page, string column, string value)
        {
            var g = Ui.Find<DataGridView>(page, "dtgv");
            g.ClearSelection();
            var row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value);
            row.Selected = true;
            Ui.Call(page, "dtgv_Click", null, EventArgs.Empty);
        }

        /// <summary>Brings a tab-hosted page to the front (a button on a hidden tab does not click).</summary>
        public static void Front(Form page)
        {
            Ui.Run(() => { if (page.Parent is TabPage tp) ((TabControl)tp.Parent).SelectedTab = tp; });
        }

        /// <summary>Clicks a page's button (the page in front) and returns the message texts shown.</summary>
        public static List<string> Click(Form page, string button) { Front(page); return Dialogs.Run(() => Ui.Find<Button>(page, button).PerformClick()); }

        public static List<string> Delete(Form page) { return Click(page, "btndelete"); }
    }
}
