/*
 * Extends DataGridView so that columns named through SetParam draw a "…" button at the right edge
 * of each cell, and a left click on that strip makes the cell current and then raises
 * ButtonSelectClick. OnCellValueChanged and MoveLinesUp share the InValueChanged flag: while it is
 * set, CellValueChanged is dropped. This stops nested raising and lets MoveLinesUp shift rows
 * without firing the event. After data binding, the grid moves to the first cell if no cell is
 * current.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 单据明细表格：SetParam 指定的列（按列名）在单元格右侧画一个"…"按钮；点击按钮先把该单元格设为当前单元格，
    /// 再引发 ButtonSelectClick。表格不可用（查看/已审核）时不引发。
    /// </summary>
    public class DataGridViewButton : DataGridView
    {
        public delegate void ButtonClick();
        public event ButtonClick ButtonSelectClick;
        private string[] ButtonColumns = new string[0];
        private const int ButtonWidth = 20;
        private bool InValueChanged = false;

        public void SetParam(string[] columnNames)
        {
            // A null argument becomes an empty array, so Array.IndexOf in IsButtonCell never
            // receives null, which it would reject.
            ButtonColumns = columnNames ?? new string[0];
        }

        private bool IsButtonCell(int row, int col)
        {
            // Negative indices come from header cells in paint and click events, and they are
            // rejected before Columns[col] is read.
            return row >= 0 && col >= 0 && Array.IndexOf(ButtonColumns, Columns[col].Name) >= 0;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            // 窗体显示前绑定时没有当前单元格，而各单据的 CellValueChanged 处理读取 CurrentCell，这里先定位到第一格
            if (CurrentCell == null && Rows.Count > 0 && Columns.Count > 0)
                CurrentCell = Rows[0].Cells[0];
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            // 单据的处理程序会在事件里重写本行的单价/数量/金额；Mono 对同值赋值也引发事件，嵌套引发会无限递归，故事件处理中不再嵌套引发
            if (InValueChanged) return;
            // The flag is set before the base call, so any value written by a handler hits the
            // early return above; finally clears it even when a handler throws.
            InValueChanged = true;
            try { base.OnCellValueChanged(e); }
            finally { InValueChanged = false; }
        }

        /// <summary>
        /// 删除明细后，其后的明细依次上移一行，末行清空（第 0 列不动），使明细保持连续；移动时不引发 CellValueChanged。
        /// </summary>
        public void MoveLinesUp(int row)
        {
            InValueChanged = true;
            try
            {
                // Example: with 5 rows and row=2, rows 3 and 4 are copied into rows 2 and 3, then
                // row 4 is blanked with "". Column 0 is never touched.
                for (int r = row; r < Rows.Count - 1; r++)
                    for (int c = 1; c < Columns.Count; c++) Rows[r].Cells[c].Value = Rows[r + 1].Cells[c].Value;
                for (int c = 1; c < Columns.Count; c++) Rows[Rows.Count - 1].Cells[c].Value = "";
            }
            finally { InValueChanged = false; }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || !IsButtonCell(e.RowIndex, e.ColumnIndex)) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            // The button is 20 wide and hugs the right edge: for a cell whose Right is 200, it
            // starts at x=179.
            Rectangle b = new Rectangle(e.CellBounds.Right - ButtonWidth - 1, e.CellBounds.Top + 1, ButtonWidth, e.CellBounds.Height - 3);
            ButtonRenderer.DrawButton(e.Graphics, b, "…", Font, false, Enabled ? PushButtonState.Normal : PushButtonState.Disabled);
            e.Handled = true;
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (!Enabled || e.Button != MouseButtons.Left || !IsButtonCell(e.RowIndex, e.ColumnIndex)) return;
            Rectangle r = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            // e.X is relative to the cell, so for a cell 100 wide only clicks at e.X of 79 or more
            // count as button clicks.
            if (e.X < r.Width - ButtonWidth - 1) return;
            CurrentCell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (ButtonSelectClick != null) ButtonSelectClick();
        }
    }
}
