/*
 * Reads and writes single registers of two I2C devices and spreads wider values over bit fields in
 * one or more registers. The raw ReadByte and WriteByte send each transfer to the FT232 adapter
 * when it reports connected, and otherwise to the USB device. The field variants take an address
 * string whose first four characters are a hex register address, optionally followed by "[b]" or
 * "[h:l]". ProcessBitsName parses that suffix into bit bounds that the read and write helpers use
 * to shift and mask. UserCombobox shows a field value as a combo selection, and SelConnection
 * draws connector arrows between its controls.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace GARVOVAN
{
    static public class ModuleACT27110
    {
        public static byte[] arrI2CAdr = new byte[] { 0x8c, 0x8E, 0x90, 0x92 };

        /// <summary>
        /// Both addresses start at 0 and must be set before any field access, since
        /// SelectI2C_Device reads them on every call.
        /// </summary>
        public static byte PriI2C_Addr = 0x0;
        public static byte SecI2C_Addr = 0x0;

        public static int cloop = 3000000;
        #region "Read/Write Register"
        /// <summary>
        /// If the FT232 call throws, the exception is swallowed and the method returns false
        /// without trying the USB path, because that path is an else-branch.
        /// </summary>
        public static bool ReadByte(byte I2cAddr, byte RegAddr, ref byte value)
        {
            if (Mfunction.FT232DEVICE.Connected == true)
            {
                try
                {
                    if (Mfunction.FT232DEVICE.FT232_ReadSingleByte(I2cAddr, RegAddr, ref value) == false)
                        return false;
                    else
                        return true;
                }
                catch (Exception ex)
                {
                    
                }
            } else if (Mfunction.USBDEVICE.Connected)
            {
                return Usbs.Usb.eReadByte(I2cAddr, RegAddr, ref value);
            }
            return false;
        }

        /// <summary>
        /// ProcessBitsName runs before the read so the field bounds are ready to extract the bits
        /// once the raw register byte arrives.
        /// </summary>
        public static bool ReadByte(TypeDev device, string addrbit, ref byte Value)
        {
            int index1 =0;
            int index2=0;
            int TypeString = 0;
            byte I2c_addr = SelectI2C_Device(device);
            // Only the first four characters form the register address, so "0012[5:3]" reads
            // register 0x12.
            byte RegAddr = System.Convert.ToByte(Strings.Mid(addrbit,1,4),16);

            ProcessBitsName(addrbit, ref index1, ref index2, ref TypeString);
            if (ReadByte(I2c_addr, RegAddr, ref  Value) == true)
            {
                if (TypeString > 0)
                {
                    // The left shift drops the bits above index1 when the result is cast to byte,
                    // and the right shift then moves index2 down to bit 0. For [5:3] with register
                    // 0xB8, 0xB8 << 2 gives 0xE0, and 0xE0 >> 5 gives 7, which is bits 5 to 3.
                    Value = (byte)(Value << (7 - index1));
                    Value = (byte)(Value >> (7 - index1 + index2));
                }
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Pieces in addrbit are comma-separated with the most significant first, and the loop
        /// walks them from the last one, so each piece lands above the bits already gathered. For
        /// "0012[1:0],0013", register 0x13 fills bits 0 to 7 and the two bits of 0x12 go at weight
        /// 2^8. On a failed read it returns false with Value only partly built.
        /// </summary>
        public static bool ReadNByte(TypeDev device, string addrbit, ref uint Value)
        {
            byte tempbyte = 0;
            int up =0 ;
            int TypeString = 0;
            int index1 = 0;
            int index2 = 0;
            string[] templist;
            int uplimit;
            int i;

            Value = 0;
            templist = Strings.Split(addrbit, ",");
            uplimit = templist.Length - 1;
            for (i = 0; i <= uplimit; ++i)
            {
                // Parsing here only supplies the width for the next shift; ReadByte parses the
                // same piece again to extract it.
                ProcessBitsName(templist[uplimit - i], ref index1, ref index2, ref TypeString);
                if (ReadByte(device, templist[uplimit - i],ref tempbyte) == true)
                    Value = (uint)Math.Round(Value + tempbyte * Math.Pow(2, up));
                else
                    return false;
                // The next piece starts above this one, for example 8 after a whole register or 2
                // after [1:0].
                up = up + (index1 - index2 + 1);
            }
            return true;
        }

        /// <summary>
        /// This follows the same adapter order as ReadByte: the FT232 first, the USB device only
        /// when the FT232 is not connected, and a swallowed FT232 exception returns false.
        /// </summary>
        public static bool WriteByte(byte I2cAddr, byte RegAddr, byte value)
        {

            if (Mfunction.FT232DEVICE.Connected == true)
            {
                try
                {
                    if (Mfunction.FT232DEVICE.FT232_WriteByte(I2cAddr, RegAddr, value) == false)
                        return false;
                    else
                        return true;
                }
                catch (Exception ex)
                {

                }
            } else if (Mfunction.USBDEVICE.Connected)
            {
                return Usbs.Usb.eWriteByte(I2cAddr, RegAddr, value);
            }
            return false;
        }

        /// <summary>
        /// This is a read-modify-write, so the bits outside the field keep their current register
        /// value. If the read fails, nothing is written. The result of the final write is returned,
        /// so true means both the read and the write succeeded.
        /// </summary>
        public static object WriteByte(TypeDev device, string addrbits, byte value)
        {
            int index1 = 0;
            int index2 = 0;
            int TypeString = 0;
            byte bitset = 0xff;
            byte readbyte = 0;

            byte I2c_addr = SelectI2C_Device(device);
            byte RegAddr = System.Convert.ToByte(Strings.Mid(addrbits, 1, 4), 16);

            ProcessBitsName(addrbits, ref index1, ref index2, ref TypeString);
            if (ReadByte(I2c_addr, RegAddr, ref  readbyte) == true)
            {
                if (TypeString > 0)
                {
                    // These shifts build the field mask. For [5:3], 0xFF << 2 gives 0xFC, >> 5
                    // gives 0x07, and << 3 gives 0x38, so the inverse 0xC7 keeps every bit outside
                    // the field.
                    bitset = (byte)(bitset << (7 - index1));
                    bitset = (byte)(bitset >> (7 - index1 + index2));
                    bitset = (byte)(bitset << (index2));
                    bitset = (byte)(255 - (int)bitset);
                    // For a whole-register address, TypeString is 0, so the value is written
                    // unchanged, though the register is still read first.
                    value = (byte)((bitset & readbyte) | (byte)(value << (index2)));
                }
            }
            else
                return false;
            return WriteByte(I2c_addr, RegAddr, value);

        }

        /// <summary>
        /// The first loop sums the widths of all pieces, and the second goes from the most
        /// significant piece down, taking its share as the quotient by 2^(remaining width). For
        /// "0012[1:0],0013" with value 677, the total is 10, so 677/256 = 2 goes to [1:0], then 165
        /// remains and is written whole to 0x13. Writing stops at the first failure, leaving
        /// earlier pieces already written.
        /// </summary>
        public static object WriteNByte(TypeDev device, string addrbits, uint value)
        {
            int index1 = 0;
            int index2 = 0;
            int TypeString = 0;
            byte I2c_addr;
            string[] templist;
            int bitallcount;
            int i;
            byte valuetemp;
            I2c_addr = SelectI2C_Device(device);
            bitallcount = 0;
            templist = Strings.Split(addrbits, ",");
            for (i = templist.Length - 1; i >= 0; i += -1)
            {
                ProcessBitsName(templist[i], ref index1, ref index2, ref TypeString);
                bitallcount = bitallcount + (index1 - index2 + 1);
            }
            for (i = 0; i <= templist.Length - 1; i++)
            {
                ProcessBitsName(templist[i], ref index1, ref index2, ref TypeString);
                bitallcount = bitallcount - (index1 - index2 + 1);
                // Convert.ToByte throws OverflowException when the quotient is above 255, which
                // happens when value is wider than the listed pieces allow.
                valuetemp = System.Convert.ToByte((long)value / (long)Math.Round(Math.Pow(2, bitallcount)));
                // WriteByte returns a boxed bool, so the result is compared with object.Equals
                // rather than ==.
                if (object.Equals(WriteByte(device, templist[i], valuetemp), false))
                    return false;
                // Removes the part just written, so the next quotient sees only the lower bits.
                value = (uint)Math.Round(value - Math.Pow(2, bitallcount) * valuetemp);
            }
            return true;

        }
        #endregion
        #region"Extend Function"
        public enum TypeDev
        {
            Pri = 0,
            Sec = 1
        }

        /// <summary>
        /// Any value other than Pri selects the secondary address.
        /// </summary>
        public static byte SelectI2C_Device(TypeDev device)
        {
            byte I2c_addr;
            if (device == TypeDev.Pri)
                I2c_addr = PriI2C_Addr;
            else
                I2c_addr = SecI2C_Addr;
            return I2c_addr;
        }

        /// <summary>
        /// Reads single-digit bit positions only. For "0012[5:3]", ':' is at position 7, so index1
        /// comes from position 6 ("5") and index2 from position 8 ("3"); "0012[4]" gives 4 and 4;
        /// text without '[' means the whole register, bits 7 to 0.
        /// </summary>
        public static void ProcessBitsName(string temp, ref int index1, ref int index2, ref int TypeString)
        {
            int tempindex;

            if (Strings.InStr(temp, "[", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
            {
                if (Strings.InStr(temp, ":", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
                {
                    tempindex = Strings.InStr(temp, ":", Microsoft.VisualBasic.CompareMethod.Binary);
                    index1 = System.Convert.ToInt32(Strings.Mid(temp, tempindex - 1, 1));
                    index2 = System.Convert.ToInt32(Strings.Mid(temp, tempindex + 1, 1));
                    TypeString = 2;//bit与bit 之间
                }
                else
                {
                    TypeString = 1;//bit
                    tempindex = Strings.InStr(temp, "[", Microsoft.VisualBasic.CompareMethod.Binary);
                    index1 = System.Convert.ToInt32(Strings.Mid(temp, tempindex + 1, 1));
                    index2 = index1;
                }
            }
            else
            {
                TypeString = 0;//reg
                index1 = 7;
                index2 = 0;
            }
        }
        #endregion
    }

    #region "UserCombobox"
    public class UserCombobox : System.Windows.Forms.UserControl
    {

        //UserControl 通过释放来替代 Dispose 以清理组件列表。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and the base Dispose always runs
            // because it sits in finally.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components;

        //注意: 以下过程是 Windows 窗體設計器所必須的
        //可以使用 Windows 窗体设计器修改它.  '
        //不要使用代码编辑器修改它.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.MyComboBox1 = new GARVOVAN.MyComboBox();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(3, 4);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(39, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Label1";
            // 
            // MyComboBox1
            // 
            this.MyComboBox1.FormattingEnabled = true;
            this.MyComboBox1.Location = new System.Drawing.Point(138, 1);
            this.MyComboBox1.Name = "MyComboBox1";
            this.MyComboBox1.Size = new System.Drawing.Size(154, 21);
            this.MyComboBox1.TabIndex = 1;
            // 
            // UserCombobox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MyComboBox1);
            this.Controls.Add(this.Label1);
            this.Name = "UserCombobox";
            this.Size = new System.Drawing.Size(300, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }
        internal virtual MyComboBox MyComboBox1
        {
            get
            {
                return _MyComboBox1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _MyComboBox1 = value;
            }
        }

        public string type;
        public string sName;
        public string level;
        public string addr;
        public ACT27110.ADCChannel ADCChannel;
        public System.Collections.Generic.List<string> sValuesText;
        public ModuleACT27110.TypeDev sDevice;

        //Windows 窗体设计器支持所必需的
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("MyComboBox1")]
        private MyComboBox _MyComboBox1;
        public UserCombobox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Treats a blank addr as success without reading. Otherwise the raw field value becomes
        /// SelectedIndex directly, so the list items must be ordered by raw value, and a value past
        /// the last item makes the ComboBox throw ArgumentOutOfRangeException.
        /// </summary>
        public bool ReadCombo()
        {
            uint readvalue = 0;
            if (!string.IsNullOrEmpty(addr))
            {
                if (ModuleACT27110.ReadNByte(sDevice, addr, ref readvalue) == true)
                    MyComboBox1.SelectedIndex = (int)readvalue;
                else
                    return false;
            }
            return true;
        }

    }
    #endregion
    #region "SelConnection"
    public class SelConnection : System.Windows.Forms.UserControl
    {
        //UserControl 重写 Dispose，以清理组件列表。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components;

        //注意: 以下过程是 Windows 窗体设计器所必需的
        //可以使用 Windows 窗体设计器修改它。  
        //不要使用代码编辑器修改它。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.tbTile = new System.Windows.Forms.TextBox();
            this.CbbOK = new System.Windows.Forms.ComboBox();
            this.CbbON = new System.Windows.Forms.ComboBox();
            this.CbbQUAL = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // tbTile
            // 
            this.tbTile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTile.Location = new System.Drawing.Point(128, 21);
            this.tbTile.Multiline = true;
            this.tbTile.Name = "tbTile";
            this.tbTile.Size = new System.Drawing.Size(110, 21);
            this.tbTile.TabIndex = 0;
            this.tbTile.Text = "BUCK1";
            this.tbTile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CbbOK
            // 
            this.CbbOK.FormattingEnabled = true;
            this.CbbOK.Location = new System.Drawing.Point(272, 21);
            this.CbbOK.Name = "CbbOK";
            this.CbbOK.Size = new System.Drawing.Size(85, 21);
            this.CbbOK.TabIndex = 1;
            // 
            // CbbON
            // 
            this.CbbON.FormattingEnabled = true;
            this.CbbON.Location = new System.Drawing.Point(9, 6);
            this.CbbON.Name = "CbbON";
            this.CbbON.Size = new System.Drawing.Size(85, 21);
            this.CbbON.TabIndex = 2;
            // 
            // CbbQUAL
            // 
            this.CbbQUAL.FormattingEnabled = true;
            this.CbbQUAL.Location = new System.Drawing.Point(9, 35);
            this.CbbQUAL.Name = "CbbQUAL";
            this.CbbQUAL.Size = new System.Drawing.Size(85, 21);
            this.CbbQUAL.TabIndex = 3;
            // 
            // SelConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CbbQUAL);
            this.Controls.Add(this.CbbON);
            this.Controls.Add(this.CbbOK);
            this.Controls.Add(this.tbTile);
            this.Name = "SelConnection";
            this.Size = new System.Drawing.Size(366, 62);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal virtual System.Windows.Forms.TextBox tbTile
        {
            get
            {
                return _tbTile;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tbTile = value;
            }
        }
        internal virtual System.Windows.Forms.ComboBox CbbOK
        {
            get
            {
                return _CbbOK;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CbbOK = value;
            }
        }
        internal virtual System.Windows.Forms.ComboBox CbbON
        {
            get
            {
                return _CbbON;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CbbON = value;
            }
        }
        internal virtual System.Windows.Forms.ComboBox CbbQUAL
        {
            get
            {
                return _CbbQUAL;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CbbQUAL = value;
            }
        }

        //Windows 窗体设计器支持所必需的
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("tbTile")]
        private System.Windows.Forms.TextBox _tbTile;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("CbbOK")]
        private System.Windows.Forms.ComboBox _CbbOK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("CbbON")]
        private System.Windows.Forms.ComboBox _CbbON;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("CbbQUAL")]
        private System.Windows.Forms.ComboBox _CbbQUAL;

        private object CbxON_LocationX;
        private object CbxON_LocationY;
        private object CbxON_Hight;
        private object CbxON_Width;
        private object CbxQUAL_LocationX;
        private object CbxQUAL_LocationY;
        private object CbxQUAL_Hight;
        private object CbxQUAL_Width;
        private object CbxOK_LocationX;
        private object CbxOK_LocationY;
        private object CbxOK_Hight;
        private object CbxOK_Width;
        /// <summary>
        /// The Paint handler is attached here, so the connectors are redrawn from the controls'
        /// current positions on every paint.
        /// </summary>
        public SelConnection()
        {
            this.Paint += new PaintEventHandler(SelConnection_Paint);
            CbxON_LocationX = 9;
            CbxON_LocationY = 6;
            CbxON_Hight = 21;
            CbxON_Width = 85;
            CbxQUAL_LocationX = 9;
            CbxQUAL_LocationY = 48;
            CbxQUAL_Hight = 21;
            CbxQUAL_Width = 85;
            CbxOK_LocationX = 9;
            CbxOK_LocationY = 9;
            CbxOK_Hight = 21;
            CbxOK_Width = 85;
            InitializeComponent();
        }

        /// <summary>
        /// Draws an arrow from tbTile to CbbOK, plus elbow arrows from CbbON and CbbQUAL into
        /// tbTile's left edge. hval sets the arrowhead size, and hight sets how far each elbow
        /// steps down or up. With the designer layout, CbbON's line starts at (94, 16.5), turns at
        /// x = (94 + 128) / 2 = 111, drops to y 26.5, and ends at x 128.
        /// </summary>
        private void SelConnection_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int hval = 4;
            int hight = 10;
            // Runs from tbTile's right edge at x 238 to CbbOK's left edge at x 272 along tbTile's
            // vertical middle, 31.5; the next two lines form the arrowhead.
            g.DrawLine(Pens.Black, tbTile.Location.X + tbTile.Width, tbTile.Location.Y + tbTile.Height / 2f, CbbOK.Location.X, tbTile.Location.Y + tbTile.Height / 2f);
            g.DrawLine(Pens.Black, CbbOK.Location.X - hval, tbTile.Location.Y + tbTile.Height / 2f - hval, CbbOK.Location.X, tbTile.Location.Y + tbTile.Height / 2f);
            g.DrawLine(Pens.Black, CbbOK.Location.X - hval, tbTile.Location.Y + tbTile.Height / 2f + hval, CbbOK.Location.X, tbTile.Location.Y + tbTile.Height / 2f);

            g.DrawLine(Pens.Black, CbbON.Location.X + CbbON.Width, CbbON.Location.Y + CbbON.Height / 2f, (CbbON.Location.X + CbbON.Width + tbTile.Location.X) / 2f, CbbON.Location.Y + CbbON.Height / 2f);
            g.DrawLine(Pens.Black, (CbbON.Location.X + CbbON.Width + tbTile.Location.X) / 2f, CbbON.Location.Y + CbbON.Height / 2f, (CbbON.Location.X + CbbON.Width + tbTile.Location.X) / 2f, CbbON.Location.Y + CbbON.Height / 2f + hight);
            g.DrawLine(Pens.Black, (CbbON.Location.X + CbbON.Width + tbTile.Location.X) / 2f, CbbON.Location.Y + CbbON.Height / 2f + hight, tbTile.Location.X, CbbON.Location.Y + CbbON.Height / 2f + hight);
            g.DrawLine(Pens.Black, tbTile.Location.X - hval, CbbON.Location.Y + CbbON.Height / 2f + hight - hval, tbTile.Location.X, CbbON.Location.Y + CbbON.Height / 2f + hight);
            g.DrawLine(Pens.Black, tbTile.Location.X - hval, CbbON.Location.Y + CbbON.Height / 2f + hight + hval, tbTile.Location.X, CbbON.Location.Y + CbbON.Height / 2f + hight);

            // Mirrors the CbbON connector, but the elbow steps up by hight, so that from CbbQUAL's
            // middle at y 45.5 it enters tbTile at y 35.5.
            g.DrawLine(Pens.Black, CbbQUAL.Location.X + CbbQUAL.Width, CbbQUAL.Location.Y + CbbQUAL.Height / 2f, (CbbQUAL.Location.X + CbbQUAL.Width + tbTile.Location.X) / 2f, CbbQUAL.Location.Y + CbbQUAL.Height / 2f);
            g.DrawLine(Pens.Black, (CbbQUAL.Location.X + CbbQUAL.Width + tbTile.Location.X) / 2f, CbbQUAL.Location.Y + CbbQUAL.Height / 2f, (CbbQUAL.Location.X + CbbQUAL.Width + tbTile.Location.X) / 2f, CbbQUAL.Location.Y + CbbQUAL.Height / 2f - hight);
            g.DrawLine(Pens.Black, (CbbQUAL.Location.X + CbbQUAL.Width + tbTile.Location.X) / 2f, CbbQUAL.Location.Y + CbbQUAL.Height / 2f - hight, tbTile.Location.X, CbbQUAL.Location.Y + CbbQUAL.Height / 2f - hight);
            g.DrawLine(Pens.Black, tbTile.Location.X - hval, CbbQUAL.Location.Y + (CbbQUAL.Height + 1) / 2f - hight - hval, tbTile.Location.X, CbbQUAL.Location.Y + CbbQUAL.Height / 2f - hight);
            g.DrawLine(Pens.Black, tbTile.Location.X - hval, CbbQUAL.Location.Y + CbbQUAL.Height / 2f - hight + hval, tbTile.Location.X, CbbQUAL.Location.Y + CbbQUAL.Height / 2f - hight);
        }
    }
    #endregion
}
