/*
 * Saves the coding grid DGcoding as .iact binary files and .txt tables, loads .iact files back,
 * and handles the coding-matrix menu items. The binary writers put down a header of product
 * address, a two-byte row count and a random mask. Each row's bytes then follow, XORed with a key
 * made from the mask and the address. OpenIACT reverses that layout, recognising the newer layout
 * by three leading zero bytes, and checks every address before SetRegister applies the rows. The
 * text writers print one line per grid row and turn columns 2 to 9 into short codes through
 * ConvertTemplateValue. Each save first makes sure the target folder exists and asks before
 * replacing a file of the same name.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.IO;
using global::System.Linq;
using global::System.Management;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Threading;
using global::System.Windows.Forms;

namespace GARVOVAN
{
    public partial class FrmCodingMatrix : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the grid as an .iact file with two bytes per row, followed by the product name
        /// and a trailing byte 2. The byte order is: product address, row count high, row count
        /// low, clear mask, then address and value for each row (each XORed with mask ^ address),
        /// then the name length, the name bytes plus one zero byte, and 2. OpenIACT reads this file
        /// through its old-layout branch, which stops after the rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void saveiactOldFormat()
        {
            // If the folder cannot be created, the error text is shown and nothing is written.
            try
            {
                if (!Directory.Exists(IACTPath))
                {
                    Directory.CreateDirectory(IACTPath);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception e = ex;
                Interaction.MsgBox(e.Message, MsgBoxStyle.OkOnly);
                ProjectData.ClearProjectError();
                return;
            }

            // Index of the last grid row. With an empty grid this is -1, so the row loop does not
            // run and the stored count is 0.
            int RCnt = checked(DGcoding.RowCount - 1);
            string FilePath = IACTPath + "\\" + GetfileName() + ".iact";
            var result = DialogResult.OK;
            if (System.IO.File.Exists(FilePath))
            {
                // Choosing Cancel leaves result at Cancel, which skips all of the writing below.
                result = System.Windows.Forms.MessageBox.Show("the " + GetfileName() + ".iact file existed in the directory. do you want to replace it?", "Replace", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // Clearing attributes such as read-only lets FileOpen reopen the existing file
                    // for writing.
                    System.IO.File.SetAttributes(FilePath, FileAttributes.Normal);
                }
            }

            // The address byte is written first and is also folded into the XOR key used for every
            // row.
            var pHexAdd = Mfunction.HEX_TO_DEC(Tbproductaddress.Text);
            if (result == DialogResult.OK)
            {
                // 创建type文件首部
                int Fnum = Microsoft.VisualBasic.FileSystem.FreeFile();
                // In Binary mode, position -1 makes each FilePut write at the current position, so
                // bytes follow in call order. A byte argument writes exactly one byte.
                Microsoft.VisualBasic.FileSystem.FileOpen(Fnum, FilePath, Microsoft.VisualBasic.OpenMode.Binary); 
                Microsoft.VisualBasic.FileSystem.FilePut(Fnum, pHexAdd, -1L);

                // 创建type文件中记录的寄存器列表
                string RCStr = Convert.ToString(checked(RCnt + 1));
                // The row count is split into high and low bytes: 300 rows gives 300 / 256 = 1 and
                // 300 % 256 = 44. A count above 65535 makes the checked cast throw.
                byte b1 = checked((byte)Conversion.Int(Convert.ToDouble(RCStr) / 256));
                byte b2 = checked((byte)Math.Round(Convert.ToDouble(RCStr) % 256));
                FileSystem.FilePut(Fnum, b1, -1L);
                FileSystem.FilePut(Fnum, b2, -1L);

                // 加密
                byte pMaskByte = checked((byte)Conversion.Int(VBMath.Rnd() * 256f));
                FileSystem.FilePut(Fnum, pMaskByte, -1L);
                pMaskByte = (byte)(pMaskByte ^ pHexAdd);
                int num = RCnt;
                int i;
                for (i = 0; i <= num; i = checked(i + 1))
                {
                    // Column 1 holds the register address as hex text, and ValueOfRow supplies the
                    // value byte for the same row.
                    b1 = Mfunction.HEX_TO_DEC(Convert.ToString(DGcoding[1, i].Value));
                    b1 = (byte)(b1 ^ pMaskByte);
                    b2 = ValueOfRow(i);
                    b2 = (byte)(b2 ^ pMaskByte);
                    FileSystem.FilePut(Fnum, b1, -1L);
                    FileSystem.FilePut(Fnum, b2, -1L);
                }

                // 产品名
                {
                    b2 = 2;
                    // The name length goes in one byte, so a name over 255 characters makes the
                    // checked cast throw.
                    b1 = checked((byte)Strings.Len(_DieCoding.name));
                    FileSystem.FilePut(Fnum, b1, -1L);
                    var num2 = checked(b1 - 1);
                    // The array is one byte longer than the name, so its last byte stays 0 and the
                    // file gets the name followed by a zero byte.
                    var array = new byte[checked(b1 + 1)];
                    i = 0;
                    while (i <= num2)
                    {
                        // Mid from position i + 1 returns the rest of the string and Asc takes its
                        // first character. A character whose code exceeds 255 throws on the
                        // checked cast.
                        array[i] = checked((byte)Strings.Asc(Strings.Mid(_DieCoding.name, i + 1)));
                        i = checked(i + 1);
                    }

                    // Passing false, false writes the raw array bytes with no length prefix in
                    // front.
                    FileSystem.FilePut(Fnum, array, -1L, false, false);
                    // b2 was set to 2 at the top of this block and is written as the closing
                    // trailer byte.
                    FileSystem.FilePut(Fnum, b2, -1L);
                }
                Microsoft.VisualBasic.FileSystem.FileClose(Fnum);
            }
        }

        /// <summary>
        /// Writes the grid as a space-separated text table with the columns RegAddr, Value and Bit7
        /// to Bit0. It has none of the flag, group and expansion columns that savetxt puts in
        /// front.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void savetxtOldFormat(string DevidBits)
        {
            // If the folder cannot be created, the save ends after a message box.
            try
            {
                if (!Directory.Exists(TXTPath))
                {
                    Directory.CreateDirectory(TXTPath);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception e = ex;
                Interaction.MsgBox(e.Message, MsgBoxStyle.OkOnly);
                ProjectData.ClearProjectError();
                return;
            }

            int num2 = checked(DGcoding.RowCount - 1);
            string FilePath = TXTPath + "\\" + GetfileName() + ".txt";
            DialogResult result = DialogResult.OK;
            if (System.IO.File.Exists(FilePath))
            {
                result = System.Windows.Forms.MessageBox.Show("the " + GetfileName() + ".txt file existed in the directory. do you want to replace it?", "Replace", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    System.IO.File.SetAttributes(FilePath, FileAttributes.Normal);
                }
            }
            if (result == DialogResult.OK)
            {
                string value = "";
                int num4 = Microsoft.VisualBasic.FileSystem.FreeFile();
                Microsoft.VisualBasic.FileSystem.FileOpen(num4, FilePath, Microsoft.VisualBasic.OpenMode.Output);
                // Print in Output mode writes text without a line break, so each row starts by
                // printing \r\n. Every row ends with a space, and the last line has no line break
                // after it.
                Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { "RegAddr Value Bit7 Bit6 Bit5 Bit4 Bit3 Bit2 Bit1 Bit0" });
                int num5 = num2;
                int num6 = 0;
                while (num6 <= num5)
                {
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { "\r\n" });
                    // Every cell read here must hold a value, because ToString is called on it
                    // directly.
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { DGcoding[1, num6].Value.ToString() });
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { " " });
                    // Column 10 holds the value text, which is printed after the address under the
                    // Value heading.
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { DGcoding[10, num6].Value.ToString() });
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { " " });
                    // Columns 2 to 9 are printed in order under Bit7 to Bit0, each passed through
                    // ConvertTemplateValue, so "v1" prints as 1 and "trim" prints as T.
                    int num9 = 2;
                    do
                    {
                        value = ConvertTemplateValue(DGcoding[num9, num6].Value.ToString());
                        Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { value });
                        Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { " " });

                        num9 = checked(num9 + 1);
                    }
                    while (num9 <= 9);
                    num6 = checked(num6 + 1);
                }

                Microsoft.VisualBasic.FileSystem.FileClose(num4);
            }
        }

        /// <summary>
        /// Writes the grid as an .iact file in one of two layouts, chosen by isNewFormat. The old
        /// layout has the same header and rows as saveiactOldFormat but ends after the last row,
        /// with no name. The new layout starts with three zero bytes and a reserved zero, then the
        /// same address, count and mask header, then four bytes per row: address, value, group and
        /// expansion, all XORed with the key. It ends with the product name, its extra zero byte
        /// and a trailing 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void saveiact()
        {
            try
            {
                if (!Directory.Exists(IACTPath))
                {
                    Directory.CreateDirectory(IACTPath);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception e = ex;
                Interaction.MsgBox(e.Message, MsgBoxStyle.OkOnly);
                ProjectData.ClearProjectError();
                return;
            }

            int num2 = checked(DGcoding.RowCount - 1);
            string FilePath = IACTPath + "\\" + GetfileName() + ".iact";
            var result = DialogResult.OK;
            if (System.IO.File.Exists(FilePath))
            {
                result = System.Windows.Forms.MessageBox.Show("the " + GetfileName() + ".iact file existed in the directory. do you want to replace it?", "Replace", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    System.IO.File.SetAttributes(FilePath, FileAttributes.Normal);
                }
            }
            // The address byte goes into the header and into the key mask ^ address that masks
            // every row.
            var pHexAdd = Mfunction.HEX_TO_DEC(Tbproductaddress.Text);
            if (result == DialogResult.OK)
            {
                bool isOldFormat = !this.isNewFormat;
                int num3;
                if (isOldFormat)
                {
                    {
                        num3 = Microsoft.VisualBasic.FileSystem.FreeFile();
                        Microsoft.VisualBasic.FileSystem.FileOpen(num3, FilePath, Microsoft.VisualBasic.OpenMode.Binary);
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, pHexAdd, -1L);
                        // This is the same header as saveiactOldFormat: address, count high, count
                        // low and the clear mask.
                        string RCStr = Convert.ToString(num2 + 1);
                        byte b1 = checked((byte)Conversion.Int(Convert.ToDouble(RCStr) / 256));
                        byte b2 = checked((byte)Math.Round(Convert.ToDouble(RCStr) % 256));
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, b1, -1L);
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, b2, -1L);
                        byte pMaskByte = checked((byte)Conversion.Int(VBMath.Rnd() * 256f));
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, pMaskByte, -1L);
                        pMaskByte = (byte)(pMaskByte ^ pHexAdd);

                        int num6 = num2;
                        for (int num4 = 0; num4 <= num6; num4++)
                        {
                            b1 = Mfunction.HEX_TO_DEC(Convert.ToString(DGcoding[1, num4].Value));
                            b1 = (byte)(b1 ^ pMaskByte);
                            b2 = ValueOfRow(num4);
                            b2 = (byte)(b2 ^ pMaskByte);
                            Microsoft.VisualBasic.FileSystem.FilePut(num3, b1, -1L);
                            Microsoft.VisualBasic.FileSystem.FilePut(num3, b2, -1L);
                        }
                        Microsoft.VisualBasic.FileSystem.FileClose(num3);
                    }
                }
                else
                {
                    byte[] newFormatMark = new byte[3];
                    // Holds the value 2 until the very end, where it is written as the last byte
                    // of the file.
                    byte b1 = 2;

                    {
                        num3 = Microsoft.VisualBasic.FileSystem.FreeFile();
                        Microsoft.VisualBasic.FileSystem.FileOpen(num3, FilePath, Microsoft.VisualBasic.OpenMode.Binary);
                        newFormatMark[0] = 0;   // 新格式的文件首部标记
                        newFormatMark[1] = 0;
                        newFormatMark[2] = 0;
                        byte v2 = 0; // 保留字节

                        // Three zero bytes mark the new layout. OpenIACT reads the reserved byte
                        // and four-byte rows only when all three of these bytes are 0.
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, newFormatMark, -1L, false, false);
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, v2, -1L);
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, pHexAdd, -1L);
                        string RCStr = Convert.ToString(num2 + 1);
                        // The count is split as in the old layout, so 300 rows gives high 1 and
                        // low 44.
                        byte b2 = checked((byte)Conversion.Int(Convert.ToDouble(RCStr) / 256));
                        byte v3 = checked((byte)Math.Round(Convert.ToDouble(RCStr) % 256)); // 寄存器个数
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, b2, -1L);
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, v3, -1L);
                        // The key is mask ^ address, and the reader rebuilds it the same way from
                        // the stored mask and address bytes.
                        byte pMaskByte = checked((byte)Conversion.Int(VBMath.Rnd() * 256f));
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, pMaskByte, -1L);
                        pMaskByte = (byte)(pMaskByte ^ pHexAdd);

                        // 写入寄存器
                        int num6 = num2;
                        for (int num4 = 0; num4 <= num6; num4++)
                        {
                            // 寄存器地址
                            b2 = Mfunction.HEX_TO_DEC(Convert.ToString(DGcoding[1, num4].Value));
                            b2 = (byte)(b2 ^ pMaskByte);
                            // 寄存器的值
                            v3 = ValueOfRow(num4);
                            v3 = (byte)(v3 ^ pMaskByte);

                            // b2=addr,v3=value
                            byte IacChip; // 分组
                            // Column 11 holds the group as a number or "x". "x" becomes 0, and any
                            // other text must convert to 0-255 or ToByte throws.
                            if( DGcoding[11, num4].Value.ToString() == "x")
                            {
                                IacChip = 0;
                            }
                            else
                            {
                                IacChip = Conversions.ToByte(DGcoding[11, num4].Value);
                            }
                            // Group and expansion are masked with the same key as address and
                            // value, so each row is four masked bytes.
                            IacChip = (byte)(IacChip ^ pMaskByte);

                            byte IacPageNum; // 扩展
                            // Column 12 holds the expansion and follows the same "x" rule as the
                            // group.
                            if (DGcoding[12, num4].Value.ToString() == "x")
                            {
                                IacPageNum = 0;
                            }
                            else
                            {
                                IacPageNum = Conversions.ToByte(DGcoding[12, num4].Value);
                            }
                            IacPageNum = (byte)(IacPageNum ^ pMaskByte);

                            // The write order (address, value, group, expansion) matches the read
                            // order in OpenIACT's new-layout branch.
                            Microsoft.VisualBasic.FileSystem.FilePut(num3, b2, -1L);
                            Microsoft.VisualBasic.FileSystem.FilePut(num3, v3, -1L);
                            Microsoft.VisualBasic.FileSystem.FilePut(num3, IacChip, -1L);
                            Microsoft.VisualBasic.FileSystem.FilePut(num3, IacPageNum, -1L);
                        }

                        {
                            // 获取产品名称和产品名称长度
                            // 产品全名
                            byte b4 = checked((byte)Strings.Len(_DieCoding.name));
                            Microsoft.VisualBasic.FileSystem.FilePut(num3, b4, -1L);
                            var num5 = checked(b4 - 1);
                            // The array is one byte longer than the name, so a zero byte follows
                            // the name in the file.
                            var array3 = new byte[checked(b4 + 1)];
                            for (var num4 = 0; num4 <= num5; num4++)
                            {
                                // Each character's Asc code goes into one byte, and codes above
                                // 255 throw on the checked cast.
                                array3[num4] = checked((byte)Strings.Asc(Strings.Mid(_DieCoding.name, 1 + num4)));
                            }
                            Microsoft.VisualBasic.FileSystem.FilePut(num3, array3, -1L, false, false);
                        }

                        // The trailer byte 2 closes the new layout.
                        Microsoft.VisualBasic.FileSystem.FilePut(num3, b1, -1L);
                        Microsoft.VisualBasic.FileSystem.FileClose(num3);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the grid as a space-separated text table that puts a flag, group and expansion in
        /// front of the address, value and bit columns. The flag comes from the die list: a row
        /// whose group, expansion and address match an entry there gets that entry's combined flag
        /// bits, and any other row gets 00.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void savetxt()
        {
            try
            {
                if (!Directory.Exists(TXTPath))
                {
                    Directory.CreateDirectory(TXTPath);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception e = ex;
                Interaction.MsgBox(e.Message, MsgBoxStyle.OkOnly);
                ProjectData.ClearProjectError();
                return;
            }

            // Index of the last grid row. An empty grid prints only the header line.
            int num2 = checked(DGcoding.RowCount - 1);
            string FilePath = TXTPath + "\\" + GetfileName() + ".txt";
            DialogResult result = DialogResult.OK;
            if (System.IO.File.Exists(FilePath))
            {
                result = System.Windows.Forms.MessageBox.Show("the " + GetfileName() + ".txt file existed in the directory. do you want to replace it?", "Replace", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    System.IO.File.SetAttributes(FilePath, FileAttributes.Normal);
                }
            }
            if (result == DialogResult.OK)
            {
                string value = "";
                int num4 = Microsoft.VisualBasic.FileSystem.FreeFile();
                Microsoft.VisualBasic.FileSystem.FileOpen(num4, FilePath, Microsoft.VisualBasic.OpenMode.Output);
                Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { "Mark GroupID Expansion Address Value Bit7 Bit6 Bit5 Bit4 Bit3 Bit2 Bit1 Bit0" });
                int num5 = num2;
                int num6 = 0;
                while (num6 <= num5)
                {
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { "\r\n" });

                    // Group and expansion are numeric, or "x", which is read as 0 as in saveiact.
                    // Both are written in hex, as Files.Opentxt reads them.
                    byte group = DGcoding[11, num6].Value.ToString() == "x" ? (byte)0 : Convert
                                    .ToByte(DGcoding[11, num6]
                                    .Value);
                    byte Chip = DGcoding[12, num6].Value.ToString() == "x" ? (byte)0 : Convert
                                    .ToByte(DGcoding[12, num6]
                                    .Value);
                    // Column 1 is parsed as base-16 text, so "1F" gives 31. Text that is not hex
                    // or lies outside 0-FF throws.
                    byte Addr = Convert
                                .ToByte(Convert.ToString(DGcoding[1, num6]
                                    .Value), 0x10); ;

                    // This is the flag printed when no die entry matches the row.
                    string iactFlag = "00 ";
                    int dieCount = checked(Globals.Die.instances.count - 1);
                    // Every die's address list is searched. The break leaves only the inner loop,
                    // so later dies are still searched and the last matching die sets the flag.
                    for (int Idx1 = 0; Idx1 <= dieCount; Idx1++)
                    {
                        var eachDie = Globals.Die.instances.Item[Idx1];
                        for (int count2 = eachDie.ByteAddress.Count - 1, Idx2 = 0; Idx2 <= count2; Idx2++)
                        {
                            if (group == eachDie.ByteDeviceGroup[Idx2].GroupID
                                && Chip == eachDie.expansion[Idx2]
                                && Addr == eachDie.ByteAddress[Idx2])
                            {
                                // The flag is ByteVolatile, ByteMark and _RWType of the matched
                                // entry ORed together, passed to Hexval and followed by a space.
                                iactFlag = Mfunction.Hexval(eachDie.ByteVolatile[Idx2] | eachDie.ByteMark[Idx2] | eachDie._RWType[Idx2]) + " ";
                                break;
                            }
                        }
                    }

                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { iactFlag }); // VOL
                    // Conversion.Hex prints without leading zeros, so group 12 prints as C and
                    // group 0 prints as 0.
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { Conversion.Hex(group) });
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { " " });
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { Conversion.Hex(Chip) });
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { " " });
                    // The address is printed as the cell text, not as the parsed Addr byte.
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { DGcoding[1, num6].Value.ToString() }); // 地址
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { " " });
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { DGcoding[10, num6].Value.ToString() }); // Value
                    Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { " " });

                    // Columns 2 to 9 go through ConvertTemplateValue, as in savetxtOldFormat.
                    int num9 = 2;
                    do
                    {
                        value = ConvertTemplateValue(DGcoding[num9, num6].Value.ToString());
                        Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { value });
                        Microsoft.VisualBasic.FileSystem.Print(num4, new object[] { " " });

                        num9 = checked(num9 + 1);
                    }
                    while (num9 <= 9);
                    num6 = checked(num6 + 1);
                }
                
                Microsoft.VisualBasic.FileSystem.FileClose(num4);
            }
        }
      
        /// <summary>
        /// Turns a bit-cell text into a short code. Text containing trim gives T. Lock, v or wrprot
        /// followed by a number gives 1 when that number is at least 1, and 0 otherwise. The exact
        /// texts a1, s1 and p1 give 1, and a, s and p give 0. Matching uses the left-trimmed
        /// lower-case text and the tests run in order, so the first match wins. Text that matches
        /// none comes back upper-cased, so x returns X.
        /// </summary>
        public string ConvertTemplateValue(string str)
        {
            str = Strings.LCase(Strings.LTrim(str));
            if (Strings.InStr(str, "trim", CompareMethod.Text) != 0)
            {
                str = "T";
            }
            else if (Strings.InStr(str, "lock", CompareMethod.Text) != 0)
            {
                // The number is read from character 5 onward, just after a leading lock: "lock1"
                // gives Val("1") = 1 and returns "1", while "lock" alone gives Val("") = 0 and
                // returns "0". Val reads the leading digits and ignores the rest.
                if (Conversion.Val(Strings.Mid(str, 5, checked(Strings.Len(str) - 4))) >= 1.0)
                {
                    str = "1";
                }
                else
                {
                    str = "0";
                }
            }
            else if (Strings.InStr(str, "v", CompareMethod.Text) != 0)
            {
                // Any text containing v lands here and is read from character 2 onward: "v1" gives
                // 1 and "v0" gives 0. wrprot contains no v, so it still reaches its own branch
                // below.
                if (Conversion.Val(Strings.Mid(str, 2, checked(Strings.Len(str) - 1))) >= 1.0)
                {
                    str = "1";
                }
                else
                {
                    str = "0";
                }
            }
            else if (Strings.InStr(str, "wrprot", CompareMethod.Text) != 0)
            {
                // The number is read from character 7 onward, just after wrprot, so "wrprot1"
                // gives 1.
                if (Conversion.Val(Strings.Mid(str, 7, checked(Strings.Len(str) - 6))) >= 1.0)
                {
                    str = "1";
                }
                else
                {
                    str = "0";
                }
            }
            else if (Operators.CompareString(str, "a1", false) == 0 | Operators.CompareString(str, "s1", false) == 0 | Operators.CompareString(str, "p1", false) == 0)
            {
                // Only these exact texts match here. "a2" falls through and comes back upper-cased
                // as A2.
                str = Conversions.ToString(1);
            }
            else if (Operators.CompareString(str, "a", false) == 0 | Operators.CompareString(str, "s", false) == 0 | Operators.CompareString(str, "p", false) == 0)
            {
                str = "0";
            }

            string result = Strings.UCase(str);
            return result;
        }

        /// <summary>
        /// Reads an .iact file, recovers its rows and passes each one to SetRegister. The first
        /// three bytes decide the layout. If all three are zero, the file uses the new layout with
        /// four-byte rows. Otherwise it is an old file whose first three bytes are the address,
        /// count high and count low. Every address is checked first, and if any is unknown the user
        /// must confirm before any row is applied. An old file with address 0 and zero rows also
        /// starts with three zero bytes, so it is read as new.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void OpenIACT(string pathfile)
        {
            byte[] newFormatMark = { 0,0,0};
            bool isPass = true;

            var file = Microsoft.VisualBasic.FileSystem.FreeFile();
            Microsoft.VisualBasic.FileSystem.FileOpen(file, pathfile, Microsoft.VisualBasic.OpenMode.Binary);
            int num = file;
            Array array17 = newFormatMark;
            // Reads three raw bytes into the array, with no length prefix expected.
            Microsoft.VisualBasic.FileSystem.FileGet(num, ref array17, -1L, false, false);
            newFormatMark = (byte[])array17;


            byte b = 0;
            byte Mask;
            byte ByterTotal;
            byte byteL = 0;
            byte byteH = 0;

            int num2;
            byte[] array;
            byte[] array2;
            byte[] array3;
            byte[] array4;
            ByterTotal = newFormatMark[1];
            Mask = newFormatMark[2];

            if( newFormatMark[0] == 0 && ByterTotal == 0 && Mask == 0 )
            {
                // Here b gets the reserved byte, Mask the address, byteL and byteH the count, and
                // ByterTotal the clear mask. The same variables are reused for the row fields
                // below.
                Microsoft.VisualBasic.FileSystem.FileGet(file, ref (b), -1L);
                Microsoft.VisualBasic.FileSystem.FileGet(file, ref (Mask), -1L);
                Microsoft.VisualBasic.FileSystem.FileGet(file, ref (byteL), -1L);
                Microsoft.VisualBasic.FileSystem.FileGet(file, ref (byteH), -1L);
                Microsoft.VisualBasic.FileSystem.FileGet(file, ref (ByterTotal), -1L);
                // The key is the clear mask ^ the address, the same key the writers used. XOR
                // undoes itself, so each stored byte ^ key gives back the original byte.
                ByterTotal = (byte)(ByterTotal ^ Mask);
                // For example, count bytes 1 and 44 give 300 rows and 300 slots per array, while 0
                // and 0 give empty arrays and nothing is applied.
                num2 = checked(byteL * 256 + byteH);
                array = new byte[checked(num2 - 1 + 1)];
                array2 = new byte[checked(num2 - 1 + 1)];
                array3 = new byte[checked(num2 - 1 + 1)];
                array4 = new byte[checked(num2 - 1 + 1)];

                int num3 = checked(num2 - 1);
                for (int i = 0; i <= num3; i++)
                {
                    try
                    {
                        Microsoft.VisualBasic.FileSystem.FileGet(file, ref byteL, -1L);
                        byteL = (byte)(byteL ^ ByterTotal);
                        Microsoft.VisualBasic.FileSystem.FileGet(file, ref byteH, -1L);
                        byteH = (byte)(byteH ^ ByterTotal);
                        Microsoft.VisualBasic.FileSystem.FileGet(file, ref b, -1L);
                        b = (byte)(b ^ ByterTotal);
                        Microsoft.VisualBasic.FileSystem.FileGet(file, ref Mask, -1L);
                        Mask = (byte)(Mask ^ ByterTotal);
                        // The lookup key is address + group * 256 + expansion * 65536, so address
                        // 0x12, group 1 and expansion 0 give 18 + 256 = 274. A key missing from
                        // ListAddress marks the file as not matching, but reading goes on.
                        if (this.ListAddress.IndexOf(checked(byteL + b * 256 + Mask * 65536)) < 0)
                        {
                            isPass = false;
                        }
                        array[i] = byteL;
                        array2[i] = byteH;
                        array3[i] = b;
                        array4[i] = Mask;
                    }
                    catch (Exception ex)
                    {
                        // An error on one row is cleared, that row's slots keep their default 0,
                        // and the loop moves on to the next row.
                        ProjectData.SetProjectError(ex);
                        Exception e = ex;
                        ProjectData.ClearProjectError();
                    }
                }
            }
            else
            {
                // 老版本IACT文件
                {
                    // In the old layout the three bytes already read are the address, count high
                    // and count low, and the next byte is the clear mask.
                    Mask = newFormatMark[0];
                    byteL = newFormatMark[1];
                    byteH = newFormatMark[2];
                    Microsoft.VisualBasic.FileSystem.FileGet(file, ref (ByterTotal), -1L);
                    ByterTotal = (byte)((uint)ByterTotal ^ (uint)Mask);
                    num2 = checked(byteL * 256 + byteH);

                    // 读取后续的寄存器
                    array = new byte[checked(num2 - 1 + 1)];
                    array2 = new byte[checked(num2 - 1 + 1)];
                    array3 = new byte[checked(num2 - 1 + 1)];
                    array4 = new byte[checked(num2 - 1 + 1)];
                    int num3 = checked(num2 - 1);
                    for (int i = 0; i <= num3; i++)
                    {
                        try
                        {
                            Microsoft.VisualBasic.FileSystem.FileGet(file, ref byteL, -1L);
                            byteL = (byte)(byteL ^ ByterTotal);
                            Microsoft.VisualBasic.FileSystem.FileGet(file, ref byteH, -1L);
                            byteH = (byte)(byteH ^ ByterTotal);
                            // Old rows carry no group or expansion, so the address is looked up
                            // with 0 and 0 and those slots are set to 0.
                            if (this.GetRowByInfo(byteL, 0, 0) < 0)
                            {
                                isPass = false;
                            }
                            array[i] = byteL;
                            array2[i] = byteH;
                            array3[i] = 0;
                            array4[i] = 0;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception e = ex;
                            ProjectData.ClearProjectError();
                        }
                    }
                }
            }

            // The file is closed before any prompt, so choosing Cancel leaves nothing open.
            FileSystem.FileClose(file);
            if (!isPass)
            {
                // Choosing Cancel keeps isPass false, so no row is applied.
                if ( Interaction.MsgBox("The IACT file dose not confirm register address. Do you want to continue?", MsgBoxStyle.OkCancel)
                     == MsgBoxResult.Ok )
                {
                    isPass = true;
                }
            }

            if (isPass)
            {
                int num3 = checked(num2 - 1);
                for (int i = 0; i <= num3; i = checked(i + 1))
                {
                    // Rows are applied in file order, including any slots left at 0 by a failed
                    // read.
                    SetRegister(array[i], array2[i], array3[i], array4[i]);
                }
            }
        }

        /// <summary>
        /// Lets the user pick an .iact file and opens it through OpenIACT only when its extension
        /// is .iact, in any letter case. Cancelling the dialog does nothing.
        /// </summary>
        public void Open1()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = " ActivePMU Evaluation Platform (.iact)|*.iact";
            openFileDialog.AddExtension = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                string text = Path.GetExtension(fileName);
                text = Strings.LCase(MMath.Trim(text));
                if (Operators.CompareString(text, ".iact", false) == 0)
                {
                    OpenIACT(fileName);
                }
            }
        }

        private void FreezeSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FreezeSave();
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After Files.Open, fillData runs with _DieCoding so the grid is filled again from it.
            Files.Open();
            fillData(_DieCoding);
        }

        private void RefreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh_DG();
        }

        /// <summary>
        /// Copies columns 0 to 9 of every row as text, one list per row, and hands them to
        /// FrmCodingReport together with the product full name and the TbDID text; the report form
        /// is then shown. Every cell in those columns must hold a value, since ToString is called
        /// on each.
        /// </summary>
        private void PrintToolStripMenuItem_Click(object sender, EventArgs e)
        {

            var data = new List<string>[ checked(DGcoding.RowCount - 1 + 1 ) ];
            int rcnt = checked(DGcoding.RowCount - 1);
            for (int i = 0; i <= rcnt; i = checked(i + 1))
            {
                data[i] = new List<string>();
                int j = 0;
                do
                {
                    data[i].Add(DGcoding[j, i].Value.ToString());
                    j = checked(j + 1);
                }
                while (j <= 9);
            }

            My.MyProject.Forms.FrmCodingReport.loaddata(data, tbproductfullname.Text, TbDID.Text, "Coding Matrix ECN");
            My.MyProject.Forms.FrmCodingReport.Show();

        }

    }
}
