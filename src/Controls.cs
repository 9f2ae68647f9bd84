using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    public class MyComboBox : ComboBox
    {
    }

    /// <summary>
    /// Owner-drawn tabs (the designer sets OwnerDrawFixed): the text stands level even on tabs
    /// down the left side, the selected tab in bold on white.
    /// </summary>
    public class CustomTabControl : TabControl
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            bool selected = e.Index == SelectedIndex;
            e.Graphics.FillRectangle(selected ? Brushes.White : SystemBrushes.Control, e.Bounds);
            using (Font f = new Font(Font, selected ? FontStyle.Bold : FontStyle.Regular))
            {
                TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, f, e.Bounds, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    public class MyDataGridView : DataGridView
    {
        /// <summary>
        /// A selected cell keeps its own colours, so the selection does not hide them.
        /// </summary>
        public void SetCellsTransparent()
        {
            DefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor;
            DefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
        }

        /// <summary>
        /// Mono repaints a cell whose value changed, but not one whose colour changed (a confirm
        /// marks mismatching bits yellow), so the cell is repainted here.
        /// </summary>
        protected override void OnCellStyleChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellStyleChanged(e);
            InvalidateCell(e.ColumnIndex, e.RowIndex);
        }
    }

    public class UserControl_PositionBit : UserControl
    {
    }

    public class MyRenderer : ToolStripProfessionalRenderer
    {
    }
}
