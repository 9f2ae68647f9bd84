/*
 * Holds one die's flash and erase test parameters (text values plus an integer cycle count) and
 * loads or saves them as a FlashTest XML element. Property setters raise Dirty only when a value
 * changes, and a successful load or save clears it, so Dirty tracks unsaved edits. OpenFile and
 * Savefile without arguments use a per-die file under temp named from DieName. The dialog variants
 * let the user pick the path, and both routes end in the same path-based loader or writer. Save
 * emits the element body, and Savefile wraps it in an XML document.
 */
using System;
using System.Windows.Forms ;
using System.Xml ;
using System.IO;


namespace GARVOVAN
{
    public class FlashTestStorage
    {
        private string _DieName;
        private int _cycle;
        private string _FlashVoltage;
        private string _Flashtime;
        private string _TMAddress;
        private string _TMFlash;
        private string _TMLoadROM;
        private string _EraseVoltage;
        private string _Erasetime;

        /// <summary>
        /// Property setters set this when a value changes, and a successful load or save clears it.
        /// Callers can also set it directly.
        /// </summary>
        private bool _Dirty;
        public bool Dirty { get { return _Dirty; } set { _Dirty = value; } }

        /// <summary>
        /// These defaults hold until a file is loaded, and numbers are stored as text, so
        /// 12.ToString() gives "12". DieName stays null, and concatenating null adds nothing, so
        /// the default path ends in FlashTest_.xml.
        /// </summary>
        public FlashTestStorage()
        {
            _cycle = 10000;
            _FlashVoltage = 12.ToString();
            _Flashtime = 10.ToString();
            _TMAddress = "0A";
            _TMFlash = "E0";
            _TMLoadROM = "F0";
            _EraseVoltage = "20";
            _Erasetime = "10";
            _Dirty = false;
        }

        public string DieName { get { return _DieName; } set { _DieName = value; } }
        /// <summary>
        /// Cycle uses plain inequality while the string properties go through Mfunction.Compare. In
        /// both cases an equal value skips the assignment and leaves Dirty untouched.
        /// </summary>
        public int Cycle { get { return _cycle; } set { if (value != _cycle) { Dirty = true; _cycle = value; } } }
        public string FlashVoltage { get { return _FlashVoltage; } set { if (!Mfunction.Compare(value, _FlashVoltage)) { Dirty = true; _FlashVoltage = value; } } }
        public string Flashtime { get { return _Flashtime; } set { if (!Mfunction.Compare(value, _Flashtime)) { Dirty = true; _Flashtime = value; } } }
        public string TMAddress { get { return _TMAddress; } set { if (!Mfunction.Compare(value, _TMAddress)) { Dirty = true; _TMAddress = value; } } }
        public string TMFlash { get { return _TMFlash; } set { if (!Mfunction.Compare(value, _TMFlash)) { Dirty = true; _TMFlash = value; } } }
        public string TMLoadROM { get { return _TMLoadROM; } set { if (!Mfunction.Compare(value, _TMLoadROM)) { Dirty = true; _TMLoadROM = value; } } }
        public string EraseVoltage { get { return _EraseVoltage; } set { if (!Mfunction.Compare(value, _EraseVoltage)) { Dirty = true; _EraseVoltage = value; } } }
        public string EraseTime { get { return _Erasetime; } set { if (!Mfunction.Compare(value, _Erasetime)) { Dirty = true; _Erasetime = value; } } }

