/*
 * Holds one die's access-control settings, records in Dirty whether any of them changed, and
 * stores them as XML at Mfunction.currentpath + "\Temp\AccessControl_" + DieName + ".xml". Each
 * setter compares the new value with the current one, and only when they differ does it assign the
 * value and set Dirty, so writing back an unchanged value keeps Dirty false. OpenFile applies the
 * file's first AccessControl element through addnode and those setters, then clears Dirty.
 * SaveFile recreates the file and lets Save write the elements. DieName must be set before either
 * call because it is part of the file name, and addnode reads the same element names that Save
 * writes.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace GARVOVAN
{
    public class AccessControlStorage
    {

        /// <summary>
        /// Every setter below sets this when its value actually changes, and OpenFile and SaveFile
        /// clear it. The Dirty setter itself assigns without comparing, so callers can force or
        /// reset the flag.
        /// </summary>
        bool _Dirty;
        public bool Dirty
        {
            get { return _Dirty; }
            set { _Dirty = value; }
        }

        /// <summary>
        /// Assigning DieName never marks Dirty. It only selects which file OpenFile and SaveFile
        /// use; for example "A1" gives AccessControl_A1.xml.
        /// </summary>
        string _DieName;
        public string DieName
        {
            get { return _DieName; }
            set { _DieName = value; }
        }

        string _password, _passwordValue, _ScriptName;
        public string Password
        {
            get { return _password; }
            set
            {
                // The value is stored only when Mfunction.Compare returns false for the pair, so
                // assigning the current value back leaves both the field and Dirty untouched.
                if (Mfunction.Compare(value, Password) == false)
                {
                    Dirty = true;
                    _password = value;
                }
            }
        }

        public string PasswordValue
        {
            get { return _passwordValue; }
            set
            {
                if (Mfunction.Compare(value, PasswordValue) == false)
                {
                    Dirty = true;
                    _passwordValue = value;
                }
            }
        }

        public string ScriptName
        {
            get { return _ScriptName; }
            set
            {
                if (Mfunction.Compare(value, _ScriptName) == false)
                {
                    Dirty = true;
                    _ScriptName = value;
                }
            }
        }

        bool _UseScript;
        public bool UseScript
        {
            get { return _UseScript; }
            set
            {
                // The bool setters all follow one rule: a value equal to the current one is
                // ignored, and anything else is stored and marks Dirty.
                if ((UseScript == value) == false)
                {
                    Dirty = true;
                    _UseScript = value;
                }
            }
        }

        bool _WritePassToExpertLevel;
        public bool WritePassToExpertLevel
        {
            get { return _WritePassToExpertLevel; }
            set
            {
                if ((WritePassToExpertLevel == value) == false)
                {
                    Dirty = true;
                    _WritePassToExpertLevel = value;
                }
            }
        }

        bool _WritePasstoFlashLevel;
        public bool WritePassToFlashLevel
        {
            get { return _WritePasstoFlashLevel; }
            set
            {
                if ((WritePassToFlashLevel == value) == false)
                {
                    Dirty = true;
                    _WritePasstoFlashLevel = value;
                }
            }
        }

        bool _WritePassToFactoryLevelFirst;
        public bool WritePassToFactoryLevelFirst
        {
            get { return _WritePassToFactoryLevelFirst; }
            set
            {
                if ((WritePassToFactoryLevelFirst == value) == false)
                {
                    Dirty = true;
                    _WritePassToFactoryLevelFirst = value;
                }
            }
        }

        bool _WritePasstoFactoryLevelLast;
        public bool WritePassToFactoryLevelLast
        {
            get { return _WritePasstoFactoryLevelLast; }
            set
            {
                if ((WritePassToFactoryLevelLast == value) == false)
                {
                    Dirty = true;
                    _WritePasstoFactoryLevelLast = value;
                }
            }
        }

        bool _TestmodeVoltage;
        public bool TestmodeVoltage
        {
            get { return _TestmodeVoltage; }
            set
            {
                if ((TestmodeVoltage == value) == false)
                {
                    Dirty = true;
                    _TestmodeVoltage = value;
                }
            }
        }

        string _PowerOnScript;
        public string CipsPoweronScript
        {
            get { return _PowerOnScript; }
            set
            {
                // With false as the third argument, Operators.CompareString compares in binary,
                // case-sensitive mode, so changing "none" to "None" counts as a change and marks
                // Dirty.
                if (Operators.CompareString(CipsPoweronScript, value, false) != 0)               
                {
                    Dirty = true;
                    _PowerOnScript = value;
                }
            }
        }

        string _PowerOffScript;
        public string CipsPoweroffScript
        {
            get { return _PowerOffScript; }
            set
            {
                // Operators.CompareString treats null as an empty string, so assigning null over
                // the default "" is seen as equal; nothing is stored and Dirty stays unchanged.
                if (Operators.CompareString(CipsPoweroffScript, value, false) != 0)
                {
                    Dirty = true;
                    _PowerOffScript = value;
                }
            }
        }

        bool _TMorSDA;
        public bool TMorSDA
        {
            get { return _TMorSDA; }
            set
            {
                if ((TMorSDA == value) == false)
                {
                    Dirty = true;
                    _TMorSDA = value;
                }
            }
        }

        string _Voltage, _time;
        public string Voltage
        {
            get { return _Voltage; }
            set
            {
                if (Mfunction.Compare(_Voltage, value) == false)
                {
                    Dirty = true;
                    _Voltage = value;
                }
            }
        }

        public string Time
        {
            get { return _time; }
            set
            {
                if (Mfunction.Compare(_time, value) == false)
                {
                    Dirty = true;
                    _time = value;
                }
            }
        }

        string _FlashSelected;
        public string FESelected
        {
            get { return _FlashSelected; }
            set
            {
                if (Mfunction.Compare(_FlashSelected, value) == false)
                {
                    Dirty = true;
                    _FlashSelected = value;
                }
            }
        }

        /// <summary>
        /// These are the defaults until OpenFile finds a file. The fields are assigned directly
        /// rather than through the setters, so a new object starts with Dirty false. _time holds
        /// the text "1000", not a number.
        /// </summary>
        public AccessControlStorage()
        {

            _ScriptName = "None";
            _PowerOnScript = "None";
            _PowerOffScript = "";
            _password = "0B";
            _passwordValue = "-1";
            _WritePassToExpertLevel = true;
            _WritePasstoFlashLevel = true;
            _WritePassToFactoryLevelFirst = true;
            _WritePasstoFactoryLevelLast = false;
            _TestmodeVoltage = true;
            _TMorSDA = false;
            _time = (1000).ToString();
            _Voltage = "-2.0V";
            _Dirty = false;
            _FlashSelected = "None";
        }

        /// <summary>
        /// Returns false when the file is missing or when loading throws, for example on malformed
        /// XML. Settings applied before an exception stay applied, and Dirty may remain true
        /// because the final reset is skipped. Settings with no element in the file keep their
        /// current values, since nothing is reset before loading.
        /// </summary>
        public bool OpenFile()
        {
            try
            {
                string filename = Mfunction.currentpath + "\\Temp\\AccessControl_" + DieName + ".xml";
                // Clearing Dirty before the existence check means a missing file still leaves the
                // object marked as unchanged.
                Dirty = false;
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(filename) == false)
                {
                    return false;
                }
                Dirty = false;
                XmlDocument doc = new XmlDocument();
                // With no resolver, the loader does not fetch external DTDs or entities that the
                // file references.
                doc.XmlResolver = null;
                doc.Load(filename);
                XmlNodeList nodes;
                nodes = doc.GetElementsByTagName("AccessControl");
                // When no AccessControl element exists, GetElementsByTagName returns an empty list
                // rather than null, so such a file still returns true with every setting
                // unchanged.
                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        // Loading goes through the property setters, which may mark Dirty; it is
                        // cleared again once loading completes.
                        addnode(node);
                        // Only the first AccessControl element is used; any later ones are
                        // ignored.
                        break;
                    }
                    Dirty = false;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Each child element is optional. A missing one leaves its property as it is, and a
        /// present one is assigned through the property setter, so a differing value sets Dirty.
        /// XPath names are case-sensitive, so the file must use "TestModeVoltage" and "time"
        /// exactly as Save writes them. Boolean text goes through Globals.GetBoolean, and every
        /// other value is taken as raw text.
        /// </summary>
        public void addnode(XmlNode nodeb)
        {

            XmlNode node;
            node = nodeb.SelectSingleNode("./Password");
            if (node != null)
            {
                Password = node.InnerText;
            }
            node = nodeb.SelectSingleNode("./PasswordValue");
            if (node != null)
            {
                PasswordValue = node.InnerText;
            }
            node = nodeb.SelectSingleNode("./ScriptName");
            if (node != null)
            {
                ScriptName = node.InnerText;
            }
            node = nodeb.SelectSingleNode("./WritePassToExpertLevel");
            if (node != null)
            {                
                WritePassToExpertLevel = Globals.GetBoolean(node.InnerText);
            }
            node = nodeb.SelectSingleNode("./WritePassToFlashLevel");
            if (node != null)
            {
                WritePassToFlashLevel = Globals.GetBoolean(node.InnerText);
            }
            node = nodeb.SelectSingleNode("./WritePassToFactoryLevelFirst");
            if (node != null)
            {
                WritePassToFactoryLevelFirst = Globals.GetBoolean(node.InnerText);
            }
            node = nodeb.SelectSingleNode("./WritePassToFactoryLevelLast");
            if (node != null)
            {             
                WritePassToFactoryLevelLast = Globals.GetBoolean(node.InnerText);
            }
            node = nodeb.SelectSingleNode("./TestModeVoltage");
            if (node != null)
            {            
                TestmodeVoltage = Globals.GetBoolean(node.InnerText);
            }
            node = nodeb.SelectSingleNode("./TMorSDA");
            if (node != null)
            {             
                TMorSDA = Globals.GetBoolean(node.InnerText);
            }
            node = nodeb.SelectSingleNode("./Voltage");
            if (node != null)
            {
                Voltage = node.InnerText;
            }
            node = nodeb.SelectSingleNode("./time");
            if (node != null)
            {
                Time = node.InnerText;
            }
            node = nodeb.SelectSingleNode("./UseScript");
            if (node != null)
            {                
                UseScript = Globals.GetBoolean(node.InnerText);
            }
            node = nodeb.SelectSingleNode("./FESelected");
            if (node != null)
            {
                FESelected = node.InnerText;
            }
            node = nodeb.SelectSingleNode("./CipsPowerOn");
            if (node != null)
            {
                CipsPoweronScript = node.InnerText;
            }

            node = nodeb.SelectSingleNode("./CipsPowerOff");
            if (node != null)
            {
                CipsPoweroffScript = node.InnerText;
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. When the file cannot be opened, the user
        /// sees a message box and Dirty keeps its value, so the settings still count as unsaved.
        /// </summary>
        public void SaveFile()
        {
            FileStream fsr;
            string filename = Mfunction.currentpath + "\\Temp\\AccessControl_" + DieName + ".xml";
            try
            {
                fsr = new FileStream(filename, FileMode.Create);
            }
            catch (Exception)
            {
                Interaction.MsgBox("File: '" + filename + "' is not exist or can not access.", MsgBoxStyle.OkOnly);
                return;
            }
            // A null encoding makes XmlTextWriter write UTF-8 without an encoding attribute in the
            // XML declaration.
            XmlTextWriter w = new XmlTextWriter(fsr, null);
            w.WriteStartDocument();
            Save(ref w);
            w.WriteEndDocument();
            // Closing the writer also flushes and closes the file stream, so the file is complete
            // before Dirty is cleared.
            w.Close();
            Dirty = false;
        }

        /// <summary>
        /// Writes a single AccessControl element without starting or ending the document, so
        /// callers can place it inside a larger XML document; SaveFile wraps it with
        /// WriteStartDocument and WriteEndDocument. The writer is passed by ref but never replaced,
        /// and WriteString escapes characters such as &lt; and &amp; in the stored text.
        /// </summary>
        public void Save(ref XmlTextWriter w)
        {

            w.WriteStartElement("AccessControl");
            w.WriteStartElement("Password");
            w.WriteString(Password);
            w.WriteEndElement();
            w.WriteStartElement("PasswordValue");
            w.WriteString(PasswordValue);
            w.WriteEndElement();
            w.WriteStartElement("ScriptName");
            w.WriteString(ScriptName);
            w.WriteEndElement();
            w.WriteStartElement("WritePassToExpertLevel");
            w.WriteString(Globals.BooleanToString(WritePassToExpertLevel));
            w.WriteEndElement();
            w.WriteStartElement("WritePassToFlashLevel");
            w.WriteString(Globals.BooleanToString(WritePassToFlashLevel));
            w.WriteEndElement();
            w.WriteStartElement("WritePassToFactoryLevelFirst");
            w.WriteString(Globals.BooleanToString(WritePassToFactoryLevelFirst));
            w.WriteEndElement();
            w.WriteStartElement("WritePassToFactoryLevelLast");
            w.WriteString(Globals.BooleanToString(WritePassToFactoryLevelLast));
            w.WriteEndElement();
            w.WriteStartElement("TestModeVoltage");
            w.WriteString(Globals.BooleanToString(TestmodeVoltage));
            w.WriteEndElement();
            w.WriteStartElement("TMorSDA");
            w.WriteString(Globals.BooleanToString(TMorSDA));
            w.WriteEndElement();
            w.WriteStartElement("Voltage");
            w.WriteString(Voltage);
            w.WriteEndElement();
            w.WriteStartElement("time");
            w.WriteString(Time);
            w.WriteEndElement();
            w.WriteStartElement("UseScript");
            w.WriteString(Globals.BooleanToString(UseScript));
            w.WriteEndElement();
            w.WriteStartElement("FESelected");
            w.WriteString(FESelected);
            w.WriteEndElement();
            w.WriteStartElement("CipsPowerOn");
            w.WriteString(CipsPoweronScript);
            w.WriteEndElement();
            w.WriteStartElement("CipsPowerOff");
            w.WriteString(CipsPoweroffScript);
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }

}
