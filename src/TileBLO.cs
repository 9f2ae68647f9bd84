/*
 * Holds a tile's description read from its XML: TileBLO.addnode hands the registers, modules and
 * signals sections to collection classes that rebuild their arrays from child elements, then
 * appends any sub-tiles. TilesBLO keeps the tiles, finds them by name with Mfunction.Compare, and
 * refills every bus's signal lists from all tiles and sub-tiles. TileBLO answers signal queries: a
 * value comes from a bus level, a stored state or an expression evaluated through Modules against
 * Globals.TileBuf. Timings are evaluated the same way. ByteBLO turns its bits' settings into byte
 * masks, and Sbits copies bit references.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    #region "Tile"
    public class TilesBLO
    {
        public List<TileBLO> Item = new List<TileBLO>();

        [System.Runtime.CompilerServices.IndexerName("Tile")]
        public TileBLO this[int index]
        {
            get { return Item[index]; }
        }

        public TileBLO GetTilebyName(string tileName)
        {
            // exits gives the index of the first tile whose name matches, or -1, which becomes
            // null here.
            int i = exits(tileName);
            return i < 0 ? null : Item[i];
        }

        public int exits(string tileName)
        {
            // A linear scan where the first match wins, so with duplicate names the later tiles
            // are never returned; an empty list gives -1.
            for (int i = 0; i <= Item.Count - 1; i++)
            {
                if (Mfunction.Compare(Item[i].name, tileName)) return i;
            }
            return -1;
        }

        /// <summary>
        /// Rebuilds the signal lists of every bus from the tiles: an output signal drives the bus
        /// it goes to (an input of the bus), an input signal reads the bus it comes from. Names
        /// are "tile.signal" or "tile.subtile.signal".
        /// </summary>
        public void UpdateSignalsBus(ref stdGlobalBuses buses)
        {
            // Both lists are emptied first so that calling this again rebuilds them instead of
            // adding the same names twice.
            foreach (clsStandardBus b in buses.Item)
            {
                b.signalInputName.Clear();
                b.signalOutputName.Clear();
            }
            foreach (TileBLO tile in Item)
            {
                // A copy is taken so that AddRange does not grow the tile's own signal list; the
                // tile's signals come first, then each sub-tile's in order.
                List<Signal> all = new List<Signal>(tile.signals.items);
                foreach (SubTile st in tile.subTiles) all.AddRange(st.signals.items);
                foreach (Signal s in all)
                {
                    // A main_output signal is matched by its outgoing bus name; every other type
                    // is matched by its incoming bus name.
                    clsStandardBus bus = buses.GetItembyName(s.Type == Signal.type_signal.main_output ? s.GetBusNameOut(tile) : s.GetBusNameIn(tile));
                    // Signals whose bus name matches no bus in buses are left out of every list.
                    if (bus == null) continue;
                    // The directions cross over: a signal the tile outputs is listed as an input
                    // of the bus it drives, and any other signal is listed as an output of the bus
                    // it reads.
                    if (s.Type == Signal.type_signal.main_output) bus.AddInputSignalList(s.GetFullName(tile));
                    else bus.AddOutputSignalList(s.GetFullName(tile));
                }
            }
        }
    }

    public class TileBLO
    {
        public string name;
        public ClsTilesummary Summary;
        public RegistersBLO registers = new RegistersBLO();
        public ModulesBLO modules = new ModulesBLO();
        public signals signals = new signals();
        public List<SubTile> subTiles = new List<SubTile>();
        public devicegroup tileDeviceGroup;

        /// <summary>
        /// Reads a tile file's &lt;Tile&gt; element. The name comes from the die instance, not
        /// from the file.
        /// </summary>
        public void addnode(XmlNode node)
        {
            // Each section is optional; an absent one leaves the empty collection created with the
            // field.
            XmlNode n = node.SelectSingleNode("./registers");
            if (n != null) registers.addnode(n);
            n = node.SelectSingleNode("./modules");
            if (n != null) modules.addnode(n);
            n = node.SelectSingleNode("./signals");
            if (n != null) signals.addnode(n);
            // Sub-tiles are appended rather than replaced, so each call to addnode adds to
            // subTiles.
            foreach (XmlNode t in node.SelectNodes("./subTiles/SubTile"))
            {
                SubTile st = new SubTile();
                st.name = FEGlobal.GetNodeString(t, "name");
                n = t.SelectSingleNode("./signals");
                if (n != null) st.signals.addnode(n);
                subTiles.Add(st);
            }
        }

        public int existSignal(string signalName)
        {
            // FindIndex gives -1 when no signal name matches.
            return signals.items.FindIndex(s => Mfunction.Compare(s.Name, signalName));
        }

        public int existSignalinSubtile(string signalName, SubTile subtile)
        {
            return subtile.signals.items.FindIndex(s => Mfunction.Compare(s.Name, signalName));
        }

        public int getSubTileIndexbyName(string subTileName)
        {
            return subTiles.FindIndex(s => Mfunction.Compare(s.name, subTileName));
        }

        /// <summary>
        /// A signal of the tile itself, else of one of its sub-tiles.
        /// </summary>
        private Signal GetSignal(string signalName)
        {
            // The tile's own signal wins; otherwise the first sub-tile in list order that has the
            // name supplies it, and later matches never overwrite it. Null when no signal has the
            // name.
            Signal s = signals.getVarial(signalName);
            foreach (SubTile st in subTiles)
            {
                if (s == null) s = st.signals.getVarial(signalName);
            }
            return s;
        }

        /// <summary>
        /// An input signal takes the level of the bus it comes from. An output signal takes the
        /// state a bus set on it (SetAllBusInputLevel), else its own Result expression.
        /// </summary>
        public string GetSignalResult(string signalName)
        {
            Signal s = GetSignal(signalName);
            if (s.Type == Signal.type_signal.main_input)
            {
                clsStandardBus bus = Globals.Die.stdBuses.GetItembyName(s.GetBusNameIn(this));
                // A signal whose incoming bus does not exist reads as "0"; otherwise the bus works
                // out its level from all tiles in Globals.TileBuf.
                return bus == null ? "0" : bus.CalculateBusLevel(Globals.TileBuf);
            }
            // Once stateUpdateFlg is set, the stored currentState is returned and the Result
            // expression is not evaluated.
            if (s.stateUpdateFlg) return s.currentState;
            // The Result expression is evaluated for this tile against all tiles, and the number
            // is returned as text.
            return Conversions.ToString(Modules.Calculate_cips(s.Result, this, Globals.TileBuf));
        }

        public double GetSignalDelayOn(string signalName)
        {
            return GetSignalTiming(GetSignal(signalName).DelayOn);
        }

        public double GetSignalDelayOff(string signalName)
        {
            return GetSignalTiming(GetSignal(signalName).DelayOff);
        }

        public double GetSignalPulseOn(string signalName)
        {
            return GetSignalTiming(GetSignal(signalName).PulseOn);
        }

        public double GetSignalPulseOff(string signalName)
        {
            return GetSignalTiming(GetSignal(signalName).PulseOff);
        }

        /// <summary>
        /// A timing without expression is 0.
        /// </summary>
        private double GetSignalTiming(string expression)
        {
            // Operators.CompareString treats null as equal to "", so a missing expression also
            // gives 0 without calling the evaluator.
            if (Operators.CompareString(expression, "", false) == 0) return 0;
            return Modules.CalculateTiming_cips(expression, this, Globals.TileBuf);
        }
    }
    #endregion

    #region "Register"
    public class RegistersBLO
    {
        public RegisterBLO[] Item = new RegisterBLO[0];
        /// <summary>
        /// After addnode, Count equals the number of Register children and the length of Item.
        /// </summary>
        public int Count;

        public void addnode(XmlNode node)
        {
            XmlNodeList nodes = node.SelectNodes("./Register");
            Item = new RegisterBLO[nodes.Count];
            // The loop counts with the Count field itself, so it ends holding nodes.Count: three
            // Register elements leave Count at 3. An absent or empty section gives an empty array
            // and 0.
            for (Count = 0; Count <= nodes.Count - 1; Count++)
            {
                Item[Count] = new RegisterBLO();
                Item[Count].addnode(nodes[Count]);
            }
        }
    }

    public class RegisterBLO
    {
        public string name;
        public BytesBLO Bytes = new BytesBLO();

        public void addnode(XmlNode node)
        {
            name = FEGlobal.GetNodeString(node, "name");
            // The bytes are the direct Byte children of the Register element.
            Bytes.addnode(node);
        }
    }

    public class BytesBLO
    {
        public ByteBLO[] Item = new ByteBLO[0];
        public int count;

        public void addnode(XmlNode node)
        {
            XmlNodeList nodes = node.SelectNodes("./Byte");
            Item = new ByteBLO[nodes.Count];
            for (count = 0; count <= nodes.Count - 1; count++)
            {
                Item[count] = new ByteBLO();
                Item[count].addnode(nodes[count]);
            }
        }
    }

    public class ByteBLO
    {
        public string name;
        public int address;
        public int access;
        public byte expansion;
        public byte displaylevel;
        public BitsBLO bits = new BitsBLO();

        /// <summary>
        /// The address is hex ("0x" optional); the levels and the expansion are decimal. The
        /// &lt;Bit&gt; children are bit 0 first.
        /// </summary>
        public void addnode(XmlNode node)
        {
            name = FEGlobal.GetNodeString(node, "name");
            address = Globals.Hex2Byte(FEGlobal.GetNodeString(node, "address"));
            // Conversion.Val reads the leading number of the text, so a missing or non-numeric
            // value gives 0 and "12abc" gives 12.
            access = (int)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "access")));
            displaylevel = (byte)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "displaylevel")));
            expansion = (byte)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "expansion")));
            bits.Addnode(node);
        }

        /// <summary>
        /// A bit with setting 0 or 1 has that value; any other bit is set when its default is
        /// above 0 (ClsTilesummary.SetRegisterDefaultValues and TileInstanceBLO.SetByteDefault).
        /// </summary>
        public byte GetDefault()
        {
            int v = 0;
            for (int n = 0; n <= bits.count - 1; n++)
            {
                BitBLO b = bits.Item[n];
                // Settings 0 and 1 force the bit, whatever its default; for example, a bit with
                // setting 0 and default 2 stays clear, while one with setting 3 and default 2 is
                // set. The bit's mask is taken from Mfunction.Pow2 at its position.
                if ((b.setting == 0 | b.setting == 1) ? b.setting == 1 : b._Default > 0) v = v | Mfunction.Pow2[n];
            }
            return (byte)v;
        }

        /// <summary>
        /// The bits whose setting is R (5).
        /// </summary>
        public byte GetMark()
        {
            return GetSettingBits(5);
        }

        /// <summary>
        /// The bits whose setting is V (7).
        /// </summary>
        public byte GetVolatile()
        {
            return GetSettingBits(7);
        }

        /// <summary>
        /// The bits whose setting is T (6).
        /// </summary>
        public byte GetTrim()
        {
            return GetSettingBits(6);
        }

        /// <summary>
        /// Shared by GetMark, GetVolatile and GetTrim: it collects, from the bits in position
        /// order, those whose setting equals the given code. A byte with no bits gives 0.
        /// </summary>
        private byte GetSettingBits(int setting)
        {
            int v = 0;
            for (int n = 0; n <= bits.count - 1; n++)
            {
                if (bits.Item[n].setting == setting) v = v | Mfunction.Pow2[n];
            }
            return (byte)v;
        }
    }
    #endregion

    #region "Module"
    public class ModulesBLO
    {
        public ModuleBLO[] Item = new ModuleBLO[0];
        public int count;

        public void addnode(XmlNode node)
        {
            XmlNodeList nodes = node.SelectNodes("./Module");
            // Same rebuild pattern as the registers: the array is replaced by one sized to the
            // Module children, and count ends equal to that number.
            Item = new ModuleBLO[nodes.Count];
            for (count = 0; count <= nodes.Count - 1; count++)
            {
                Item[count] = new ModuleBLO();
                Item[count].addnode(nodes[count]);
            }
        }
    }

    public class ModuleBLO
    {
        public string name;
        public inputsBLO inputs = new inputsBLO();
        /// <summary>
        /// Outputs reuse the input type; only the XPath given to addnode differs.
        /// </summary>
        public inputsBLO outputs = new inputsBLO();
        public SettingsBLO settings = new SettingsBLO();
        public options options = new options();

        public void addnode(XmlNode node)
        {
            name = FEGlobal.GetNodeString(node, "name");
            // The paths are relative to the Module element, so each module reads only its own
            // inputs, outputs, settings and options.
            inputs.addnode(node, "./inputs/Input");
            outputs.addnode(node, "./outputs/Output");
            settings.addnode(node);
            options.addnode(node, "./options/Option");
        }
    }

    public class inputsBLO
    {
        public inputBLO[] Item = new inputBLO[0];
        public int count;

        public void addnode(XmlNode node, string path)
        {
            XmlNodeList nodes = node.SelectNodes(path);
            Item = new inputBLO[nodes.Count];
            for (count = 0; count <= nodes.Count - 1; count++)
            {
                Item[count] = new inputBLO();
                Item[count].name = FEGlobal.GetNodeString(nodes[count], "name");
                Item[count].bus_select = FEGlobal.GetNodeString(nodes[count], "bus_select");
                // The buses list comes from FEGlobal.GetNodeItems and replaces the empty list
                // created with the field.
                Item[count].buses = FEGlobal.GetNodeItems(nodes[count], "buses");
            }
        }
    }

    public class inputBLO
    {
        public string name;
        public string bus_select;
        public List<string> buses = new List<string>();
    }

    public class SettingsBLO
    {
        public SettingBLO[] Item = new SettingBLO[0];
        public int count;

        public void addnode(XmlNode node)
        {
            XmlNodeList nodes = node.SelectNodes("./settings/Setting");
            Item = new SettingBLO[nodes.Count];
            for (count = 0; count <= nodes.Count - 1; count++)
            {
                Item[count] = new SettingBLO();
                Item[count].addnode(nodes[count]);
            }
        }
    }

    public class SettingBLO
    {
        public string name;
        public string data_select;
        public List<string> data_value = new List<string>();
        public string units;
        public string description;
        public byte Type;
        public byte displayLevel;
        public string visible;
        public byte index;
        public string onlySetting;

        /// <summary>
        /// An absent &lt;visible&gt; stays null: the setting is then always enabled.
        /// </summary>
        public void addnode(XmlNode node)
        {
            name = FEGlobal.GetNodeString(node, "name");
            data_select = FEGlobal.GetNodeString(node, "data_select");
            data_value = FEGlobal.GetNodeItems(node, "data_value");
            units = FEGlobal.GetNodeString(node, "units");
            description = FEGlobal.GetNodeString(node, "description");
            // Type, displayLevel and index are decimal text read with Conversion.Val, so an absent
            // element gives 0.
            Type = (byte)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "Type")));
            displayLevel = (byte)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "displayLevel")));
            visible = FEGlobal.GetNodeString(node, "visible", null);
            index = (byte)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "index")));
            onlySetting = FEGlobal.GetNodeString(node, "onlySetting");
        }
    }
    #endregion

    #region "Bits"
    public class Sbits
    {
        public Sbit[] Item;
        public int Count;

        /// <summary>
        /// target must already exist, because its fields are set rather than the reference
        /// replaced. Each Sbit is created anew, so changing a copied bit's indices leaves this list
        /// untouched. The loop reads the first Count entries of Item.
        /// </summary>
        public void Copyto(ref Sbits target)
        {
            target.Count = Count;
            target.Item = new Sbit[Count];
            for (int i = 0; i <= Count - 1; i++)
            {
                target.Item[i] = new Sbit { TileIndex = Item[i].TileIndex, RegisterIndex = Item[i].RegisterIndex, BitIndex = Item[i].BitIndex };
            }
        }
    }

    public class Sbit
    {
        public int TileIndex;
        public int RegisterIndex;
        public int BitIndex;
    }

    public enum TypeControl
    {
        ComboSetting,
        ComboInput,
        ComboOutput
    }
    #endregion
}
