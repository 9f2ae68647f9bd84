/*
 * Keeps one register read/write test setup in static fields shared by the whole process: a die
 * name, cycle, delay and level numbers, and a list of rwReg address and mark pairs. Open reads an
 * XML file into these fields and reports parse errors, or files without a TestRW element, in
 * message boxes. Save writes the fields back as hand-built XML text in the same shape. Creating a
 * RWStore instance gives no separate copy of this data.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Text;

namespace GARVOVAN
{
    public class RWStore
    {
        public static string diename;
        public static int cycle = 10, delay = 1, level = 0;
        public static List<rwReg> regs = new List<rwReg>();
        public RWStore() { }

        public static void reset() { regs.Clear(); }

        public static void AddNew(int addr, int markv)
        {
            regs.Add(new rwReg(addr, markv));
        }

        private static void addnode(XmlNode node)
        {
            XmlNode nodeb;
            nodeb = node.SelectSingleNode("./Die");
            if (nodeb != null)
            {
                diename = nodeb.InnerText;
            }
            nodeb = node.SelectSingleNode("./Cycle");
            if (nodeb != null)
            {
                cycle = checked((int)Math.Round(Conversion.Val(nodeb.InnerText)));
            }
            nodeb = node.SelectSingleNode("./Delay");
            if (nodeb != null)
            {
                delay = checked((int)Math.Round(Conversion.Val(nodeb.InnerText)));
            }
            nodeb = node.SelectSingleNode("./Level");
            if (nodeb != null)
            {
                level = checked((int)Math.Round(Conversion.Val(nodeb.InnerText)));
                // The C# remainder keeps the sign of the dividend, so 6 becomes 2 and -1 stays -1,
                // giving a range of -3 to 3.
                level = level % 4;
            }
            // The register list is cleared even when the file has no regs element, so a load
            // always replaces the previous registers, while absent scalar elements keep their
            // earlier values.
            reset();
            nodeb = node.SelectSingleNode("./regs");
            if (nodeb != null)
            {
                var n = nodeb.SelectNodes("./Reg");
                foreach (XmlNode c in n)
                {
                    rwReg r = new rwReg();
                    r.addnode(c);
                    regs.Add(r);
                }
            }
        }

        /// <summary>
        /// Only the first TestRW element is loaded.
        /// </summary>
        private static bool LoadDoc(XmlDocument doc)
        {
            XmlNodeList nodeb = doc.GetElementsByTagName("TestRW");
            if (nodeb != null)
            {
                foreach (XmlNode node in nodeb)
                {
                    addnode(node);
                    return true;
                }
            }
            MessageBox.Show("Invalid File!");
            return false;
        }

        /// <summary>
        /// Exceptions from parsing or from addnode, such as an overflowing Cycle value, are shown
        /// to the user and the method returns false. Fields set before the exception keep their new
        /// values.
        /// </summary>
        private static bool LoadText(string xmlText)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlText);
                return LoadDoc(doc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// A missing file returns false without showing a message.
        /// </summary>
        public static bool Open(string path)
        {
            if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(path))
            {
                string test = "";
                StreamReader isr = File.OpenText(path);

                test = isr.ReadToEnd();
                isr.Close();
                return LoadText(test);

            }
            return false;
        }

        private static string GetNode()
        {
            StringBuilder w = new StringBuilder();
            w.Append("<TestRW>\r\n");
            w.Append("<Die>" + diename + "</Die>\r\n");
            w.Append("<Cycle>" + (cycle) + "</Cycle>\r\n");
            w.Append("<Delay>" + (delay) + "</Delay>\r\n");
            w.Append("<Level>" + (level) + "</Level>\r\n");
            w.Append("<regs>\r\n");
            for (int i = 0; i <= regs.Count - 1; i++)
            {
                w.AppendLine("    " + regs[i].getNode());
            }
            w.Append("</regs>\r\n");
            w.Append("</TestRW>");
            return w.ToString();
        }

        public static void Save(string path)
        {

            Globals.SaveText(path, GetNode());
        }

    }

    public class rwReg
    {
        public int address, mark;
        public rwReg(int addr = 0, int markv = 0)
        {
            address = addr;
            mark = markv;
        }

        public string getNode()
        {
            
            StringBuilder w = new StringBuilder();

            // X2 pads to at least two uppercase hex digits, so address 26 gives 0x1A and 300 gives
            // 0x12C.
            w.Append("<Reg><Address>0x" + (address).ToString("X2") + " </Address><Mark>0x" + (mark).ToString("X2") + "</Mark>");
            w.Append("</Reg>");

            return w.ToString();
        }

        /// <summary>
        /// A missing Address or Mark element leaves that field unchanged, which is 0 for a register
        /// created by RWStore.addnode.
        /// </summary>
        public void addnode(XmlNode node)
        {
            XmlNode n;
            n = node.SelectSingleNode("./Address");
            if (n != null)
            {
                address = Mfunction.HEX_TO_DEC(n.InnerText);              
            }
            n = node.SelectSingleNode("./Mark");
            if (n != null)
            {
                mark = Mfunction.HEX_TO_DEC(n.InnerText);
            }
        }
    }
}
