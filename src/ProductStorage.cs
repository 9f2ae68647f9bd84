/*
 * Keeps one die's register table as five parallel byte lists, where index i in every list
 * describes the same register. It persists the table, together with two global I2C settings from
 * Mfunction, as XML at Mfunction.currentpath + "\Temp\ProductStorage_" + DieName + ".xml".
 * Index-based accessors return 0 or do nothing for an index outside the table. The group/address
 * accessors find a register by a linear scan that stops at the first match. OpenFile appends the
 * registers it reads to the lists already present and replaces DieName and the Mfunction I2C
 * settings, while SaveFile writes nothing until DieName is set and at least one register exists.
 */
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;


namespace GARVOVAN
{
    public class ProductStorage
    {

        bool _Dirty;
        public bool Dirty
        {
            get { return _Dirty; }
            set { _Dirty = value; }
        }

        string _DieName;
        public string DieName
        {
            get { return _DieName; }
            set { _DieName = value; }
        }

        /// <summary>
        /// AddRegister and addnode add one item to every list at a time, which keeps the lists the
        /// same length; the index checks against Count rely on this.
        /// </summary>
        List<byte> _Address;
        List<byte> _Value;
        List<byte> _RWtype;
        List<byte> _GroupID;
        List<byte> _Expansion;

        /// <summary>
        /// Taken from _Address alone; the other lists are assumed to be at least this long.
        /// </summary>
        public int Count
        {
            get { return _Address.Count; }
        }

        /// <summary>
        /// IndexerName only changes the name that other .NET languages see for this indexer; in C#
        /// it is still used as storage[i]. The getter returns 0 for an out-of-range index, which
        /// looks the same as a real address of 0.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Address")]
        public byte this[int index]
        {
            get
            {
                if (index >= 0 & index < Count)
                {
                    return _Address[index];
                }
                return 0;
            }

            set
            {
                // An out-of-range index is ignored without error, and Dirty is set only when the
                // stored address actually changes.
                if (index >= 0 & index < Count)
                {
                    if (value != this[index])
                    {
                        _Address[index] = value;
                        Dirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// get_Value and set_Value apply the same bounds and change rules to the value list as the
        /// indexer applies to addresses.
        /// </summary>
        public byte get_Value(int index)
        {
            if (index >= 0 & index < Count)
            {
                return _Value[index];
            }
            return 0;
        }

        public void set_Value(int index, byte v)
        {
            if (index >= 0 & index < Count)
            {
                if (v != get_Value(index))
                {
                    _Value[index] = v;
                    Dirty = true;
                }
            }
        }

        public byte get_RWType(int index)
        {
            // Bounds are checked against the RW type list's own length instead of Count.
            if (index >= 0 & index < _RWtype.Count)
            {
                return _RWtype[index];
            }
            return 0;
        }

        public void set_RWType(int index, byte v)
        {
            if (index >= 0 & index < _RWtype.Count)
            {
                if (v != get_RWType(index))
                {
                    _RWtype[index] = v;
                    Dirty = true;
                }
            }
        }

        /// <summary>
        /// Returns the value of the first entry whose address and group both match, or 0 when none
        /// matches, so a missing register cannot be told apart from one holding 0. With entries
        /// (group 1, address 0x10) and (group 2, address 0x10), get_Register(2, 0x10) skips index 0
        /// and returns the value at index 1.
        /// </summary>
        public byte get_Register(byte _groupID, byte RegisterAddress)
        {

            for (int i = 0; i <= Count - 1; i++)
            {
                if (this[i] == RegisterAddress & get_GroupID(i) == _groupID)
                {
                    return get_Value(i);
                }
            }
            return 0;
        }


        /// <summary>
        /// If a matching entry exists, its value is updated when it differs, and the method returns
        /// at once when it is equal. With no match, the register is appended with RW type 0 and
        /// expansion 0, and Dirty is set here because AddRegister does not set it.
        /// </summary>
        public void set_Register(byte _groupID, byte RegisterAddress, byte v)
        {
            for (int i = 0; i <= Count - 1; i++)
            {
                if (this[i] == RegisterAddress & get_GroupID(i) == _groupID)
                {
                    if (v != get_Value(i))
                    {
                        set_Value(i, v);                        
                        Dirty = true;
                    }
                    return;
                }
            }
            AddRegister(_groupID, RegisterAddress, v);
            Dirty = true;
        }

        /// <summary>
        /// Uses the same search as get_Register but returns the RW type, or 0 when no entry
        /// matches.
        /// </summary>
        public byte get_RegisterRWType(byte _groupID, byte RegisterAddress)
        {
            for (int i = 0; i <= Count - 1; i++)
            {
                if (this[i] == RegisterAddress & (_groupID == get_GroupID(i)))
                {
                    return get_RWType(i);
                }
            }
            return 0;
        }

        /// <summary>
        /// Changes only the RW type of an existing entry; when no entry matches, nothing is added
        /// and only Dirty is set.
        /// </summary>
        public void set_RegisterRWType(byte _groupID, byte RegisterAddress, byte v)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i] == RegisterAddress & (_groupID == get_GroupID(i)))
                {
                    set_RWType(i, v);                   
                    return;
                }
            }
            Dirty = true;
        }


