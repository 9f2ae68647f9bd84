using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    [StandardModule]
    public sealed class FEGlobal
    {
        public enum DirType
        {
            Temperature,
            DieLib,
            TileLib,
            Configuration,
            Data,
            CodingMatrix,
            Func,
            Script,
            CipsScript
        }

        /// <summary>
        /// Only the Cips kind is this version's (Globals.Instrument 1).
        /// </summary>
        public enum InstrumentType
        {
            Cips = 1
        }

        public sealed class FEProcesses
        {
            /// <summary>
            /// Before a die is picked, the tiles and scripts are those of the shared library
            /// folders (TileLib\, Script\); picking a die may point them at its own subfolders.
            /// </summary>
            public static void OpenLibrary()
            {
                Globals.TileDir = Globals.OldTileDir;
                Globals.ScriptDir = Globals.OldScriptDir;
            }
        }

        /// <summary>
        /// The script folder without its closing backslash; the shared one while no die has set
        /// its own.
        /// </summary>
        public static string ScriptPath()
        {
            string path = Globals.ScriptDir ?? Globals.OldScriptDir;
            return Strings.Left(path, Strings.Len(path) - 1);
        }

        /// <summary>
        /// The text of the child element, or defaultValue when there is none.
        /// </summary>
        public static string GetNodeString(XmlNode node, string name, string defaultValue = "")
        {
            XmlNode n = node.SelectSingleNode("./" + name);
            if (n == null) return defaultValue;
            return n.InnerText;
        }

        /// <summary>
        /// The texts of the &lt;Item&gt; elements under the child element name, in order.
        /// </summary>
        public static List<string> GetNodeItems(XmlNode node, string name)
        {
            List<string> items = new List<string>();
            foreach (XmlNode n in node.SelectNodes("./" + name + "/Item")) items.Add(n.InnerText);
            return items;
        }

        /// <summary>
        /// One element with the value as its escaped text.
        /// </summary>
        public static string GetNode(string name, string value)
        {
            return "<" + name + ">" + System.Security.SecurityElement.Escape(value) + "</" + name + ">";
        }
    }

    [StandardModule]
    public sealed class GlobalSetting
    {
        /// <summary>
        /// The signal-graph setting (&lt;Graph&gt; of CipsScript\Config.xml), when that file is
        /// there.
        /// </summary>
        public static void LoadSetting()
        {
            if (System.IO.File.Exists(Globals.CipsScriptDir + @"\Config.xml")) Globals.GraphSignal = My.MyProject.Forms.Frmmain.GetGraphSignalStatus();
        }
    }

    [StandardModule]
    public sealed class FER
    {
        /// <summary>
        /// The expression parser starts without variables.
        /// </summary>
        public static void Parser()
        {
            Varies.Reset();
        }
    }

    [StandardModule]
    public sealed class GlobalBus
    {
        /// <summary>
        /// The standard bus names (Mfunction.STDBUS) are those of the die's standard buses.
        /// </summary>
        public static void OpenGlobalBus()
        {
            Mfunction.STDBUS = Array.ConvertAll(Globals.Die.stdBuses.Item, b => b.name);
        }
    }
}
