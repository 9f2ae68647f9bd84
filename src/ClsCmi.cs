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

        public void addregister(string name, byte address)
        {
            throw new NotImplementedException("#5");
        }

        public void addbyte(string s)
        {
            throw new NotImplementedException("#5");
        }

        public void addRegInfor(byte[] data)
        {
            throw new NotImplementedException("#5");
        }

        public void Addname(string name)
        {
            throw new NotImplementedException("#5");
        }

        public void addAddress(byte address)
        {
            throw new NotImplementedException("#5");
        }

        public byte Getvalue(string value)
        {
            throw new NotImplementedException("#5");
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
    public sealed class MMd5
    {
        public static string codeMD5(string s)
        {
            throw new NotImplementedException("#5");
        }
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
