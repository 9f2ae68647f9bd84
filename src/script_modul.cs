using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    [StandardModule]
    public sealed class script_modul
    {
        public static void delayms(int ms)
        {
            Thread.Sleep(Math.Max(ms, 0));
        }

        public static uint Hex2Uint32(string value)
        {
            throw new NotImplementedException("#3");
        }
    }

    [StandardModule]
    public sealed class KeyShares
    {
        public static bool Existed(string name)
        {
            throw new NotImplementedException("#3");
        }

        public static string Replace(string name)
        {
            throw new NotImplementedException("#3");
        }
    }

    [StandardModule]
    public sealed class MMath
    {
        public sealed class Calcs
        {
            public static object Eval(string expression)
            {
                throw new NotImplementedException("#3");
            }
        }

        public static string Trim(string s)
        {
            throw new NotImplementedException("#6");
        }
    }

    #region "Exec"
    public class ExecItems
    {
        public string Name;
        public List<ExecItem> items = new List<ExecItem>();

        public void addnodeInlist(XmlNode node)
        {
            throw new NotImplementedException("#7");
        }
    }

    public class ExecItem
    {
        public string Name;
        public string Value;
        public string Condition = "1";
        public int CountLoop = 1;
    }
    #endregion
}
