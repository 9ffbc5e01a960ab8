/*
 * Checks the "…" button of DataGridViewButton with no database: a form holds the grid, bound to a
 * five-row table, and SetParam names the columns that carry the button. Clicks are sent by calling
 * DataGridView's protected OnCellMouseClick through reflection. The x offset inside the cell
 * decides between the plain part of the cell and the button at its right edge. ButtonSelectClick
 * must fire only for a button column, near the right edge, while the grid is enabled, and the
 * clicked cell must already be current when it fires.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PropertyMS.Setting;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>The bill grid's "…" button (no database needed).</summary>
    public class StockGridTests
    {
        [Fact]
        public void ButtonCell_MakesCellCurrent_ThenRaisesSelectClick()
        {
            Ui.Start();
            string seen = null;
            Ui.Run(() =>
            {
                var f = new Form { ClientSize = new Size(600, 300) };
                var g = new DataGridViewButton { Dock = DockStyle.Fill, RowHeadersVisible = false, AllowUserToAddRows = false };
                f.Controls.Add(g);
                var dt = new DataTable();
                foreach (var c in new[] { "序号", "产品编码", "产品名称", "数量" }) dt.Columns.Add(c, typeof(string));
                // Only 序号 gets a value; the other cells stay empty.
                for (int i = 1; i <= 5; i++) dt.Rows.Add(i.ToString());
                // Columns 1 and 2 (产品编码, 产品名称) get the button; 序号 at index 0 and 数量 at index 3 do
                // not.
                g.SetParam(new[] { "产品编码", "产品名称" });
                g.DataSource = dt;
                f.Show();
                Assert.NotNull(g.CurrentCell);   // set once bound, before any click
                g.ButtonSelectClick += () => seen = g.CurrentRow.Index + "," + g.CurrentCell.ColumnIndex;
                var click = typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
                // r is the display rectangle of column 2, row 3; r.Width - 5 puts a click 5 pixels
                // left of its right edge and is reused for the other columns.
                Rectangle r = g.GetCellDisplayRectangle(2, 3, false);
                click.Invoke(g, new object[] { new DataGridViewCellMouseEventArgs(2, 3, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Assert.Null(seen);   // left part of the cell: no button
                click.Invoke(g, new object[] { new DataGridViewCellMouseEventArgs(2, 3, r.Width - 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                // The handler reads CurrentRow and CurrentCell, so "3,2" shows that the clicked
                // cell was made current before the event was raised.
                Assert.Equal("3,2", seen);
                seen = null;
                click.Invoke(g, new object[] { new DataGridViewCellMouseEventArgs(3, 1, r.Width - 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Assert.Null(seen);   // not a button column
                g.Enabled = false;
                click.Invoke(g, new object[] { new DataGridViewCellMouseEventArgs(1, 1, r.Width - 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Assert.Null(seen);   // view/approved mode
                f.Close();
            });
        }
    }
}
