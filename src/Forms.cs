/*
 * Declares ten classes that derive from Form and add no members, so each one has only what Form
 * itself gives: an empty window with its default settings and behaviour.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GARVOVAN
{
    public class CustomBorderColorForm : Form
    {
    }

    public class FrmBitDescription : Form
    {
    }

    public class FrmDatasetting : Form
    {
    }

    public class FrmLogin : Form
    {
    }

    public class FrmModify : Form
    {
    }

    public class FrmProcessEdit : Form
    {
    }

    public class FrmProductStore : Form
    {
    }

    public class FrmUpdate : Form
    {
    }

    public class PowerUpSettings : Form
    {
    }

    public class PrintPreviewDialogSelectPrinter : Form
    {
    }
}
