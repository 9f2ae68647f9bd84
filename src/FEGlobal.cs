using System;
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
            public static void OpenLibrary()
            {
                throw new NotImplementedException("#3");
            }
        }

        public static string ScriptPath()
        {
            throw new NotImplementedException("#3");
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
        public static void LoadSetting()
        {
            throw new NotImplementedException("#3");
        }
    }

    [StandardModule]
    public sealed class FER
    {
        public static void Parser()
        {
            throw new NotImplementedException("#3");
        }
    }

    [StandardModule]
    public sealed class GlobalBus
    {
        public static void OpenGlobalBus()
        {
            throw new NotImplementedException("#3");
        }
    }
}
