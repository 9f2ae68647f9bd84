using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    /// <summary>
    /// The content of one .cmi coding-matrix file.
    /// </summary>
    public class ClsCmi
    {
        public string codingmatrixid;
        public byte addressI2c;
        public string partnumber;
        public int Nregister = -1;
        public CmiRegister[] register = new CmiRegister[0];

        /// <summary>
        /// Starts a new register record with its name and address.
        /// </summary>
        public void addregister(string name, byte address)
        {
            Addname(name);
            addAddress(address);
        }

        /// <summary>
        /// The byte text of the last register: its bits, see Getvalue.
        /// </summary>
        public void addbyte(string s)
        {
            register[Nregister].value = s;
        }

        /// <summary>
        /// The raw information of the last register: its group ID, then its expansion.
        /// </summary>
        public void addRegInfor(byte[] data)
        {
            register[Nregister].groupID = data[0];
            register[Nregister].expansion = data[1];
        }

        /// <summary>
        /// Starts a new register record. Group and expansion stay 0 until addRegInfor, which
        /// Opencmi takes as "the group of the die register at the same position".
        /// </summary>
        public void Addname(string name)
        {
            Nregister = Nregister + 1;
            Array.Resize(ref register, Nregister + 1);
            register[Nregister] = new CmiRegister();
            register[Nregister].name = name;
        }

        public void addAddress(byte address)
        {
            register[Nregister].address = address;
        }

        /// <summary>
        /// Reads byte text, bit 7 first, either as comma-separated fields the way
        /// Files.GetRegisterValue writes them ("R,Trim,1,0,...") or as eight digits ("01011010").
        /// Only a "1" sets its bit.
        /// </summary>
        public byte Getvalue(string value)
        {
            value = Strings.Trim(value);
            string[] bits = Strings.Split(value, ",", -1, CompareMethod.Binary);
            if (bits.Length == 1)
            {
                bits = new string[Strings.Len(value)];
                for (int i = 0; i <= bits.Length - 1; i++)
                {
                    bits[i] = Strings.Mid(value, i + 1, 1);
                }
            }
            byte num = 0;
            for (int i = 0; (i <= bits.Length - 1) & (i <= 7); i++)
            {
                if (Operators.CompareString(Strings.Trim(bits[i]), "1", false) == 0)
                {
                    num = (byte)(num | Mfunction.Pow2[7 - i]);
                }
            }
            return num;
        }
    }

    public class CmiRegister
    {
        public string name;
        public byte address;
        public byte groupID;
        public byte expansion;
        public string value;
    }

    /// <summary>
    /// The coding-matrix data set of the Tool tab.
    /// </summary>
    public class CMI : DataSet
    {
    }

    [StandardModule]
    public sealed class moduns
    {
        /// <summary>
        /// The text of the file as it is: the library is read in plain text.
        /// </summary>
        public static string GetFileContent(string path)
        {
            return File.ReadAllText(path);
        }

        /// <summary>
        /// The library is kept as plain files: by the owner's rule this build has no coder for
        /// it, so the dropped trigger only tells the user so and no file is changed.
        /// </summary>
        public static void encryptAllFolder()
        {
            MessageBox.Show("This build has no library encryption; the library files are left as they are.", "Encrypt");
        }

        public static void DecryptAllFolder()
        {
            MessageBox.Show("This build has no library encryption; the library files are left as they are.", "Decrypt");
        }
    }

    [StandardModule]
    public sealed class ImportDatabase
    {
        /// <summary>
        /// Copies the library files the user picks into the die library folder.
        /// </summary>
        public static void ImportDatabaseDialog()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Library files (*.xml)|*.xml";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() != DialogResult.OK) return;
            foreach (string f in dlg.FileNames)
            {
                File.Copy(f, Globals.DieDir + Path.GetFileName(f), true);
            }
        }
    }
}
