// Stand-in for Cypress's CyUSB.dll (the FX2 USB device library), which can't be had here. Only the
// members src/CUSB.cs calls. By default no FX2 dongle is plugged in. GARVOVAN_FX2=<version> (1 to 5,
// see README) plugs one in: it takes firmware over the control endpoint, and on EP2 OUT it runs the
// command packets DongleII sends over register files of its own, the last reply waiting on EP8 IN
// (byte 0 data, bytes 1..12 the status text). GARVOVAN_I2C_ADDRS (hex 7-bit) lists the addresses
// that answer (default: every address).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CyUSB
{
    public static class CyConst
    {
        public const byte DEVICES_CYUSB = 0x01;
        public const byte DEVICES_MSC = 0x02;
        public const byte DEVICES_HID = 0x04;
        public const byte TGT_DEVICE = 0x00;
        public const byte REQ_VENDOR = 0x40;
    }

    public class USBDeviceList : IDisposable
    {
        public event EventHandler DeviceAttached;
        public event EventHandler DeviceRemoved;
        CyFX2Device fx2;

        public USBDeviceList(byte deviceMask)
        {
            string version = Environment.GetEnvironmentVariable("GARVOVAN_FX2");
            if (!string.IsNullOrEmpty(version)) fx2 = new CyFX2Device(int.Parse(version));
        }

        /// <summary>
        /// Plugs in an FX2 of the given board version (0 pulls it out) and raises the event a
        /// hot-plug raises.
        /// </summary>
        public void Plug(int version)
        {
            fx2 = version > 0 ? new CyFX2Device(version) : null;
            EventHandler handler = version > 0 ? DeviceAttached : DeviceRemoved;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public USBDevice this[int vendorId, int productId]
        {
            get { return vendorId == 0x04B4 && productId == 0x6473 ? fx2 : null; }
        }

        public USBDevice this[string friendlyName] { get { return fx2; } }

        public void Dispose()
        {
            fx2 = null;
        }
    }

    public class USBDevice
    {
    }

    public class CyUSBDevice : USBDevice
    {
        public CyUSBEndPoint[] EndPoints;
        public CyControlEndPoint ControlEndPt;
        byte altIntfc;
        public byte AltIntfc { set { altIntfc = value; } }

        public bool Reset()
        {
            return ((CyFX2Device)this).Reset(0);
        }
    }

    /// <summary>
    /// The emulated dongle. Port 4 bits 2..5 are strapped to the board version.
    /// </summary>
    public class CyFX2Device : CyUSBDevice
    {
        public static List<int> Addresses = Setting("GARVOVAN_I2C_ADDRS");
        public readonly Dictionary<int, byte[]> Registers = new Dictionary<int, byte[]>();
        public readonly byte[] Ram = new byte[Util.MaxFwSize];
        public readonly byte[] Port = new byte[5];
        public readonly byte[] PortDir = new byte[5];
        public byte[] Reply = new byte[64];
        public bool Held;
        int Strap, Slave = -1;

        public CyFX2Device(int version)
        {
            Strap = version >= 2 && version <= 5 ? (version - 1) << 2 : 0;
            EndPoints = new CyUSBEndPoint[] { new CyUSBEndPoint(this, 0x02, false), new CyUSBEndPoint(this, 0x88, true) };
            ControlEndPt = new CyControlEndPoint(this);
        }

        static List<int> Setting(string name)
        {
            string s = Environment.GetEnvironmentVariable(name);
            if (string.IsNullOrEmpty(s)) return null;
            var list = new List<int>();
            foreach (string a in s.Split(',')) list.Add(Convert.ToInt32(a.Trim(), 16));
            return list;
        }

        public byte[] Chip(int address)
        {
            if (!Registers.ContainsKey(address)) Registers[address] = new byte[256];
            return Registers[address];
        }

        bool Answers(int address8)
        {
            return Addresses == null || Addresses.Contains(address8 >> 1);
        }

        public bool LoadEEPROM(string fname) { return LoadRAM(fname); }
        public bool LoadExternalRam(string fname) { return LoadRAM(fname); }

        public bool LoadRAM(string fname)
        {
            ushort length = 0, offset = 0;
            return File.Exists(fname) && Util.ParseHexFile(fname, Ram, ref length, ref offset);
        }

        public bool Reset(int hold)
        {
            Held = hold != 0;
            Reply = new byte[64];
            return true;
        }

        void Answer(byte data, string status)
        {
            Reply = new byte[64];
            Reply[0] = data;
            Encoding.ASCII.GetBytes(status.PadRight(12)).CopyTo(Reply, 1);
        }

        /// <summary>
        /// Runs one command packet [cmd, arguments...] as DongleII builds them.
        /// </summary>
        public void Command(byte[] p, int len)
        {
            if (len < 1 || Held) return;
            bool ok = Slave >= 0 && Answers(Slave);
            switch (p[0])
            {
                case 0: Slave = p[1]; break;
                case 1:
                    if (ok) Chip(Slave >> 1)[p[1]] = p[2];
                    Answer(0, ok ? "WriteSuccess" : "WriteError");
                    break;
                case 2:
                    Answer(ok ? Chip(Slave >> 1)[p[1]] : (byte)0xFF, ok ? "ReadSuccess" : "ReadError");
                    break;
                case 13:
                    for (int i = 0; i < p[1] && ok; i++) Chip(Slave >> 1)[p[2 + 2 * i]] = p[3 + 2 * i];
                    Answer(0, ok ? "WriteSuccess" : "WriteError");
                    break;
                case 14:
                    Reply = new byte[64];
                    for (int i = 0; i < p[1]; i++) Reply[i] = ok ? Chip(Slave >> 1)[p[2 + i]] : (byte)0xFF;
                    break;
                case 18: Answer((byte)(Answers(p[1]) ? 0 : 1), ""); break;
                case 45:
                    for (int i = 0; i < p[1] && ok; i++) Chip(Slave >> 1)[p[3 + 3 * i]] = p[4 + 3 * i];
                    Answer(0, ok ? "WriteSuccess" : "WriteError");
                    break;
                case 9: Port[p[1] % 5] = p[2]; break;
                case 10: Answer(p[1] == 4 ? (byte)((Port[4] & ~0x3C) | Strap) : Port[p[1] % 5], ""); break;
                case 11: PortDir[p[1] % 5] = p[2]; break;
                case 16: Answer(PortDir[p[1] % 5], ""); break;
                case 25: Port[p[1] % 5] &= (byte)~(1 << p[2]); break;
                case 26: Port[p[1] % 5] |= (byte)(1 << p[2]); break;
                case 27: PortDir[p[1] % 5] |= (byte)(1 << p[2]); break;
            }
        }
    }

    public class CyUSBEndPoint
    {
        public bool bIn;
        public byte Address;
        public uint TimeOut;
        protected CyFX2Device Device;

        public CyUSBEndPoint(CyFX2Device device, byte address, bool input)
        {
            Device = device;
            Address = address;
            bIn = input;
        }

        public bool XferData(ref byte[] buf, ref int len, bool packetMode)
        {
            if (bIn)
            {
                len = Math.Min(len, buf.Length);
                Array.Copy(Device.Reply, buf, len);
            }
            else
            {
                Device.Command(buf, len);
            }
            return true;
        }
    }

    /// <summary>
    /// Vendor request 0xA0 reads and writes the dongle's RAM at Value; a write of 1 or 0 to 0xE600
    /// holds or releases its CPU.
    /// </summary>
    public class CyControlEndPoint : CyUSBEndPoint
    {
        public byte Target;
        public byte ReqType;
        public byte ReqCode;
        public ushort Value;
        public ushort Index;

        public CyControlEndPoint(CyFX2Device device) : base(device, 0x00, false) { }

        public bool Read(ref byte[] buf, ref int len)
        {
            if (ReqCode != 0xA0) return false;
            Array.Copy(Device.Ram, Value, buf, 0, len);
            return true;
        }

        public bool Write(ref byte[] buf, ref int len)
        {
            if (ReqCode != 0xA0) return false;
            if (Value == 0xE600) return Device.Reset(buf[0]);
            Array.Copy(buf, 0, Device.Ram, Value, len);
            return true;
        }
    }

    public static class Util
    {
        public const int MaxFwSize = 0x10000;

        /// <summary>
        /// Intel HEX records into a flat image: data records (type 00) go to their address; imageLen
        /// ends as the end of the highest record, fwOffset as the lowest address.
        /// </summary>
        public static bool ParseHexData(ArrayList rawList, byte[] fwImage, ref ushort imageLen, ref ushort fwOffset)
        {
            int low = MaxFwSize, high = 0;
            foreach (string line in rawList)
            {
                if (line.Length < 11 || line[0] != ':') return false;
                int count = Convert.ToInt32(line.Substring(1, 2), 16);
                int address = Convert.ToInt32(line.Substring(3, 4), 16);
                if (line.Substring(7, 2) != "00") continue;
                for (int i = 0; i < count; i++) fwImage[address + i] = Convert.ToByte(line.Substring(9 + 2 * i, 2), 16);
                low = Math.Min(low, address);
                high = Math.Max(high, address + count);
            }
            imageLen = (ushort)high;
            fwOffset = (ushort)(low == MaxFwSize ? 0 : low);
            return true;
        }

        public static bool ParseHexFile(string fileName, byte[] fwImage, ref ushort imageLen, ref ushort fwOffset)
        {
            return ParseHexData(new ArrayList(File.ReadAllLines(fileName)), fwImage, ref imageLen, ref fwOffset);
        }

        /// <summary>
        /// An IIC image: C2 boot header (8 bytes), then records [length hi, lo, address hi, lo, data];
        /// a length with bit 15 set ends it.
        /// </summary>
        public static bool ParseIICData(byte[] data, byte[] fwImage, ref ushort imageLen, ref ushort fwOffset)
        {
            if (data.Length < 8 || data[0] != 0xC2) return false;
            int low = MaxFwSize, high = 0, i = 8;
            while (i + 4 <= data.Length && (data[i] & 0x80) == 0)
            {
                int count = data[i] * 256 + data[i + 1];
                int address = data[i + 2] * 256 + data[i + 3];
                Array.Copy(data, i + 4, fwImage, address, count);
                low = Math.Min(low, address);
                high = Math.Max(high, address + count);
                i += 4 + count;
            }
            imageLen = (ushort)high;
            fwOffset = (ushort)(low == MaxFwSize ? 0 : low);
            return true;
        }

        public static bool ParseIICFile(string fileName, byte[] fwImage, ref ushort imageLen, ref ushort fwOffset)
        {
            return ParseIICData(File.ReadAllBytes(fileName), fwImage, ref imageLen, ref fwOffset);
        }
    }
}
