/*
 * Keeps per-byte register state for one tile instance, and a shared static table of named numeric
 * variables used by scripts. A TileInstanceBLO holds parallel lists indexed by byte position.
 * SetByteDefault fills them in one pass from the tile template that matches the instance name, so
 * index i in every list refers to the same byte. Varies keeps Varial entries in one static list
 * searched by name. UpdateFromScript evaluates an expression or reads a device byte, then stores
 * the result through the Varial value setter, which notifies listeners only when the value
 * changes.
 */
using System;
using System.Collections.Generic; 
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN {
    /// <summary>
    /// The per-byte lists are parallel: SetByteDefault appends exactly one entry to each for every
    /// template byte, so any code that adds bytes must keep all lists the same length. ByteName,
    /// ByteDeviceGroup, DisplayLevel and expansion stay null until SetByteDefault runs.
    /// </summary>
    public class TileInstanceBLO {
        public string name; // tile name
        public int TileDisplayLevel = 0;
        public List<byte> ByteAddress;
        public List<devicegroup> ByteDeviceGroup = null;  // 20151201 byte devicegroup 
        public List<int> DisplayLevel = null;
        public List<byte> expansion = null;
        public List<byte> ByteValue;
        /// <summary>
        /// ByteMark, ByteTrim and ByteVolatile are bit masks: bit n of each entry describes bit n
        /// of the matching byte, as get_BitType reads them.
        /// </summary>
        public List<byte> ByteMark;  // R
        public List<byte> ByteTrim; // T
        public List<byte> ByteVolatile;  // V
        public List<byte> ByteLevel;  // Access Level
        public List<string> ByteName;
        /// <summary>
        /// Holds one inner list per byte, with one entry per template bit, in the same order as
        /// BitNames.
        /// </summary>
        public List<List<int>> BitSetting;
        public List<List<string>> BitNames;
        public List<byte> _RWType;

        public devicegroup tileDeviceGroup = null;  // 20151201 tile devicegroup 

        public TileInstanceBLO() {
            ByteAddress = new List<byte>();
            ByteValue = new List<byte>();
            ByteMark = new List<byte>();
            ByteTrim = new List<byte>();
            ByteVolatile = new List<byte>();
            ByteLevel = new List<byte>();
            BitSetting = new List<List<int>>();
            BitNames = new List<List<string>>();
            _RWType = new List<byte>();
            tileDeviceGroup = new devicegroup();
        }
        /// <summary>
        /// Reads past the end return 0, and writes past the end are dropped, so the indexer never
        /// grows the list. A negative index still passes the check and throws from the list.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("RWType")]
        public byte this[int index] {
            get {
                return (index < _RWType.Count) ? _RWType[index] : (byte)(0);
            }
            set {
                if (index < _RWType.Count) _RWType[index] = value;
            }
        }

        /// <summary>
        /// Masks are tested in priority order R, T, V and then the value bit. For example, with
        /// ByteTrim 0x04 and Bitindex 2 the result is "T" even if the value bit is set. Bitindex
        /// &amp; 7 folds the index into 0..7, so Bitindex 10 tests bit 2.
        /// </summary>
        public String get_BitType(int Byteindex,int Bitindex) {
            if (((ByteMark[Byteindex] >> (Bitindex & 7)) & 1) != 0) {
                return "R";
            } else if (((ByteTrim[Byteindex] >> (Bitindex & 7)) & 1) != 0) {
                return "T";
            } else if (((ByteVolatile[Byteindex] >> (Bitindex & 7)) & 1) != 0) {
                return "V";
            } else if (((ByteValue[Byteindex] >> (Bitindex & 7)) & 1) != 0) {
                return "1";
            } else {
                return "0";
            }
        }
        /// <summary>
        /// Returns the highest access level of any byte, or 0 when ByteLevel is empty.
        /// </summary>
        public int MaxLevel {
            get {
                int i;
                int tmpAry = 0;
                for (i = 0; i <= ByteLevel.Count - 1; i++) {
                    if (ByteLevel[i] > tmpAry) tmpAry = ByteLevel[i];
                }
                return tmpAry;
            }
        }
        /// <summary>
        /// A missing node leaves its field unchanged. Conversion.Val returns 0 for non-numeric
        /// text, and Math.Round rounds halves to even, so "2.5" gives 2.
        /// </summary>
        public void addnode(System.Xml.XmlNode node) {
            System.Xml.XmlNode n;

            n = node.SelectSingleNode("./tile_name");
            if (n != null) name = n.InnerText;

            n = node.SelectSingleNode("./TileDisplayLevel");
            if (n != null) TileDisplayLevel = (int)Math.Round(Conversion.Val(n.InnerText));

            n = node.SelectSingleNode("./groupID");

        }
        /// <summary>
        /// Replaces every list with a new empty one before filling. If no template matches the
        /// name, the lists stay empty and tileDeviceGroup stays a fresh devicegroup.
        /// </summary>
        public void SetByteDefault() {
            int j, k, m;

            ByteAddress = new List<byte>();
            ByteValue = new List<byte>();
            ByteMark = new List<byte>();
            ByteName = new List<string>();
            ByteLevel = new List<byte>();
            ByteTrim = new List<byte>();
            ByteVolatile = new List<byte>();
            BitNames = new List<List<string>>();
            _RWType = new List<byte>();
            BitSetting = new List<List<int>>();
            ByteDeviceGroup = new List<devicegroup>();
            DisplayLevel = new List<int>();
            tileDeviceGroup = new devicegroup();
            expansion = new List<byte>();
            // The lookup uses name, so name must be set first, for example by addnode.
            TileBLO Tbuf = Globals.TileBuf.GetTilebyName(name);

            if (Tbuf != null) {
                // List order is register order, then byte order within each register. This
                // position is the byte index used by every other member.
                for (j = 0; j <= Tbuf.registers.Count - 1; j++) {
                    for (k = 0; k <= Tbuf.registers.Item[j].Bytes.count - 1; k++) {
                        List<int> BitSet = new List<int>();
                        List<string> names = new List<string>();

                        for (m = 0; m <= Tbuf.registers.Item[j].Bytes.Item[k].bits.count - 1; m++) {
                            names.Add(Tbuf.registers.Item[j].Bytes.Item[k].bits.Item[m].name);
                            BitSet.Add(Tbuf.registers.Item[j].Bytes.Item[k].bits.Item[m].setting);
                        }
                        BitNames.Add(names);
                        BitSetting.Add(BitSet);
                        ByteAddress.Add((byte)Tbuf.registers.Item[j].Bytes.Item[k].address);
                        ByteValue.Add(Tbuf.registers.Item[j].Bytes.Item[k].GetDefault());
                        ByteMark.Add(Tbuf.registers.Item[j].Bytes.Item[k].GetMark());
                        ByteVolatile.Add(Tbuf.registers.Item[j].Bytes.Item[k].GetVolatile());
                        ByteName.Add(Tbuf.registers.Item[j].Bytes.Item[k].name);
                        ByteLevel.Add((byte)Tbuf.registers.Item[j].Bytes.Item[k].access);
                        ByteTrim.Add(Tbuf.registers.Item[j].Bytes.Item[k].GetTrim());
                        // Every byte's RWType starts at 0.
                        _RWType.Add((byte)0);
                        ByteDeviceGroup.Add(Tbuf.tileDeviceGroup);
                        expansion.Add(Tbuf.registers.Item[j].Bytes.Item[k].expansion);

                        // Assigned inside the loop, so the template's device group is taken only
                        // when the template has at least one byte.
                        tileDeviceGroup = Tbuf.tileDeviceGroup;
                        DisplayLevel.Add((int)Tbuf.registers.Item[j].Bytes.Item[k].displaylevel);

                    }
                }
            }
        }
    };

    /// <summary>
    /// A named double that notifies subscribers and runs its operation callback when its value
    /// changes.
    /// </summary>
    public class Varial {
        public string name;
        public double _value;
        public string units;
        public string expression;
        public Modules.update_data operation;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private data_changeEventHandler data_changeEvent;

        /// <summary>
        /// Subscribing combines the handler with a snapshot of the field. CompareExchange then
        /// installs the result only if no other thread replaced the field meanwhile, and the loop
        /// retries otherwise.
        /// </summary>
        public event data_changeEventHandler data_change {
            add {
                data_changeEventHandler _data_changeEventHandler = this.data_changeEvent;
                data_changeEventHandler _data_changeEventHandler2;
                do {
                    _data_changeEventHandler2 = _data_changeEventHandler;
                    data_changeEventHandler value2 = (data_changeEventHandler)Delegate.Combine(_data_changeEventHandler2, value);
                    _data_changeEventHandler = System.Threading.Interlocked.CompareExchange<data_changeEventHandler>(ref this.data_changeEvent, value2, _data_changeEventHandler2);
                }
                while ((object)_data_changeEventHandler != (object)_data_changeEventHandler2);
            }
            remove {
                data_changeEventHandler _data_changeEventHandler = this.data_changeEvent;
                data_changeEventHandler _data_changeEventHandler2;
                do {
                    _data_changeEventHandler2 = _data_changeEventHandler;
                    data_changeEventHandler value2 = (data_changeEventHandler)Delegate.Remove(_data_changeEventHandler2, value);
                    _data_changeEventHandler = System.Threading.Interlocked.CompareExchange<data_changeEventHandler>(ref this.data_changeEvent, value2, _data_changeEventHandler2);
                }
                while ((object)_data_changeEventHandler != (object)_data_changeEventHandler2);
            }
        }

        public void do_nothing() {
        }

        /// <summary>
        /// The setter does nothing when the new value equals the old one. Otherwise it raises
        /// data_change with the new value first, then calls operation. Writing _value directly, as
        /// the constructor and Varies.Add do, skips both steps.
        /// </summary>
        public double value {
            get {
                double tmpAry = _value;
                return tmpAry;
            }
            set {
                if (value != _value) {
                    _value = value;
                    if (data_changeEvent != null) {
                        data_changeEvent(value);
                    }
                    operation();
                }
            }
        }

        /// <summary>
        /// operation defaults to do_nothing, so the setter can call it without a null check.
        /// </summary>
        public Varial(string vName, string vExpression, double val = 0, string unit = "") {
            name = vName;
            expression = vExpression;
            _value = val;
            units = unit;
            operation = new Modules.update_data(do_nothing);
        }

        public delegate void data_changeEventHandler(double v);
    }

    /// <summary>
    /// A static registry shared by every caller; Reset discards all entries at once.
    /// </summary>
    public class Varies {
        public static List<Varial> Item = new List<Varial>();
        public  Varies() {
        }
        public static void Reset() {
            Item = new List<Varial>();
        }
        
        /// <summary>
        /// Linear search returning the index of the first entry whose name matches, or -1.
        /// </summary>
        public static int Existed(string name) {
            int i;
            for (i = 0; i <= Item.Count - 1; i++) {
                if (Mfunction.Compare(Item[i].name, name)) return i;
            }
            return -1;
        }
        /// <summary>
        /// For an existing entry, the value is written to _value, so no event fires and operation
        /// is not called. An empty expression or unit keeps the stored one.
        /// </summary>
        public static void Add(string name, string expression = "", double value = 0, string unit = "") {
            int i = Existed(name);
            if (i < 0) {
                Item.Add(new Varial(name, expression, value, unit));
            } else {
                Item[i]._value = value;
                if (!string.IsNullOrEmpty(expression)) Item[i].expression = expression;
                if (!string.IsNullOrEmpty(unit)) Item[i].units = unit;
            }
        }
        /// <summary>
        /// An existing entry is set through the value property, which fires notifications, and
        /// expression is ignored for it. An unknown name is created through Add.
        /// </summary>
        public static void Update(string name, string expression,double value) {
            int i;
            for (i = 0; i <= Item.Count - 1;i=checked(i+1) ) {
                if (Mfunction.Compare(name, Item[i].name)) {
                    Item[i].value = value;
                    return;
                }
            }
            Add(name, expression, value);
        }

        public static void UpdateFromScript(string name, string expression) {
            double tmp;
            byte i=default(byte);

            // The Mid offsets are 1-based and fixed: characters 6–9, 11–14 and, when a "[" is
            // present, 16–19 are parsed as hex. Parsing therefore depends on "read(" starting the
            // string, even though Contains would accept it anywhere.
            if (expression.ToLower().Contains("read(")) {
                byte devAddress = Globals.Hex2Byte(Strings.Mid(expression, 6, 4));
                byte memAddress = Globals.Hex2Byte(Strings.Mid(expression, 11, 4));
                // The default 0xFF mask keeps the whole byte. A parsed index is used as an AND
                // mask, not a bit position, so byte 0x3C with 0x04 gives 4, not 1.
                byte bitindex=0XFF;
                if (expression.ToLower().Contains("[")) bitindex = Globals.Hex2Byte(Strings.Mid(expression, 16, 4));
                // The FT232 device is used when connected; otherwise the read goes to the USB
                // path.
                if (Mfunction.FT232DEVICE.Connected) Mfunction.FT232DEVICE.FT232_ReadSingleByte(devAddress, memAddress,ref i);
                else Usbs.Usb.eReadByte(devAddress, memAddress, ref i);
                tmp = i & bitindex;
            } else {
                tmp = Modules.Calculate_cips_Varial(expression);
            }
            // Existed
            int j;
            // Same store-or-create logic as Update. Existing entries get the new value through the
            // property, so listeners fire on change.
            for (j = 0; j <= Item.Count - 1; j++) {
                if (Mfunction.Compare(name, Item[j].name)) {
                    Item[j].value = tmp;
                    return;
                }
            }
            Add(name,expression,tmp);
        }
        /// <summary>
        /// An unknown name shows a message box and returns -1.
        /// </summary>
        public static double GetValueByName(string name) {
            int i;
            for (i = 0; i <= Item.Count - 1; i++) {
                if ( Mfunction.Compare(name , Item[i].name)) {
                    return Item[i].value;
                }
            }
            MessageBox.Show(name +
                    " - variable does not exist!");
            return (double)(-1);
        }
        /// <summary>
        /// Substitutes a variable's value as text when s names one; otherwise returns s unchanged.
        /// </summary>
        public static string Replace(string s) {
            int i;
            for (i = 0; i <= Item.Count - 1; i++) {
                if (Mfunction.Compare(s, Item[i].name)) {
                    return Conversions.ToString(Item[i].value);
                }
            }
            return s;
        }
    }
}
