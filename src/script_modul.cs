using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

        /// <summary>
        /// Hex text with a "0x" or "H" prefix or an "H" suffix, in any case, or plain hex digits:
        /// "0x1F", "h1F", "1FH" and "1f" all give 31. Text that is not hex, or too long, gives 0.
        /// </summary>
        public static uint Hex2Uint32(string value)
        {
            string s = Strings.UCase(Mfunction.trimall(value));
            if (s.StartsWith("0X")) s = s.Substring(2);
            else if (s.StartsWith("H")) s = s.Substring(1);
            else if (s.EndsWith("H")) s = s.Substring(0, s.Length - 1);
            uint result;
            if (!uint.TryParse(s, System.Globalization.NumberStyles.AllowHexSpecifier, null, out result)) return 0;
            return result;
        }
    }

    /// <summary>
    /// Named values shared by every expression: the child elements of the first Config element
    /// of Config.xml in the CIPS script folder (Globals.CipsScriptDir, the die's own when it has
    /// one). Each element's name is a key and its text the value. The file is read again when
    /// that folder changes; names compare as in Mfunction.Compare.
    /// </summary>
    [StandardModule]
    public sealed class KeyShares
    {
        public static Dictionary<string, string> Item = new Dictionary<string, string>();
        static string source;

        static void Load()
        {
            string path = Globals.CipsScriptDir + "\\Config.xml";
            if (path == source) return;
            source = path;
            Item = new Dictionary<string, string>();
            if (!File.Exists(path)) return;
            XmlDocument Oxml = new XmlDocument();
            Oxml.XmlResolver = null;
            try {
                Oxml.LoadXml(moduns.GetFileContent(path));
            }
            catch (Exception) {
                return;
            }
            foreach (XmlNode n in Oxml.GetElementsByTagName("Config"))
            {
                foreach (XmlNode child in n.ChildNodes)
                {
                    if (child is XmlElement) Item[Strings.LCase(Mfunction.trimall(child.Name))] = child.InnerText;
                }
                break;
            }
        }

        public static bool Existed(string name)
        {
            Load();
            return Item.ContainsKey(Strings.LCase(Mfunction.trimall(name)));
        }

        /// <summary>
        /// The value of a key, or the text unchanged when it names none.
        /// </summary>
        public static string Replace(string name)
        {
            Load();
            string value;
            if (Item.TryGetValue(Strings.LCase(Mfunction.trimall(name)), out value)) return value;
            return name;
        }
    }

    [StandardModule]
    public sealed class MMath
    {
        public sealed class Calcs
        {
            /// <summary>
            /// Evaluates the joined text the Modules.Calculate functions build: decimal numbers,
            /// brackets, + - * / \ (whole division) % (remainder) ^ (power), the comparisons
            /// = == &lt;&gt; != &lt; &gt; &lt;= &gt;= and the logic ! &amp; &amp;&amp; | || (nonzero
            /// is true, results are 1 or 0), and the functions of Modules.m_funcs, called with
            /// their arguments in brackets, split by "," or ";". Text that is no such expression,
            /// as a name left unresolved, gives 0.
            /// </summary>
            public static object Eval(string expression)
            {
                string s = Mfunction.trimall(expression);
                int pos = 0;
                try {
                    double result = OrPart(s, ref pos);
                    if (pos < s.Length) return 0d;
                    return result;
                }
                catch (Exception) {
                    return 0d;
                }
            }

            static bool Take(string s, ref int pos, string op)
            {
                if (string.CompareOrdinal(s, pos, op, 0, op.Length) != 0) return false;
                pos += op.Length;
                return true;
            }

            static double Bool(bool b)
            {
                return b ? 1d : 0d;
            }

            static double OrPart(string s, ref int pos)
            {
                double v = AndPart(s, ref pos);
                while (Take(s, ref pos, "||") || Take(s, ref pos, "|"))
                {
                    double r = AndPart(s, ref pos);
                    v = Bool(v != 0 || r != 0);
                }
                return v;
            }

            static double AndPart(string s, ref int pos)
            {
                double v = CompareParts(s, ref pos);
                while (Take(s, ref pos, "&&") || Take(s, ref pos, "&"))
                {
                    double r = CompareParts(s, ref pos);
                    v = Bool(v != 0 && r != 0);
                }
                return v;
            }

            static double CompareParts(string s, ref int pos)
            {
                double v = AddPart(s, ref pos);
                while (true)
                {
                    if (Take(s, ref pos, "==") || Take(s, ref pos, "=")) v = Bool(v == AddPart(s, ref pos));
                    else if (Take(s, ref pos, "<>") || Take(s, ref pos, "!=")) v = Bool(v != AddPart(s, ref pos));
                    else if (Take(s, ref pos, "<=")) v = Bool(v <= AddPart(s, ref pos));
                    else if (Take(s, ref pos, ">=")) v = Bool(v >= AddPart(s, ref pos));
                    else if (Take(s, ref pos, "<")) v = Bool(v < AddPart(s, ref pos));
                    else if (Take(s, ref pos, ">")) v = Bool(v > AddPart(s, ref pos));
                    else return v;
                }
            }

            static double AddPart(string s, ref int pos)
            {
                double v = MulPart(s, ref pos);
                while (true)
                {
                    if (Take(s, ref pos, "+")) v += MulPart(s, ref pos);
                    else if (Take(s, ref pos, "-")) v -= MulPart(s, ref pos);
                    else return v;
                }
            }

            static double MulPart(string s, ref int pos)
            {
                double v = Unary(s, ref pos);
                while (true)
                {
                    if (Take(s, ref pos, "*")) v *= Unary(s, ref pos);
                    else if (Take(s, ref pos, "/")) v /= Unary(s, ref pos);
                    else if (Take(s, ref pos, "\\")) v = Math.Truncate(v / Unary(s, ref pos));
                    else if (Take(s, ref pos, "%")) v %= Unary(s, ref pos);
                    else return v;
                }
            }

            /// <summary>
            /// As in Visual Basic, signs bind looser than the power, which runs left to right:
            /// -2^2 gives -4 and 2^3^2 gives 64.
            /// </summary>
            static double Unary(string s, ref int pos)
            {
                if (Take(s, ref pos, "-")) return -Unary(s, ref pos);
                if (Take(s, ref pos, "+")) return Unary(s, ref pos);
                if (Take(s, ref pos, "!")) return Bool(Unary(s, ref pos) == 0);
                double v = Primary(s, ref pos);
                while (Take(s, ref pos, "^")) v = Math.Pow(v, Take(s, ref pos, "-") ? -Primary(s, ref pos) : Primary(s, ref pos));
                return v;
            }

            static double Primary(string s, ref int pos)
            {
                if (Take(s, ref pos, "("))
                {
                    double v = OrPart(s, ref pos);
                    if (!Take(s, ref pos, ")")) throw new FormatException(s);
                    return v;
                }
                int start = pos;
                if (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.'))
                {
                    while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
                    return Conversion.Val(s.Substring(start, pos - start));
                }
                while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_')) pos++;
                string name = s.Substring(start, pos - start);
                if (name == "" || !Modules.isFunction(ref name) || !Take(s, ref pos, "(")) throw new FormatException(s);
                if (name == "ifdef" || name == "ifndef")
                {
                    int close = s.IndexOf(')', pos);
                    bool defined = KeyShares.Existed(s.Substring(pos, close - pos));
                    pos = close + 1;
                    return Bool(defined == (name == "ifdef"));
                }
                List<double> a = new List<double>();
                if (!Take(s, ref pos, ")"))
                {
                    do
                    {
                        a.Add(OrPart(s, ref pos));
                    } while (Take(s, ref pos, ",") || Take(s, ref pos, ";"));
                    if (!Take(s, ref pos, ")")) throw new FormatException(s);
                }
                return Call(name, a);
            }

            /// <summary>
            /// Bit functions (and, or, xor, lshiff, rshiff) work on the values rounded to whole
            /// numbers; not is logical. rnd() is in [0, 1), rnd(n) in [0, n); rndb(a, b) is a whole
            /// number from a to b. range(x, lo, hi) is 1 when lo &lt;= x &lt;= hi.
            /// </summary>
            static double Call(string name, List<double> a)
            {
                switch (name)
                {
                    case "sin": return Math.Sin(a[0]);
                    case "cos": return Math.Cos(a[0]);
                    case "tan": return Math.Tan(a[0]);
                    case "arcsin": return Math.Asin(a[0]);
                    case "arccos": return Math.Acos(a[0]);
                    case "arctan": return Math.Atan(a[0]);
                    case "sqrt": return Math.Sqrt(a[0]);
                    case "max": return a.Max();
                    case "min": return a.Min();
                    case "floor": return Math.Floor(a[0]);
                    case "ceiling": return Math.Ceiling(a[0]);
                    case "log": return a.Count > 1 ? Math.Log(a[0], a[1]) : Math.Log10(a[0]);
                    case "log10": return Math.Log10(a[0]);
                    case "ln": return Math.Log(a[0]);
                    case "round": return a.Count > 1 ? Math.Round(a[0], (int)a[1]) : Math.Round(a[0]);
                    case "abs": return Math.Abs(a[0]);
                    case "neg": return -a[0];
                    case "pos": return a[0];
                    case "div": return Math.Truncate(a[0] / a[1]);
                    case "mod": return a[0] % a[1];
                    case "pow": return Math.Pow(a[0], a[1]);
                    case "xor": return Whole(a[0]) ^ Whole(a[1]);
                    case "and": return Whole(a[0]) & Whole(a[1]);
                    case "or": return Whole(a[0]) | Whole(a[1]);
                    case "not": return Bool(a[0] == 0);
                    case "rnd": return VBMath.Rnd() * (a.Count > 0 ? a[0] : 1);
                    case "rndb": return a[0] + Math.Floor(VBMath.Rnd() * (a[1] - a[0] + 1));
                    case "count": return a.Count;
                    case "if": return a[0] != 0 ? a[1] : a[2];
                    case "equal": return Bool(a[0] == a[1]);
                    case "lshiff": return Whole(a[0]) << (int)Whole(a[1]);
                    case "rshiff": return Whole(a[0]) >> (int)Whole(a[1]);
                    case "range": return Bool(a[1] <= a[0] && a[0] <= a[2]);
                }
                throw new FormatException(name);
            }

            static long Whole(double v)
            {
                return checked((long)Math.Round(v));
            }
        }

        // The same as Mfunction.trimall: spaces and tabs removed.
        public static string Trim(string s)
        {
            return Mfunction.trimall(s);
        }
    }

    #region "Exec"
    /// <summary>
    /// One named block of a script: its Name and its ExecItem children, in order.
    /// </summary>
    public class ExecItems
    {
        public string Name;
        public List<ExecItem> items = new List<ExecItem>();

        /// <summary>
        /// Takes the block's Name and appends its ExecItem children, so reading a block again
        /// adds to the items already there. An item without Condition or Loop (or with them
        /// empty) keeps "1" and 1: it always runs, once.
        /// </summary>
        public void addnodeInlist(XmlNode node)
        {
            Name = FEGlobal.GetNodeString(node, "Name");
            foreach (XmlNode child in node.SelectNodes("./ExecItem"))
            {
                ExecItem item = new ExecItem();
                item.Name = FEGlobal.GetNodeString(child, "Name");
                item.Value = FEGlobal.GetNodeString(child, "Value");
                string condition = FEGlobal.GetNodeString(child, "Condition");
                if (condition != "") item.Condition = condition;
                string loop = FEGlobal.GetNodeString(child, "Loop");
                if (loop != "") item.CountLoop = checked((int)Math.Round(Conversion.Val(loop)));
                items.Add(item);
            }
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
