/*
 * Static helpers give DataGridView controls a shared look. SetGridViewType and SetGridViewType2
 * are two alternative presets that set colours, fonts, header sizes and row heights directly on
 * the control passed in. DgvRowPostPaint draws a 1-based row number in the row header and has to
 * be called from the grid's RowPostPaint event for every row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PropertyMS.DAL
{
    /// <summary>
    /// DataGridView样式
    /// </summary>
    public class GvStyle
    {
        /// <summary>
        /// Draws e.RowIndex + 1, so the first row shows 1. The number sits 15 pixels right and 5
        /// down from the row's top-left corner, in the row header's fore colour and the row's
        /// inherited font. Any exception is reported in a message box, and because this runs on
        /// every repaint, the box can come back on each paint.
        /// </summary>
        public static void DgvRowPostPaint(DataGridView dgv, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                SolidBrush b = new SolidBrush(dgv.RowHeadersDefaultCellStyle.ForeColor);
                int k = 0;
                k = e.RowIndex + 1;
                string i = k.ToString();
                e.Graphics.DrawString(i, e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 3_1_带复选框列表样式1
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetGridViewType(DataGridView dgv)
        {
            dgv.GridColor = Color.Gainsboro;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            dgv.BackgroundColor = Color.White;
            dgv.Margin = new Padding(0, 0, 0, 0);
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();

            dgv.BackgroundColor = Color.White;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgv.ColumnHeadersHeight = 30;

            //--- ColumnHeadersDefaultCellStyle
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            // Header captions may wrap onto several lines; body cells get WrapMode False below and
            // stay on one line.
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            // The fixed size mode keeps the 30-pixel header height set above; under an auto-size
            // mode the grid would compute that height itself.
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            //--- DefaultCellStyle
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgv.DefaultCellStyle = dataGridViewCellStyle2;

            // Header visual styles must be off for the custom header back and fore colours to
            // show; with them on, the system theme draws the headers.
            dgv.EnableHeadersVisualStyles = false;
            dgv.GridColor = Color.Gainsboro;
            dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgv.RowHeadersWidth = 35;
            // RowTemplate heights only shape rows created after this call, so the preset has to be
            // applied before data is bound. MinimumHeight keeps users from dragging rows below 29
            // pixels.
            dgv.RowTemplate.Height = 29;
            dgv.RowTemplate.MinimumHeight = 29;
        }

        /// <summary>
        /// 3_2_带复选框列表样式2
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetGridViewType2(DataGridView dgv)
        {
            // Second preset: blue-tinted headers, 9-point fonts, columns stretched to the grid
            // width, the grid docked into its parent, and user row deletion turned off.
            dgv.BackgroundColor = Color.White;
            dgv.Margin = new Padding(0, 0, 0, 0);
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dgv.AllowUserToDeleteRows = false;
            // Fill shares the visible width among the columns, so they grow and shrink with the
            // grid instead of sizing to their content.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = Color.White;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            //--- ColumnHeadersDefaultCellStyle
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(201, 222, 233);
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(39, 102, 111);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;

            //--- DefaultCellStyle
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgv.DefaultCellStyle = dataGridViewCellStyle2;
            // Docking overrides any size and location the grid had, making it cover its parent's
            // free area.
            dgv.Dock = DockStyle.Fill;
            dgv.EnableHeadersVisualStyles = false;
            dgv.GridColor = Color.DeepSkyBlue;
            dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgv.RowHeadersWidth = 24;
            //--- RowTemplate
            dgv.RowTemplate.Height = 23;
        }
    }
}
