using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GARVOVAN
{
    public partial class FrmCodingMatrix
    {
        internal DataGridView DGcoding;
        internal TextBox Tbproductaddress;
        internal TextBox tbproductfullname;
        internal TextBox TbDID;
        private DieBLO _DieCoding;
        private string IACTPath;
        private string TXTPath;
        private List<int> ListAddress = new List<int>();
        private bool isNewFormat;

        public FrmCodingMatrix()
        {
            throw new NotImplementedException("#6");
        }

        private string GetfileName()
        {
            throw new NotImplementedException("#6");
        }

        private byte ValueOfRow(int row)
        {
            throw new NotImplementedException("#6");
        }

        private int GetRowByInfo(byte address, int chip, int page)
        {
            throw new NotImplementedException("#6");
        }

        private void SetRegister(byte address, byte value, byte chip, byte page)
        {
            throw new NotImplementedException("#6");
        }

        private void FreezeSave()
        {
            throw new NotImplementedException("#6");
        }

        private void fillData(DieBLO die)
        {
            throw new NotImplementedException("#6");
        }

        private void Refresh_DG()
        {
            throw new NotImplementedException("#6");
        }

        public void LoadTemplate(DieBLO die)
        {
            throw new NotImplementedException("#6");
        }
    }
}
