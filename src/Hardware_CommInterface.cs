/*
 * Loads per-bit register descriptions from XML and stores execution entries that can be written
 * back out as XML. BitsBLO.Addnode counts the "Bit" children of a node, sizes its array to match,
 * and hands each child to Addnew, which fills one BitBLO from that child's elements. BitBLO turns
 * its numeric setting into a one-character code. bitexec reads Name, Value and Condition strings
 * through FEGlobal and rebuilds them as an XML fragment wrapped in a caller-chosen element.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml;

namespace GARVOVAN
{
    #region "Bit"
    /// <summary>
    /// Holds the BitBLO entries built from one XML node; count and Item stay in step only when they
    /// are filled through Addnode.
    /// </summary>
    public class BitsBLO
    {
        public BitBLO[] Item;
        /// <summary>
        /// Holds the number of stored entries, but inside Addnode it first carries the number of
        /// children and then serves as the next write index for Addnew.
        /// </summary>
        public int count;

        /// <summary>
        /// With no "Bit" children, this returns with count at 0 and leaves Item as it was;
        /// otherwise Item is replaced by a new array of exactly that many slots.
        /// </summary>
        public void Addnode(XmlNode node)
        {
            XmlNodeList tempxnl;
            count = node.SelectNodes("./Bit").Count;
            if ((count > 0))
                Item = new BitBLO[count - 1 + 1];
            else
                return;
            // count is reset here because Addnew uses it as its write position; after the loop it
            // again equals the number of entries added.
            count = 0;
            tempxnl = node.SelectNodes("./Bit");
            foreach (XmlNode t in tempxnl)
            {
                if (t != null)
                    Addnew(t);
            }

        }
        public BitsBLO()
        {
            count = 0;
        }
        /// <summary>
        /// Writes to Item[count], so Item must already have a free slot at that index, which
        /// Addnode provides.
        /// </summary>
        public void Addnew(XmlNode Node)
        {
            Item[count] = new BitBLO();
            Item[count].addnode(Node);
            count++;
        }
    }
    public class BitBLO
    {
        public string name;
        public string type;
        public int setting;
        public int _Default;
        public string BitDescription;
        public int Access = 0;
        /// <summary>
        /// Each element is optional, and a missing one leaves its field unchanged, except
        /// description, which falls back to the empty string.
        /// </summary>
        public void addnode(XmlNode nodeb)
        {
            XmlNode tempnode;
            tempnode = nodeb.SelectSingleNode("./name");
            if (tempnode != null)
                name = tempnode.InnerText;
            tempnode = nodeb.SelectSingleNode("./type");
            if (tempnode != null)
                type = Conversions.ToString(Conversion.Val(tempnode.InnerText));
            tempnode = nodeb.SelectSingleNode("./setting");
            // Math.Round uses banker's rounding here, so "2.5" gives 2 and "3.5" gives 4.
            if (tempnode != null)
                setting = (int)Math.Round(Conversion.Val(tempnode.InnerText));
            tempnode = nodeb.SelectSingleNode("./description");
            if (tempnode != null)
                BitDescription = tempnode.InnerText;
            else
                BitDescription = "";
            // "defaultValue" is used first, and "default" is read only when "defaultValue" is
            // absent.
            tempnode = nodeb.SelectSingleNode("./defaultValue");
            if (tempnode != null)
                _Default = (int)Math.Round(Conversion.Val(tempnode.InnerText));
            else
            {
                tempnode = nodeb.SelectSingleNode("./default");
                if (tempnode != null)
                    _Default = (int)Math.Round(Conversion.Val(tempnode.InnerText));
            }
            tempnode = nodeb.SelectSingleNode("./access");
            if (tempnode != null)
            {
                Access = (int)Math.Round(Conversion.Val(tempnode.InnerText));
                // This runs after type has been read, so a positive access level overrides the
                // parsed type whenever the global unlock flag is false.
                if ((Access > 0 & (!Globals.glb_stt_unlock)))
                    type = Conversions.ToString(3);//ro
            }

        }
        public string GetSetting()
        {
            string temp;
            temp = BitSettingToString(setting);
            return temp;
        }
        /// <summary>
        /// Codes 0 to 7 map to fixed characters and any other value, such as 8 or -1, gives "U".
        /// </summary>
        public static string BitSettingToString(int index)
        {
            try
            {
                switch (index)
                {
                    case 0:
                        return "0";
                    case 1:
                        return "1";
                    case 2:
                        return "A";
                    case 3:
                        return "P";
                    case 4:
                        return "S";
                    case 5:
                        return "R";
                    case 6:
                        return "T";
                    case 7:
                        return "V";
                    default:
                        return "U";
                }
            }
            catch (Exception ex)
            {
                return "E";
            }
        }
    }
    #endregion
    #region "Bitexec"
    public class bitexec
    {
        private string _name;
        private string _value;
        private string _condition;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
        public void addnode(XmlNode node)
        {
            _name = FEGlobal.GetNodeString(node, "Name");
            _value = FEGlobal.GetNodeString(node, "Value");
            _condition = FEGlobal.GetNodeString(node, "Condition");
        }
        /// <summary>
        /// For header "Exec", the result begins with "&lt;Exec&gt;" and ends with "&lt;/Exec&gt;",
        /// and the Condition element is added only when _condition is neither null nor empty.
        /// </summary>
        public string GetText(string header)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder();
            temp.Append("<" + header + ">");
            temp.Append(FEGlobal.GetNode("Name", _name));
            temp.Append(FEGlobal.GetNode("Value", _value));
            if (!string.IsNullOrEmpty(_condition))
                temp.Append(FEGlobal.GetNode("Condition", _condition));
            temp.Append("</" + header + ">");
            return temp.ToString();
        }
    }
    #endregion
}