        /// <summary>
        /// Returns 1 when the chosen file loaded, 0 when it could not be loaded, and -1 when the
        /// dialog was cancelled.
        /// </summary>
        public int OpenFileDialog()
        {
            OpenFileDialog OpenFileDlg = new OpenFileDialog();
            OpenFileDlg.Filter = "XML file (*.xml)|*.xml";
            OpenFileDlg.AddExtension = true;
            if (OpenFileDlg.ShowDialog() == DialogResult.OK)
            {
                if (OpenFile(OpenFileDlg.FileName))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            return -1;
        }

        /// <summary>
        /// The path is currentpath plus \temp\FlashTest_&lt;DieName&gt;.xml, the same one
        /// Savefile() builds, so the two pair up per die.
        /// </summary>
        public bool OpenFile()
        {
            String filePath = Mfunction.currentpath + "\\temp\\FlashTest_" + DieName + ".xml";

            return OpenFile(filePath);
        }

        /// <summary>
        /// Returns false for a missing file, for any exception during loading, or when no FlashTest
        /// element exists.
        /// </summary>
        private bool OpenFile(String path)
        {
            try
            {
                if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(path))
                    return false;

                XmlDocument xdoc = new XmlDocument();
                // A null resolver stops Load from fetching external resources such as DTDs.
                xdoc.XmlResolver = null;
                xdoc.Load(path);

                XmlNodeList rootNodes = xdoc.GetElementsByTagName("FlashTest");
                if (rootNodes != null)
                {
                    // Only the first FlashTest element is applied, because the loop returns on its
                    // first pass.
                    foreach (XmlNode node in rootNodes)
                    {
                        AddNode(node);
                        // Cleared after AddNode because the property setters it calls mark each
                        // changed value as dirty.
                        Dirty = false;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return false;

        }

        /// <summary>
        /// A missing element leaves its current value. FlashTM and LoadROMTM are assigned to the
        /// fields directly and so never set Dirty, while the other elements go through the setters.
        /// </summary>
        public void AddNode(XmlNode nodeb)
        {
            XmlNode node = nodeb.SelectSingleNode("./FlashVoltage");
            if (node != null)
                FlashVoltage = node.InnerText;
            node = nodeb.SelectSingleNode("./Flashtime");
            if (node != null)
                Flashtime = node.InnerText;
            node = nodeb.SelectSingleNode("./TMAddress");
            if (node != null)
                TMAddress = node.InnerText;
            node = nodeb.SelectSingleNode("./FlashTM");
            if (node != null)
                _TMFlash = node.InnerText;
            node = nodeb.SelectSingleNode("./LoadROMTM");
            if (node != null)
                _TMLoadROM = node.InnerText;
            node = nodeb.SelectSingleNode("./EraseVoltage");
            if (node != null)
                EraseVoltage = node.InnerText;
            node = nodeb.SelectSingleNode("./Erasetime");
            if (node != null)
                EraseTime = node.InnerText;
            // Cycle is read last, and ToInteger throws on text such as "abc". When called from
            // OpenFile, the exception is swallowed and false is returned, but the earlier fields
            // are already replaced and Dirty stays as the setters left it.
            node = nodeb.SelectSingleNode("./Cycle");
            if (node != null)
                Cycle = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(node.InnerText);
        }

        /// <summary>
        /// Cancelling does nothing, and nothing is returned, so the caller cannot tell whether a
        /// save happened.
        /// </summary>
        public void SaveFileDialog()
        {
            SaveFileDialog SaveFileDlg = new SaveFileDialog();
            SaveFileDlg.AddExtension = true;
            SaveFileDlg.Filter = "XML extension (*.xml)|*.xml";
            if (SaveFileDlg.ShowDialog() == DialogResult.OK)
            {
                Savefile(SaveFileDlg.FileName);
            }
        }

        public void Savefile()
        {
            String filePath = Mfunction.currentpath + "\\temp\\FlashTest_" + DieName + ".xml";
            Savefile(filePath);
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file. If the stream cannot be opened (for
        /// example, when the temp folder is absent), the method returns without writing and Dirty
        /// stays set.
        /// </summary>
        public void Savefile(String path)
        {
            FileStream fs;
            try
            {
                fs = new FileStream(path, FileMode.Create);
            }
            catch (Exception ex)
            {
                return;
            }

            XmlTextWriter w = new XmlTextWriter(fs, null);

            w.WriteStartDocument();
            Save(ref w);
            w.WriteEndDocument();
            // Closing the writer also closes fs, and Dirty is cleared only after the whole
            // document is written.
            w.Close();
            Dirty = false;
        }

        /// <summary>
        /// Writes only the FlashTest element, so the caller must already have started the document.
        /// The element names match those AddNode reads, so a saved file reloads through OpenFile.
        /// </summary>
        public void Save(ref XmlTextWriter w)
        {
            w.WriteStartElement("FlashTest");
            w.WriteStartElement("FlashVoltage");
            w.WriteString(FlashVoltage);
            w.WriteEndElement();
            w.WriteStartElement("Flashtime");
            w.WriteString(Flashtime);
            w.WriteEndElement();
            w.WriteStartElement("TMAddress");
            w.WriteString(TMAddress);
            w.WriteEndElement();
            w.WriteStartElement("FlashTM");
            w.WriteString(TMFlash);
            w.WriteEndElement();
            w.WriteStartElement("LoadROMTM");
            w.WriteString(TMLoadROM);
            w.WriteEndElement();
            w.WriteStartElement("EraseVoltage");
            w.WriteString(EraseVoltage);
            w.WriteEndElement();
            w.WriteStartElement("Erasetime");
            w.WriteString(EraseTime);
            w.WriteEndElement();
            w.WriteStartElement("Cycle");
            // Cycle is written as decimal text, for example 10000 as "10000", which AddNode
            // converts back with ToInteger.
            w.WriteString(Cycle.ToString());
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }
}
