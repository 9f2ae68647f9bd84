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
        public void SetCellsTransparent()
        {
            throw new NotImplementedException("#3");
        }
    }

    public class UserControl_PositionBit : UserControl
    {
    }

    public class MyRenderer : ToolStripProfessionalRenderer
    {
    }
}
