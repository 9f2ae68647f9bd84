/*
 * Turns expression text into a number. The text is split into operand and operator tokens, and
 * each operand is replaced with numeric text: function names, hex literals, shared keys,
 * variables, signal results, signal timing attributes or register bits. The tokens are then joined
 * and passed to MMath.Calcs.Eval. The Calculate variants all use this same split, substitute, join
 * and evaluate path. They differ only in which lookups they try and in what order. The bit helpers
 * at the end read register bits from Globals.TileBuf and build an integer from them, first bit
 * most significant. State shared through globals includes KeyShares, Varies, Globals.TileBuf and
 * Globals.PowerOn, and one form of Calculate_cips_Varial reads a byte from a connected device
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    /// <summary>
    /// Has only static members, so every caller shares the one m_funcs table, and the helpers read
    /// global state instead of instance fields.
    /// </summary>
    [StandardModule]
    public sealed class Modules
    {
        /// <summary>
        /// Names that the substitution passes leave in place for the evaluator. isFunction walks
        /// this array in order and takes the first entry that Mfunction.Compare accepts, so a token
        /// such as "sqrt" reaches Eval unchanged instead of being looked up as a variable.
        /// </summary>
        public static string[] m_funcs =
 new string[] { "sin", "cos", "tan", "arcsin", "arccos", "arctan", "sqrt", "max", "min", "floor", "ceiling", "log", "log10", "ln", "round", "abs", "neg", "pos", "div", "mod", "pow", "xor", "and", "or", "rnd", "not", "rndb", "count", "if", "ifdef", "ifndef", "equal", "lshiff", "rshiff", "range" };
        /// <summary>
        /// Trims the token, then on a match writes the table's own spelling back through the ref
        /// parameter, which is why callers store item back into the token list. It returns true at
        /// the first hit. With no match, s stays trimmed and the result is false.
        /// </summary>
        public static bool isFunction(ref string s)
        {
            s = Mfunction.trimall(s);
            int UBound = (m_funcs.Length - 1);
            int i = 0;
            while (i <= UBound)
            {
                if (Mfunction.Compare(m_funcs[i], s))
                {
                    s = m_funcs[i];
                    return true;
                }
                i +=1;
            }
            return false;
        }
        /// <summary>
        /// Compares the whole string with single-character operators and punctuation, so only
        /// one-character input can return true. The dot is not listed, so "1.5" and "S1.delayon"
        /// each stay one token, and the timing methods later split such a token at the dot
        /// themselves.
        /// </summary>
        public static bool isSplit(string s)
        {
            string[] seperators = { "-", "+", "%", "*", "/", "\\", "^", "!", "&", "(", ")", ",", ";", "=", "<", ">","|" };
            if (Array.IndexOf(seperators, s) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
       /// <summary>
       /// Builds a new Regex from the pattern on every call. A pattern that fails to parse, or any
       /// other exception while matching, gives false instead of being thrown to the caller.
       /// </summary>
       public static bool ValidateInput(String regex, String input)
        {
            try
            {                               
                Regex regex1 = new Regex(regex);
                return regex1.IsMatch(input);
            }
            catch (Exception )
            {
                return false;
            }
        }
        /// <summary>
        /// The pattern is anchored at both ends, so every character must be in the class, and the +
        /// quantifier rejects an empty string. Plain decimal text such as "123" also passes, which
        /// is why callers test IsNumber before IsHex.
        /// </summary>
        public static bool IsHex(String input)
        {            
            String regex1 = @"^[0-9|a-f|A-F]+$";
          
            bool val=ValidateInput(regex1, input);
            return val;
        }
       /// <summary>
       /// Removes every lowercase "0x", wherever it occurs, before the hex test, so "0x1F" is
       /// checked as "1F". An uppercase "0X" is left in place, and its X then fails the character
       /// test.
       /// </summary>
       public static bool IsHexFormat(String input)
        {
            if (Strings.InStr(input, "0x") > 0)
            {
                input = Strings.Replace(input, "0x", "");

            }
            return IsHex(input);
            
        }
        /// <summary>
        /// Trims first, then accepts only digits and dots. "12.5" passes, while "-3" and "1e3" do
        /// not. A minus sign arrives as its own token from SplitString2Varial in any case.
        /// </summary>
        public static bool IsNumber(String Input)
        {
            String regex1 = @"^[0-9|.]+$";
            bool val1=ValidateInput(regex1, Mfunction.trimall(Input));           
            return val1;
        }
        /// <summary>
        /// Walks the string one character at a time (1-based Mid) and collects non-separators into
        /// tmp. At each separator it flushes tmp and then adds the separator as its own token. For
        /// example, "sin(a+0x1F)" gives sin, (, a, +, 0x1F, ). Empty input gives an empty list.
        /// </summary>
        public static List<string> SplitString2Varial(string s)
        {

            List<string> Wellpart = new List<string>();
            string tmp = "";
            int j = Strings.Len(s);
            for (int i = 1; i <= j; i++)
            {
                string Mid = Strings.Mid(s, i, 1);
                if (isSplit(Mid))
                {
                    // Skipping an empty tmp means adjacent separators such as ")*(" produce three
                    // one-character tokens and no empty strings between them.
                    if (!(string.Compare(tmp, "") == 0))
                    {
                        Wellpart.Add(tmp);
                    }
                    tmp = "";
                    Wellpart.Add(Mid);
                }
                else
                {
                    tmp = tmp + Mid;
                }
            }

            // Flushes an operand that ends the string, such as the "b" in "a+b", which no later
            // separator would add.
            if (!(string.Compare(tmp, "") == 0))
            {
                Wellpart.Add(tmp);
            }
            return Wellpart;
        }
        public delegate void update_data();
        public delegate void update_data_value(byte val);
        /// <summary>
        /// Evaluates an expression whose names are resolved only through KeyShares. The first pass
        /// folds ifdef and ifndef tests into 1 or 0. The second pass maps each operand longer than
        /// one character to numeric text. Then the tokens are joined and evaluated.
        /// </summary>
        public static double Calculate(string v)
        {
            List<string> Wellpart = new List<string>();
            Wellpart = Modules.SplitString2Varial(Mfunction.trimall(v));
            int i ;
            // The first pass looks three tokens ahead, so it stops at Count - 4 to keep i + 3 in
            // range. With fewer than four tokens the bound is negative and the pass does nothing.
            int UBound = (Wellpart.Count - 4);
              
            i = 0;
                while( i <= UBound)     
            {
                
                if (Mfunction.Compare(Wellpart[i], "ifdef"))
                {
                    // Only the exact shape name ( key ) is folded. For "ifdef(K)", the tokens
                    // ifdef, (, K, ) become "", "", "", "1" when KeyShares.Existed(K) holds, so
                    // the joined text is just "1". The emptied slots stay in the list and
                    // disappear on join.
                    if ((string.Compare(Wellpart[i + 1], "(") == 0 & string.Compare(Wellpart[i + 3], ")") == 0))
                    {
                        Wellpart[i] = "";
                        Wellpart[i + 1] = "";
                        if (KeyShares.Existed(Wellpart[i + 2]))
                        {
                            Wellpart[i + 3] = "1";
                        }
                        else
                        {
                            Wellpart[i + 3] = "0";
                        }
                        Wellpart[i + 2] = "";
                    }
                }
                else if (Mfunction.Compare(Wellpart[i], "ifndef"))
                {
                    // Same folding as ifdef with the result inverted: an existing key gives "0"
                    // and a missing key gives "1".
                    if ((string.Compare(Wellpart[i + 1], "(") == 0 & string.Compare(Wellpart[i + 3], ")") == 0))
                    {
                        Wellpart[i] = "";
                        Wellpart[i + 1] = "";
                        if (KeyShares.Existed(Wellpart[i + 2]))
                        {
                            Wellpart[i + 3] = "0";
                        }
                        else
                        {
                            Wellpart[i + 3] = "1";
                        }
                        Wellpart[i + 2] = "";
                    }
                }
                i = i + 1;
            }
            // The second pass must visit every token, including the last three that the first pass
            // never started from.
            UBound = (Wellpart.Count - 1);
            i = 0;
            while(i <= UBound)
            {
                // One-character tokens (operators, single digits, one-letter names) are left as
                // they are. The slots emptied by the ifdef pass have length 0 and are skipped here
                // too.
                if (Wellpart[i].Length > 1)
                {
                    string item = Wellpart[i];
                    bool isFunc = isFunction(ref item);
                    Wellpart[i] = item;
                    if ((isFunc == false))
                    {
                        // Numeric text is already in a form Eval accepts, so this branch leaves it
                        // unchanged.
                        if (IsNumber(Wellpart[i]))
                        {

                        }
                        else
                        {

                            // If KeyShares resolves the name, the result is tested again as a
                            // number. Only text still not numeric goes on to the hex conversions
                            // below.
                            Wellpart[i] = KeyShares.Replace(Wellpart[i]);
                            if ((IsNumber(Wellpart[i]) == false))
                            {
                                if (IsHexFormat(Wellpart[i]))
                                {
                                    // Text with a lowercase "0x" is replaced by the decimal text
                                    // of script_modul.Hex2Uint32.
                                    Wellpart[i] = (script_modul.Hex2Uint32(Wellpart[i])).ToString();
                                }
                                else
                                {
                                    // Other text is still passed through Hex2Uint32. A result of 0
                                    // is treated as an undeclared name and only reported on the
                                    // main form's status line, which leaves the token as it was
                                    // for Eval.
                                    uint ushort1 = script_modul.Hex2Uint32(Wellpart[i]);
                                    if (ushort1 == 0)
                                    {
                                        GARVOVAN.My.MyProject.Forms.Frmmain.UpdateStatus(" Variant doesn't declare:" + Wellpart[i]);
                                    }
                                    else
                                    {
                                        Wellpart[i] = ushort1.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                i = i + 1;
            }

            // Eval receives the joined text with no separators added, and its result is converted
            // with Visual Basic conversion rules.
            return Conversions.ToDouble(MMath.Calcs.Eval(Mfunction.trimall(string.Join("", Wellpart.ToArray()))));
        }
          /// <summary>
          /// Resolves operands against one tile. An empty expression returns 1 without evaluating.
          /// Each operand longer than one character is tried in turn as a number, bare hex, Varies,
          /// KeyShares, hex again, a signal name and then register bits in the tile summary. The
          /// first lookup that succeeds ends the search for that token.
          /// </summary>
          public static double Calculate_cips(string v, TileBLO tileworking, TilesBLO tilesBuf)
          {
            if (v=="")
            {
                return 1;
            }
            List<string> Wellpart = new List<string>();
            Wellpart = Modules.SplitString2Varial(Mfunction.trimall(v));
            for (int i = 0; i <= (Wellpart.Count - 1); i++)
            {
                if (Wellpart[i].Length == 1)
                {
                    continue;
                }
                string item = Wellpart[i];
                bool isFunc = isFunction(ref item);
                Wellpart[i] = item;
                if ((isFunc == false))
                {
                    if (IsNumber(Wellpart[i]))
                    {

                    }
                    else
                    {
                        // IsNumber has already failed at this point, so all-hex text here contains
                        // a letter; "FF" becomes "255". A name made only of the letters a to f is
                        // therefore read as a hex literal before any variable lookup.
                        if (IsHex(Wellpart[i]))
                        {
                            Wellpart[i] = (HEX_TO_LONG(Wellpart[i])).ToString();
                            continue;
                        }
                        // Varies is applied first, so a KeyShares entry can resolve text that
                        // Varies produced.
                        Wellpart[i] = Varies.Replace(Wellpart[i]);
                        Wellpart[i] = KeyShares.Replace(Wellpart[i]);
                        if ((IsNumber(Wellpart[i]) == false))
                        {
                            // Catches hex text that the Varies or KeyShares replacement produced.
                            if (IsHex(Wellpart[i]))
                            {
                                Wellpart[i] = (HEX_TO_LONG(Wellpart[i])).ToString();
                                continue;
                            }

                            // A non-null result from getVarial marks the token as one of the
                            // tile's signals, and its current result text replaces the token.
                            Signal sl = tileworking.signals.getVarial(Wellpart[i]);
                            if (sl != null)
                            {
                                Wellpart[i] = tileworking.GetSignalResult(Wellpart[i]);
                                continue;

                            }




                            // getbit fills sb with the register bit positions named by the token.
                            // A non-empty list is folded into one integer by GetBitsvalue.
                            Sbits sb = new Sbits();
                            tileworking.Summary.getbit(Wellpart[i], ref  sb);
                            if (sb != null && sb.Count > 0)
                            {
                                Wellpart[i] = (GetBitsvalue(sb)).ToString();
                                continue;
                            }



                            // When no lookup succeeds, a message box shows the expression. The
                            // token stays unchanged and evaluation still runs on the joined text.
                            MessageBox.Show(v + "The key word is invalid!");

                        }
                    }
                }
            }
            return Conversions.ToDouble(MMath.Calcs.Eval(Mfunction.trimall(string.Join("", Wellpart.ToArray()))));
        }
          /// <summary>
          /// Uses the same lookup chain as Calculate_cips but has no tile parameter. It skips
          /// signal lookup and reads register bits from the first tile in Globals.TileBuf. An
          /// expression containing "read(" is handled entirely by the hardware read instead.
          /// </summary>
          public static double Calculate_cips_Varial(string v)
         {
             // The read form depends on fixed character positions: page at 6..9, address at 11..14
             // and the optional mask at 17..20. For example, "read(0x01,0x20)[0x0F]" takes "0x01",
             // "0x20" and "0x0F". Any change in spacing or field width shifts these positions. The
             // read form takes over the whole expression, and any other text is ignored.
             if (v.ToLower().Contains("read(") == true)
             {
                 byte page = Globals.Hex2Byte(Strings.Mid(v, 6, 4));
                 byte address = Globals.Hex2Byte(Strings.Mid(v, 11, 4));
                 // 255 keeps all eight bits when no mask is given. With a mask, a byte 0x5A and
                 // mask 0x0F give 0x0A, returned as 10.
                 byte maskword = 255;
                 if (v.ToLower().Contains("["))
                 {
                     maskword = Globals.Hex2Byte(Strings.Mid(v, 17, 4));
                 }
                 byte val = 0;
                 // Reads through the FT232 device when it reports a connection, otherwise through
                 // Usbs.Usb. In both cases val stays 0 unless the read call sets it.
                 if (Mfunction.FT232DEVICE.Connected == true)
                 {
                     Mfunction.FT232DEVICE.FT232_ReadSingleByte(page, address, ref val);
                        
                 }
                else
                {
                     Usbs.Usb.eReadByte(page, address, ref val);
                 }
                 return (double)(val & maskword);
             }
            List<string> Wellpart = new List<string>();
            Wellpart = GARVOVAN.Modules.SplitString2Varial(Mfunction.trimall(v));
            for (int i = 0; i <= (Wellpart.Count - 1); i++)
            {
                if (Wellpart[i].Length == 1)
                {
                    continue;
                }
                string item = Wellpart[i];
                bool isFunc = isFunction(ref item);
                Wellpart[i] = item;
                if ((isFunc == false))
                {
                    if (IsNumber(Wellpart[i]))
                    {

                    }
                    else
                    {
                        if (IsHex(Wellpart[i]))
                        {
                            Wellpart[i] = (HEX_TO_LONG(Wellpart[i])).ToString();
                            continue;
                        }
                        Wellpart[i] = Varies.Replace(Wellpart[i]);
                        Wellpart[i] = KeyShares.Replace(Wellpart[i]);
                        if ((IsNumber(Wellpart[i]) == false))
                        {
                            if (IsHex(Wellpart[i]))
                            {
                                Wellpart[i] = (HEX_TO_LONG(Wellpart[i])).ToString();
                                continue;
                            }

                            Sbits sb = new Sbits();
                            // Bits are always looked up in item 0 of the global tile buffer, since
                            // no tile is passed to this method.
                            Globals.TileBuf.Item[0].Summary.getbit(Wellpart[i], ref  sb);
                            if (sb != null && sb.Count > 0)
                            {
                                Wellpart[i] = (GetBitsvalue(sb)).ToString();
                                continue;
                            }
                            MessageBox.Show(v + "The key word is invalid!");

                        }
                    }
                }
            }
            return Conversions.ToDouble(MMath.Calcs.Eval(Mfunction.trimall(string.Join("", Wellpart.ToArray()))));
        }
        /// <summary>
        /// Like Calculate_cips, but an operand containing a dot is read as name.attribute and
        /// replaced by a timing value of that signal. The attributes are delayon, delayoff, pulseon
        /// and pulseoff, and any other attribute gives 0. Operands without a dot go through the
        /// signal and bit lookups used by Calculate_cips.
        /// </summary>
        public static double CalculateTiming_cips(string v, TileBLO tileworking, TilesBLO tilesBuf)
        {
            List<string> Wellpart = new List<string>();
            Wellpart = Modules.SplitString2Varial(Mfunction.trimall(v));
            for (int i = 0; i <= (Wellpart.Count - 1); i++)
            {
                if (Wellpart[i].Length == 1)
                {
                    continue;
                }
                string item = Wellpart[i];
                bool isFunc = isFunction(ref item);
                Wellpart[i] = item;
                if ((isFunc == false))
                {
                    if (IsNumber(Wellpart[i]))
                    {

                    }
                    else
                    {
                        if (IsHex(Wellpart[i]))
                        {
                            Wellpart[i] = (HEX_TO_LONG(Wellpart[i])).ToString();
                            continue;
                        }

                        Wellpart[i] = Varies.Replace(Wellpart[i]);
                        Wellpart[i] = KeyShares.Replace(Wellpart[i]);
                        if ((IsNumber(Wellpart[i]) == false))
                        {
                            if (IsHex(Wellpart[i]))
                            {
                                Wellpart[i] = (HEX_TO_LONG(Wellpart[i])).ToString();
                                continue;
                            }
                            int mIndex = -1;
                            // InStr is 1-based and returns 0 when there is no dot. For
                            // "S1.DelayOn", mIndex is 3, the name is "S1" and the attribute
                            // becomes "delayon" after trimming and lowercasing.
                            mIndex = Strings.InStr(Wellpart[i], ".");
                            if (mIndex > 0)
                            {
                                string regtileName=Strings.Mid(Wellpart[i],1,mIndex-1);
                                string regattribute= Strings.Mid (Wellpart[i],mIndex+1);
                                regattribute=Mfunction.trimall(regattribute).ToLower ();
                                // A temporary Signal carries only the name, so that
                                // getSubTileIndexbySignalName can find the subtile holding that
                                // signal.
                                Signal sl=new Signal ();
                                sl.Name =regtileName;
                                int subtileindex=sl.getSubTileIndexbySignalName (tileworking);
                                // Only an index above 0 takes the subtile path. An index of 0 or
                                // below falls back to the tile's own signal list.
                                if (subtileindex > 0)
                                {
                                    // A name not found in that subtile makes the operand 0 instead
                                    // of trying other lookups.
                                    int sindex = tileworking.existSignalinSubtile(sl.Name, tileworking.subTiles[subtileindex]);
                                    if (sindex >= 0)
                                    {
                                        sl = tileworking.subTiles[subtileindex].signals.items[sindex];
                                        switch (regattribute)
                                        {
                                            case "delayon":
                                                // With state 1 before the trigger and power on,
                                                // delayon is 0. Otherwise it is
                                                // GetSignalDelayOn.
                                                if(string.Compare(sl.StateBeforeTrigger,"1")==0 && Globals.PowerOn==true )
                                                {
                                                    Wellpart[i] = (0).ToString();
                                                }
                                                else
                                                {
                                                    // The timing value is read through tileworking by
                                                    // name even when the signal was found in a subtile.
                                                    Wellpart[i] = (tileworking.GetSignalDelayOn(sl.Name)).ToString();
                                                }
                                                break;
                                            case "delayoff":
                                                Wellpart[i] = (tileworking.GetSignalDelayOff(sl.Name)).ToString();
                                                break;
                                            case "pulseon":
                                                Wellpart[i] = (tileworking.GetSignalPulseOn(sl.Name)).ToString();
                                                break;
                                            case "pulseoff":
                                                Wellpart[i] = (tileworking.GetSignalPulseOff(sl.Name)).ToString();
                                                break;
                                            default :
                                                Wellpart[i] = (0).ToString();
                                                break ;
                                        }
                                    }
                                    else
                                    {
                                        Wellpart[i] = (0).ToString();
                                    }
                                }
                                else
                                {
                                    // Tile-level lookup. If no signal has this name, the token
                                    // falls through to register bits.
                                    int sindex = tileworking.existSignal(sl.Name);
                                    if (sindex >= 0)
                                    {
                                        sl = tileworking.signals.items[sindex];
                                        switch (regattribute)
                                        {
                                            case "delayon":
                                                if(string.Compare(sl.StateBeforeTrigger,"1")==0 && Globals.PowerOn==true )
                                                {
                                                    Wellpart[i] = (0).ToString();
                                                }
                                                else
                                                {
                                                    Wellpart[i] = (tileworking.GetSignalDelayOn(sl.Name)).ToString();
                                                }
                                                break;
                                            case "delayoff":
                                                Wellpart[i] = (tileworking.GetSignalDelayOff(sl.Name)).ToString();
                                                break;
                                            case "pulseon":
                                                Wellpart[i] = (tileworking.GetSignalPulseOn(sl.Name)).ToString();
                                                break;
                                            case "pulseoff":
                                                Wellpart[i] = (tileworking.GetSignalPulseOff(sl.Name)).ToString();
                                                break;
                                            default:
                                                Wellpart[i] = (0).ToString();
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // The whole dotted token, not just the part before the
                                        // dot, is passed to getbit here.
                                        Sbits sb = new Sbits();
                                        tileworking.Summary.getbit(Wellpart[i], ref  sb);
                                        if (sb != null && sb.Count > 0)
                                        {
                                            Wellpart[i] = (GetBitsvalue(sb)).ToString();
                                            continue ;
                                        }
                                        
                                        MessageBox.Show(v + "The key word is invalid!");

                                    }

                                }

                            }
                            else
                            {
                                // Tokens without a dot are resolved as in Calculate_cips: a signal
                                // result first, then register bits.
                                Signal sl = tileworking.signals.getVarial(Wellpart[i]);
                                if (sl != null)
                                {
                                    Wellpart[i] = tileworking.GetSignalResult(Wellpart[i]);
                                    continue;
                                }


                                Sbits sb = new Sbits();
                                tileworking.Summary.getbit(Wellpart[i], ref  sb);
                                if (sb != null && sb.Count > 0)
                                {
                                    Wellpart[i] = (GetBitsvalue(sb)).ToString();
                                    continue;
                                }

                                MessageBox.Show(v + "The key word is invalid!");



                            }

                        }
                    }
                }
            }
            return Conversions.ToDouble(MMath.Calcs.Eval(Mfunction.trimall(string.Join("", Wellpart.ToArray()))));
        }
        /// <summary>
        /// Same lookups as CalculateTiming_cips with two differences. Operands are not passed
        /// through Varies or KeyShares. delayon always uses GetSignalDelayOn, whatever
        /// StateBeforeTrigger or Globals.PowerOn hold.
        /// </summary>
        public static double CalculateTextOut_cips(string v, TileBLO tileworking, TilesBLO tilesBuf)
        {
            List<string> Wellpart = new List<string>();
            Wellpart = Modules.SplitString2Varial(Mfunction.trimall(v));
            for (int i = 0; i <= (Wellpart.Count - 1); i++)
            {
                if (Wellpart[i].Length == 1)
                {
                    continue;
                }
                string item = Wellpart[i];
                bool isFunc = isFunction(ref item);
                Wellpart[i] = item;
                if ((isFunc == false))
                {
                    if (IsNumber(Wellpart[i]))
                    {

                    }
                    else
                    {
                        if (IsHex(Wellpart[i]))
                        {
                            Wellpart[i] = (HEX_TO_LONG(Wellpart[i])).ToString();
                            continue;
                        }
                        if ((IsNumber(Wellpart[i]) == false))
                        {
                            if (IsHex(Wellpart[i]))
                            {
                                Wellpart[i] = (HEX_TO_LONG(Wellpart[i])).ToString();
                                continue;
                            }
                            int mIndex = -1;
                            mIndex = Strings.InStr(Wellpart[i], ".");
                            if (mIndex > 0)
                            {
                                // Splits "name.attr" at the first dot. Any further dots stay in
                                // the attribute part, which then matches no case and gives 0.
                                string regtileName = Strings.Mid(Wellpart[i], 1, mIndex - 1);
                                string regattribute = Strings.Mid(Wellpart[i], mIndex + 1);
                                regattribute = Mfunction.trimall(regattribute).ToLower();
                                Signal sl = new Signal();
                                sl.Name = regtileName;
                                int subtileindex = sl.getSubTileIndexbySignalName(tileworking);
                                if (subtileindex > 0)
                                {
                                    int sindex = tileworking.existSignalinSubtile(sl.Name, tileworking.subTiles[subtileindex]);
                                    if (sindex >= 0)
                                    {
                                        sl = tileworking.subTiles[subtileindex].signals.items[sindex];
                                        switch (regattribute)
                                        {
                                            case "delayon":
                                                Wellpart[i] = (tileworking.GetSignalDelayOn(sl.Name)).ToString();
                                                break;
                                            case "delayoff":
                                                Wellpart[i] = (tileworking.GetSignalDelayOff(sl.Name)).ToString();
                                                break;
                                            case "pulseon":
                                                Wellpart[i] = (tileworking.GetSignalPulseOn(sl.Name)).ToString();
                                                break;
                                            case "pulseoff":
                                                Wellpart[i] = (tileworking.GetSignalPulseOff(sl.Name)).ToString();
                                                break;
                                            default:
                                                Wellpart[i] = (0).ToString();
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        Wellpart[i] = (0).ToString();
                                    }
                                }
                                else
                                {
                                    int sindex =tileworking.existSignal(sl.Name);
                                    if (sindex >= 0)
                                    {
                                        sl = tileworking.signals.items[sindex];
                                        switch (regattribute)
                                        {
                                            case "delayon":
                                                Wellpart[i] = (tileworking.GetSignalDelayOn(sl.Name)).ToString();
                                                break;
                                            case "delayoff":
                                                Wellpart[i] = (tileworking.GetSignalDelayOff(sl.Name)).ToString();
                                                break;
                                            case "pulseon":
                                                Wellpart[i] = (tileworking.GetSignalPulseOn(sl.Name)).ToString();
                                                break;
                                            case "pulseoff":
                                                Wellpart[i] = (tileworking.GetSignalPulseOff(sl.Name)).ToString();
                                                break;
                                            default:
                                                Wellpart[i] = (0).ToString();
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        Sbits sb = new Sbits();
                                        tileworking.Summary.getbit(Wellpart[i], ref  sb);
                                        if (sb != null && sb.Count > 0)
                                        {
                                            Wellpart[i] = (GetBitsvalue(sb)).ToString();
                                            continue;
                                        }
                                        
                                        MessageBox.Show(v + "The key word is invalid!");

                                    }

                                }

                            }
                            else
                            {
                                // The no-dot branch tries the signal result, then register bits,
                                // then shows the message box, all with the token not passed
                                // through any replacement.
                                Signal sl = tileworking.signals.getVarial(Wellpart[i]);
                                if (sl != null)
                                {
                                    Wellpart[i] = tileworking.GetSignalResult(Wellpart[i]);
                                    continue;

                                }




                                Sbits sb = new Sbits();
                                tileworking.Summary.getbit(Wellpart[i], ref  sb);
                                if (sb !=null&& sb.Count > 0)
                                {
                                    Wellpart[i] = (GetBitsvalue(sb)).ToString();
                                    continue;
                                }
                                
                                MessageBox.Show(v + "The key word is invalid!");


                            }

                        }
                    }
                }
            }
            return Conversions.ToDouble(MMath.Calcs.Eval(Mfunction.trimall(string.Join("", Wellpart.ToArray()))));
        }
        /// <summary>
        /// Uppercases the trimmed text, strips one leading "H" or "0X", and parses the rest as hex.
        /// "h1f" and "0x1f" both give 31. Sixteen digits with the top bit set parse as negative, so
        /// FFFFFFFFFFFFFFFF gives -1. Empty, non-hex or overlong text returns 0, so 0 cannot be
        /// told apart from a literal "0".
        /// </summary>
        public static Int64 HEX_TO_LONG(string S)
        {

            S = Strings.UCase(Mfunction.trimall(S));
            try
            {
                // InStr equal to 1 means the prefix must be at the very start. An "H" elsewhere,
                // as in "1H", is left for the parse.
                if (Strings.InStr(S, "H") == 1)
                {
                    S = Strings.Mid(S, 2, Strings.Len(S) - 1);
                }
                else
                    if (Strings.InStr(S, "0X") == 1)
                    {
                        S = Strings.Mid(S, 3, Strings.Len(S) - 2);
                    }
                return Int64.Parse(S, System.Globalization.NumberStyles.HexNumber);

            }
            catch (Exception ex)
            {
                return 0;
            }

        }
        /// <summary>
        /// Treats the first bit in the list as most significant. For bits read as 1, 0, 1 the value
        /// goes 1, then 2, then 5. An empty list gives 0.
        /// </summary>
        public static int GetBitsvalue(Sbits bits)
        {
            int val = 0;
            for (int i = 0; i <= (bits.Count - 1); i++)
            {
                val = val * 2 + GetBitValue(bits.Item[i].TileIndex, bits.Item[i].RegisterIndex,bits.Item[i].BitIndex );

            }
            return val;
        }
        /// <summary>
        /// Tests one bit of a register value in the summary of tile TileIndex. The mask is 2 raised
        /// to bitindex, so bitindex 3 tests the bit worth 8. The result is 1 or 0.
        /// </summary>
        public static byte GetBitValue(int TileIndex, int rindex, int bitindex)
        {
            if ((Globals.TileBuf.Item[TileIndex].Summary[rindex] & (long)Math.Round(Math.Pow(2, bitindex))) != 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }
        /// <summary>
        /// Builds a value only from bits whose registerMark entry is false, still first bit most
        /// significant. For bit values 1, 1, 1 with marks true, false, true, only the middle bit
        /// counts and the result is 1.
        /// </summary>
        public static int GetBitsvaluewithoutmark(Sbits bits)
        {
            int val = 0;
            for (int i = 0; i <= (bits.Count - 1); i++)
            {
                if (Globals.TileBuf.Item[bits.Item[i].TileIndex].Summary.registerMark[bits.Item[i].RegisterIndex].BitIndex[bits.Item[i].BitIndex ] == true)
                {
                    continue;
                }
                val = val * 2 + GetBitValue(bits.Item[i].TileIndex, bits.Item[i].RegisterIndex, bits.Item[i].BitIndex);

            }
            return val;
        }



        /// <summary>
        /// Keeps the value of marked bits, while each unmarked bit still shifts but adds 0, so
        /// every bit keeps its position. With the same example, 1, 1, 1 with marks true, false,
        /// true gives binary 101, which is 5.
        /// </summary>
        public static int GetValueMarkBits(Sbits bits)
        {
            int val = 0;
            for (int i = 0; i <= (bits.Count - 1); i++)
            {
                if (Globals.TileBuf.Item[bits.Item[i].TileIndex].Summary.registerMark[bits.Item[i].RegisterIndex].BitIndex[bits.Item[i].BitIndex] == true)
                {
                    val = val * 2 + GetBitValue(bits.Item[i].TileIndex, bits.Item[i].RegisterIndex, bits.Item[i].BitIndex);
                }
                else
                {
                    val = val * 2;
                }


            }
            return val;
        }
       
    }
}
