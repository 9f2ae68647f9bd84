/*
 * Keeps one tile's register bytes and the WinForms controls that edit them in step. setup walks
 * the tile's registers and builds one CtrByte per byte, plus the per-bit name and mark tables.
 * SetSetting, Setinput, SetOutput and SetSettingOptions then turn module definitions into
 * comboboxes whose items map to groups of register bits found by name through getbit. A combobox
 * change writes its bits into the owning tile's bytes through the Registervalue indexer
 * (Setbitarr), which calls SetEventChange and raises Data_changed; UpdateAllCombo then reads every
 * tile's bytes back into every combobox. While code sets selections, ENABLE_TOCODING and
 * Globals.EnEventIndexChange are cleared so the change handlers do not write back again; bit names
 * are looked up in the summaries in Globals.TileBuf, so those summaries need setup first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Threading;


namespace GARVOVAN
{
    /// <summary>
    /// One instance per tile. It holds that tile's flat byte list, its combobox arrays and the
    /// guard flag that its handlers check before writing.
    /// </summary>
    public class ClsTilesummary
    {
        #region " member variables "
        /// <summary>
        /// Raised only by SetEventChange, and only when Count is above zero, so a tile with no
        /// register bytes never raises it.
        /// </summary>
        public event Data_changedEventHandler Data_changed;

        /// <summary>
        /// All four arrays have Count entries in CtrBytes order: address as a hex string from
        /// Mfunction.Hexval, byte value, device group ID (0 when the byte has no group) and
        /// expansion byte.
        /// </summary>
        public delegate void Data_changedEventHandler(string[] address , byte[] value , byte[] grpID , byte[] expansion);
        //Generate  registeraddr and registervalue event

        private TileBLO Tile;

        public string name;
        /// <summary>
        /// One entry per control byte, eight flags each. SetSetting sets a flag to true for every
        /// bit a settings combo drives, on whichever tile owns the bit, and ConfigToCombo holds
        /// those bits fixed when it lists input and output choices.
        /// </summary>
        public SMark[] registerMark;

        public struct SMark
        {
            /// <summary>
            /// Indexed by bit position 0..7 within the byte.
            /// </summary>
            public bool[] BitIndex;
        }

        /// <summary>
        /// After setup this is the number of control bytes. While setup's first loop runs it holds
        /// the last index instead, which is why it starts at -1 and gets one final increment.
        /// </summary>
        public int Count; // for register buffer individual
        /// <summary>
        /// Flat across all registers: the bytes of register 0, then those of register 1, and so on.
        /// Every loop in this class that walks registers and bytes in that order relies on the
        /// position matching this array.
        /// </summary>
        public CtrByte[] CtrBytes; // ctrbyte for register buffer individualb

        /// <summary>
        /// One Combos per module, each with a size (last used index, -1 when empty) and an lx array
        /// of Combo entries.
        /// </summary>
        public Combos[] ComboSetting; // combo for option on setting tab
        public Combos[] comboInput; // combo for input on ecc bel
        public Combos[] ComboOutput; // combo for output on ecc bel

        /// <summary>
        /// Re-entrancy guard. Code clears it while it pushes values into controls or bytes, so that
        /// SelectedIndexChanged handlers and CtrbyteToCombo ignore those programmatic changes; it
        /// is set again afterwards.
        /// </summary>
        public bool ENABLE_TOCODING;
        /// <summary>
        /// One entry per module, taken from the tile's module options by SetSettingOptions rather
        /// than built here.
        /// </summary>
        public options[] ComboOptions; // combo for option on options tab
        public List<ExpandPanel> Expandpanels = new List<ExpandPanel>();

        // event right click
        public event RightClickEventHandler RightClick;
        /// <summary>
        /// Relayed unchanged from the CtrByte that was right-clicked; index is that byte's position
        /// in CtrBytes.
        /// </summary>
        public delegate void RightClickEventHandler(int index , int x , int y);

        // event unselected
        public event UnSelectedEventHandler UnSelected;
        public delegate void UnSelectedEventHandler();
        #endregion

        #region 'event' 
        /// <summary>
        /// Wired to every CtrByte's RightClick in setup, so any byte's right-click reaches
        /// subscribers of this summary.
        /// </summary>
        private void Right_Click(int index , int x , int y)
        {
            if (RightClick != null)
            {
                RightClick(index, x, y);
            }
        }


        /// <summary>
        /// Wired to every CtrByte's UnSelecteted event in setup and passed on as UnSelected.
        /// </summary>
        private void Un_Selected()
        {
            if (UnSelected != null)
            {
                UnSelected();
            }
        }
        #endregion

        #region " constructor "
        /// <summary>
        /// Only stores the tile and its name. No controls exist yet: setup must run before the
        /// indexer, marks or combo builders are used.
        /// </summary>
        public ClsTilesummary(TileBLO a)
        {
            ENABLE_TOCODING = true;
            Tile = a;
            name = a.name;
        }
        #endregion

        #region " properties "

        /// <summary>
        /// Exposed under the name Registervalue. Reads outside 0..Count-1 return 0 and writes there
        /// are ignored, so a Count of 0 makes every index read as 0.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Registervalue")]
        public byte this[int index]
        {
            get
            {
                if (index >= 0 && index < Count)
                {
                    return CtrBytes[index].value;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (index >= 0 && index < Count)
                {
                    // Writing the value a byte already holds does nothing, so callers such as
                    // Setbitarr cause a change event only when a bit really flips.
                    if (value != CtrBytes[index].value)
                    {
                        CtrBytes[index].value = value;
                        // Rebuilds and publishes the whole tile's arrays, not just this byte, each
                        // time one byte changes.
                        SetEventChange();
                    }
                }
            }
        }



        /// <summary>
        /// Romark is a bit mask built in setup: bit n is set when bit n of the byte has type 3.
        /// Out-of-range indexes read as 0.
        /// </summary>
        public byte get_Mark(int index)
        {
          if(index>=0 && index < Count)
            {
                return CtrBytes[index].Romark;
            }
          else
            {
                return 0;
            }
        }

        /// <summary>
        /// Out-of-range indexes are silently ignored, like the indexer's setter.
        /// </summary>
        public void set_Mark(int index, byte value)
        {
            if (index >= 0 && index < Count)
            {
                CtrBytes[index].Romark = value;
            }
        }
        #endregion

        #region "methob create "

        /// <summary>
        /// Pushes Globals.ProductLevel into every control byte. With Count 0 the loop runs zero
        /// times.
        /// </summary>
        public void SetLevel()
        {
            int x, i;


            x = (Count - 1);
            var loopTo = x;
            for (i = 0; i <= loopTo; i++)
            {

                CtrBytes[i].SetLevel(Globals.ProductLevel);
            }

        }
        /// <summary>
        /// Places this tile's comboboxes into the shared global panels. Two-column layout when
        /// Globals.GraphSignal is 0; otherwise one column for settings and row layout through
        /// SetGuide for inputs and outputs.
        /// </summary>
        public void SetCombos()
        {
            System.Windows.Forms.Panel pan;

            if (Globals.GraphSignal == 0)
            {
                // Settings and options are laid out only while tab 1 of the main form is selected,
                // whereas inputs and outputs are always laid out.
                if ((My.MyProject.Forms.Frmmain.Tabmain.SelectedIndex == 1))
                {
                    pan = Globals.pansetting;
                    Globals.setSettings_2Col(ref ComboSetting, ref ComboOptions, ref pan);
                }
                pan = Globals.PanInput;
                Globals.setSettings_2Col(ref comboInput, ref pan, true);
                pan = Globals.PanOutput;
                Globals.setSettings_2Col(ref ComboOutput, ref pan, true);
            }
            else
            {
                if ((My.MyProject.Forms.Frmmain.Tabmain.SelectedIndex == 1))
                {
                    pan = Globals.pansetting;
                    Globals.setSettings_1Col(ref ComboSetting, ref ComboOptions, ref pan);
                }

                pan = Globals.PanInput;
                SetGuide(ref comboInput, ref pan, TypeControl.ComboInput);
                pan = Globals.PanOutput;
                SetGuide(ref ComboOutput, ref pan, TypeControl.ComboOutput);
            }

            // The single | evaluates both sides; either the Network5G instrument or display level
            // 0 is enough.
            if ((Globals.Instrument == Globals.InstrumentType.Network5G | Globals.glbDisplayLevel == 0))
            {
                // Works on the current tile's options from Globals.TileCurrent, whichever summary
                // this call is made on.
                setVisibleSubOption(ref Globals.TileCurrent.Summary.ComboOptions, Globals.TileCurrent.Summary.Tile);
            }
        }

        /// <summary>
        /// Runs three walks over the same register and byte order. The first creates the CtrBytes,
        /// the second fills bit names, sub-bit names and access levels, and the third builds
        /// registerMark and the Romark masks. Each walk keeps its own running byte index, which
        /// only lines up with CtrBytes because the order is identical.
        /// </summary>
        public void setup()
        {
            RegisterBLO objRegister;
            int i, bytecount, index_byte, index_bit;
            bool rfu;
            int index;

            // make object control ctrbyte
            index_byte = 0;
            // Starting at -1 lets the pre-increment give index 0. Example: registers with 3 and 1
            // bytes leave Count at 3 after the loop; the increment after it makes it 4, the true
            // byte count.
            Count = -1;
            var loopTo = (Tile.registers.Count - 1);
            for (index = 0; index <= loopTo; index++)
            {
                objRegister = Tile.registers.Item[index];
                var loopTo1 = (objRegister.Bytes.count - 1);
                for (bytecount = 0; bytecount <= loopTo1; bytecount++)
                {
                    Count += 1;
                    // Grows the array by one slot per byte and keeps the entries already made.
                    Array.Resize(ref CtrBytes, (Count + 1));
                    CtrBytes[Count] = new CtrByte();
                    // Byte edits, right-clicks and deselection from every control byte are routed
                    // through this summary.
                    CtrBytes[Count].Data_changed += CtrbyteToCombo;
                    CtrBytes[Count].RightClick += Right_Click;
                    CtrBytes[Count].UnSelecteted += Un_Selected;
                    CtrBytes[Count].Index = Count;
                    CtrBytes[Count].deviceGroup = Tile.tileDeviceGroup;
                    CtrBytes[Count].displaylevel = objRegister.Bytes.Item[bytecount].displaylevel;
                    CtrBytes[Count].expansion = objRegister.Bytes.Item[bytecount].expansion;
                    // The byte address is narrowed to byte for the control.
                    CtrBytes[Count].address = (byte)objRegister.Bytes.Item[bytecount].address;
                    CtrBytes[Count].Bytename = objRegister.Bytes.Item[bytecount].name;

                }
                objRegister = null;
            }

            // count bitcontrol !
            Count += 1;

            // make object bitcontrol
            if (Count > 0)
            {
                // Reset to -1 so that the increment at the top of each byte gives 0 for the first
                // byte, matching CtrBytes.
                index_byte = -1;
                var loopTo2 = (Tile.registers.Count - 1);
                for (index = 0; index <= loopTo2; index++)
                {
                    var qqq = Tile.registers.Item[index];
                    var loopTo3 = (qqq.Bytes.count - 1);
                    for (bytecount = 0; bytecount <= loopTo3; bytecount++)
                    {
                        index_byte += 1;
                        if ((qqq.Bytes.Item[bytecount].bits.count > 0))
                        {
                            var loopTo4 = (qqq.Bytes.Item[bytecount].bits.count - 1);
                            for (index_bit = 0; index_bit <= loopTo4; index_bit++)
                            {
                                // A bit with Access 1 is labelled RFU unless
                                // Globals.glb_stt_unlock is set. lstSubBitName still receives the
                                // real bit name, so name lookups in GetPosSingleBit find such bits
                                // whatever label is shown.
                                rfu = ((qqq.Bytes.Item[bytecount].bits.Item[index_bit].Access == 1) & !Globals.glb_stt_unlock);
                                if (rfu == true)
                                {
                                    CtrBytes[index_byte].set_Bitname(index_bit, "RFU");
                                }
                                else
                                {
                                    CtrBytes[index_byte].set_Bitname(index_bit, qqq.Bytes.Item[bytecount].bits.Item[index_bit].name);
                                }

                                // list sub name
                                CtrBytes[index_byte].lstSubBitName.Add(qqq.Bytes.Item[bytecount].bits.Item[index_bit].name);

                            }
                        }
                        // The byte's access value becomes the control's Level, narrowed to byte.
                        CtrBytes[index_byte].Level = (byte)Tile.registers.Item[index].Bytes.Item[bytecount].access;
                    }
                    qqq = null;
                }

                if (Count > 0)
                {
                    // Sized Count so registerMark lines up with CtrBytes; each entry gets a fresh
                    // eight-flag array before any flag is set.
                    registerMark = new SMark[Count - 1 + 1];
                    var loopTo5 = Count - 1;
                    for (i = 0; i <= loopTo5; i++)
                    {
                        registerMark[i] = new SMark();
                        registerMark[i].BitIndex = new bool[8];
                    }
                    index_byte = -1;
                    var loopTo6 = (Tile.registers.Count - 1);
                    for (i = 0; i <= loopTo6; i++)
                    {
                        var loopTo7 = (Tile.registers.Item[i].Bytes.count - 1);
                        for (bytecount = 0; bytecount <= loopTo7; bytecount++)
                        {
                            index_byte += 1;
                            // Clears the mask first so the loop below only ORs in bits of type 3.
                            set_Mark(index_byte, 0);
                            // list mark blue var 
                            var loopTo8 = (Tile.registers.Item[i].Bytes.Item[bytecount].bits.count - 1);
                            for (index_bit = 0; index_bit <= loopTo8; index_bit++)
                            {
                                BitBLO bit;
                                bit = Tile.registers.Item[i].Bytes.Item[bytecount].bits.Item[index_bit];
                                // lst mark blue var
                                if (Conversion.Val(bit.type) == 3)
                                {
                                    // ORs 2 to the power of the bit position into the mask.
                                    // Example: bits 0 and 2 of type 3 give 1 | 4 = 5.
                                    set_Mark(index_byte, (byte)(get_Mark(index_byte) | (long)Math.Round(Conversion.Int(Math.Pow(2, index_bit)))));
                                }
                                bit = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the register bitmap panel: levels are refreshed, the panel is emptied, and the
        /// control bytes visible at Globals.glbDisplayLevel are added to a scrolling flow panel
        /// that fills it. Layout is suspended for the whole rebuild so the panel is laid out once,
        /// not after each add.
        /// </summary>
        public void SetGuide()
        {
            int sudu = 5;
            Globals.BitMappan.SuspendLayout();
            SetLevel();
            Globals.BitMappan.Controls.Clear();
            if (Count > 0)
            {
                // flowpanel 

                FlowLayoutPanel pan_container;
                pan_container = new FlowLayoutPanel();
                pan_container.AutoScroll = true;
                pan_container.Dock = DockStyle.Fill;
                pan_container.Margin = new Padding(20);
                Globals.BitMappan.Controls.Add(pan_container);

                // Column count for the current panel width.
                int column = (int) CalculteColumnPanelBitmap(pan_container, new UserControl_PositionBit(), new CtrByte());

                // ------------------------------------
                var a = -1;

                // ctrbyte add panel
                var list_index = new List<int>();
                {
                    var loopTo9 = (Count - 1);
                    for (var i = 0; i <= loopTo9; i++)
                    {
                        // Only bytes whose display level for the global level is non-zero are
                        // kept, in CtrBytes order.
                        if ((CtrBytes[i].Get_Display_Level(Globals.glbDisplayLevel) != 0))
                        {
                            a += 1;
                            list_index.Add(i);
                        }
                    }
                }

                // ble tile
                pan_container.SuspendLayout();
                {
                    var loopTo10 = (list_index.Count - 1);
                    for (var i = 0; i <= loopTo10; i++)
                    {
                        // The last visible byte gets a 40 px bottom margin for the FrontEnd
                        // instrument or the Signals diagram; every other byte gets only a 5 px
                        // left margin.
                        if (i == (list_index.Count - 1) & Globals.Instrument == Globals.InstrumentType.FrontEnd)
                        {
                            CtrBytes[list_index[i]].Margin = new Padding(sudu, 0, 0, 40);
                        }
                        else if (i == (list_index.Count - 1) & Globals.GraphSignal == Globals.DiagramType.Signals)
                        {
                            CtrBytes[list_index[i]].Margin = new Padding(sudu, 0, 0, 40);
                        }
                        else
                        {
                            CtrBytes[list_index[i]].Margin = new Padding(sudu, 0, 0, 0);
                        }


                        pan_container.Controls.Add(CtrBytes[list_index[i]]);
                    }
                }
                pan_container.ResumeLayout();
            }
            Globals.BitMappan.ResumeLayout();
        }

        /// <summary>
        /// Columns = floor((panel width - width of ctr0) / width of ctrx), capped at 8 and raised
        /// to at least 4 for FrontEnd or 2 otherwise. Example: 900 px panel, 100 px ctr0, 150 px
        /// ctrx gives floor(800 / 150) = 5, which stays 5. Any exception gives 4.
        /// </summary>
        int CalculteColumnPanelBitmap(FlowLayoutPanel pan_container, Control ctr0, Control ctrx)
        {
            try
            {
                var withBlock = pan_container;
                var panwidth = withBlock.Width;
                return (int)Math.Round(Math.Max(Math.Min(Math.Floor((Conversion.Val(panwidth) - ctr0.Width) / ctrx.Width), 8), Conversions.ToDouble(Interaction.IIf(Globals.Instrument == Globals.InstrumentType.FrontEnd, 4, 2))));
            }
            catch (Exception ex)
            {
                return 4;
            }
        }
        /// <summary>
        /// Does nothing while the guard is down. Otherwise it publishes the tile's bytes and, when
        /// update equals true (default), refreshes every tile's comboboxes. SetArrayByte passes
        /// false to publish only.
        /// </summary>
        public void CodingToCombo([System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(true)] object update)
        {
            if ((!ENABLE_TOCODING))
            {
                return;
            }

            // Guard is down during both steps so the SelectedIndexChanged handlers and
            // CtrbyteToCombo ignore the changes these steps cause.
            ENABLE_TOCODING = false;
            SetEventChange();
            // VB object comparison, so a boxed true or anything that compares equal to true
            // selects the full refresh.
            if (Operators.ConditionalCompareObjectEqual(update, true, false))
            {
                UpdateAllCombo();
            }

            ENABLE_TOCODING = true;
        }

        /// <summary>
        /// Handler for every CtrByte's Data_changed. It flags Globals.CtrByteChange and republishes
        /// the tile's bytes, but does not refresh comboboxes; UpdateAllCombo clears the flag when
        /// it next runs.
        /// </summary>
        void CtrbyteToCombo()
        {
                if ((!ENABLE_TOCODING))
                {
                    return;
                }

                Globals.CtrByteChange = true;
                ENABLE_TOCODING = false;
                SetEventChange();
                ENABLE_TOCODING = true;
        }


        /// <summary>
        /// Publishes the bytes and refreshes all comboboxes in one call.
        /// </summary>
        public void registertoall()
        {
            CodingToCombo(true);
        }

        /// <summary>
        /// Turns a comma-separated list of bit references into one flat Sbits list, in list order.
        /// Example: "CTRL[3:1],EN" gives CTRL[3], CTRL[2], CTRL[1], EN. It returns false as soon as
        /// any part fails, with bits holding only the parts before it.
        /// </summary>
        public bool getbit(string name, ref Sbits bits)
        {
            int[] TileIndex;
            int[] RegIndex;
            int[] BitIndex;
            int count = 0;
            int a;
            int i;
            Sbit bitx;
            // Text made only of spaces and tabs counts as empty. It returns false before bits is
            // replaced, so the caller's object is left as it was.
            if ((Operators.CompareString(trimall(name), "", false) == 0))
            {
                return false;
            }

            bits = new Sbits();
            // Split is on commas only; spaces around a part stay and become part of the name
            // looked up.
            var s = Strings.Split(name, ",", -1, CompareMethod.Text);
            TileIndex = new int[1];
            RegIndex = new int[1];
            BitIndex = new int[1];
            bits.Count = 0;
            var loopTo = (s.Length - 1);
            for (a = 0; a <= loopTo; a++)
            {
                if (getarrPosBit(s[a], ref TileIndex, ref RegIndex, ref BitIndex, ref count))
                {
                    // count is the last index, not a length, so the inclusive loop adds count + 1
                    // entries.
                    var loopTo1 = count;
                    for (i = 0; i <= loopTo1; i++)
                    {
                        bits.Count += 1;
                        // bits.Item grows by one entry per bit found.
                        Array.Resize(ref bits.Item, (bits.Count - 1 + 1));
                        bits.Item[bits.Count - 1] = new Sbit();
                        bitx = bits.Item[bits.Count - 1];
                        bitx.BitIndex = BitIndex[i];
                        bitx.RegisterIndex = RegIndex[i];
                        bitx.TileIndex = TileIndex[i];
                    }
                }


                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Parses one reference: an optional "tile." prefix, then "name", "name[n]" or "name[a:b]".
        /// It fills three parallel arrays (tile, byte, bit index) and sets count to the last index
        /// used, or -1 on failure.
        /// </summary>
        public bool getarrPosBit(string name, ref int[] tileindex, ref int[] rindex, ref int[] Bindex, ref int count)
        {
            int i;
            int tileindex1 = 0, rindex1 = 0, bindex1 = 0;
            count = -1;
            string btname;
            btname = "";
            // Text before the first dot is the tile name; without a dot the reference is to this
            // summary's own tile.
            if ((Strings.InStr(name, Conversions.ToString('.'), CompareMethod.Binary) != 0))
            {
                i = Strings.InStr(name, Conversions.ToString('.'), CompareMethod.Binary);
                btname = Strings.Mid(name, 1, i - 1);
                name = Strings.Mid(name, i + 1);
            }
            else
            {
                btname = Tile.name;
            }

            i = Strings.InStr(name, "[", CompareMethod.Text);
            // A '[' counts only when it is neither the first nor the last character; "[3]" or "X["
            // are looked up whole as a plain bit name by the last branch.
            if (i > 1 & i < Strings.Len(name))
            {
                string namex;
                namex = Strings.Mid(name, 1, i - 1);
                // Keeps everything after the '['.
                name = Strings.Mid(name, i + 1, Strings.Len(name) - i);
                i = Strings.InStr(name, "]", CompareMethod.Text);
                // A ']' right after '[' as in "X[]" makes the whole reference fail.
                if (i > 1)
                {
                    name = Strings.Mid(name, 1, i - 1);
                    i = Strings.InStr(name, Conversions.ToString(':'), CompareMethod.Text);
                    // A colon with digits on both sides means a range; "X[:3]" is not a range and
                    // is looked up as the single name "X[:3]".
                    if (i > 1 & i < Strings.Len(name))
                    {
                        int start, end;
                        // Conversion.Val reads a leading number and gives 0 for text with none.
                        start = (int)Math.Round(Conversion.Val(Strings.Mid(name, 1, i - 1)));
                        end = (int)Math.Round(Conversion.Val(Strings.Mid(name, i + 1, Strings.Len(name) - i)));
                        // Bounds are put in descending order. Example: "X[0:2]" becomes start 2,
                        // end 0, giving X[2], X[1], X[0] with count 2.
                        if (start < end)
                        {
                            i = start;
                            start = end;
                            end = i;
                        }

                        count = -1;
                        for (i = start; i >= end; i--)
                        {
                            count += 1;
                            // The name is rebuilt from the integer, so "X[03:01]" is looked up as
                            // X[3], X[2], X[1].
                            name = namex + "[" + i + "]";
                            // The first bit that cannot be found fails the whole reference; the
                            // arrays keep whatever they held up to then.
                            if (!GetPosSingleBit(btname, name, ref tileindex1, ref rindex1, ref bindex1))
                            {
                                return false;
                            }

                            Array.Resize(ref tileindex, count + 1);
                            Array.Resize(ref rindex, count + 1);
                            Array.Resize(ref Bindex, count + 1);
                            tileindex[count] = tileindex1;
                            rindex[count] = rindex1;
                            Bindex[count] = bindex1;
                        }
                    }
                    else
                    {
                        count = 0;
                        // A single index keeps its original text, so "X[03]" is looked up as
                        // "X[03]", unlike the range branch.
                        name = namex + "[" + name + "]";
                        if (GetPosSingleBit(btname, name, ref tileindex1, ref rindex1, ref bindex1) == false)
                        {
                            return false;
                        }
                        else
                        {
                            tileindex = new int[1];
                            rindex = new int[1];
                            Bindex = new int[1];
                            tileindex[0] = tileindex1;
                            rindex[0] = rindex1;
                            Bindex[0] = bindex1;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // No usable brackets: the whole remaining text is one bit name, giving count 0
                // when found.
                tileindex = new int[1];
                rindex = new int[1];
                Bindex = new int[1];
                if (GetPosSingleBit(btname, name, ref tileindex1, ref rindex1, ref bindex1))
                {
                    count = 0;
                    tileindex[0] = tileindex1;
                    rindex[0] = rindex1;
                    Bindex[0] = bindex1;
                }
                else
                {
                    return false;
                }
            }

            // name & colom or name & [num:num]
            return true;
        }
        /// <summary>
        /// Resolves one bit name to tile, byte and bit indexes. The tile is found by name, and then
        /// the first byte whose sub-bit names match, searched in byte order and then bit order
        /// 0..7, gives rindex and bindex.
        /// </summary>
        public bool GetPosSingleBit(string tilename, string name, ref int tileindex, ref int rindex, ref int bindex)
        {
            // With an empty tile name, or a name no tile matches, tileindex keeps the value passed
            // in.
            if ((Operators.CompareString(tilename, "", false) != 0))
            {
                var loopTo = (Globals.TileBuf.Item.Count - 1);
                for (var i = 0; i <= loopTo; i++)
                {
                    // The loop does not stop at a match, so with duplicate tile names the last one
                    // wins.
                    if (Mfunction.Compare(tilename, Globals.TileBuf.Item[i].name))
                    {
                        tileindex = i;
                    }
                }
            }
            // Reads the resolved tile's own summary, so that tile's setup must already have filled
            // CtrBytes and lstSubBitName.
            var g = Globals.TileBuf.Item[tileindex].Summary;
            if (g.Count > 0)
            {
                var loopTo1 = (g.Count - 1);
                for (var i = 0; i <= loopTo1; i++)
                {
                    // The position in lstSubBitName is the bit position, because setup adds
                    // sub-bit names in bit order.
                    for (var j = 0; j <= 7; j++)
                    {
                        if (Mfunction.Compare(name, g.CtrBytes[i].lstSubBitName[j]))
                        {
                            rindex = i;
                            bindex = j;
                            return true;
                        }
                    }
                }
            }
            // Not found: rindex and bindex keep what they held.
            return false;
        }
        /// <summary>
        /// Ignores spaces, tabs and case: "Bus A" equals "busa".
        /// </summary>
        public bool compareString(string value1, string value2)
        {
            if ((Operators.CompareString(trimallandLcase(value1), trimallandLcase(value2), false) == 0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every space and tab, inside the text as well as at its ends.
        /// </summary>
        public string trimall(string value)
        {
            value = Strings.Replace(value, "\t", "", 1, -1, CompareMethod.Binary);
            value = Strings.Replace(value, " ", "", 1, -1, CompareMethod.Binary);
            string a = value;
            return a;
        }

        /// <summary>
        /// Same as trimall, then lower-cased.
        /// </summary>
        public string trimallandLcase(string value)
        {
            value = Strings.Replace(value, "\t", "", 1, -1, CompareMethod.Binary);
            value = Strings.Replace(value, " ", "", 1, -1, CompareMethod.Binary);
            string a = (Strings.LCase(value));
            return a;
        }
        /// <summary>
        /// Spreads value over the listed bits, most significant first: entry 0 gets bit (Count - 1)
        /// of value and the last entry gets bit 0. Example: bits [A, B, C] and value 5 (101b) set A
        /// = 1, B = 0, C = 1. This is the same order getvaluearr and inc use.
        /// </summary>
        public void Setbitarr(Sbits bits, int value)
        {
            int i;
            i = (bits.Count - 1);
            var n = i;
            var loopTo = i;
            for (var a = 0; a <= loopTo; a++)
            {
                int v;
                byte regbyte;
                // Weight of the value bit that goes into entry a; n is the last entry's index.
                v = (int)Math.Round(Math.Pow(2, n - a));
                // Reads the byte through the owning tile's indexer and clears the target bit with
                // 255 XOR its weight. Example: bit 3 gives 255 ^ 8 = 247.
                regbyte = (byte)(Globals.TileBuf.Item[bits.Item[a].TileIndex].Summary[bits.Item[a].RegisterIndex] & (255L ^ (long)Math.Round(Math.Pow(2, bits.Item[a].BitIndex))));
                if (((value & v) != 0))
                {
                    regbyte = (byte)(regbyte | (long)Math.Round(Math.Pow(2, bits.Item[a].BitIndex)));
                }
                // Writing through the indexer fires that tile's SetEventChange only when the byte
                // changed, so one call can publish once per bit that flips.
                Globals.TileBuf.Item[bits.Item[a].TileIndex].Summary[bits.Item[a].RegisterIndex] = regbyte;
 
            }

        }
        /// <summary>
        /// Builds one settings combobox per setting whose data_select resolves through getbit. Each
        /// one gets its bits, the values from data_value and its label; each bit it uses is marked
        /// in registerMark. Settings that fail to resolve get no combobox, so a combo's position
        /// can differ from its setting's position; SettingIndexOfCombo maps between them.
        /// </summary>
        public void SetSetting()
        {
            int i, j, z;
            string bits;
            SettingsBLO SettingsModule;
            Sbits rw = new Sbits();
            if ((Tile.modules.count > 0))
            {
                ComboSetting = new Combos[(Tile.modules.count - 1 + 1)];
                {
                    var loopTo = (Tile.modules.count - 1);
                    for (i = 0; i <= loopTo; i++)
                    {
                        ComboSetting[i] = new Combos();
                        ComboSetting[i].name = Tile.modules.Item[i].name;
                        // size -1 means the module has no combos yet; each combo added raises it
                        // by one.
                        ComboSetting[i].size = -1;
                    }
                }
            }
            else
            {
                return;
            }

            if ((Tile.modules.count > 0))
            {
                {
                    var loopTo1 = (Tile.modules.count - 1);
                    for (i = 0; i <= loopTo1; i++)
                    {
                        SettingsModule = Tile.modules.Item[i].settings;
                        if ((SettingsModule.count > 0))
                        {
                            var loopTo2 = (SettingsModule.count - 1);
                            for (j = 0; j <= loopTo2; j++)
                            {
                                // rw is shared across the loop; getbit replaces it with a new
                                // Sbits for each non-empty data_select.
                                if (getbit(SettingsModule.Item[j].data_select, ref rw) == true)
                                {
                                    ComboSetting[i].size += 1;
                                    { var lx = ComboSetting[i].lx; Array.Resize(ref lx, ComboSetting[i].size + 1); ComboSetting[i].lx = lx; }
                                    ComboSetting[i].lx[ComboSetting[i].size] = new Combo();
                                    ComboSetting[i].lx[ComboSetting[i].size].bits = new Sbits();
                                    // The combo gets its own copy of the resolved bits.
                                    rw.Copyto(ref ComboSetting[i].lx[ComboSetting[i].size].bits);
                                    ComboSetting[i].lx[ComboSetting[i].size].description = SettingsModule.Item[j].description;
                                    ComboSetting[i].lx[ComboSetting[i].size].Type = SettingsModule.Item[j].Type;
                                    ComboSetting[i].lx[ComboSetting[i].size].displaylevel = SettingsModule.Item[j].displayLevel;
                                    ComboSetting[i].lx[ComboSetting[i].size].visible = SettingsModule.Item[j].visible;
                                    ComboSetting[i].lx[ComboSetting[i].size].index = SettingsModule.Item[j].index;
                                    var loopTo3 = (rw.Count - 1);
                                    for (z = 0; z <= loopTo3; z++)
                                    {
                                        // Marks every bit this setting drives, on whichever tile
                                        // owns it, so ConfigToCombo keeps those bits fixed when it
                                        // lists input and output choices.
                                        Globals.TileBuf.Item[rw.Item[z].TileIndex].Summary.registerMark[rw.Item[z].RegisterIndex].BitIndex[rw.Item[z].BitIndex] = true;
                                    }
                                    ComboSetting[i].lx[ComboSetting[i].size].combo.SuspendLayout();
                                    ComboSetting[i].lx[ComboSetting[i].size].combo.Items.Clear();
                                    // value runs parallel to the combobox items and holds the raw
                                    // data_value text.
                                    Array.Resize(ref ComboSetting[i].lx[ComboSetting[i].size].value, ((SettingsModule.Item[j].data_value.Count - 1) + 1));
                                    // Units become a suffix with a leading space; units that
                                    // contain only spaces give no suffix.
                                    if ((Operators.CompareString(Trimv(SettingsModule.Item[j].units), "", false) != 0))
                                    {
                                        bits = " " + SettingsModule.Item[j].units;
                                    }
                                    else
                                    {
                                        bits = "";
                                    }

                                    var loopTo4 = (SettingsModule.Item[j].data_value.Count - 1);
                                    for (z = 0; z <= loopTo4; z++)
                                    {
                                        // Entries that Mfunction.Compare matches with "NC" are
                                        // shown without the units suffix.
                                        if (Mfunction.Compare(SettingsModule.Item[j].data_value[z], "NC"))
                                        {
                                            ComboSetting[i].lx[ComboSetting[i].size].combo.Items.Add(SettingsModule.Item[j].data_value[z]);
                                        }
                                        else
                                        {
                                            ComboSetting[i].lx[ComboSetting[i].size].combo.Items.Add(SettingsModule.Item[j].data_value[z] + bits);
                                        }

                                        ComboSetting[i].lx[ComboSetting[i].size].value[z] = SettingsModule.Item[j].data_value[z];
                                    }
                                    // The name encodes module and combo position, for example
                                    // "2_0_setting"; Combosetting_Selectedindexchange splits it on
                                    // '_' to find the combo again.
                                    ComboSetting[i].lx[ComboSetting[i].size].combo.Name = Conversions.ToString(i) + "_" + Conversions.ToString(ComboSetting[i].size) + "_setting";
                                    ComboSetting[i].lx[ComboSetting[i].size].label.Text = SettingsModule.Item[j].name;
                                    ComboSetting[i].lx[ComboSetting[i].size].combo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                                    ComboSetting[i].lx[ComboSetting[i].size].combo.AutoCompleteSource = AutoCompleteSource.ListItems;
                                    ComboSetting[i].lx[ComboSetting[i].size].combo.SelectedIndexChanged += Combosetting_Selectedindexchange;
                                    ComboSetting[i].lx[ComboSetting[i].size].combo.ResumeLayout();
                                }
                            }
                        }
                        SettingsModule = null;
                    }
                }
            }
        }

        #region uimodeOptions
        /// <summary>
        /// Setup UI mode for treeview options
        /// </summary>
        /// <param name="Guitype">Ui type linked to the instument type.</param>
        /// <remarks></remarks>
        public void SetSettingOptions(FEGlobal.InstrumentType Guitype = FEGlobal.InstrumentType.Cips)
        {

            // Only the Cips UI type builds anything; any other value returns without change.
            if (Guitype == FEGlobal.InstrumentType.Cips)
            {

                int i, y;
                if ((Tile.modules.count > 0))
                {
                    // One options entry per module. Each slot gets the module's options from the
                    // tile and is renamed to the module name, replacing the new instance and the
                    // index text set just before.
                    ComboOptions = new options[(Tile.modules.count - 1 + 1)];
                    {
                        var loopTo = (Tile.modules.count - 1);
                        for (i = 0; i <= loopTo; i++)
                        {
                            ComboOptions[i] = new options();
                            ComboOptions[i] = Tile.modules.Item[i].options;
                            ComboOptions[i].name = Conversions.ToString(i);
                            ComboOptions[i].name = Tile.modules.Item[i].name;
                        }
                    }
                }
                else
                {
                    return;
                }

                if ((Tile.modules.count > 0))
                {
                    {
                        var loopTo1 = (ComboOptions.Length - 1);
                        for (i = 0; i <= loopTo1; i++)
                        {
                            // For each option item the caption and value list are filled, and so
                            // is every sub-option of every value, before the handlers are
                            // attached.
                            if (ComboOptions[i].items.Count > 0)
                            {
                                var loopTo2 = (ComboOptions[i].items.Count - 1);
                                for (y = 0; y <= loopTo2; y++)
                                {
                                    var opt_c = ComboOptions[i].items[y];
                                    var ucOpt = opt_c.ucOptionCtr;
                                    ucOpt.lblCaption.Text = opt_c.Description;
                                    ucOpt.cbxValues.SuspendLayout();
                                    
                                    {
                                        var loopTo3 = (opt_c.values.items.Count - 1);
                                        for (var z = 0; z <= loopTo3; z++)
                                        {
                                            {
                                                ucOpt.cbxValues.Items.Add(opt_c.values.items[z].Caption);
                                                if ((opt_c.values.items[z].subOptions.items.Count > 0))
                                                {
                                                    {
                                                        var loopTo4 = (opt_c.values.items[z].subOptions.items.Count - 1);
                                                        for (var x = 0; x <= loopTo4; x++)
                                                        {
                                                            {
                                                                opt_c.values.items[z].subOptions.items[x].ucOptionCtr.lblCaption.Text = opt_c.values.items[z].subOptions.items[x].Description;
                                                                opt_c.values.items[z].subOptions.items[x].ucOptionCtr.cbxValues.SuspendLayout();
                                                                {
                                                                    var loopTo5 = (opt_c.values.items[z].subOptions.items[x].values.items.Count - 1);
                                                                    for (var t = 0; t <= loopTo5; t++)
                                                                        opt_c.values.items[z].subOptions.items[x].ucOptionCtr.cbxValues.Items.Add(opt_c.values.items[z].subOptions.items[x].values.items[t].Caption);
                                                                }
                                                                // Sub-option controls are named with five '_' parts
                                                                // (option group, item, value, sub-option,
                                                                // "optionc"), which ComboOptionC_Selectedindexchange
                                                                // tells apart from the three-part top-level names.
                                                                opt_c.values.items[z].subOptions.items[x].ucOptionCtr.cbxValues.Name = Conversions.ToString(i) + "_" + Conversions.ToString(y) + "_" + Conversions.ToString(z) + "_" + Conversions.ToString(x) + "_optionc";
                                                                opt_c.values.items[z].subOptions.items[x].ucOptionCtr.btnUcOptionEntry.Name = Conversions.ToString(i) + "_" + Conversions.ToString(y) + "_" + Conversions.ToString(z) + "_" + Conversions.ToString(x) + "_optionc";
                                                                opt_c.values.items[z].subOptions.items[x].ucOptionCtr.cbxValues.SelectedIndexChanged += ComboOptionC_Selectedindexchange;
                                                                opt_c.values.items[z].subOptions.items[x].ucOptionCtr.cbxValues.ResumeLayout();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Top-level names have three parts, such as "0_4_optionc".
                                    ucOpt.cbxValues.Name = Conversions.ToString(i) + "_" + Conversions.ToString(y) + "_optionc";
                                    ucOpt.btnUcOptionEntry.Name = Conversions.ToString(i) + "_" + Conversions.ToString(y) + "_optionc";
                                    ucOpt.cbxValues.SelectedIndexChanged += ComboOptionC_Selectedindexchange;
                                    ucOpt.cbxValues.ResumeLayout();
                                    // The entry button opens the sub-option dialog for this item.
                                    ucOpt.btnUcOptionEntry.Click += ButtonSubOptionEntry_Clicked;
                                }
                            }
                        }
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Builds one output combobox per output whose bus_select resolves and whose bus count
        /// equals 2 to the power of the number of bits, so every bit pattern names exactly one bus.
        /// Example: 3 bits need exactly 8 buses; any other count skips the output. No bits are
        /// marked here.
        /// </summary>
        public void SetOutput()
        {
            int c, n, v;
            inputsBLO outputsx;
            if ((Tile.modules.count > 0))
            {
                ComboOutput = new Combos[(Tile.modules.count - 1 + 1)];
                {
                    var loopTo = (Tile.modules.count - 1);
                    for (c = 0; c <= loopTo; c++)
                    {
                        ComboOutput[c] = new Combos();
                        ComboOutput[c].name = Tile.modules.Item[c].name;
                        ComboOutput[c].size = -1;
                    }
                }
            }
            else
            {
                return;
            }

            {
                var loopTo1 = (Tile.modules.count - 1);
                for (c = 0; c <= loopTo1; c++)
                {
                    outputsx = Tile.modules.Item[c].outputs;
                    if ((outputsx.count > 0))
                    {
                        var loopTo2 = (outputsx.count - 1);
                        for (n = 0; n <= loopTo2; n++)
                        {
                            Sbits rw = null;
                            rw = new Sbits();
                            if (getbit(outputsx.Item[n].bus_select, ref rw) == true)
                            {
                                // Outputs failing this size check are skipped without any message.
                                if ((Math.Pow(2, rw.Count) == outputsx.Item[n].buses.Count))
                                {
                                    ComboOutput[c].size += 1;
                                    { var lx = ComboOutput[c].lx; Array.Resize(ref lx, ComboOutput[c].size + 1); ComboOutput[c].lx = lx; }
                                    ComboOutput[c].lx[ComboOutput[c].size] = new Combo();
                                    ComboOutput[c].lx[ComboOutput[c].size].bits = new Sbits();
                                    rw.Copyto(ref ComboOutput[c].lx[ComboOutput[c].size].bits);
                                    ComboOutput[c].lx[ComboOutput[c].size].combo.SuspendLayout();
                                    ComboOutput[c].lx[ComboOutput[c].size].combo.Items.Clear();
                                    // value runs parallel to the items: entry v is the bus for bit
                                    // pattern v.
                                    Array.Resize(ref ComboOutput[c].lx[ComboOutput[c].size].value, (outputsx.Item[n].buses.Count - 1 + 1));
                                    {
                                        var loopTo3 = (outputsx.Item[n].buses.Count - 1);
                                        for (v = 0; v <= loopTo3; v++)
                                        {
                                            ComboOutput[c].lx[ComboOutput[c].size].combo.Items.Add(outputsx.Item[n].buses[v]);
                                            ComboOutput[c].lx[ComboOutput[c].size].value[v] = outputsx.Item[n].buses[v];
                                        }
                                    }
                                    // Named "module_position_output" for
                                    // Combooutput_Selectedindexchange to parse.
                                    ComboOutput[c].lx[ComboOutput[c].size].combo.Name = Conversions.ToString(c) + "_" + Conversions.ToString(ComboOutput[c].size) + "_output";
                                    ComboOutput[c].lx[ComboOutput[c].size].label.Text = outputsx.Item[n].name;
                                    ComboOutput[c].lx[ComboOutput[c].size].combo.SelectedIndexChanged += Combooutput_Selectedindexchange;
                                    ComboOutput[c].lx[ComboOutput[c].size].combo.ResumeLayout();
                                }
                            }
                        }
                    }
                    outputsx = null;
                }
            }
        }


        /// <summary>
        /// Same construction as SetOutput for the module inputs, with the same rule that the bus
        /// count equals 2 to the power of the bit count.
        /// </summary>
        public void Setinput()
        {
            int c, n, v;
            inputsBLO inputsx;
            if ((Tile.modules.count > 0))
            {
                comboInput = new Combos[(Tile.modules.count - 1 + 1)];
                {
                    var loopTo = (Tile.modules.count - 1);
                    for (c = 0; c <= loopTo; c++)
                    {
                        comboInput[c] = new Combos();
                        comboInput[c].name = Tile.modules.Item[c].name;
                        comboInput[c].size = -1;
                    }
                }
            }
            else
            {
                return;
            }

            {
                var loopTo1 = (Tile.modules.count - 1);
                for (c = 0; c <= loopTo1; c++)
                {
                    inputsx = Tile.modules.Item[c].inputs;
                    if ((inputsx.count > 0))
                    {
                        var loopTo2 = (inputsx.count - 1);
                        for (n = 0; n <= loopTo2; n++)
                        {
                            Sbits rw = null;
                            rw = new Sbits();
                            if (getbit(inputsx.Item[n].bus_select, ref rw) == true)
                            {
                                // Inputs whose bus count does not match their bit count get no
                                // combobox.
                                if ((Math.Pow(2, rw.Count) == inputsx.Item[n].buses.Count))
                                {
                                    comboInput[c].size += 1;
                                    { var lx = comboInput[c].lx; Array.Resize(ref lx, comboInput[c].size + 1); comboInput[c].lx = lx; }
                                    comboInput[c].lx[comboInput[c].size] = new Combo();
                                    comboInput[c].lx[comboInput[c].size].bits = new Sbits();
                                    rw.Copyto(ref comboInput[c].lx[comboInput[c].size].bits);
                                    comboInput[c].lx[comboInput[c].size].combo.SuspendLayout();
                                    comboInput[c].lx[comboInput[c].size].combo.Items.Clear();
                                    if ((inputsx.Item[n].buses.Count > 0))
                                    {
                                        Array.Resize(ref comboInput[c].lx[comboInput[c].size].value, (inputsx.Item[n].buses.Count - 1 + 1));
                                        {
                                            var loopTo3 = (inputsx.Item[n].buses.Count - 1);
                                            for (v = 0; v <= loopTo3; v++)
                                            {
                                                comboInput[c].lx[comboInput[c].size].combo.Items.Add(inputsx.Item[n].buses[v]);
                                                comboInput[c].lx[comboInput[c].size].value[v] = inputsx.Item[n].buses[v];
                                            }
                                        }
                                    }
                                    // Named "module_position_input" for
                                    // Comboinput_Selectedindexchange to parse.
                                    comboInput[c].lx[comboInput[c].size].combo.Name = Conversions.ToString(c) + "_" + Conversions.ToString(comboInput[c].size) + "_input";
                                    comboInput[c].lx[comboInput[c].size].label.Text = inputsx.Item[n].name;
                                    comboInput[c].lx[comboInput[c].size].combo.SelectedIndexChanged += Comboinput_Selectedindexchange;
                                    comboInput[c].lx[comboInput[c].size].combo.ResumeLayout();
                                }
                            }
                        }
                    }
                    inputsx = null;
                }
            }
        }


        /// <summary>
        /// Loads each byte's default straight into its control, skipping the indexer, so no change
        /// event is raised. The running index follows the same register and byte order as setup.
        /// </summary>
        public void SetRegisterDefaultValues()
        {
            // .value = .ByteDefaultvalue
            int index_vb = -1;
            // Any exception ends the loop; bytes already set keep their defaults and later ones
            // keep their old values.
            try
            {
                {
                    int reigster_counter, byte_couter;
                    var loopTo = (Tile.registers.Count - 1);
                    for (reigster_counter = 0; reigster_counter <= loopTo; reigster_counter++)
                    {
                        {
                            var reg = Tile.registers.Item[reigster_counter];
                            var loopTo1 = (reg.Bytes.count - 1);
                            for (byte_couter = 0; byte_couter <= loopTo1; byte_couter++)
                            {
                                index_vb += 1;
                                var vbyte = reg.Bytes.Item[byte_couter];
                                CtrBytes[index_vb].value = vbyte.GetDefault();
                                vbyte = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion


        #region "eventchangeindex" 
        /// <summary>
        /// Runs only for user changes: both ENABLE_TOCODING and Globals.EnEventIndexChange must be
        /// set.
        /// </summary>
        private void Comboinput_Selectedindexchange(object sender , EventArgs e)
        {
            if (ENABLE_TOCODING & Globals.EnEventIndexChange)
            {
                ENABLE_TOCODING = false;
                var b = (System.Windows.Forms.ComboBox)sender;
                // The combo name "module_position_input" gives the module and combo indexes.
                string[] adr = Strings.Split(b.Name, "_", -1, CompareMethod.Text);
                if (adr.Length <= 2)
                    return;
                // Conversion.Val gives 0 for non-numeric parts; the checked cast throws on
                // overflow.
                int a = checked((int)Math.Round(Conversion.Val(adr[0])));
                int i = checked((int)Math.Round(Conversion.Val(adr[1])));
                // ReIndex, built by ConfigToCombo, maps the shown position to the full bit value.
                // Example: items built from values 2, 3, 6, 7 make position 2 write 6.
                Setbitarr(comboInput[a].lx[i].bits, comboInput[a].lx[i].ReIndex[b.SelectedIndex]);

                // All tiles are refreshed because one combo's bits can be shared with other tiles'
                // combos.
                UpdateAllCombo();
                ENABLE_TOCODING = true;

            }
        }


        private void Combooutput_Selectedindexchange(object sender , EventArgs e)
        {
            if (ENABLE_TOCODING & Globals.EnEventIndexChange)
            {
                ENABLE_TOCODING = false;
                var b = (System.Windows.Forms.ComboBox)sender;
                string[] adr = Strings.Split(b.Name, "_", -1, CompareMethod.Text);
                if (adr.Length <= 2)
                    return;
                int a = checked((int)Math.Round(Conversion.Val(adr[0])));
                int i = checked((int)Math.Round(Conversion.Val(adr[1])));
                // Same path as inputs: ReIndex turns the shown position into the full bit value.
                Setbitarr(ComboOutput[a].lx[i].bits, ComboOutput[a].lx[i].ReIndex[b.SelectedIndex]);
                UpdateAllCombo();
                ENABLE_TOCODING = true;

            }
        }
        private void Combosetting_Selectedindexchange(object sender , EventArgs e)
        {
            if (ENABLE_TOCODING & Globals.EnEventIndexChange)
            {
                ENABLE_TOCODING = false;
                var b = (System.Windows.Forms.ComboBox)sender;
                string[] adr = Strings.Split(b.Name, "_", -1, CompareMethod.Text);
                if (adr.Length <= 2)
                    return ;
                int a = checked((int)Math.Round(Conversion.Val(adr[0])));
                int i = checked((int)Math.Round(Conversion.Val(adr[1])));
                // Settings items are not reindexed, so the shown position is the bit value itself.
                Setbitarr(ComboSetting[a].lx[i].bits, b.SelectedIndex);
                // For a combo with no visibility expression that has at least two more combos
                // after it, each of those next two that has an expression is checked. If it is
                // visible and lies more than 80 px lower, the tile list selection is cleared and
                // set back, which makes the list raise its selection change again.
                if (ComboSetting[a].lx.Length > i + 2 && Operators.CompareString(ComboSetting[a].lx[i].visible, null, false) == 0)
                {
                    for (var n = 1; n <= 2; n++)
                    {
                        if (ComboSetting[a].lx[i + n].visible != null)

                        {
                            if (ComboSetting[a].lx[i + n].combo.Visible && ComboSetting[a].lx[i + n].combo.Location.Y > ComboSetting[a].lx[i].combo.Location.Y + 80)
                            {
                                int o;
                                o = My.MyProject.Forms.Frmmain.LstTile.SelectedIndex;
                                My.MyProject.Forms.Frmmain.LstTile.SelectedIndex = -1;
                                My.MyProject.Forms.Frmmain.LstTile.SelectedIndex = o;
                                break;
                            }
                        }
                    }
                }
                // onlySetting "1" refreshes only this tile's settings combos; any other value
                // refreshes everything through UpdateAllCombo.
                if (Operators.CompareString(Tile.modules.Item[a].settings.Item[SettingIndexOfCombo(a, i)].onlySetting, "1", false) == 0)
                {
                    // only setting
                    CodingTocomboSetting(ref ComboSetting);
                }
                else
                {
                    UpdateAllCombo();
                }

                ENABLE_TOCODING = true;

            }
        }


        /// <summary>
        /// Maps a setting combo position to the position of its setting in the module, counting
        /// only settings whose data_select parses, in the same way as SetSetting.
        /// </summary>
        private int SettingIndexOfCombo(int module, int comboIndex)
        {
            // Repeats SetSetting's filter: only settings whose data_select resolves are counted.
            Sbits rw = new Sbits();
            int n = -1;
            var settings = Tile.modules.Item[module].settings;
            for (int j = 0; j <= settings.count - 1; j++)
            {
                if (getbit(settings.Item[j].data_select, ref rw) == true)
                {
                    n += 1;
                    if (n == comboIndex)
                        return j;
                }
            }
            // With fewer resolvable settings than comboIndex + 1, comboIndex itself is returned.
            return comboIndex;
        }

        /// <summary>
        /// Handles both top-level option combos (three name parts) and sub-option combos (five
        /// parts); other names return at once.
        /// </summary>
        private void ComboOptionC_Selectedindexchange(object sender , EventArgs e)
        {
            if (ENABLE_TOCODING & Globals.EnEventIndexChange)
            {
                ENABLE_TOCODING = false;
                var b = (System.Windows.Forms.ComboBox)sender;
                string[] adr = Strings.Split(b.Name, "_", -1, CompareMethod.Text);
                if (adr.Length == 3)
                {
                    int a = checked((int)Math.Round(Conversion.Val(adr[0])));
                    int i = checked((int)Math.Round(Conversion.Val(adr[1])));

                    // Keeps the chosen text on the option item.
                    ComboOptions[a].items[i].SelectedItem = Conversions.ToString(b.SelectedItem);
                    int SelectedIndex;
                    SelectedIndex = b.SelectedIndex;
                    var vx = ComboOptions[a].items[i].RefVarie;
                    // An empty RefVarie means the chosen value sets register bits; otherwise it
                    // writes its ValueVarie into the named variable.
                    if ((Operators.CompareString(vx, "", false) == 0))
                    {
                        // no define var 
                        ComboOptions[a].items[i].setUcButtonActivity(SelectedIndex);

                        if (ComboOptions[a].items[i].values.items[SelectedIndex].setBitArr(ref Tile))
                        {
                            // The bus connection result is ignored; only setBitArr's success gates
                            // the layout check below.
                            if (!ComboOptions[a].items[i].values.items[SelectedIndex].makeConnectionInBusRange(ref Globals.TileBuf, ref Globals.Die.stdBuses))
                            {
                                // Even if bus is not found, nothing to worry - 01h disconnect is none not found bus sama saja
                            }

                            // When the sub-option check returns false, the die and tile list
                            // selections are cleared and restored, which makes both lists raise
                            // their selection change again.
                            if (ComboOptions[a].items[i].setVisibleSubOptionAndCheckLocation(ComboOptions[a].items[i].SelectedIndexItem(), ComboOptions[a].items[i].ucOptionCtr.Location.Y) == false)
                            {
                                // resfreh jika panel option.bxy di bwh option.bx lbh rendah dari nilai lokasi
                                var row = My.MyProject.Forms.Frmmain.LstDie.SelectedIndex;
                                var tile = My.MyProject.Forms.Frmmain.LstTile.SelectedIndex;
                                {
                                    My.MyProject.Forms.Frmmain.LstDie.SelectedIndex = -1;
                                    My.MyProject.Forms.Frmmain.LstDie.SelectedIndex = row;
                                    My.MyProject.Forms.Frmmain.LstTile.SelectedIndex = -1;
                                    My.MyProject.Forms.Frmmain.LstTile.SelectedIndex = tile;
                                }
                            }
                        }

                        // end bit selection
                    }
                    else
                    {
                        // var selection
                        double value;
                        value = Conversions.ToDouble(ComboOptions[a].items[i].values.items[b.SelectedIndex].ValueVarie);
                        Varies.Update(vx, "", value);
                    }             // end var
                }
                else if (adr.Length == 5)
                {
                    // Parts are option group, item, value, sub-option.
                    int a = checked((int)Math.Round(Conversion.Val(adr[0])));
                    int i = checked((int)Math.Round(Conversion.Val(adr[1])));
                    int x = checked((int)Math.Round(Conversion.Val(adr[2])));
                    int y = checked((int)Math.Round(Conversion.Val(adr[3])));
                    int SelectedIndex;

                    SelectedIndex = b.SelectedIndex;
                    // The sub-option path mirrors the top-level one without the button and layout
                    // steps.
                    ComboOptions[a].items[i].values.items[x].subOptions.items[y].SelectedItem = Conversions.ToString(b.SelectedItem);
                    var refvar = "";
                    refvar = ComboOptions[a].items[i].values.items[x].subOptions.items[y].RefVarie;
                    // If the option value isn't a table of options then the option value contains the bits to set using  the index selection in the combobox. ( this is the normal behavior)
                    if ((Operators.CompareString(refvar, "", false) == 0))
                    {
                        // no define var 
                        if (ComboOptions[a].items[i].values.items[x].subOptions.items[y].values.items[SelectedIndex].setBitArr(ref Tile))
                        {
                            if (!ComboOptions[a].items[i].values.items[x].subOptions.items[y].values.items[SelectedIndex].makeConnectionInBusRange(ref Globals.TileBuf, ref Globals.Die.stdBuses))
                            {
                                // Even if bus is not found, nothing to worry - 01h disconnect is none not found bus sama saja
                            }
                        }
                    }
                    else
                    {
                        // var selection
                        double value;
                        value = Conversions.ToDouble(ComboOptions[a].items[i].values.items[x].subOptions.items[y].values.items[b.SelectedIndex].ValueVarie);
                        Varies.Update(refvar, "", value);
                    }             // end var
                }
                else
                {
                    // Guard stays down on this path as well as on the early returns above.
                    return;
                }

                // Reached from both the three-part and five-part paths.
                UpdateAllCombo();
                ENABLE_TOCODING = true;


            }
        }
        #endregion



        #region "coding to combo"
 



        /// <summary>
        /// Refresh order: bus signals, then variables with expressions, then each tile's settings,
        /// then inputs and outputs when Globals.glb_stt_unlock is set, then options for Network5G
        /// or display level 0. Globals.EnEventIndexChange is off throughout, so selections set here
        /// do not run the change handlers.
        /// </summary>
        public void UpdateAllCombo()
        {
            {
                // update stdBus
                Globals.TileBuf.UpdateSignalsBus(ref Globals.Die.stdBuses);

                // end update stdBus
                Globals.EnEventIndexChange = false;
                // updateallcombo


                for (int index = 0, loopTo = (Varies.Item.Count - 1); index <= loopTo; index++)
                {
                    // Only variables with a non-empty expression are recomputed, in list order.
                    if (Operators.CompareString(Varies.Item[index].expression, "", false) != 0)
                    {
                        
                        Varies.Item[index].value = Modules.Calculate_cips_Varial(Varies.Item[index].expression);
                    }
                }

                for (int index = 0, loopTo1 = (Globals.TileBuf.Item.Count - 1); index <= loopTo1; index++)
                {

                    // Called on each tile's own summary because CodingTocomboSetting evaluates
                    // visibility against that summary's Tile.
                    Globals.TileBuf.Item[index].Summary.CodingTocomboSetting(ref Globals.TileBuf.Item[index].Summary.ComboSetting);

                    if (Globals.glb_stt_unlock == true)
                    {
                        // Items are rebuilt before selection so SelectedIndex refers to the fresh
                        // list. This instance can serve any tile here because both methods reach
                        // bits through Globals.TileBuf.
                        ConfigToCombos(ref Globals.TileBuf.Item[index].Summary.comboInput);
                        CodingToCombo(ref Globals.TileBuf.Item[index].Summary.comboInput);
                        ConfigToCombos(ref Globals.TileBuf.Item[index].Summary.ComboOutput);
                        CodingToCombo(ref Globals.TileBuf.Item[index].Summary.ComboOutput);
                    }
                }

                if ((Globals.Instrument == Globals.InstrumentType.Network5G | Globals.glbDisplayLevel == 0))
                {
                    // Enable / Disable feature hanya sebgain, sehingga tile-tile sebelumnya tetap di update
                    {
                        var loopTo2 = (Globals.TileBuf.Item.Count - 1);
                        for (int index = 0; index <= loopTo2; index++)
                        {
                            // Each tile's options are refreshed with its own TileBLO and
                            // sub-options placed for the current tile only.
                            CodingTocomboOptions(ref Globals.TileBuf.Item[index].Summary.ComboOptions, Globals.TileBuf.Item[index].Summary.Tile, true, FEGlobal.InstrumentType.Cips);
                        }
                    }
                }

                // reset ctrbyte
                Globals.CtrByteChange = false;
                // Event handling comes back on only after every tile is refreshed, and
                // Globals.CtrByteChange is cleared just before it.
                Globals.EnEventIndexChange = true;
            }
        }

        /// <summary>
        /// In UI for Instrument type == FE only, Update tile sum    mary for settings, useful when switching the current die to access the settings of all tiles in this die
        /// </summary>
        /// <remarks></remarks>
        public void UpdateAllCombo_setting()
        {
            // Guard is lowered for the whole call, including the wait on the worker thread.
            ENABLE_TOCODING = false;
            // Don't wait for UpdateSignalsBus to finish, but continues with next the coding to combo

            var thrd = new Thread(delegate ()
            {
                // UpdateSignalsBus runs on the worker thread while the calling thread refreshes
                // settings comboboxes.
                Globals.TileBuf.UpdateSignalsBus(ref Globals.Die.stdBuses);

            });
            thrd.Start();


            
            {
                var loopTo = (Globals.TileBuf.Item.Count - 1);
                for (int index = 0; index <= loopTo; index++)
                    Globals.TileBuf.Item[index].Summary.CodingTocomboSetting(ref Globals.TileBuf.Item[index].Summary.ComboSetting);
            }

            // Waits for the bus update before the guard is restored.
            thrd.Join();
            ENABLE_TOCODING = true;
        }

        /// <summary>
        /// In UI for Instrument type == FE only, Update tile sum    mary for input, useful when switching the current die to access the settings of all tiles in this die
        /// </summary>
        /// <remarks></remarks>
        public void UpdateAllCombo_Input()
        {
            // Rebuilds every tile's input items, then their selections, with the guard down.
            ENABLE_TOCODING = false;
            {
                var loopTo = (Globals.TileBuf.Item.Count - 1);
                for (int index = 0; index <= loopTo; index++)
                {
                    ConfigToCombos(ref Globals.TileBuf.Item[index].Summary.comboInput);
                    CodingToCombo(ref Globals.TileBuf.Item[index].Summary.comboInput);
                }
            }
            ENABLE_TOCODING = true;
        }

        /// <summary>
        /// In UI for Instrument type == FE only, Update tile sum    mary for output, useful when switching the current die to access the settings of all tiles in this die
        /// </summary>
        /// <remarks></remarks>
        public void UpdateAllCombo_Output()
        {
            // Output counterpart of UpdateAllCombo_Input.
            ENABLE_TOCODING = false;
            {
                var loopTo = (Globals.TileBuf.Item.Count - 1);
                for (int index = 0; index <= loopTo; index++)
                {
                    ConfigToCombos(ref Globals.TileBuf.Item[index].Summary.ComboOutput);
                    CodingToCombo(ref Globals.TileBuf.Item[index].Summary.ComboOutput);
                }
            }
            ENABLE_TOCODING = true;
        }
        
        /// <summary>
        /// Update tile sum mary for options, 
        /// </summary>
        /// <param name="onlyTileCurrent">only update the current directly - useful when changing the current device -on tab options</param>
        /// <remarks></remarks>
        public void UpdateAllCombo_Options(bool onlyTileCurrent = false)
        {
            // With onlyTileCurrent true, tiles before the current one still go through the else
            // branch and the loop stops after the current tile. Example: tiles A, B, C with B
            // current refresh A and B but not C; with false, all three are refreshed.
            ENABLE_TOCODING = false;

            {
                var loopTo = (Globals.TileBuf.Item.Count - 1);
                for (int index = 0; index <= loopTo; index++)
                {
                    if (onlyTileCurrent && Operators.CompareString(Globals.TileBuf.Item[index].name, Globals.TileCurrent.name, false) == 0)
                    {
                        CodingTocomboOptions(ref Globals.TileBuf.Item[index].Summary.ComboOptions, Globals.TileBuf.Item[index].Summary.Tile, true, FEGlobal.InstrumentType.Cips);
                        break;
                    }
                    else
                    {
                        CodingTocomboOptions(ref Globals.TileBuf.Item[index].Summary.ComboOptions, Globals.TileBuf.Item[index].Summary.Tile, true, FEGlobal.InstrumentType.Cips);
                    }
                }
            }
            ENABLE_TOCODING = true;
        }
        #endregion

        /// <summary>
        /// Opens the sub-option dialog for the option item named by the button's first two name
        /// parts.
        /// </summary>
        private void ButtonSubOptionEntry_Clicked(object sender , EventArgs e)
        {
            var btnSender = (System.Windows.Forms.Button)sender;
            string[] adr = Strings.Split(btnSender.Name, "_", -1, CompareMethod.Text);
            if (adr.Length <= 2)
                return ;
            int a = checked((int)Math.Round(Conversion.Val(adr[0])));
            int i = checked((int)Math.Round(Conversion.Val(adr[1])));
            Optionc optsrc = ComboOptions[a].items[i];
            // Index 0 never opens the dialog, nor does a value without sub-options.
            if (optsrc.ucOptionCtr.cbxValues.SelectedIndex > 0)
            {
                if (optsrc.values.items[optsrc.ucOptionCtr.cbxValues.SelectedIndex].subOptions.items.Count > 0)
                {
                    Globals.frmsubOpt.Text = optsrc.values.items[optsrc.ucOptionCtr.cbxValues.SelectedIndex].Caption + " Option Detail";
                    // The dialog is filled from the chosen value's sub-options and shown modally.
                    setguidesubOptions(ref optsrc.values.items[optsrc.ucOptionCtr.cbxValues.SelectedIndex].subOptions, ref Globals.frmsubOpt);
                    Globals.frmsubOpt.ShowDialog();
                 }
            }
        }

        #region "setevent change (only on tabdetail & coding)" 


        /// <summary>
        /// Publishes the whole tile: for each byte it collects address, value, group and expansion
        /// and, when a die exists, mirrors the value into that die's tile instance and coding row.
        /// Then it raises Data_changed once. A Count of 0 does nothing.
        /// </summary>
        public void SetEventChange()
        {
            if ((Count > 0))
            {
                string[] address;
                byte[] registerValue;
                byte[] grpID;
                byte[] expansion;
                int i;
                address = new string[(Count - 1 + 1)];
                registerValue = new byte[(Count - 1 + 1)];
                grpID = new byte[(Count - 1 + 1)];
                expansion = new byte[(Count - 1 + 1)];
                var loopTo = (Count - 1);
                for (i = 0; i <= loopTo; i++)
                {
                    address[i] = Mfunction.Hexval(CtrBytes[i].address);
                    registerValue[i] = this[i];
                    // A byte with no device group leaves grpID at 0.
                    if (CtrBytes[i].deviceGroup != null)
                    {
                        grpID[i] = CtrBytes[i].deviceGroup.GroupID;
                    }

                    expansion[i] = CtrBytes[i].expansion;
                    if (Globals.Die != null)
                    {
                        // The die's tile instance is found by this summary's name, once per byte;
                        // its ByteValue gets this summary's value at the same index.
                        var tile = Globals.Die.GetTileInstanceByName(name);
                        tile.ByteValue[i] = this[i];
                        // The coding row is updated from the die tile's own address, group and
                        // expansion arrays, not from CtrBytes.
                        Globals.SetCodingRowByAddress(tile.ByteAddress[i] , tile.ByteValue[i] , tile.ByteDeviceGroup[i].GroupID , tile.expansion[i]);
                    }
                }

                if (Data_changed != null)
                {
                    Data_changed(address, registerValue, grpID, expansion);
                }
            }
        }
        #endregion

        #region "config to component /udate color"
        #region " combo setting  "
       /// <summary>
       /// For each settings combo, its visibility expression (if any) is evaluated against this
       /// summary's Tile. Non-zero enables the combo and label and brings them to front; zero
       /// disables them. The selection is then set to the value of its bits, capped at the last
       /// item. Example: bits reading 3 with three items select index 2.
       /// </summary>
       public  void CodingTocomboSetting(ref Combos[]  combo) {

            var oflbls = -1;
            if (combo != null)
                oflbls = combo.Length - 1;
            else
                return;
            // Modules with size -1 contribute no iterations in the inner loop.
            for (int index = 0, loopTo = checked(oflbls); index <= loopTo; index++)
            {
                {
                    var withBlock = combo[index];
                    for (var index2 = 0; index2 <= withBlock.size; index2++)
                    {
                         {
                            var withBlock1 = withBlock.lx[index2];
                            if (withBlock1.visible != null)
                            {
                                // The expression is evaluated against this summary's Tile and the
                                // global tile buffer.
                                if ((Modules.Calculate_cips(combo[index].lx[index2].visible, Tile, Globals.TileBuf) != 0d))
                                {
                                    combo[index].lx[index2].combo.BringToFront();
                                    combo[index].lx[index2].label.BringToFront();
                                    combo[index].lx[index2].combo.Enabled = true;
                                    combo[index].lx[index2].label.Enabled = true;
                                }
                                else
                                {
                                    combo[index].lx[index2].combo.Enabled = false;
                                    combo[index].lx[index2].label.Enabled = false;                                
                                }
                            }
                            // With no items, Count - 1 is -1 and the selection is cleared.
                            int index_value = Modules.GetBitsvalue(withBlock1.bits);
                            if (index_value >= withBlock1.combo.Items.Count)
                            {

                                withBlock1.combo.SelectedIndex = (withBlock1.combo.Items.Count - 1);
                            }
                            else
                            {
                                withBlock1.combo.SelectedIndex = index_value;
                            }
                        }
                    }
                }
            }
       }
        #endregion
        #region " combo options  "
        /// <summary>
        /// Ui mode to update the ui mode . Elements bound to the tabpage options.
        /// </summary>
        /// <param name="combo">Option defined in The current Die.</param>
        /// <param name="tile_blo">curent tile</param>
        /// <param name="visibleSubOption">Activating the suboption treeview</param>
        /// <param name="GuiType">Ui type Linked to the uimode.</param>
        /// <remarks></remarks>
        public  void CodingTocomboOptions(ref options[] combo, TileBLO tile_blo, bool visibleSubOption = true , FEGlobal.InstrumentType GuiType = FEGlobal.InstrumentType.Cips)
        {
            // Only the Cips UI type updates anything. For each option item, a bit-driven option
            // asks its values for the index valid for the tile's registers, and a variable-driven
            // option selects the value whose ValueVarie equals the variable. The sub-options of
            // the chosen value are updated the same way, then placed for the current tile.
            int listOpt; // options value position

            if (GuiType == FEGlobal.InstrumentType.Cips)
            {
                int endUi;
                if (combo != null) 
                    endUi = combo.Length - 1;
                else
                    return;

                for (var tileOpt = 0; tileOpt <= endUi; tileOpt++) // option on tile
                {
                    for (listOpt = 0; listOpt <= combo[tileOpt].items.Count - 1; listOpt++) // determined loop agree to option on tilesummary combo(x).items
                    {
                        var opt_c = combo[tileOpt].items[listOpt];
                        var val = opt_c.RefVarie;
                        // Empty RefVarie means the option is driven by register bits.
                        if ((Operators.CompareString(val, "", false) == 0))
                        {
                            // The current selection is passed in as the preferred index.
                            int lstval = opt_c.values.GetIndexValidOptionValue(tile_blo, Globals.TileBuf, opt_c.ucOptionCtr.cbxValues.SelectedIndex);//determined: prefered rule to follow
                            // reset UI Mode to actual rule index
                            if (lstval >= 0)
                            {
                                // A negative result leaves the combo untouched; a result past the
                                // last item shows "None", clears SelectedItem and hides the entry
                                // button.
                                if (lstval >= opt_c.ucOptionCtr.cbxValues.Items.Count)
                                {
                                    // Index was -1 , that happens when you attempt to set an options to a value that does not exist, for example a value that  failed a test condition. ( ie the $HITV1.VALUE < $HITRAT_0 was not matched in GetIndexValidOptionValue )
                                    opt_c.ucOptionCtr.cbxValues.SelectedIndex = -1;
                                    opt_c.ucOptionCtr.cbxValues.Text = "None";
                                    opt_c.ucOptionCtr.btnUcOptionEntry.Visible = false;
                                    opt_c.SelectedItem = "";
                                }
                                else
                                {
                                    opt_c.ucOptionCtr.cbxValues.SelectedIndex = lstval;
                                    opt_c.SelectedItem = opt_c.ucOptionCtr.cbxValues.SelectedItem.ToString();
                                    opt_c.setUcButtonActivity(lstval);
                                }
                            }
                        }
                        else
                        {
                            for (int varx = 0, loopTo2 = Varies.Item.Count - 1; varx <= loopTo2; varx++)
                            {
                                // The value loop does not stop at a match, so when several values
                                // equal the variable the last one is selected.
                                if ((Operators.CompareString(val, Varies.Item[varx].name, false) == 0))
                                {
                            // update list opt
                                for (int optdata = 0, loopTo3 = combo[tileOpt].items[listOpt].values.items.Count - 1; optdata <= loopTo3; optdata++)
                                {

                                            if (Conversions.ToDouble(combo[tileOpt].items[listOpt].values.items[optdata].ValueVarie) == Varies.Item[varx].value)
                                                {
                                                    combo[tileOpt].items[listOpt].ucOptionCtr.cbxValues.SelectedIndex = optdata;
                                                }
                                        }
                                    }
                                }
                        }
                        // suboption 
                        int optValue = opt_c.SelectedIndexItem();

                        // Sub-options are taken from the value selected now, after the update
                        // above.
                        if (opt_c.values.items[optValue].subOptions.items.Count > 0)
                        {
                            var loopTo4 = opt_c.values.items[optValue].subOptions.items.Count - 1;
                            for (int subOpt = 0; subOpt <= loopTo4; subOpt++)
                            {
                                val = opt_c.values.items[optValue].subOptions.items[subOpt].RefVarie;
                                if ((Operators.CompareString(val, "", false) == 0))
                                {
                                    int lstval = opt_c.values.items[optValue].subOptions.items[subOpt].values.GetIndexValidOptionValue(tile_blo, Globals.TileBuf, combo[tileOpt].items[listOpt].values.items[optValue].subOptions.items[subOpt].ucOptionCtr.cbxValues.SelectedIndex);
                                    // A negative index or an empty list leaves the sub-option
                                    // combo unchanged; the single & evaluates both tests.
                                    if (lstval >= 0 & combo[tileOpt].items[listOpt].values.items[optValue].subOptions.items[subOpt].ucOptionCtr.cbxValues.Items.Count > 0)
                                    {
                                        combo[tileOpt].items[listOpt].values.items[optValue].subOptions.items[subOpt].ucOptionCtr.cbxValues.SelectedIndex = lstval;
                                    }
                                }
                                else
                                {
                                    for (int varx = 0, loopTo5 = Varies.Item.Count - 1; varx <= loopTo5; varx++)
                                    {
                                        if ((Operators.CompareString(val, Varies.Item[varx].name, false) == 0))
                                        {
                                            // update list opt
                                            for (int optdata = 0, loopTo6 = opt_c.values.items[optValue].subOptions.items[subOpt].values.items.Count - 1; optdata <= loopTo6; optdata++)
                                            {

                                                    if (Conversions.ToDouble(combo[tileOpt].items[listOpt].values.items[optValue].subOptions.items[subOpt].values.items[optdata].ValueVarie) == Varies.Item[varx].value)
                                                    {
                                                        combo[tileOpt].items[listOpt].values.items[optValue].subOptions.items[subOpt].ucOptionCtr.cbxValues.SelectedIndex = optdata;
                                                    }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Sub-option layout is touched only for the current tile and only when
                        // visibleSubOption is true.
                        if ((Operators.CompareString(tile_blo.name, Globals.TileCurrent.name, false) == 0) && visibleSubOption)
                        {
                            opt_c.setVisibleSubOptionAndCheckLocation(optValue, opt_c.ucOptionCtr.Location.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set treeview to update it's values agree to the register values.
        /// </summary>
        /// <param name="combo">Option defined in The current Die.</param>
        /// <param name="visibleSubOption">Activating the suboption treeview.</param>
        /// <remarks></remarks>
        public void setVisibleSubOption(ref options[] combo, TileBLO tile_blo , bool visibleSubOption = true)
        {
            // Places sub-options and sets button state from each item's current selection, without
            // reading any register.
            int tileOpt;
            int oflbls;

            if (combo != null)
                oflbls = combo.Length - 1;
            else
                return;
            for (tileOpt = 0; tileOpt <= oflbls; tileOpt++) // option on tile
            {
                int listOpt; // options value position
                {
                    var withBlock1 = combo[tileOpt];
                    var loopTo = withBlock1.items.Count - 1;
                    for (listOpt = 0; listOpt <= loopTo; listOpt++) // determined loop agree to option on tilesummary combo(x).items
                    {
                        var opt_c =combo[tileOpt].items[listOpt];
                        combo[tileOpt].items[listOpt].setVisibleSubOptionAndCheckLocation(combo[tileOpt].items[listOpt].SelectedIndexItem(), opt_c.ucOptionCtr.Location.Y);
                        combo[tileOpt].items[listOpt].setUcButtonActivity(combo[tileOpt].items[listOpt].SelectedIndexItem());
                    }
                }
            }
        }

        /// <summary>
        /// Update options value using register values
        /// </summary>
        /// <param name="combo">Option defined in The current Die.</param>
        /// <param name="tile_blo">curent tile.</param>
        /// <param name="GuiType">Ui type linked to the user interface.</param>
        /// <remarks></remarks>
        public void CtrbyteChangeTocomboOptions(ref options[] combo, TileBLO tile_blo , FEGlobal.InstrumentType GuiType = FEGlobal.InstrumentType.Cips)
        {
            // Cips only. It refreshes an option item only when its BitsSelectedItem is empty or
            // contains Globals.BitnameChange, and asks CtrbyteChangeGetIndexValidOptionValue,
            // which takes no preferred index.
            if (GuiType == FEGlobal.InstrumentType.Cips)
            {
                int oflbls;
                if (combo != null)
                    oflbls = combo.Length - 1;
               else
                    return;
                
                for (var tileOpt = 0; tileOpt <= oflbls; tileOpt++) // option on tile
                {
                    int listOpt; // options value position
                    {
                        var withBlock1 = combo[tileOpt];
                        var loopTo = (withBlock1.items.Count - 1);
                        for (listOpt = 0; listOpt <= loopTo; listOpt++) // determined loop agree to option on tilesummary combo(x).items
                        {
                            // The condition ORs InStr's position (0 when absent) with -1 for an
                            // empty string. Example: "A,B" with BitnameChange "B" gives 3, so the
                            // item is refreshed; "A" with "B" gives 0 and is skipped.
                            var opt_c = combo[tileOpt].items[listOpt];
                            // define var - bit select
                            if ((Strings.InStr(combo[tileOpt].items[listOpt].BitsSelectedItem, Globals.BitnameChange, CompareMethod.Binary) | -Conversions.ToInteger(Operators.CompareString(combo[tileOpt].items[listOpt].BitsSelectedItem, "", false) == 0)) != 0)
                            {
                                {
                                    int lstval = opt_c.values.CtrbyteChangeGetIndexValidOptionValue(tile_blo, Globals.TileBuf);
                                    // reset UI Mode to actual rule index
                                    if (lstval >= 0)
                                    {
                                        if (lstval >= opt_c.ucOptionCtr.cbxValues.Items.Count)
                                        {
                                            // Index was -1 , that happens when you attempt to set an options to a value that does not exist, for example a value that  failed a test condition. ( ie the $HITV1.VALUE < $HITRAT_0 was not matched in GetIndexValidOptionValue )
                                            opt_c.ucOptionCtr.cbxValues.SelectedIndex = -1;
                                            opt_c.ucOptionCtr.cbxValues.Text = "None";
                                            opt_c.ucOptionCtr.btnUcOptionEntry.Visible = false;
                                            opt_c.SelectedItem = "";
                                        }
                                        else
                                        {
                                            opt_c.ucOptionCtr.cbxValues.SelectedIndex = lstval;
                                            opt_c.SelectedItem = opt_c.ucOptionCtr.cbxValues.SelectedItem.ToString();

                                            // The entry button is shown only when the chosen value
                                            // has sub-options and its first sub-option has no
                                            // values of its own.
                                            if (opt_c.values.items[lstval].subOptions.items.Count > 0 && opt_c.values.items[lstval].subOptions.items[0].values.items.Count == 0)
                                            {
                                                opt_c.ucOptionCtr.btnUcOptionEntry.Visible = true;
                                            }
                                            else
                                            {
                                                opt_c.ucOptionCtr.btnUcOptionEntry.Visible = false;
                                            }
                                        }
                                    }
                                    // Sub-options follow the selection as it stands after the
                                    // update above.
                                    int optValue = opt_c.SelectedIndexItem();
                                    if (opt_c.values.items[optValue].subOptions.items.Count > 0)
                                    {
                                        // option on tile option 
                                        var loopTo2 = opt_c.values.items[optValue].subOptions.items.Count - 1;
                                        // Each sub-option passes the same empty or
                                        // contains-BitnameChange test before it is refreshed.
                                        for (int subOpt = 0; subOpt <= loopTo2; subOpt++)
                                        {
                                            // define var - bit select
                                            if ((Strings.InStr(combo[tileOpt].items[listOpt].values.items[optValue].subOptions.items[subOpt].BitsSelectedItem, Globals.BitnameChange, CompareMethod.Binary) | -Conversions.ToInteger(Operators.CompareString(opt_c.values.items[optValue].subOptions.items[subOpt].BitsSelectedItem, "", false) == 0)) != 0)
                                            {
                                                lstval = opt_c.values.items[optValue].subOptions.items[subOpt].values.CtrbyteChangeGetIndexValidOptionValue(tile_blo, Globals.TileBuf);
                                                if (lstval >= 0 & combo[tileOpt].items[listOpt].values.items[optValue].subOptions.items[subOpt].ucOptionCtr.cbxValues.Items.Count > 0)
                                                {
                                                    combo[tileOpt].items[listOpt].values.items[optValue].subOptions.items[subOpt].ucOptionCtr.cbxValues.SelectedIndex = lstval;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region " combo input/output  "

        /// <summary>
        /// Update combobox to hilight some element using a different color and updating the event to each combobox
        /// </summary>
        /// <param name="combo">input or output</param>
        /// <remarks></remarks>
        public void CodingToCombo(ref Combos[] combo)
        {
            // Update the combo values :SeletItem , index, text..
            var oflbls = -1;

            // For each input or output combo, the selection is set to
            // Modules.GetBitsvaluewithoutmark of its bits, capped at the last item.
            if (combo != null)
               oflbls = combo.Length - 1;
            else
               return;
            for (int n = 0, loopTo = oflbls; n <= loopTo; n++)
            {
                {
                    var withBlock = combo[n];
                    for (var mytag = 0; mytag <= withBlock.size; mytag++)
                    {
                        // An exception affects only that combo; the loops go on with the next one.
                        try
                        {
                            {
                                var withBlock1 = withBlock.lx[mytag];
                                int index_value;
                                index_value = Modules.GetBitsvaluewithoutmark(withBlock1.bits);
                                if (index_value >= withBlock1.combo.Items.Count)
                                {
                                    withBlock1.combo.SelectedIndex = (withBlock1.combo.Items.Count - 1);
                                }
                                else
                                {
                                    withBlock1.combo.SelectedIndex = index_value;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload above but skips the one combo at module moduleIndex, position
        /// cbindex.
        /// </summary>
        public void CodingToCombo(ref Combos[] combo , int moduleIndex , int cbindex)
        {
            if (combo != null)
            {
                for (int n = 0, loopTo = combo.Length - 1; n <= loopTo; n++)
                {
                    for (var mytag = 0; mytag <= combo[n].size; mytag++)
                    {
                        try
                        {
                            // The single & compares both indexes; only the exact pair is skipped.
                            if (!(cbindex == mytag & moduleIndex == n))
                            {
                                Combo cb = combo[n].lx[mytag];
                                {
                                    Combo withBlock = cb;
                                    int index_value;
                                    index_value = Modules.GetBitsvaluewithoutmark(withBlock.bits);
                                    if (index_value >= withBlock.combo.Items.Count)
                                    {

                                        withBlock.combo.SelectedIndex = (withBlock.combo.Items.Count - 1);
                                    }
                                    else
                                    {
                                        withBlock.combo.SelectedIndex = index_value;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Settings version of the skipping overload. It uses Modules.GetBitsvalue and does not
        /// evaluate visibility.
        /// </summary>
        public void CodingTocomboSetting(ref Combos[] combo , int ModuleIndex , int cbindex)
        {
            if (combo != null)
            {
                for (int index = 0, loopTo = combo.Length - 1; index <= loopTo; index++)
                {
                    for (var index2 = 0; index2 <= combo[index].size; index2++)
                    {
                        if (!(index2 == cbindex & ModuleIndex == index))
                        {
                            Combo cb = combo[index].lx[index2];
                            {
                                Combo withBlock = cb;
                                int index_value;
                                index_value = Modules.GetBitsvalue(withBlock.bits);
                                if (index_value >= withBlock.combo.Items.Count)
                                {
                                    withBlock.combo.SelectedIndex = (withBlock.combo.Items.Count - 1);
                                }
                                else
                                {
                                    withBlock.combo.SelectedIndex = index_value;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
        #endregion 





        #region " convert array byte to ctrByte registertab or coding tab"
        /// <summary>
        /// Loads bytes in order directly into the controls, bypassing the indexer, then publishes
        /// them once through CodingToCombo(false) without refreshing comboboxes. value may not be
        /// longer than CtrBytes.
        /// </summary>
        public void SetArrayByte(List<byte> value)
        {
            // Guard is down while loading so CtrbyteToCombo ignores any byte events these writes
            // cause.
            ENABLE_TOCODING = false;
            {
                var loopTo = (value.Count - 1);
                for (int i = 0; i <= loopTo; i++) // load coding into ctrbyte
                    CtrBytes[i].value = value[i];
            }
            ENABLE_TOCODING = true;
            CodingToCombo(false);
        }


        /// <summary>
        /// Same load as SetArrayByte but with no publishing afterwards.
        /// </summary>
        public void SetCtrByte(List<byte> value)
        {
            ENABLE_TOCODING = false;
            {
                var loopTo = (value.Count - 1);
                for (int i = 0; i <= loopTo; i++) // load coding into ctrbyte
                    CtrBytes[i].value = value[i];
            }
            ENABLE_TOCODING = true;
        }
        /// <summary>
        ///  Given a list of Read/Write access types, update
        ///  each control byte object with the corresponding access type <br />
        /// </summary>
        /// <param name="rw">Collection of defined read write value </param>
        /// <remarks></remarks>
        public void SetArrayRWType(List<byte> rw)
        {
            {
                var loopTo = (rw.Count - 1);
                for (int i = 0; i <= loopTo; i++)
                {
                    // Entries beyond CtrBytes are ignored.
                    if (i < CtrBytes.Length)
                    {
                        CtrBytes[i].RWType = (Globals.RW_TYPE)rw[i];
                    }
                }
            }
        }


        #endregion

  




        #region "panel guide" 

        public  void SetGuide(ref Combos[]  combo , ref Panel  pan , TypeControl Type)
        {
            // The panel is hidden while it is rebuilt; DoEvents lets pending messages run before
            // the controls are cleared.
            pan.Visible = false;
            Application.DoEvents();
            pan.Controls.Clear();
            int sudu = 5;
            int lv = 240; // visible label value
            int v = 3;     // visible bim value
            // Row pitch: each row's top is v + index * sc.
            int sc = 30;    // visible space between label value
            int tt0 = 140;  // visible top label
            // Width of the right-aligned label; the combo starts this far right of it.
            int tt1 = 185;  // visible left value
            // tampil
            if (combo == null)
            {
                return;
            }

            // Running row index shared by module headings and combos. Example: first module with
            // two visible combos puts its heading at y = 3, the combos at y = 33 and 63, and the
            // next heading at y = 93.
            int index = -1;
            var oflbls = (combo.Length - 1);

            {
                for (int index2 = 0; index2 <= oflbls; index2++)
                {
                    var linkLbl = 0;
                    {
                        var withBlock = combo[index2];
                        for (var mytag = 0; mytag <= withBlock.size; mytag++)
                        {

                            {
                                var cbx = withBlock.lx[mytag];
                                
                                // Combos with display level 0 for Globals.glbDisplayLevel get no
                                // row.
                                if ((combo[index2].lx[mytag].Get_Display_Level(Globals.glbDisplayLevel) != 0))
                                {
                                    index += 1;
                                    // A module heading is added only before its first visible
                                    // combo, so modules with nothing visible get no heading.
                                    if ((linkLbl == 0))
                                    {
                                        // for label
                                        linkLbl = 1;
                                        // add lbl & btw lbl & cbx selection with v
                                        {
                                            var lbl = new System.Windows.Forms.Label();
                                            lbl.Size = new Size(tt1, 24);
                                            lbl.Text = combo[index2].name;
                                            lbl.Font = new Font("arial", 10f, FontStyle.Bold);
                                            pan.Controls.Add(lbl);
                                            lbl.Location = new Point(2, v + index * sc);
                                            // Heading width becomes 200 px once it is placed.
                                            lbl.Size =  new Size(200, 24);
                                        }

                                        // The heading takes a row of its own.
                                        index += 1;
                                    }
                                    {
                                        var lbl = new System.Windows.Forms.Label();
                                        if ((combo[index2].lx[mytag].Get_Display_Level(Globals.glbDisplayLevel) == 0))
                                        {
                                            lbl.Visible = false;
                                        }
                                        else
                                        {
                                            lbl.Visible = true;
                                        }

                                        lbl.Text = combo[index2].lx[mytag].label.Text;
                                        lbl.Font = new Font("arial", 9f);
                                        lbl.Size = new Size(tt1, 24);
                                        lbl.TextAlign = ContentAlignment.TopRight;
                                        pan.Controls.Add(lbl);
                                        pan.Controls.Add(combo[index2].lx[mytag].combo);
                                        lbl.Location = new Point(sudu, v + index * sc);
                                        // The combo sits 3 px higher than its label, beside it.
                                        cbx.combo.Location = new Point(lbl.Location.X + tt1, lbl.Location.Y - 3);
                                        // & binds tighter than |, so the last combo of the last
                                        // module qualifies for FrontEnd, or for Network5G with the
                                        // Signals diagram. An empty label 50 px below its row is
                                        // then added to the panel.
                                        if ((index2 == oflbls & mytag == combo[index2].size & (Globals.Instrument == Globals.InstrumentType.FrontEnd | Globals.Instrument == Globals.InstrumentType.Network5G & Globals.GraphSignal == Globals.DiagramType.Signals)))
                                        {
                                            var myLabel2 = new Label { Text = ""};
                                            pan.Controls.Add(myLabel2);
                                            myLabel2.Location = new Point(sudu, v + index * sc + 50);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

             Application.DoEvents();
            pan.Visible = true;

        }

            /// <summary>
            /// Fills the sub-option dialog with one control per sub-option and refreshes their
            /// selections. It saves the guard and restores it at the end.
            /// </summary>
            public void setguidesubOptions(ref options comboOpions , ref frmMenuOptionEntry frm)
        {
            bool EnableMaj;
            EnableMaj = ENABLE_TOCODING;

            // When the guard is already down on entry, it is raised and the method returns without
            // building anything.
            if ((ENABLE_TOCODING))
            {
                ENABLE_TOCODING = false;
            }
            else
            {
               ENABLE_TOCODING = true;
               return;
            }

            Application.DoEvents();
            // Existing controls are kept only while the dialog has focus.
            if (!frm.Focused)
            {
                frm.Controls.Clear();
            }

            var flowLayout = new FlowLayoutPanel();
            flowLayout.AutoSize = true;
            flowLayout.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowLayout.Dock = DockStyle.Fill;
            flowLayout.Margin = new Padding(20);
            flowLayout.FlowDirection = FlowDirection.TopDown;
            frm.Controls.Add(flowLayout);

            if (comboOpions != null)
            {
                if ((comboOpions.items.Count > 0))
                {
                    var maxOption = comboOpions.items.Count - 1;
                    var p = new Point();
                    {
                        var loopTo = maxOption;
                        for (var subOptIndex = 0; subOptIndex <= loopTo; subOptIndex++)
                        {
                            var valx = comboOpions.items[subOptIndex];
                            // mendapatkan index di tile dan option di tabpage option
                            var indxx = comboOpions.items[subOptIndex].Get_extOptionCIndex(Globals.TileBuf);
                            // The sum of tile and options indexes must be non-negative for the
                            // option to be looked up on another tile.
                            if (indxx.TileIndex + indxx.OptionsIndex >= 0) // !=-2 if indexes are valids      
                            {
                                // jika valid
                                if (indxx.OptionCIndex >= 0) // !=-1 if indexes are valids
                                {
                                    // mendapatkan index dari option.bx
                                    var opt_c = Globals.TileBuf.Item[indxx.TileIndex].Summary.ComboOptions[indxx.OptionsIndex].items[indxx.OptionCIndex];
                                    // set sub ke suboptions.option.bx yg visible = true
                                    int lstval = opt_c.values.GetIndexValidOptionValue(Globals.TileBuf.Item[indxx.TileIndex], Globals.TileBuf, opt_c.ucOptionCtr.cbxValues.SelectedIndex);//determined: preferred rule to follow
                                    // reset UI Mode to actual rule index
                                    if (lstval >= 0)
                                    {
                                        // Out-of-range index: shown as "None" with the entry
                                        // button hidden, as in CodingTocomboOptions.
                                        if (lstval >= opt_c.ucOptionCtr.cbxValues.Items.Count)
                                        {
                                            // Index was -1 , that happens when you attempt to set an options to a value that does not exist, for example a value that  failed a test condition. ( ie the $HITV1.VALUE < $HITRAT_0 was not matched in GetIndexValidOptionValue )
                                            opt_c.ucOptionCtr.cbxValues.SelectedIndex = -1;
                                            opt_c.ucOptionCtr.cbxValues.Text = "None";
                                            opt_c.ucOptionCtr.btnUcOptionEntry.Visible = false;
                                            opt_c.SelectedItem = "";
                                        }
                                        else
                                        {
                                            opt_c.ucOptionCtr.cbxValues.SelectedIndex = lstval;
                                            opt_c.SelectedItem = opt_c.ucOptionCtr.cbxValues.SelectedItem.ToString();
                                        }
                                    }
                                    // suboptionc
                                    int optValue = Globals.TileBuf.Item[indxx.TileIndex].Summary.ComboOptions[indxx.OptionsIndex].items[indxx.OptionCIndex].SelectedIndexItem();
                                   
                                    // Only the first sub-option's control of the chosen value is
                                    // added, and only when it has a description.
                                    if (Globals.TileBuf.Item[indxx.TileIndex].Summary.ComboOptions[indxx.OptionsIndex].items[indxx.OptionCIndex].values.items[optValue].subOptions.items.Count > 0)
                                    {
                                        if (Operators.CompareString(Globals.TileBuf.Item[indxx.TileIndex].Summary.ComboOptions[indxx.OptionsIndex].items[indxx.OptionCIndex].values.items[optValue].subOptions.items[0].Description, "", false) != 0)
                                        {
                                            flowLayout.Controls.Add(Globals.TileBuf.Item[indxx.TileIndex].Summary.ComboOptions[indxx.OptionsIndex].items[indxx.OptionCIndex].values.items[optValue].subOptions.items[0].ucOptionCtr);
                                        }
                                    }
                                    // option.bxy
                                    var curOpt = Globals.TileBuf.Item[indxx.TileIndex].Summary.ComboOptions[indxx.OptionsIndex].items[indxx.OptionCIndex];
                                    optValue = curOpt.SelectedIndexItem();
                                    if (curOpt.values.items[optValue].subOptions.items.Count > 0)
                                    {
                                        // option on tile option 
                                        var loopTo2 = curOpt.values.items[optValue].subOptions.items.Count - 1;
                                        for (int subOptX = 0; subOptX <= loopTo2; subOptX++)
                                        {
                                            // The chosen value's sub-options are refreshed against
                                            // this summary's Tile.
                                            lstval = curOpt.values.items[optValue].subOptions.items[subOptX].values.GetIndexValidOptionValue(Tile, Globals.TileBuf, curOpt.values.items[optValue].subOptions.items[subOptX].ucOptionCtr.cbxValues.SelectedIndex);
                                            if (lstval >= 0 & curOpt.values.items[optValue].subOptions.items[subOptX].ucOptionCtr.cbxValues.Items.Count > 0)
                                            {
                                                curOpt.values.items[optValue].subOptions.items[subOptX].ucOptionCtr.cbxValues.SelectedIndex = lstval;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                // combo option, shows all sub-option for the suboption.x
                                    var curOpts = Globals.TileBuf.Item[indxx.TileIndex].Summary.ComboOptions[indxx.OptionsIndex];
                                    // Negative option index: every item of that options group is
                                    // shown, followed by the sub-options of each item's chosen
                                    // value.
                                    foreach (var subOpt in curOpts.items)
                                    {
                                        flowLayout.Controls.Add(subOpt.ucOptionCtr);
                                        int lstval = subOpt.values.GetIndexValidOptionValue(Globals.TileBuf.Item[indxx.TileIndex], Globals.TileBuf, subOpt.ucOptionCtr.cbxValues.SelectedIndex);//determined: preferred rule to follow
                                        // reset UI Mode to actual rule index
                                        if (lstval >= 0)
                                        {
                                            if (lstval >= subOpt.ucOptionCtr.cbxValues.Items.Count)
                                            {
                                                // Index was -1 , that happens when you attempt to set an options to a value that does not exist, for example a value that  failed a test condition. ( ie the $HITV1.VALUE < $HITRAT_0 was not matched in GetIndexValidOptionValue )
                                                subOpt.ucOptionCtr.cbxValues.SelectedIndex = -1;
                                                subOpt.ucOptionCtr.cbxValues.Text = "None";
                                                subOpt.ucOptionCtr.btnUcOptionEntry.Visible = false;
                                                subOpt.SelectedItem = "";
                                            }
                                            else
                                            {
                                                // Guard is lowered only around the selection so
                                                // ComboOptionC_Selectedindexchange ignores it.
                                                ENABLE_TOCODING = false;
                                                subOpt.ucOptionCtr.cbxValues.SelectedIndex = lstval;
                                                ENABLE_TOCODING = true;
                                                subOpt.SelectedItem = subOpt.ucOptionCtr.cbxValues.SelectedItem.ToString();
                                                if (subOpt.values.items[lstval].subOptions.items.Count > 0)
                                                {
                                                    subOpt.ucOptionCtr.btnUcOptionEntry.Visible = false;
                                                }
                                                else
                                                {
                                                    subOpt.ucOptionCtr.btnUcOptionEntry.Visible = false;
                                                }
                                            }
                                        }
                                        // suboption.option.bx
                                        int optValue = subOpt.SelectedIndexItem();
                                        
                                        if (subOpt.values.items[optValue].subOptions.items.Count > 0)
                                        {
                                            // option on tile option 
                                            var loopTo3 = (subOpt.values.items[optValue].subOptions.items.Count - 1);
                                            for (int indexSubOpt = 0; indexSubOpt <= loopTo3; indexSubOpt++)
                                            {
                                                // Sub-option controls are shown with their entry
                                                // buttons hidden.
                                                flowLayout.Controls.Add(subOpt.values.items[optValue].subOptions.items[indexSubOpt].ucOptionCtr);
                                                subOpt.values.items[optValue].subOptions.items[indexSubOpt].ucOptionCtr.Visible = true;
                                                subOpt.values.items[optValue].subOptions.items[indexSubOpt].ucOptionCtr.btnUcOptionEntry.Visible = false;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // for option
                                int lstval = valx.values.GetIndexValidOptionValue(Tile, Globals.TileBuf, valx.ucOptionCtr.cbxValues.SelectedIndex);//determined: preferred rule to follow
                                // reset UI Mode to actual rule index
                                if (lstval >= 0)
                                {
                                    // Plain option handled by this tile: same None rule for an
                                    // out-of-range index.
                                    if (lstval >= valx.ucOptionCtr.cbxValues.Items.Count)
                                    {
                                        // Index was -1 , that happens when you attempt to set an options to a value that does not exist, for example a value that  failed a test condition. ( ie the $HITV1.VALUE < $HITRAT_0 was not matched in GetIndexValidOptionValue )
                                        valx.ucOptionCtr.cbxValues.SelectedIndex = -1;
                                        valx.ucOptionCtr.cbxValues.Text = "None";
                                        valx.ucOptionCtr.btnUcOptionEntry.Visible = false;
                                        valx.SelectedItem = "";
                                    }
                                    else
                                    {
                                        valx.ucOptionCtr.cbxValues.SelectedIndex = lstval;
                                        valx.SelectedItem = valx.ucOptionCtr.cbxValues.SelectedItem.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
               return;
            }

            Application.DoEvents();
            // Guard goes back to the value saved on entry.
            ENABLE_TOCODING = EnableMaj;
        }

 
        /// <summary>
        /// Add combo config
        /// </summary>
        /// <param name="combo">defined by buscontrol</param>
        public void ConfigToCombos(ref Combos[]  combo)
        {
            // Rebuilds the item list of every combo in every module; a null array does nothing.
            int index;
            if ((combo != null))
            {
                for (index = 0; index <= combo.Length - 1; index++)
                {
                    for (var index2 = 0; index2 <= combo[index].size; index2++)
                    {
                        ConfigToCombo(ref combo[index].lx[index2]);
                    }
                }
            }
        }

        /// <summary>
        /// Add combobox values using bits information stored in combo.bits.
        /// </summary>
        /// <param name="combo">input or output</param>
        /// <remarks></remarks>
        public void ConfigToCombo(ref Combo combo)
        {
            // Lists the values an input or output combo may take. Marked bits keep their current
            // register value; unmarked bits take every combination, counted in binary with the
            // last bit lowest. ReIndex[k] holds the full bit value for item k. Example: bits [A,
            // B, C] with only B marked and at 1 give values 2, 3, 6, 7, so the items are value[2],
            // value[3], value[6], value[7].
            int temp;
            var maxbits = combo.bits.Count - 1;
            // A combo with no bits keeps its items unchanged.
            if (maxbits < 0)
            {
                return;
            }

            // arrb holds the pattern being counted; good flags which positions are marked and must
            // not change.
            var arrb = new byte[(maxbits + 1)];
            var good = new byte[(maxbits + 1)];
            // temp counts unmarked bits, then becomes the last item index.
            temp = 0; // number of bits that are not marked
            {
                var loopTo = maxbits;
                for (var k = 0; k <= loopTo; k++)
                {
                    Sbit bits;
                    bits = combo.bits.Item[k];
                    // Marks are read from the tile that owns each bit, not from this summary.
                    if (Globals.TileBuf.Item[bits.TileIndex].Summary.registerMark[bits.RegisterIndex].BitIndex[bits.BitIndex] == false)
                    {
                        temp = temp + 1;
                    }
                    else
                    {
                        // marked bit keeps its current value
                        good[k] = 1;
                        arrb[k] = Modules.GetBitValue(bits.TileIndex, bits.RegisterIndex, bits.BitIndex);
                    }
                }
            }
            if (temp > 0)
            {
                try
                {
                    // Example: 2 unmarked bits give 2^2 - 1 = 3, so four items with indexes 0..3.
                    temp = (int)Math.Round(Math.Pow(2, temp) - 1);
                    combo.ReIndex = new int[(temp + 1)];
                    // Item 0 uses all unmarked bits at 0.
                    combo.ReIndex[0] = getvaluearr(arrb, maxbits);
                    {
                        var loopTo1 = temp;
                        for (var k = 1; k <= loopTo1; k++)
                        {
                            // get valuearr
                            inc(ref arrb, good, maxbits);
                            // inc steps only the unmarked bits, so each item differs from the last
                            // only in those positions.
                            combo.ReIndex[k] = getvaluearr(arrb, maxbits);
                        }
                    }
                    combo.combo.Items.Clear();

                    var fuleenabled = false;
                    {
                        var loopTo2 = temp;
                        for (var k = 0; k <= loopTo2; k++)
                        {
                            // EnableByValue becomes true if any listed value fails
                            // Mfunction.Compare with "nc".
                            if ((Mfunction.Compare(combo.value[combo.ReIndex[k]], "nc") == false))
                            {
                                fuleenabled = true;
                            }
                            combo.combo.Items.Add(combo.value[combo.ReIndex[k]]);
                        }
                    }
                    // Any exception above leaves the list as far as it got and EnableByValue
                    // unchanged.
                    combo.EnableByValue = fuleenabled;
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                try
                {
                    combo.combo.Items.Clear();
                    // Every bit is marked: the one possible value is shown, selected and locked.
                    combo.combo.Items.Add(combo.value[Modules.GetBitsvalue(combo.bits)]);
                    combo.combo.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                }
                // Disabled even when the lines above throw.
                combo.combo.Enabled = false;
            }
        }

        /// <summary>
        /// Searc an item Control from the name of the module which own the control and the name of the caption of the control, return nothing if not found. if To use with gbsearchbitmap in DetailRegisterEnd for example, avoid using control already in client that can be used with this function  because some show 
        /// </summary>
        /// <param name="moduleName">Module name which own the controls which is grouped in container<br />
        /// defined in coding address from the xml</param>
        /// <param name="captionName">f. i. "HITRATIO" for example</param>
        /// <param name="searchCombo">Collection of Combo to search</param>
        /// <returns> item found ot null if not found </returns>
        /// <remarks></remarks>
       public Combo GetCombosItemfromName(string moduleName , string captionName , Combos[] searchCombo )
        {
            // Finds a combo by module name and label text, both through Mfunction.Compare. A
            // matching module with no matching label lets the search go on to later modules with
            // the same name.
            if (((searchCombo != null)) && (searchCombo.Count() > 0))
            {
                var oflbls = searchCombo.Length - 1;
                for (int index = 0; index <= oflbls; index++)
                {
                    if (Mfunction.Compare(searchCombo[index].name, moduleName))
                    {
                        if ((searchCombo[index].lx.Length > 0))
                        {
                            var oflblscombo = searchCombo[index].lx.Length - 1;
                            for (var subOpt = 0; subOpt <= oflblscombo; subOpt++)
                            {
                                if (Mfunction.Compare(searchCombo[index].lx[subOpt].label.Text, captionName))
                                {
                                    return searchCombo[index].lx[subOpt];
                                }
                            }
                        }
                    }
                }
                // null when no module and label pair matches, including for an empty array.
                return null;
            }
            else
            {
                return null;
            }
        }

 /// <summary>
 /// Index form of GetCombosItemfromName. combos_index is set on every module-name match, even when
 /// no label in it matches; combo_index is set only on success.
 /// </summary>
 public bool GetCombosItemIndexfromName(string moduleName, string captionName, Combos[]  searchCombo ,ref int combos_index ,ref int combo_index)
        {
            if (((searchCombo != null)) && (searchCombo.Count() > 0))
            {
                var oflbls = searchCombo.Length - 1;
                for (int index = 0; index <= oflbls; index++)
                {
                    if (Mfunction.Compare(searchCombo[index].name, moduleName))
                    {
                        combos_index = index;
                        if ((searchCombo[index].lx.Length > 0))
                        {
                            var oflblscombo = searchCombo[index].lx.Length - 1;
                            for (var subOpt = 0; subOpt <= oflblscombo; subOpt++)
                            {
                                if (Mfunction.Compare(searchCombo[index].lx[subOpt].label.Text, captionName))
                                {
                                    // Both indexes now point at the found combo.
                                    combo_index = subOpt;
                                    return true;
                                }
                            }
                        }
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Get an options control from the name of the options which contains the control, return nothing if not found., if To use with gbsearchbitmap in DetailRegisterEnd for example, avoid using control already in client that can be used with this function because some show 
        /// </summary>
        /// <param name="optName">ie "glb_stt_unlocked?"</param>
        /// <returns>index</returns>
        /// <remarks></remarks>
        public int GetOptionsIndexbyName(string optName)
        {
 
            // First options entry whose name equals optName in a case-sensitive comparison, or -1.
            // Array.FindIndex throws ArgumentNullException when ComboOptions is null.
            return System.Array.FindIndex(ComboOptions, value => Microsoft.VisualBasic.CompilerServices.Operators.CompareString(value.name, optName, false) == 0);
        }
        #endregion

        #region "array function "
        /// <summary>
        /// Convert an array of 2^n*byte1 into a int value containing all the bits from the array
        /// </summary>
        /// <param name="arr"> array representing bits eg: "0,0,0,0,0,0,1,0"</param>
        /// <param name="n">index of the bits to convert to int.</param>
        /// <returns>Value returned from the array and the bits forced inde on.</returns>
        /// <remarks></remarks>
        public int getvaluearr(byte[] arr, int n)
        {
            // Reads arr[0..n] as a binary number with arr[0] highest; any non-zero byte counts as
            // 1. Example: [1, 0, 1] with n 2 gives ((1 * 2 + 0) * 2 + 1) = 5.
            int val = 0;
            {
                var loopTo = n;
                for (var i = 0; i <= loopTo; i++)
                {
                    if (arr[i] > 0)
                    {
                        val = val * 2 + 1;
                    }
                    else
                    {
                        val = val * 2;
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Add index to the bits position given a mask and an array
        /// </summary>
        /// <param name="arr">array from ConfigToAddCombos()</param>
        /// <param name="mark">[mark]: blue highlight;<br />
        /// A : Authorized;<br />
        /// S : Settiong;<br />
        /// P : Profil;<br />
        /// R : Rref;<br />
        /// T to make Setting ** </param>
        /// <param name="n">index to get</param>
        /// <remarks></remarks>
        public void inc(ref byte[] arr, byte[] mark, int n)
        {
            // Adds one to the unmarked positions of arr, treating position n as lowest and
            // carrying leftwards past marked positions. Example: arr [0, 1, 1] with only position
            // 1 marked becomes [1, 1, 0]. Past the last combination everything unmarked goes back
            // to 0.
            var i = n;
            for (int index = i; index >= 0; index += -1)
            {
                // Marked positions are skipped, so the carry jumps over them.
                if (mark[index] == 0)
                {
                    if (arr[index] == 0)
                    {
                        arr[index] = 1;
                        break;
                    }

                    // A 1 rolls over to 0 and the carry moves one position left.
                    arr[index] = 0;
                }
            }
        }

        #endregion


        #region "enum conversion & local"
        // convert data type defined in xml file for : bits , combos setting, combos input, combos ouput
        // to bits defined in Globals to be compared with other CtrByte.
        private byte GetBitType(string TypeS)
        {
            // Maps a type code from the definition files to a Globals.Bittype value; spaces and
            // tabs are removed and the code is upper-cased first, so " a " means Authorized.
            string type;
            byte ret;
            type = Strings.UCase(trimall(TypeS));
            switch (type)
            {
                case "0":
                    {
                        ret = (byte)Globals.Bittype.ReadWrite;
                        break;
                    }

                case "1":
                    {
                        ret = (byte)Globals.Bittype.Read;
                        break;
                    }

                case "A":
                    {
                        ret = (byte)Globals.Bittype.Authorized;
                        break;
                    }

                case "P":
                    {
                        ret = (byte)Globals.Bittype.Profil;
                        break;
                    }

                case "S":
                    {
                        ret = (byte)Globals.Bittype.Settings;
                        break;
                    }

                case "R":
                    {
                        ret = (byte)Globals.Bittype.Reference;
                        break;
                    }

                case "T":
                    {
                        ret = (byte)Globals.Bittype.Input;
                        break;
                    }

                default:
                    {
                        // Unknown codes fall back to Conversion.Val of the original text: "3"
                        // gives 3, text with no leading number gives 0.
                        ret = (byte)Math.Round(Conversion.Val(TypeS));
                        break;
                    }
            }

            return ret;
        }

        #endregion  

        /// <summary>
        /// Removes every space; tabs stay.
        /// </summary>
        private string Trimv(string s)
        {
            s = Strings.Replace(s, " ", "", 1, -1, CompareMethod.Binary);
            s = Strings.Replace(s, "  ", "", 1, -1, CompareMethod.Binary);
            return s;
        }

        /// <summary>
        /// SPLIT DATA PROPERTY = TYPE;NAME;VALUESETTING;VALUERESET
        /// </summary>
        /// <param name="data">datagridview</param>
        /// <returns>true : filled</returns>
        /// <remarks></remarks>
        public bool DataGridTo(System.Windows.Forms.DataGridView data)
        {
            // Returns false when the current cell has a row index of 0 or more and a column from 2
            // to 9; true for any other cell.
            int row, col;
            bool ret;
            row = data.CurrentCell.RowIndex;
            col = data.CurrentCell.ColumnIndex;
            if ((row >= 0) && (2 <= col) && (col <= 9))
            {
                ret = false;
            }
            else
            {
                ret = true;
            }

            return ret;
        }
    }
}