        public byte get_GroupID(int index)
        {
            if (index >= 0 & index < Count)
            {
                return _GroupID[index];
            }
            return 0;
        }

        /// <summary>
        /// Unlike the value and address setters, set_GroupID and set_Expansion set Dirty even when
        /// the new value equals the old one.
        /// </summary>
        public void set_GroupID(int index, byte v)
        {
            if (index >= 0 & index < Count)
            {
                _GroupID[index] = v;
                Dirty = true;
            }
        }

        public byte get_Expansion(int index)
        {
            if (index >= 0 & index < Count)
            {
                return _Expansion[index];
            }
            return 0;
        }

        public void set_Expansion(int index, byte v)
        {
            if (index >= 0 & index < Count)
            {
                _Expansion[index] = v;
                Dirty = true;
            }
        }

        /// <summary>
        /// Appends without looking for an existing entry with the same group and address. A
        /// duplicate is stored, but the lookups above only ever reach the first one, and Dirty is
        /// left to the caller.
        /// </summary>
        public void AddRegister(byte groupID, byte Raddress, byte Rvalue)
        {

            _Address.Add(Raddress);
            _Value.Add(Rvalue);
            _GroupID.Add(groupID);
            _RWtype.Add(0);
            _Expansion.Add(0);
        }

        /// <summary>
        /// The lists start empty, so Count is 0 until AddRegister, set_Register or OpenFile adds
        /// entries.
        /// </summary>
        public ProductStorage()
        {
            _Address = new List<byte>();
            _Value = new List<byte>();
            _RWtype = new List<byte>();
            _GroupID = new List<byte>();
            _Expansion = new List<byte>();
            _Address = new List<byte>();
            _Value = new List<byte>();
            _GroupID = new List<byte>();
            _Expansion = new List<byte>();
            Dirty = false;
        }

