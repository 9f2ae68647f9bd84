/*
 * Reads and writes the register settings of the current die (Globals.Die) in several file layouts,
 * and applies loaded values back to its tile instances. The save entry points choose a layout from
 * the dialog's filter or extension: a key-XORed binary layout with or without a 4-byte version
 * header, a space-separated text table, or a PDI layout of tagged, length-prefixed records. The
 * open entry points send .iact, .cmi and .txt files to readers that fill parallel lists of
 * address, value, group ID and expansion. The .iact and .cmi readers check each address, group and
 * expansion triple with RegisterExists and ask the user when one is unknown. Values are then
 * written through SetRegisters or SetRegister, with the main form's Working flag raised around the
 * writes and Frmmain.SetTab called afterwards.
 */
namespace GARVOVAN
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    /// <summary>
    /// StandardModule lets Visual Basic callers use these static members without naming the class.
    /// </summary>
    [StandardModule]
    internal sealed class Files
    {
        /// <summary>
        /// Passes straight through to Frmmain.Working and keeps no state of its own. The open paths
        /// set it to true before writing registers and back to false afterwards.
        /// </summary>
        public static bool Working
        {
            get
            {
                bool expression = GARVOVAN.My.MyProject.Forms.Frmmain.Working;
                return expression;
            }

            set
            {
                GARVOVAN.My.MyProject.Forms.Frmmain.Working = value;
            }
        }

        /// <summary>
        /// Saves to either binary layout chosen by extension. A name ending in any other extension
        /// writes nothing.
        /// </summary>
        public static void SaveAll()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.AddExtension = true;
            dialog.Filter = "LorvaTro file (*.iact;*.pdi)|*.iact;*.pdi";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The extension is lowercased before comparing, so a name such as "A.IACT" still
                // matches ".iact".
                string Left = Strings.LCase(Path.GetExtension(dialog.FileName));
                if (Operators.CompareString(Left, ".iact", false) != 0)
                {
                    if (Operators.CompareString(Left, ".pdi", false) == 0)
                    {
                        savepdi(dialog.FileName);
                    }
                }
                else
                {
                    // This call uses the unversioned .iact layout whatever
                    // Globals.Die.TypeSaveIACT holds. Only the parameterless save() consults that
                    // flag.
                    save(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Asks for a .pdi path and writes it with savepdi. Cancelling the dialog writes nothing.
        /// </summary>
        public static void SavePDIDiablog()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.AddExtension = true;
            dialog.Filter = "Active text (*.pdi)|*.pdi";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                savepdi(dialog.FileName);
            }
        }

        /// <summary>
        /// Writes a header and then a stream of records, each XORed with its own random key byte.
        /// The layout is: hashed marker, "1", key, padding count XOR key, padding bytes. A die-name
        /// record follows, then two records per register, one for its name and one for its bit
        /// text. Each record is: key, length high XOR key, length low XOR key, tag XOR key, a data
        /// byte XOR key, then the characters XOR key. The tags are 0 for the name, 1 for a register
        /// name and 2 for a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void savepdi(string path)
        {
            byte num2;
            // Binary-mode FileOpen writes over an existing file without shortening it, so the old
            // file is deleted first. That keeps bytes from a longer earlier file from trailing the
            // new data. A failing delete is cleared and writing continues.
            if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(path))
            {
                try
                {
                    System.IO.File.SetAttributes(path, System.IO.FileAttributes.Normal);
                    System.IO.File.Delete(path);
                }
                catch (Exception exception1)
                {
                    ProjectData.SetProjectError(exception1);
                    Exception exception = exception1;
                    ProjectData.ClearProjectError();
                }
            }
            // This initial array is replaced before use. Every later buffer is sized to the data
            // it carries.
            byte[] buffer = new byte[0x20];
            // The header begins with the MMd5.codeMD5 string of a fixed marker, followed by the
            // literal "1".
            string name = MMd5.codeMD5("TNTVN2007 PDI VERSION 1");
            int num3 = FileSystem.FreeFile();
            FileSystem.FileOpen(num3, path, OpenMode.Binary, OpenAccess.ReadWrite, OpenShare.Shared, -1);
            FileSystem.FilePut(num3, name, -1L, false);
            FileSystem.FilePut(num3, "1", -1L, false);
            // Rnd is in [0,1), so the rounded key falls between 0 and 255. The key is written in
            // the clear so a reader can undo the XOR.
            byte value = (byte)Math.Round(Microsoft.VisualBasic.VBMath.Rnd(1f) * 255f);
            FileSystem.FilePut(num3, value, -1L);
            // Int(10 * Rnd) gives 0 to 9, so between 1 and 10 random padding bytes follow. For
            // example, Rnd = 0.37 gives Int(3.7) + 1 = 4 bytes.
            byte num1 = (byte)Math.Round(Conversion.Int(10f * Microsoft.VisualBasic.VBMath.Rnd(1f)) + 1f);
            buffer = new byte[(num1 - 1) + 1];
            int num4 = num1 - 1;
            for (int i = 0; i <= num4; i++)
            {
                buffer[i] = (byte)Math.Round(0xff * Microsoft.VisualBasic.VBMath.Rnd(1f));
            }
            // The padding count is stored XORed with the key, so a reader needs the key byte first
            // in order to skip the padding.
            num1 = (byte)(num1 ^ value);
            FileSystem.FilePut(num3, num1, -1L);
            FileSystem.FilePut(num3, buffer, -1L, false, false);
            // A fresh key covers the die-name record, which is separate from the key used for the
            // padding.
            value = (byte)Math.Round(Microsoft.VisualBasic.VBMath.Rnd(1f) * 255f);
            FileSystem.FilePut(num3, value, -1L);
            name = Globals.Die.name;
            int length = Strings.Len(name);
            buffer = new byte[0];
            if (length > 0)
            {
                buffer = new byte[(length - 1) + 1];
                int num5 = length - 1;
                for (int j = 0; j <= num5; j++)
                {
                    // Each character code is XORed with this record's key. The cast keeps only the
                    // low 8 bits.
                    buffer[j] = (byte)(Strings.Asc(Strings.Mid(name, j + 1, 1)) ^ value);
                }
            }
            // The length is split into a high and a low byte. For example, length 300 gives low
            // 300 % 256 = 44 and high (300 - 44) / 256 = 1.
            num2 = (byte)(length % 0x100);
            num1 = (byte)Math.Round((length - num2) / 256.0);
            num1 = (byte)(num1 ^ value);
            num2 = (byte)(num2 ^ value);
            FileSystem.FilePut(num3, num1, -1L);
            FileSystem.FilePut(num3, num2, -1L);
            // The tag 0 marks the die-name record, and its data byte carries the current I2C
            // address.
            num1 = (byte)(0 ^ value);
            num2 = (byte)(GetI2Caddress() ^ value);
            FileSystem.FilePut(num3, num1, -1L);
            FileSystem.FilePut(num3, num2, -1L);
            // The name bytes go after the tag and data byte, even though they were built first.
            FileSystem.FilePut(num3, buffer, -1L, false, false);
            // Writes two records for every register of every tile instance, in instance order and
            // then register order.
            int num6 = Globals.Die.instances.count - 1;
            for (int k = 0; k <= num6; k++)
            {
                TileInstanceBLO oblo = Globals.Die.instances.Item[k];
                int num7 = oblo.ByteAddress.Count - 1;
                for (int m = 0; m <= num7; m++)
                {
                    // Each register-name record draws its own key, so equal names encode
                    // differently from record to record.
                    value = (byte)Math.Round(Microsoft.VisualBasic.VBMath.Rnd(1f) * 255f);
                    FileSystem.FilePut(num3, value, -1L);
                    name = oblo.ByteName[m];
                    length = Strings.Len(name);
                    buffer = new byte[0];
                    // The length is computed before the buffer so that a zero-length name still
                    // writes its length, tag and data bytes, followed by an empty buffer.
                    num2 = (byte)(length % 0x100);
                    num1 = (byte)Math.Round((length - num2) / 256.0);
                    num1 = (byte)(num1 ^ value);
                    num2 = (byte)(num2 ^ value);
                    FileSystem.FilePut(num3, num1, -1L);
                    FileSystem.FilePut(num3, num2, -1L);
                    if (length > 0)
                    {
                        buffer = new byte[(length - 1) + 1];
                        int num8 = length - 1;
                        for (int n = 0; n <= num8; n++)
                        {
                            buffer[n] = (byte)(Strings.Asc(Strings.Mid(name, n + 1, 1)) ^ value);
                        }
                    }
                    // Tag 1 marks a register-name record. Its data byte is the register's address.
                    num1 = (byte)(1 ^ value);
                    num2 = (byte)(oblo.ByteAddress[m] ^ value);
                    FileSystem.FilePut(num3, num1, -1L);
                    FileSystem.FilePut(num3, num2, -1L);
                    FileSystem.FilePut(num3, buffer, -1L, false, false);
                    // The value record gets yet another fresh key.
                    value = (byte)Math.Round(Microsoft.VisualBasic.VBMath.Rnd(1f) * 255f);
                    FileSystem.FilePut(num3, value, -1L);
                    // The value is stored as the text form built by GetRegisterValue, which has
                    // eight comma-separated fields. With no marked or trimmed bits it is 15
                    // characters, for example "0,1,0,0,0,0,1,1".
                    name = GetRegisterValue(oblo.ByteValue[m], oblo.ByteMark[m], oblo.ByteTrim[m]);
                    length = Strings.Len(name);
                    buffer = new byte[0];
                    num2 = (byte)(length % 0x100);
                    num1 = (byte)Math.Round((length - num2) / 256.0);
                    num1 = (byte)(num1 ^ value);
                    num2 = (byte)(num2 ^ value);
                    FileSystem.FilePut(num3, num1, -1L);
                    FileSystem.FilePut(num3, num2, -1L);
                    if (length > 0)
                    {
                        buffer = new byte[(length - 1) + 1];
                        int num9 = length - 1;
                        for (int num10 = 0; num10 <= num9; num10++)
                        {
                            buffer[num10] = (byte)(Strings.Asc(Strings.Mid(name, num10 + 1, 1)) ^ value);
                        }
                    }
                    // Tag 2 marks a value record. Its data byte is the raw register value, stored
                    // next to its text form.
                    num1 = (byte)(2 ^ value);
                    num2 = (byte)(oblo.ByteValue[m] ^ value);
                    FileSystem.FilePut(num3, num1, -1L);
                    FileSystem.FilePut(num3, num2, -1L);
                    FileSystem.FilePut(num3, buffer, -1L, false, false);
                }
                oblo = null;
            }
            FileSystem.FileClose(new int[] { num3 });
        }

        /// <summary>
        /// Offers .iact and .txt. The branch tests whether "iact" appears anywhere in the full
        /// path, case-sensitively, so every other name goes to SaveTXT.
        /// </summary>
        public static void save()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.AddExtension = true;
            dialog.Filter = "Active text (*.iact)|*.iact|Active text (*.txt)|*.txt";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (Strings.InStr(dialog.FileName, "iact", CompareMethod.Binary) != 0)
                {
                    // Globals.Die.TypeSaveIACT = 0 selects the unversioned binary layout. Any
                    // other value selects the layout with a version header, written with version
                    // 0.
                    if (Globals.Die.TypeSaveIACT == 0)
                    {
                        save(dialog.FileName);
                    }
                    else
                    {
                        save(dialog.FileName, 0);
                    }
                }
                else
                {
                    SaveTXT(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Writes the unversioned .iact layout. It starts with the I2C address, the record count as
        /// two bytes and a key byte, followed by one (address, value) pair per register XORed with
        /// key XOR address. It ends with a name length byte, the raw name characters and a trailer
        /// byte of 2. openiact's else branch reads exactly this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void save(string path)
        {
            // The total register count across all instances is needed up front because it precedes
            // the records.
            int length = 0;
            int num4 = Globals.Die.instances.count - 1;
            for (int i = 0; i <= num4; i++)
            {
                length += Globals.Die.instances.Item[i].ByteAddress.Count;
            }
            int num3 = FileSystem.FreeFile();
            FileSystem.FileOpen(num3, path, OpenMode.Binary, OpenAccess.Default, OpenShare.Default, -1);
            // The first byte is the I2C address. A reader takes these first three bytes as
            // address, count high and count low.
            FileSystem.FilePut(num3, GetI2Caddress(), -1L);
            // The count is split into high and low bytes. For example, 300 registers give 1 and
            // 44.
            byte num1 = (byte)Conversion.Int((double)(((double)length) / 256.0));
            byte num2 = (byte)(length % 0x100);
            FileSystem.FilePut(num3, num1, -1L);
            FileSystem.FilePut(num3, num2, -1L);
            // The key byte is written in the clear. The pairs, however, use key XOR I2C address,
            // so a reader must XOR the stored key with the first byte again. For example, key 0x5A
            // and address 0x20 give 0x7A.
            byte num5 = (byte)Math.Round(256f * Microsoft.VisualBasic.VBMath.Rnd(1f));
            FileSystem.FilePut(num3, num5, -1L);
            num5 = (byte)(num5 ^ GetI2Caddress());
            int num6 = Globals.Die.instances.count - 1;
            for (int j = 0; j <= num6; j++)
            {
                TileInstanceBLO oblo = Globals.Die.instances.Item[j];
                int num8 = oblo.ByteAddress.Count - 1;
                for (int k = 0; k <= num8; k++)
                {
                    num1 = oblo.ByteAddress[k];
                    num1 = (byte)(num1 ^ num5);
                    num2 = oblo.ByteValue[k];
                    num2 = (byte)(num2 ^ num5);
                    FileSystem.FilePut(num3, num1, -1L);
                    FileSystem.FilePut(num3, num2, -1L);
                }
                oblo = null;
            }
            // The name length is stored in one byte, and the name characters that follow are not
            // XORed.
            num1 = (byte)Strings.Len(Globals.Die.name);
            FileSystem.FilePut(num3, num1, -1L);
            int num7 = num1;
            for (int m = 1; m <= num7; m++)
            {
                num2 = (byte)Strings.Asc(Strings.Mid(Globals.Die.name, m, 1));
                FileSystem.FilePut(num3, num2, -1L);
            }
            // The trailer value 2 tells openiact that a name was read just before it, so the name
            // is used for the die check.
            num1 = 2;
            FileSystem.FilePut(num3, num1, -1L);
            FileSystem.FileClose(new int[] { num3 });
        }

        /// <summary>
        /// Writes the same layout as save(path), with two differences. It is prefixed by three zero
        /// bytes and the format version, and each register record carries four bytes: address,
        /// value, group ID and expansion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void save(string path, byte formatversion)
        {
            // The three leading zeros are what openiact tests to tell this layout from the
            // unversioned one. The fourth byte is the version, and openiact reads only version 0.
            byte[] buffer = new byte[] { 0, 0, 0, formatversion };
            byte[] buffer2 = new byte[4];
            int num6 = 0;
            int num8 = Globals.Die.instances.count - 1;
            for (int i = 0; i <= num8; i++)
            {
                num6 += Globals.Die.instances.Item[i].ByteAddress.Count;
            }
            int num4 = FileSystem.FreeFile();
            FileSystem.FileOpen(num4, path, OpenMode.Binary, OpenAccess.Default, OpenShare.Default, -1);
            FileSystem.FilePut(num4, buffer, -1L, false, false);
            FileSystem.FilePut(num4, GetI2Caddress(), -1L);
            byte num1 = (byte)Conversion.Int((double)(((double)num6) / 256.0));
            byte num2 = (byte)(num6 % 0x100);
            FileSystem.FilePut(num4, num1, -1L);
            FileSystem.FilePut(num4, num2, -1L);
            byte num5 = (byte)Math.Round(256f * Microsoft.VisualBasic.VBMath.Rnd(1f));
            FileSystem.FilePut(num4, num5, -1L);
            num5 = (byte)(num5 ^ GetI2Caddress());
            int num9 = Globals.Die.instances.count - 1;
            for (int j = 0; j <= num9; j++)
            {
                TileInstanceBLO oblo = Globals.Die.instances.Item[j];
                int num10 = oblo.ByteAddress.Count - 1;
                for (int k = 0; k <= num10; k++)
                {
                    buffer2[0] = oblo.ByteAddress[k];
                    buffer2[0] = (byte)(buffer2[0] ^ num5);
                    buffer2[1] = oblo.ByteValue[k];
                    buffer2[1] = (byte)(buffer2[1] ^ num5);
                    // The group ID and expansion are added so that a reader can match the register
                    // exactly with RegisterExists. The older layout has to infer them.
                    buffer2[2] = oblo.ByteDeviceGroup[k].GroupID;
                    buffer2[2] = (byte)(buffer2[2] ^ num5);
                    buffer2[3] = oblo.expansion[k];
                    buffer2[3] = (byte)(buffer2[3] ^ num5);
                    FileSystem.FilePut(num4, buffer2, -1L, false, false);
                }
                oblo = null;
            }
            num1 = (byte)Strings.Len(Globals.Die.name);
            FileSystem.FilePut(num4, num1, -1L);
            int num7 = num1;
            for (int m = 1; m <= num7; m++)
            {
                num2 = (byte)Strings.Asc(Strings.Mid(Globals.Die.name, m, 1));
                FileSystem.FilePut(num4, num2, -1L);
            }
            num1 = 2;
            FileSystem.FilePut(num4, num1, -1L);
            FileSystem.FileClose(new int[] { num4 });
        }

        /// <summary>
        /// Text saving always uses SaveTXT_NewFormat.
        /// </summary>
        public static void SaveTXT(string path)
        {
            SaveTXT_NewFormat(path);
        }

        /// <summary>
        /// Writes one space-separated line per register whose level is within
        /// Globals._ProductLevel. The columns are mark, group ID, expansion, address, value and
        /// eight bit-type fields from bit 7 down to bit 0. Opentxt locates the columns it needs by
        /// words in the header line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void SaveTXT_NewFormat(string path)
        {
            int num3 = 0;
            int num4 = FileSystem.FreeFile();
            FileSystem.FileOpen(num4, path, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
            // The header words "GroupID", "Expansion", "Address" and "Value" contain the
            // substrings Opentxt searches for: group, exp, add and val.
            FileSystem.Print(num4, new object[] { "Mark GroupID Expansion Address Value Bit7 Bit6 Bit5 Bit4 Bit3 Bit2 Bit1 Bit0" });
            int num5 = Globals.Die.instances.count - 1;
            for (int i = 0; i <= num5; i++)
            {
                TileInstanceBLO oblo = Globals.Die.instances.Item[i];
                int num6 = oblo.ByteAddress.Count - 1;
                for (int j = 0; j <= num6; j++)
                {
                    // Registers above the product level are omitted, so reloading the text file
                    // leaves them unchanged.
                    if (oblo.ByteLevel[j] <= Globals._ProductLevel)
                    {
                        // FileSystem.Print adds no line break of its own. Each record therefore
                        // starts with one, the header stays on the first line, and the file has no
                        // trailing break.
                        FileSystem.Print(num4, new object[] { "\r\n" });
                        // The mark column is the bitwise OR of the volatile, mark and read/write
                        // type bytes. Opentxt ignores this column.
                        FileSystem.Print(num4, new object[] { Mfunction.Hexval((byte)((oblo.ByteVolatile[j] | oblo.ByteMark[j]) | oblo._RWType[j])) + " " });
                        // Group ID, expansion, address and value all go through Hexval.
                        FileSystem.Print(num4, new object[] { Mfunction.Hexval(oblo.ByteDeviceGroup[j].GroupID) });
                        FileSystem.Print(num4, new object[] { " " });
                        FileSystem.Print(num4, new object[] { Mfunction.Hexval(oblo.expansion[j]) });
                        FileSystem.Print(num4, new object[] { " " });
                        FileSystem.Print(num4, new object[] { Mfunction.Hexval(oblo.ByteAddress[j]) });
                        FileSystem.Print(num4, new object[] { " " });
                        FileSystem.Print(num4, new object[] { Mfunction.Hexval(oblo.ByteValue[j]) + " " });
                        // Writes the bit-type fields from bit 7 down to bit 0, with a space
                        // between fields and none after the last.
                        int num2 = 0;
                        do
                        {
                            FileSystem.Print(num4, new object[] { Globals.Die.instances.Item[i].get_BitType(j, 7 - num2) });
                            if (num2 < 7)
                            {
                                FileSystem.Print(num4, new object[] { " " });
                            }
                            num2++;
                        }
                        while (num2 <= 7);
                    }
                }
                oblo = null;
            }
            FileSystem.FileClose(new int[] { num4 });
        }

        /// <summary>
        /// Reads Usbs.I2Caddress on each call, so each write in one save sees the value current at
        /// that moment.
        /// </summary>
        public static byte GetI2Caddress()
        {
            byte i2Caddress = Usbs.I2Caddress;
            return i2Caddress;
        }

        /// <summary>
        /// Routes by lowercased extension: .iact to openiact, .cmi to Opencmi and .txt to Opentxt.
        /// Cancelling the dialog does nothing.
        /// </summary>
        public static void Open()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "LorvaTro  files(*.iact;*.cmi;*.txt)|*.iact;*.cmi;*.txt";
            dialog.AddExtension = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string Left = dialog.FileName;
                string str2 = Strings.LCase(Path.GetExtension(Left));
                if (Operators.CompareString(str2, ".iact", false) != 0)
                {
                    if (Operators.CompareString(str2, ".cmi", false) == 0)
                    {
                        Opencmi(dialog.FileName);
                    }
                    else if (Operators.CompareString(str2, ".txt", false) == 0)
                    {
                        Opentxt(dialog.FileName);
                    }
                }
                else
                {
                    openiact(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Loads a table in the SaveTXT_NewFormat shape. Columns are located by header words, rows
        /// are parsed as hex, and the values go to SetRegisters without the existence check or
        /// prompt that the binary readers use.
        /// </summary>
        private static void Opentxt(string fileName)
        {
            // A column index of -1 means the header had no matching word.
            int registerCol = -1, expansionCol = -1, valueCol = -1, addressCol = -1;

            int countRow = 0;
            List<byte> registers = new List<byte>();
            List<byte> expansions = new List<byte>();
            List<byte> addresss = new List<byte>();
            List<byte> values = new List<byte>();
            IEnumerator<string> lines = null;
            try
            {
                lines = System.IO.File.ReadLines(fileName).GetEnumerator();

                while (lines.MoveNext())
                {
                    var line = lines.Current;
                    // Only the first line is treated as a header. Every later line is a data row.
                    if (countRow == 0)
                    {
                        var tempSplit = Strings.Split(line, " ", -1, CompareMethod.Binary);
                        // Headers are matched by lowercase substring, so "GroupID" matches
                        // "group". When several headers contain the same word, the later column
                        // wins.
                        for (int i = 0, loopTo = tempSplit.Length - 1; i <= loopTo; i++)
                        {
                            if (Strings.InStr(tempSplit[i].ToLower(), "group", CompareMethod.Binary) > 0)
                            {
                                registerCol = i;
                            }

                            if (Strings.InStr(tempSplit[i].ToLower(), "exp", CompareMethod.Binary) > 0)
                            {
                                expansionCol = i;
                            }

                            if (Strings.InStr(tempSplit[i].ToLower(), "val", CompareMethod.Binary) > 0)
                            {
                                valueCol = i;
                            }

                            if (Strings.InStr(tempSplit[i].ToLower(), "add", CompareMethod.Binary) > 0)
                            {
                                addressCol = i;
                            }
                        }

                        // If any of the four columns is missing, the method reports the format and
                        // returns. The finally block still disposes the enumerator.
                        if ((registerCol == -1) | (expansionCol == -1) | (addressCol == -1) | (valueCol == -1))
                        {
                            _ = MessageBox.Show("The selected file is not in the correct format!");
                            return;
                        }
                    }
                    else
                    {
                        // Rows are split on single spaces, so a doubled space shifts the fields. A
                        // row that is too short throws out of the method after the enumerator is
                        // disposed.
                        var splitLine = Strings.Split(line, " ", -1, CompareMethod.Binary);

                        // Convert.ToByte with base 16 accepts hex text such as "1F" and throws on
                        // text that is not hex or is larger than FF.
                        registers.Add(Convert.ToByte(splitLine[registerCol], 16));
                        expansions.Add(Convert.ToByte(splitLine[expansionCol], 16));
                        addresss.Add(Convert.ToByte(splitLine[addressCol], 16));
                        values.Add(Convert.ToByte(splitLine[valueCol], 16));
                    }

                    countRow++;
                }
            }
            finally
            {
                // Make sure to dispose the enumerator.
                if (lines != null)
                {
                    lines.Dispose();
                }
            }

            // An empty file never reaches the header check. It passes four empty lists,
            // SetRegisters returns true, and AddToCodingMatrix still runs.
            if (!SetRegisters(addresss, values, registers, expansions))
            {
                MessageBox.Show("The selected file is not in the correct format!");
            }
            else
            {
                Globals.Die.AddToCodingMatrix();
                GARVOVAN.My.MyProject.Forms.Frmmain.SetTab();
            }
        }

        /// <summary>
        /// Resolves a bare file name under the startup folder's CodingMatrix\&lt;die name&gt;\CMI
        /// or \IACT folder. The check is a lowercase substring test, with ".cmi" tested first. A
        /// name containing neither substring does nothing.
        /// </summary>
        public static void OpenInScript(string FileName)
        {
            string str;
            if (FileName.ToLower().Contains(".cmi"))
            {
                str = Application.StartupPath + "\\CodingMatrix\\" + Globals.Die.name + "\\CMI\\" + FileName;
                Opencmi(str);
            }
            else if (FileName.ToLower().Contains(".iact"))
            {
                str = Application.StartupPath + "\\CodingMatrix\\" + Globals.Die.name + "\\IACT\\" + FileName;
                openiact(str);
            }
        }

        /// <summary>
        /// Returns the chosen .hex path, or an empty string when the dialog is cancelled. The file
        /// itself is not read.
        /// </summary>
        public static string OpenHexFile()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Hex  files(*.hex)|*.hex";
            dialog.AddExtension = true;
            string fileName;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                fileName = dialog.FileName;
            }
            else
            {
                fileName = "";
            }

            return fileName;
        }

        /// <summary>
        /// Reads either .iact layout. With into set, the records go to ClsACT.Take. Otherwise they
        /// are checked against the die, and if they are accepted they are written with
        /// SetRegisters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void openiact(string path, ClsACT into = null)
        {
            bool flag;
            bool flag2;
            byte num4 = 0;
            byte num10 = 0;
            byte num3 = 0;
            byte num6 = 0;
            List<byte> address = new List<byte>();
            List<byte> value = new List<byte>();
            List<byte> grpID = new List<byte>();
            List<byte> expansion = new List<byte>();
            byte[] buffer = new byte[1];
            // The first three bytes decide the layout. In the unversioned layout they are the I2C
            // address and the count. In the versioned layout they are zeros.
            byte[] array = new byte[3];
            int num5 = FileSystem.FreeFile();
            FileSystem.FileOpen(num5, path, OpenMode.Binary, OpenAccess.Default, OpenShare.Default, -1);
            Array obj2 = array;
            FileSystem.FileGet(num5, ref obj2, -1L, false, false);
            array = (byte[])obj2;
            string str = "";
            // When all three bytes are zero the file is read as the versioned layout. An
            // unversioned file whose address and count are all zero would also land here.
            if (((byte)(array[0] | array[1] | array[2])) == 0)
            {
                // Reads the version byte and then the I2C address byte that save(path,
                // formatversion) writes after the zeros.
                FileSystem.FileGet(num5, ref num4, -1L);
                FileSystem.FileGet(num5, ref num10, -1L);
                // Only version 0 is read. For any other version the file is closed at the end and
                // nothing is applied.
                if (num4 == 0)
                {
                    flag2 = true;
                    flag = true;
                    if (flag)
                    {
                        // Reads the count high byte, the count low byte and the stored key. The
                        // key is then XORed with the address, matching the writer's key XOR
                        // address.
                        FileSystem.FileGet(num5, ref num3, -1L);
                        FileSystem.FileGet(num5, ref num6, -1L);
                        FileSystem.FileGet(num5, ref num4, -1L);
                        num4 = (byte)(num4 ^ num10);
                        // For example, count bytes 0x01 and 0x2C give 256 + 44 = 300 records.
                        int num9 = (num3 * 0x100) + num6;
                        // Each versioned record is four bytes: address, value, group ID and
                        // expansion, all XORed with the same key.
                        array = new byte[4];
                        int num14 = num9 - 1;
                        for (int i = 0; i <= num14; i++)
                        {
                            int num17 = num5;
                            obj2 = array;
                            FileSystem.FileGet(num17, ref obj2, -1L, false, false);
                            array = (byte[])obj2;
                            int num8 = array.Length - 1;
                            for (int m = 0; m <= num8; m++)
                            {
                                array[m] = (byte)(array[m] ^ num4);
                            }
                            address.Add(array[0]);
                            value.Add(array[1]);
                            grpID.Add(array[2]);
                            expansion.Add(array[3]);
                        }
                        // The name is optional. If its read throws, the name becomes empty and
                        // reading continues.
                        if (!FileSystem.EOF(num5))
                        {
                            try
                            {
                                FileSystem.FileGet(num5, ref num3, -1L);
                                int num15 = num3;
                                for (int j = 1; j <= num15; j++)
                                {
                                    FileSystem.FileGet(num5, ref num6, -1L);
                                    str = str + Conversions.ToString(Strings.Chr(num6));
                                }
                            }
                            catch (Exception exception2)
                            {
                                ProjectData.SetProjectError(exception2);
                                Exception exception1 = exception2;
                                str = "";
                                ProjectData.ClearProjectError();
                            }
                        }
                        // The trailer is reset to 0 first, so a file that ends before the trailer
                        // counts as having no name.
                        num3 = 0;
                        if (!FileSystem.EOF(num5))
                        {
                            FileSystem.FileGet(num5, ref num3, -1L);
                        }
                        // A ClsACT (a drop, the command line) takes the records, and the name when the
                        // trailer follows it, and makes its own checks.
                        if (into != null)
                        {
                            into.Take(num3 == 2 ? str : "", address, value, grpID, expansion);
                            FileSystem.FileClose(new int[] { num5 });
                            return;
                        }
                        // The name only counts when the trailer is 2 and the name is non-empty.
                        // The trimmed name must then equal the trimmed die name, or the file is
                        // treated as unconfirmed.
                        if (num3 == 2)
                        {
                            if (Operators.CompareString(str, "", false) != 0)
                            {
                                if (Operators.CompareString(Mfunction.trimv(str), Mfunction.trimv(Globals.Die.name), false) == 0)
                                {
                                    flag2 = true;
                                }
                                else
                                {
                                    flag2 = false;
                                }
                            }
                            else
                            {
                                flag2 = true;
                            }
                        }
                        else
                        {
                            flag2 = true;
                        }
                        // Any record whose address, group and expansion are not present in the die
                        // marks the whole file as unconfirmed. The first miss stops the check.
                        if (address.Count > 0)
                        {
                            int num13 = address.Count - 1;
                            for (int j = 0; j <= num13; j++)
                            {
                                if (!RegisterExists(address[j], grpID[j], expansion[j]))
                                {
                                    flag2 = false;
                                    break;
                                }
                            }
                        }
                        // If the user answers Yes, everything is applied anyway. SetRegisters then
                        // stops at the first register it cannot find.
                        if (!flag2)
                        {
                            if (MessageBox.Show("The file doesn't confirm Registers. Do you want to take comfirmed Registers ?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                flag2 = true;
                            }
                        }
                        if (flag2)
                        {
                            // Working is raised only around SetRegisters. SetTab runs after it has
                            // been lowered.
                            Working = true;
                            SetRegisters(address, value, grpID, expansion);
                            Working = false;
                            GARVOVAN.My.MyProject.Forms.Frmmain.SetTab();
                        }
                    }
                }
            }
            else
            {
                // This is the unversioned layout from save(path). The three bytes already read are
                // the I2C address, count high and count low.
                flag2 = true;
                flag = true;
                if (flag)
                {
                    num10 = array[0];
                    num4 = array[1];
                    num3 = array[2];
                    // The stored key is XORed with the address byte to get the record key, undoing
                    // the writer's XOR.
                    FileSystem.FileGet(num5, ref num6, -1L);
                    num6 = (byte)(num6 ^ num10);
                    int num2 = (num4 * 0x100) + num3;
                    // Unversioned records hold only an address and a value, so the group ID and
                    // expansion are supplied here.
                    array = new byte[2];
                    // Gathers the die's group IDs in instance and register order. Record k takes
                    // the k-th group ID, which assumes the file lists registers in the same order
                    // the die does.
                    List<byte> list3 = new List<byte>();
                    int num12 = Globals.Die.instances.count - 1;
                    for (int k = 0; k <= num12; k++)
                    {
                        int num16 = Globals.Die.instances.Item[k].ByteAddress.Count - 1;
                        for (int num7 = 0; num7 <= num16; num7++)
                        {
                            list3.Add(Globals.Die.instances.Item[k].ByteDeviceGroup[num7].GroupID);
                        }
                    }
                    int num11 = num2 - 1;
                    for (int k = 0; k <= num11; k++)
                    {
                        int num18 = num5;
                        obj2 = array;
                        FileSystem.FileGet(num18, ref obj2, -1L, false, false);
                        array = (byte[])obj2;
                        int num8 = array.Length - 1;
                        for (int m = 0; m <= num8; m++)
                        {
                            array[m] = (byte)(array[m] ^ num6);
                        }
                        address.Add(array[0]);
                        value.Add(array[1]);
                        // When the file has more records than the die has registers, the extra
                        // records get group 1.
                        if (k < list3.Count)
                        {
                            grpID.Add(list3[k]);
                        }
                        else
                        {
                            grpID.Add(1);
                        }
                        // The unversioned layout has no expansion byte, so every record gets
                        // expansion 0.
                        expansion.Add(0);
                    }
                    if (!FileSystem.EOF(num5))
                    {
                        try
                        {
                            FileSystem.FileGet(num5, ref num3, -1L);
                            int num17 = num3;
                            for (int j = 1; j <= num17; j++)
                            {
                                FileSystem.FileGet(num5, ref num4, -1L);
                                str = str + Conversions.ToString(Strings.Chr(num4));
                            }
                        }
                        catch (Exception exception4)
                        {
                            ProjectData.SetProjectError(exception4);
                            Exception exception3 = exception4;
                            str = "";
                            ProjectData.ClearProjectError();
                        }
                    }
                    num3 = 0;
                    if (!FileSystem.EOF(num5))
                    {
                        FileSystem.FileGet(num5, ref num3, -1L);
                    }
                    // A ClsACT (a drop, the command line) takes the records, and the name when the
                    // trailer follows it, and makes its own checks.
                    if (into != null)
                    {
                        into.Take(num3 == 2 ? str : "", address, value, grpID, expansion);
                        FileSystem.FileClose(new int[] { num5 });
                        return;
                    }
                    // Both branches give true, so in this layout the name is read but not compared
                    // with the die.
                    if (num3 == 2)
                    {
                        flag2 = true;
                    }
                    else
                    {
                        flag2 = true;
                    }
                    if (address.Count > 0)
                    {
                        int num14 = address.Count - 1;
                        for (int j = 0; j <= num14; j++)
                        {
                            if (!RegisterExists(address[j], grpID[j], expansion[j]))
                            {
                                flag2 = false;
                                break;
                            }
                        }
                    }
                    if (!flag2)
                    {
                        if (MessageBox.Show("The file doesn't confirm Registers. Do you want to take comfirmed Registers ?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            flag2 = true;
                        }
                    }
                    if (flag2)
                    {
                        Working = true;
                        SetRegisters(address, value, grpID, expansion);
                        Working = false;
                        // Only this unversioned path calls AddToCodingMatrix before refreshing the
                        // tab.
                        Globals.Die.AddToCodingMatrix();
                        GARVOVAN.My.MyProject.Forms.Frmmain.SetTab();
                    }
                }
            }
            FileSystem.FileClose(new int[] { num5 });
        }

        /// <summary>
        /// Linear search over every register of every instance for an exact address, group ID and
        /// expansion match. It returns false when Globals.Die.DeviceGroups.Item is null.
        /// </summary>
        public static bool RegisterExists(byte adrr, byte grpID, byte expansion)
        {
            if (Globals.Die.DeviceGroups.Item != null)
            {
                int num4 = Globals.Die.instances.count - 1;
                for (int i = 0; i <= num4; i++)
                {
                    int num3 = Globals.Die.instances.Item[i].ByteAddress.Count - 1;
                    for (int j = 0; j <= num3; j++)
                    {
                        // The non-short-circuit & evaluates all three comparisons even when the
                        // first one fails.
                        if (((
                                Globals.Die.instances.Item[i].ByteAddress[j] == adrr) &
                                (Globals.Die.instances.Item[i].ByteDeviceGroup[j].GroupID == grpID))
                            & (Globals.Die.instances.Item[i].expansion[j] == expansion))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the lists pairwise by index, so all four lists must be at least as long as
        /// address.
        /// </summary>
        public static bool SetRegisters(List<byte> address, List<byte> value, List<byte> grpID, List<byte> expansion)
        {
            int num3 = address.Count - 1;
            for (int i = 0; i <= num3; i++)
            {
                // The first register that cannot be found stops the loop with a message. Registers
                // set before it keep their new values, and UpdateAllCombo is skipped.
                if (!SetRegister(address[i], grpID[i], expansion[i], value[i]))
                {
                    MessageBox.Show("Erorr: Byte 0x" + address[i].ToString() + " of GroupID " + grpID[i].ToString());
                    return false;
                }
            }
            Globals.TileCurrent.Summary.UpdateAllCombo();
            return true;
        }

        /// <summary>
        /// Writes value to the first register matching address, group ID and expansion. It returns
        /// false when no instance holds it, or when DeviceGroups.Item is null.
        /// </summary>
        public static bool SetRegister(byte address, byte grpID, byte expansion, byte value)
        {
            int num3 = Globals.Die.instances.count - 1;
            for (int i = 0; i <= num3; i++)
            {
                if (Globals.Die.DeviceGroups.Item != null)
                {
                    TileInstanceBLO oblo;
                    int num2 = (oblo = Globals.Die.instances.Item[i]).ByteAddress.Count - 1;
                    for (int j = 0; j <= num2; j++)
                    {
                        if (((oblo.ByteAddress[j] == address) & (oblo.ByteDeviceGroup[j].GroupID == grpID)) & (oblo.expansion[j] == expansion))
                        {
                            // The instance shown in the tile view is recognised by name. Its value
                            // goes into Globals.TileCurrent.Summary rather than into ByteValue
                            // directly.
                            if (Operators.CompareString(oblo.name, Globals.TileInstanceCurrent.name, false) == 0)
                            {
                                Globals.TileCurrent.Summary[j] = value;
                            }
                            else
                            {
                                // For other instances both the stored byte and the matching
                                // buffered tile are updated. Globals.TileBuf must therefore be
                                // indexed in the same order as Globals.Die.instances.
                                oblo.ByteValue[j] = value;
                                Globals.TileBuf.Item[i].Summary[j] = value;
                            }
                            return true;
                        }
                    }
                    oblo = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the value of the first register with this address in the first instance whose tile
        /// group ID matches. Nothing happens if there is no such register.
        /// </summary>
        public static void SetRegisterStore(byte groupID, byte address, byte value)
        {
            int num3 = Globals.Die.instances.count - 1;
            for (int i = 0; i <= num3; i++)
            {
                TileInstanceBLO item = Globals.Die.instances.Item[i];
                if (item.tileDeviceGroup.GroupID == groupID)
                {
                    if (item.ByteAddress.Contains(address))
                    {
                        // IndexOf returns the first position, so when the address appears more
                        // than once only its first entry changes.
                        int index = item.ByteAddress.IndexOf(address);
                        item.ByteValue[index] = value;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as SetRegisterStore, but it writes the type through the instance's indexer
        /// instead of ByteValue.
        /// </summary>
        public static void SetRegisterRWType(byte groupID, byte address, byte type)
        {
            int num3 = Globals.Die.instances.count - 1;
            for (int i = 0; i <= num3; i++)
            {
                TileInstanceBLO item = Globals.Die.instances.Item[i];
                if (item.tileDeviceGroup.GroupID == groupID)
                {
                    if (item.ByteAddress.Contains(address))
                    {
                        int index = item.ByteAddress.IndexOf(address);
                        item[index] = type;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads a .cmi file in one of two layouts into a ClsCmi, then checks and applies its
        /// registers. A binary layout is recognised by a hashed marker; any other file is read as a
        /// record-based text file. Any exception ends the method without a message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void Opencmi(string path)
        {
            int num14 = 0;
            string onevalue;
            byte num;
            byte[] buffer = new byte[3];
            Button button = new Button();
            int num8 = -1;
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            ClsCmi cmi = new ClsCmi();
            try
            {
                if (System.IO.File.Exists(path))
                {
                    // Size of the block that follows the marker. It is decoded but not kept.
                    int num12 = 9;
                    // Starting value of the block counter. Every block is XORed with Mfunction.fx
                    // called on the counter and the counter plus 0xA22, and the counter advances
                    // by one after each block.
                    int num13 = 0x7d7;
                    byte[] buffer2 = new byte[4];
                    string str2 = "";
                    int filehandler = FileSystem.FreeFile();
                    try
                    {
                        System.IO.File.SetAttributes(path, System.IO.FileAttributes.Normal);
                    }
                    catch (Exception exception1)
                    {
                        ProjectData.SetProjectError(exception1);
                        Exception exception = exception1;
                        ProjectData.ClearProjectError();
                    }
                    FileSystem.FileOpen(filehandler, path, OpenMode.Binary, OpenAccess.Default, OpenShare.Default, -1);
                    // The first 4-byte block is decoded but not used. The counter advances only
                    // after the marker block.
                    Array obj2 = buffer2;
                    FileSystem.FileGet(filehandler, ref obj2, -1L, false, false);
                    buffer2 = (byte[])obj2;
                    int num3 = 0;
                    do
                    {
                        buffer2[num3] = (byte)(buffer2[num3] ^ Mfunction.fx(num13, num13 + 0xa22));
                        num3++;
                    }
                    while (num3 <= 3);
                    // The next 32 bytes are decoded into a string and compared with the
                    // MMd5.codeMD5 of a fixed marker.
                    int num1 = 0x20;
                    byte[] buffer3 = new byte[(num1 - 1) + 1];
                    obj2 = buffer3;
                    FileSystem.FileGet(filehandler, ref obj2, -1L, false, false);
                    buffer3 = (byte[])obj2;
                    int num15 = num1 - 1;
                    for (num3 = 0; num3 <= num15; num3++)
                    {
                        buffer3[num3] = (byte)(buffer3[num3] ^ Mfunction.fx(num13, num13 + 0xa22));
                        // Every byte except the last is kept, and the last is kept only when it is
                        // non-zero. This drops one trailing zero.
                        if ((buffer3[num3] != 0) | (num3 < (num1 - 1)))
                        {
                            str2 = str2 + Conversions.ToString(Strings.Chr(buffer3[num3]));
                        }
                    }
                    num13++;

                    if (Operators.CompareString(str2, MMd5.codeMD5("TNTVN2007"), false) == 0)
                    {
                        buffer3 = new byte[(num12 - 1) + 1];
                        obj2 = buffer3;
                        FileSystem.FileGet(filehandler, ref obj2, -1L, false, false);
                        buffer3 = (byte[])obj2;
                        int num16 = num12 - 1;
                        for (num3 = 0; num3 <= num16; num3++)
                        {
                            buffer3[num3] = (byte)(buffer3[num3] ^ Mfunction.fx(num13, num13 + 0xa22));
                        }
                        num13++;
                        // Each record has a 4-byte header: length high, length low, type and one
                        // extra byte. The payload of the given length follows.
                        while (!FileSystem.EOF(filehandler))
                        {
                            obj2 = buffer2;
                            FileSystem.FileGet(filehandler, ref obj2, -1L, false, false);
                            buffer2 = (byte[])obj2;
                            num3 = 0;
                            do
                            {
                                buffer2[num3] = (byte)(buffer2[num3] ^ Mfunction.fx(num13, num13 + 0xa22));
                                num3++;
                            }
                            while (num3 <= 3);
                            num = buffer2[2];
                            // Only types 0 to 4 read a payload. Any other type leaves the file
                            // position just after its header.
                            if (num <= 4)
                            {
                                // The payload length comes from two bytes. For example, 0x01 and
                                // 0x04 give 260 bytes, and num9 is 259.
                                int num9 = ((buffer2[0] * 0x100) + buffer2[1]) - 1;
                                buffer3 = new byte[num9 + 1];
                                obj2 = buffer3;
                                FileSystem.FileGet(filehandler, ref obj2, -1L, false, false);
                                buffer3 = (byte[])obj2;
                                str2 = "";
                                for (num3 = 0; num3 <= num9; num3++)
                                {
                                    buffer3[num3] = (byte)(buffer3[num3] ^ Mfunction.fx(num13, num13 + 0xa22));
                                    // Types 0 to 3 become text, dropping only a trailing zero.
                                    // Type 4 is handed over as raw bytes.
                                    if ((num < 4) && ((buffer3[num3] != 0) | (num3 < num9)))
                                    {
                                        str2 = str2 + Conversions.ToString(Strings.Chr(buffer3[num3]));
                                    }
                                }
                                // Type 0 carries the coding matrix id and, in the header's extra
                                // byte, the I2C address. Type 1 is the part number. Type 2 is a
                                // register name plus that extra byte. Type 3 is a byte entry. Type
                                // 4 is register info.
                                switch (num)
                                {
                                    case 0:
                                        cmi.codingmatrixid = str2;
                                        cmi.addressI2c = buffer2[3];
                                        break;

                                    case 1:
                                        cmi.partnumber = str2;
                                        break;

                                    case 2:
                                        num8 = num8 + 1;
                                        cmi.addregister(str2, buffer2[3]);
                                        break;

                                    case 3:
                                        cmi.addbyte(str2);
                                        break;

                                    case 4:
                                        cmi.addRegInfor(buffer3);
                                        break;
                                }
                            }
                            num13++;
                        }
                        FileSystem.FileClose(new int[] { filehandler });
                    }
                    else
                    {
                        // This is the text layout. The file is reopened as Random records, and
                        // each record is decoded by Mfunction.decode using its record number.
                        FileSystem.FileClose(new int[] { filehandler });
                        filehandler = FileSystem.FreeFile();
                        try
                        {
                            System.IO.File.SetAttributes(path, System.IO.FileAttributes.Normal);
                        }
                        catch (Exception exception2)
                        {
                            ProjectData.SetProjectError(exception2);
                            Exception exception = exception2;
                            ProjectData.ClearProjectError();
                        }
                        // Record 1 is read with a 13-byte record length. Its decoded number gives
                        // both the record length to use and the last record number.
                        FileSystem.FileOpen(filehandler, path, OpenMode.Random, OpenAccess.ReadWrite, OpenShare.Shared, 13);
                        FileSystem.FileGet(filehandler, ref str5, 1L, false);
                        str5 = Mfunction.decode(1, str5);
                        int num11 = (int)Math.Round(Conversion.Val(str5));
                        FileSystem.FileClose(new int[] { filehandler });
                        filehandler = FileSystem.FreeFile();
                        // The record length is at least 40. For example, num11 = 25 reads records
                        // 2 to 25 with a 40-byte length.
                        if (num11 < 40)
                        {
                            FileSystem.FileOpen(filehandler, path, OpenMode.Random, OpenAccess.ReadWrite, OpenShare.Shared, 40);
                        }
                        else
                        {
                            FileSystem.FileOpen(filehandler, path, OpenMode.Random, OpenAccess.ReadWrite, OpenShare.Shared, num11);
                        }
                        int num10 = num11;
                        for (int i = 2; i <= num10; i++)
                        {
                            FileSystem.FileGet(filehandler, ref str5, (long)i, false);
                            onevalue = Mfunction.decode(i, str5);
                            onevalue = Strings.LTrim(onevalue);
                            onevalue = Strings.RTrim(onevalue);
                            // After trimming and Mfunction.STR_TAB, a line starts with "[" for a
                            // section, "<" for a tag, or holds key=value text.
                            onevalue = Mfunction.STR_TAB(onevalue);
                            if (Operators.CompareString(Strings.Mid(onevalue, 1, 1), "[", false) == 0)
                            {
                                int num6 = Strings.Len(onevalue);
                                for (int num4 = 1; num4 <= num6; num4++)
                                {
                                    if (Operators.CompareString(Strings.Mid(onevalue, num4, 1), "]", false) == 0)
                                    {
                                        // num14 is the section name's length. For "[title]", "]"
                                        // is at position 7, so num14 is 5 and Mid(2, 5) gives
                                        // "title". Without "]", num14 keeps its earlier value.
                                        num14 = num4 - 2;
                                        break;
                                    }
                                }
                                if (num14 >= 0)
                                {
                                    str4 = Strings.Mid(onevalue, 2, num14);
                                }
                            }
                            else if (Operators.CompareString(Strings.Mid(onevalue, 1, 1), "<", false) == 0)
                            {
                                // Lines starting with "<" only update num14 and do not change the
                                // ClsCmi.
                                int num6 = Strings.Len(onevalue);
                                for (int num4 = 1; num4 <= num6; num4++)
                                {
                                    if (Operators.CompareString(Strings.Mid(onevalue, num4, 1), ">", false) == 0)
                                    {
                                        num14 = num4 - 2;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The line is split at its first "=" into a lowercased key and a
                                // trimmed value. The key and value are not cleared, so a line
                                // without "=" dispatches the previous pair again.
                                int num6 = Strings.Len(onevalue);
                                for (int num4 = 1; num4 <= num6; num4++)
                                {
                                    if (Operators.CompareString(Strings.Mid(onevalue, num4, 1), "=", false) == 0)
                                    {
                                        str6 = Strings.Mid(onevalue, 1, num4 - 1);
                                        str6 = Strings.LCase(str6);
                                        str7 = Strings.Mid(onevalue, num4 + 1, Strings.Len(onevalue) - num4);
                                        str7 = Strings.LTrim(str7);
                                        str7 = Strings.RTrim(str7);
                                        break;
                                    }
                                }
                                // Dispatch depends on the most recent section. Register keys are
                                // name, address and byte; title keys are address and name;
                                // codingmatrixid takes id. Address values are converted from hex.
                                string str9 = Strings.LCase(str4);
                                if (Operators.CompareString(str9, "register", false) == 0)
                                {
                                    string str10 = Strings.LCase(str6);
                                    if (Operators.CompareString(str10, "name", false) == 0)
                                    {
                                        cmi.Addname(str7);
                                    }
                                    else if (Operators.CompareString(str10, "address", false) == 0)
                                    {
                                        cmi.addAddress(Mfunction.HEX_TO_DEC(str7));
                                    }
                                    else if (Operators.CompareString(str10, "byte", false) == 0)
                                    {
                                        cmi.addbyte(str7);
                                    }
                                }
                                else if (Operators.CompareString(str9, "title", false) == 0)
                                {
                                    string str10 = Strings.LCase(str6);
                                    if (Operators.CompareString(str10, "address", false) == 0)
                                    {
                                        cmi.addressI2c = Mfunction.HEX_TO_DEC(str7);
                                    }
                                    else if (Operators.CompareString(str10, "name", false) == 0)
                                    {
                                        cmi.partnumber = str7;
                                    }
                                }
                                else if (Operators.CompareString(str9, "codingmatrixid", false) == 0)
                                {
                                    string str10 = Strings.LCase(str6);
                                    if (Operators.CompareString(str10, "id", false) == 0)
                                    {
                                        cmi.codingmatrixid = str7;
                                    }
                                }
                            }
                        }
                        FileSystem.FileClose(new int[] { filehandler });
                    }

                    string analyzeaddr = "";
                    string addr = "";
                    bool listconfirmed = true;

                    // Collects the die's group IDs in instance and register order, for registers
                    // that carry neither a group nor an expansion.
                    List<byte> list3 = new List<byte>();
                    int num17 = Globals.Die.instances.count - 1;
                    for (int i = 0; i <= num17; i++)
                    {
                        int num18 = Globals.Die.instances.Item[i].ByteAddress.Count - 1;
                        for (int num7 = 0; num7 <= num18; num7++)
                        {
                            list3.Add(Globals.Die.instances.Item[i].ByteDeviceGroup[num7].GroupID);
                        }
                    }
                    // Nregister is the last index, not a count, so -1 means there are no registers
                    // and the loops below run through it inclusively.
                    if (cmi.Nregister >= 0)
                    {
                        int num19 = cmi.Nregister;
                        for (int i = 0; i <= num19; i++)
                        {
                            // A register with group 0 and expansion 0 takes the group at the same
                            // position in the die, or group 1 beyond the die's length.
                            if ((cmi.register[i].groupID == 0) && (cmi.register[i].expansion == 0))
                            {
                                if (i < list3.Count)
                                {
                                    cmi.register[i].groupID = list3[i];
                                }
                                else
                                {
                                    cmi.register[i].groupID = 1;
                                }
                            }
                            if (!RegisterExists(cmi.register[i].address, cmi.register[i].groupID, cmi.register[i].expansion))
                            {
                                listconfirmed = false;
                                // Each missing register is listed by its hex address,
                                // tab-separated, in the warning shown next.
                                analyzeaddr = analyzeaddr + addr + "Register(" + Mfunction.Hexval(cmi.register[i].address) + "H)\t";
                            }
                        }
                    }
                    if (!listconfirmed)
                    {
                        if (MessageBox.Show(analyzeaddr + "\r\nare not in " + Globals.Die.name + "\r\nDo you want to skip and continue this process?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            listconfirmed = true;
                        }
                    }

                    // SetRegister's result is ignored here, so registers the die does not have are
                    // skipped while the rest are applied.
                    if (listconfirmed)
                    {
                        Working = true;
                        int num20 = cmi.Nregister;
                        for (int i = 0; i <= num20; i++)
                        {
                            // Each stored value is turned into a byte by cmi.Getvalue before it is
                            // written.
                            SetRegister(cmi.register[i].address, cmi.register[i].groupID, cmi.register[i].expansion, cmi.Getvalue(cmi.register[i].value));
                        }
                        Globals.TileCurrent.Summary.UpdateAllCombo();
                        GARVOVAN.My.MyProject.Forms.Frmmain.SetTab();
                        Working = false;
                    }
                }
            }
            catch (Exception exception3)
            {
                // Exceptions from opening, decoding or applying end here without any message to
                // the user.
                ProjectData.SetProjectError(exception3);
                Exception exception4 = exception3;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Builds eight comma-separated fields. Field n is tested against the mask Mfunction.Pow2[7
        /// - n], checking Mark first, then Trim, then value. A set Mark bit gives "R", a set Trim
        /// bit gives "Trim", and otherwise the value bit gives "1" or "0". savepdi stores this text
        /// for each register.
        /// </summary>
        public static string GetRegisterValue(byte value, byte Mark, byte Trim)
        {
            string str = "";
            int num2 = 0;
            do
            {
                // A comma goes before every field except the first, so the result has exactly
                // seven commas.
                if (num2 > 0)
                {
                    str = str + ",";
                }
                if ((Mark & Mfunction.Pow2[7 - num2]) != 0)
                {
                    str = str + "R";
                }
                else if ((Trim & Mfunction.Pow2[7 - num2]) != 0)
                {
                    str = str + "Trim";
                }
                else if ((value & Mfunction.Pow2[7 - num2]) != 0)
                {
                    str = str + "1";
                }
                else
                {
                    str = str + "0";
                }
                num2++;
            }
            while (num2 <= 7);
            return str;
        }
    }
}
