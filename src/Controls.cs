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

    public class CustomTabControl : TabControl
    {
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
    }

    public class UserControl_PositionBit : UserControl
    {
    }

    public class MyRenderer : ToolStripProfessionalRenderer
    {
    }

    /// <summary>
    /// The Bus Connection tab: the inputs and outputs of the tiles and the buses that join them.
    /// </summary>
    public class UCddBusConfig : UserControl
    {
        public void AddInput(string busName, string caption)
        {
            throw new NotImplementedException("#8");
        }

        public void AddOutput(string busName, string caption)
        {
            throw new NotImplementedException("#8");
        }

        public void AddtoPan()
        {
            throw new NotImplementedException("#8");
        }

        public void BusVisible(bool visible)
        {
            throw new NotImplementedException("#8");
        }

        public void RefreshBuses()
        {
            throw new NotImplementedException("#8");
        }
    }

    /// <summary>
    /// Draws the signal sequence of the tile branches.
    /// </summary>
    public class SequenceGraphView
    {
        public static SequenceGraphView GetInstance()
        {
            throw new NotImplementedException("#8");
        }

        public Control GetControl()
        {
            throw new NotImplementedException("#8");
        }

        public void Refresh(clsBranches branches)
        {
            throw new NotImplementedException("#8");
        }

        public void Print()
        {
            throw new NotImplementedException("#8");
        }
    }
}