        /// <summary>
        /// Returns false when the file is missing or loading throws, and true otherwise, even if
        /// the file has no ProductStorage element. Registers are appended to what the lists already
        /// hold, so opening twice on the same object doubles the table. Loading writes the lists
        /// directly rather than through the setters, so Dirty stays false after a successful load.
        /// </summary>
        public bool OpenFile()
        {
            try
            {
                string filename = Mfunction.currentpath + "\\Temp\\ProductStorage_" + DieName + ".xml";
                Dirty = false;
                if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(filename) == false)
                {
                    return false;
                }
                Dirty = false;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                XmlNodeList nodes;
                nodes = doc.GetElementsByTagName("ProductStorage");
                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        addnode(node);
                        break;
                    }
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
        /// Reads DieName from the file, which changes the file name the next SaveFile will use. A
        /// missing I2CQuickMode element sets Mfunction.I2CQuickMode to true and a missing
        /// I2CFrequency sets _400Khz, so loading always overwrites both globals.
        /// </summary>
        public void addnode(XmlNode nodeb)
        {
            XmlNode node;
            node = nodeb.SelectSingleNode("./DieName");
            if (node != null)
            {
                DieName = node.InnerText;
            }       
            node = nodeb.SelectSingleNode("./I2CQuickMode");
            if (node != null)
            {
                Mfunction.I2CQuickMode = Globals.GetBoolean(node.InnerText);
            }
            else
            {
                Mfunction.I2CQuickMode = true;
            }

            node = nodeb.SelectSingleNode("./I2CFrequency");
            if (node != null)
            {
                // Conversion.Val reads the leading number of the text, so " 3 " gives 3 and text
                // with no number gives 0. The rounded result is cast to I2CClock as it is, and the
                // checked cast throws OverflowException when the result lies outside the int
                // range; OpenFile turns that exception into false.
                Mfunction.I2CFrequency = (Mfunction.I2CClock)checked((int)Math.Round(Conversion.Val(node.InnerText)));
            }
            else
            {
                Mfunction.I2CFrequency = Mfunction.I2CClock._400Khz;
            }


            // From here nodeb points at the registers element, and registers are read only from
            // the first one. A file without a registers element loads with no registers.
            nodeb = nodeb.SelectSingleNode("./registers");

            if (nodeb != null)
            {
                // A Register without an address child is skipped entirely; a missing value,
                // rwtype, groupID or expansion becomes 0.
                XmlNodeList nodes = nodeb.SelectNodes("./Register");
                foreach (XmlNode n in nodes)
                {
                    node = n.SelectSingleNode("./address");
                    if (node != null)
                    {                       
                        byte gid = 0;
                        byte exp = 0;
                        XmlNode g = n.SelectSingleNode("./groupID");
                        if (g != null)
                        {
                            gid = Mfunction.HEX_TO_DEC(g.InnerText);
                        }
                        XmlNode e = n.SelectSingleNode("./expansion");
                        if (e != null)
                        {
                            // Conversions.ToByte throws on text that is not a number in 0..255;
                            // OpenFile catches the exception and returns false.
                            exp = Conversions.ToByte(e.InnerText);
                        }
                        _Address.Add(Mfunction.HEX_TO_DEC(node.InnerText));
                        node = n.SelectSingleNode("./value");
                        if (node != null)
                        {
                            _Value.Add(Mfunction.HEX_TO_DEC(node.InnerText));
                        }
                        else
                        {
                            _Value.Add(0);
                        }
                        node = n.SelectSingleNode("./rwtype");
                        if (node != null)
                        {
                            _RWtype.Add(Mfunction.HEX_TO_DEC(node.InnerText));
                        }
                        else
                        {
                            _RWtype.Add(0);
                        }
                        // The group ID and expansion are converted above, before any list grows.
                        _GroupID.Add(gid);
                        _Expansion.Add(exp);
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is written when DieName is empty or the table has no registers, and Dirty keeps
        /// its value in these cases. Operators.CompareString treats null as "", so a null DieName
        /// is skipped too.
        /// </summary>
        public void SaveFile()
        {
            if (Operators.CompareString(DieName, "", false) == 0 | _Address.Count == 0)
            {
                return;
            }
            FileStream fsr;
            string filename = Mfunction.currentpath + "\\Temp\\ProductStorage_" + DieName + ".xml";
            try
            {
                fsr = new FileStream(filename, FileMode.Create);
            }
            catch (Exception)
            {
                Interaction.MsgBox("File: '" + filename + "' is not exist or can not access.", MsgBoxStyle.OkOnly);
                return;
            }
            // A null encoding gives UTF-8 output, and closing the writer flushes and closes the
            // file before Dirty is cleared.
            XmlTextWriter w = new XmlTextWriter(fsr, null);
            w.WriteStartDocument();
            Save(ref w);
            w.WriteEndDocument();
            w.Close();
            Dirty = false;


        }

        public void Save(ref XmlTextWriter w)
        {
            w.WriteStartElement("ProductStorage");
            w.WriteStartElement("DieName");
            w.WriteString(DieName);
            w.WriteEndElement();
            w.WriteStartElement("I2CQuickMode");
            // bool.ToString writes "True" or "False", which addnode passes to Globals.GetBoolean
            // when loading.
            w.WriteString((Mfunction.I2CQuickMode).ToString());
            w.WriteEndElement();
            w.WriteStartElement("I2CFrequency");
            // Written as the enum's integer value so that addnode can parse it back with
            // Conversion.Val.
            w.WriteString(((int)Mfunction.I2CFrequency).ToString());
            w.WriteEndElement();
            w.WriteStartElement("registers");
            for (int i = 0; i < Count; i++)
            {
                // Switching Formatting around the start tag puts each Register on its own indented
                // line, while its child elements stay on that same line.
                w.Formatting = Formatting.Indented;
                w.WriteStartElement("Register");
                w.Formatting = Formatting.None;
                w.WriteStartElement("groupID");
                w.WriteString(Mfunction.Hexval(get_GroupID(i)));
                w.WriteEndElement();
                w.WriteStartElement("address");
                w.WriteString(Mfunction.Hexval(this[i]));
                w.WriteEndElement();
                w.WriteStartElement("value");
                w.WriteString(Mfunction.Hexval(get_Value(i)));
                w.WriteEndElement();
                w.WriteStartElement("rwtype");
                w.WriteString(Mfunction.Hexval(get_RWType(i)));
                w.WriteEndElement();
                w.WriteStartElement("expansion");
                // Expansion is written in decimal because addnode reads it with
                // Conversions.ToByte. The other fields go through Mfunction.Hexval and are read
                // back with Mfunction.HEX_TO_DEC.
                w.WriteString(get_Expansion(i).ToString());
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }
}
