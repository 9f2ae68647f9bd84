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

    public class Frmabout : Form
    {
        public Frmabout()
        {
            throw new NotImplementedException("#9");
        }
    }

    public class Frmdongle : Form
    {
        public Frmdongle()
        {
            throw new NotImplementedException("#9");
        }
    }

    public class ACT27110_Chg : Form
    {
        public ACT27110_Chg()
        {
            throw new NotImplementedException("#9");
        }
    }

    public class ACT27110
    {
        public enum ADCChannel
        {
        }
    }

    public class FrmSetting : Form
    {
        public FrmSetting()
        {
            throw new NotImplementedException("#9");
        }
    }

    public class FrmFTPCMISetting : Form
    {
        public FrmFTPCMISetting()
        {
            throw new NotImplementedException("#9");
        }

        public void SetGUI(bool value)
        {
            throw new NotImplementedException("#9");
        }
    }
}
