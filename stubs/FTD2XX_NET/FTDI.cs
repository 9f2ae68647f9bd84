// Stand-in for FTDI's FTD2XX_NET wrapper (FTD2XX_NET.dll over the native D2XX driver), which can't
// be had here. Only the members src/FT232.cs calls. It plays one plugged FT232H in MPSSE mode: the
// command stream written is run at once, replies are queued inside Write, START and STOP are seen
// in the SDA/SCL pin changes, and the I2C chips on the bus each hold a register file (address,
// register pointer, data with auto-increment; an address nobody answers NACKs and reads 0xFF).
// Settings (README): GARVOVAN_FTDI=none unplugs it; GARVOVAN_FTDI_ACBUS=hex sets the strap inputs
// ACBUS0..2 (default 04, the CIPS board); GARVOVAN_FTDI_ADBUS=hex the ADBUS input levels;
// GARVOVAN_I2C_ADDRS=hex,hex lists the 7-bit addresses that answer (default: every address);
// GARVOVAN_BAND_REG=hex names the band register: while bit 0 of it is set on any chip, the other
// registers of every chip are those of page 1.
using System;
using System.Collections.Generic;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_OTHER_ERROR
        }

        public class FT_FLOW_CONTROL
        {
            public const ushort FT_FLOW_RTS_CTS = 0x0100;
        }

        // The board is static: it outlives Close and Open as a plugged device does.
        public static bool Present = Environment.GetEnvironmentVariable("GARVOVAN_FTDI") != "none";
        public static byte AcbusInputs = Setting("GARVOVAN_FTDI_ACBUS", 0x04);
        public static byte AdbusInputs = Setting("GARVOVAN_FTDI_ADBUS", 0x00);
        public static List<int> Addresses = Setting("GARVOVAN_I2C_ADDRS");
        public static byte BandRegister = Setting("GARVOVAN_BAND_REG", 0xFF);
        public static readonly Dictionary<int, byte[]> Registers = new Dictionary<int, byte[]>();
        public static byte AdbusValue, AdbusDir, AcbusValue, AcbusDir;

        static readonly object board = new object();
        static readonly Queue<byte> replies = new Queue<byte>();
        static bool scl = true, sda = true, selected, reading, ack;
        static int state, slave, pointer; // state: 0 idle, 1 address byte next, 2 register next, 3 data
        bool open;

        static byte Setting(string name, byte fallback)
        {
            string s = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(s) ? fallback : Convert.ToByte(s, 16);
        }

        static List<int> Setting(string name)
        {
            string s = Environment.GetEnvironmentVariable(name);
            if (string.IsNullOrEmpty(s)) return null;
            var list = new List<int>();
            foreach (string a in s.Split(',')) list.Add(Convert.ToInt32(a.Trim(), 16));
            return list;
        }

        /// <summary>
        /// The register file of the chip at a 7-bit address (page 1: page = 1), made on first use.
        /// </summary>
        public static byte[] Chip(int address, int page = 0)
        {
            lock (board)
            {
                address += page * 0x80;
                if (!Registers.ContainsKey(address)) Registers[address] = new byte[256];
                return Registers[address];
            }
        }

        static byte[] File(int register)
        {
            bool band = false;
            foreach (var chip in Registers)
                band |= BandRegister != 0xFF && chip.Key < 0x80 && (chip.Value[BandRegister] & 1) != 0;
            return Chip(slave, band && register != BandRegister ? 1 : 0);
        }

        public FT_STATUS OpenByDescription(string description)
        {
            return OpenByIndex(0);
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            open = Present && index == 0;
            return open ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS Close()
        {
            FT_STATUS status = Status();
            open = false;
            return status;
        }

        public FT_STATUS SetTimeouts(uint readTimeout, uint writeTimeout) { return Status(); }
        public FT_STATUS SetLatency(byte latency) { return Status(); }
        public FT_STATUS SetFlowControl(ushort flowControl, byte xon, byte xoff) { return Status(); }

        /// <summary>
        /// Mode 0 resets the MPSSE: the reply queue empties and the bus is idle again.
        /// </summary>
        public FT_STATUS SetBitMode(byte mask, byte bitMode)
        {
            if (Status() == FT_STATUS.FT_OK && bitMode == 0)
                lock (board) { replies.Clear(); state = 0; }
            return Status();
        }

        FT_STATUS Status()
        {
            if (open && !Present) open = false;
            return open ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
        {
            lock (board) rxQueue = open ? (uint)replies.Count : 0;
            return Status();
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            lock (board)
            {
                numBytesRead = 0;
                while (open && numBytesRead < numBytesToRead && numBytesRead < dataBuffer.Length && replies.Count > 0)
                    dataBuffer[numBytesRead++] = replies.Dequeue();
            }
            return Status();
        }

        /// <summary>
        /// Runs the MPSSE commands in the buffer; every reply is queued before this returns.
        /// </summary>
        public FT_STATUS Write(byte[] dataBuffer, uint numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            if (Status() != FT_STATUS.FT_OK) return Status();
            lock (board)
            {
                int i = 0;
                while (i < numBytesToWrite)
                {
                    byte op = dataBuffer[i];
                    switch (op)
                    {
                        case 0x80: AdbusValue = dataBuffer[i + 1]; AdbusDir = dataBuffer[i + 2]; Pins(); i += 3; break;
                        case 0x82: AcbusValue = dataBuffer[i + 1]; AcbusDir = dataBuffer[i + 2]; i += 3; break;
                        case 0x81: replies.Enqueue(Level(AdbusValue, AdbusDir, AdbusInputs)); i += 1; break;
                        case 0x83: replies.Enqueue(Level(AcbusValue, AcbusDir, AcbusInputs)); i += 1; break;
                        case 0x86: case 0x9E: i += 3; break;
                        case 0x85: case 0x87: case 0x8A: case 0x8C: case 0x97: i += 1; break;
                        case 0x11:
                            int n = dataBuffer[i + 1] + dataBuffer[i + 2] * 256 + 1;
                            for (int k = 0; k < n; k++) ByteOut(dataBuffer[i + 3 + k]);
                            i += 3 + n; break;
                        case 0x13: i += 3; break;
                        case 0x20:
                            int m = dataBuffer[i + 1] + dataBuffer[i + 2] * 256 + 1;
                            for (int k = 0; k < m; k++) replies.Enqueue(ByteIn());
                            i += 3; break;
                        case 0x22: replies.Enqueue((byte)(ack ? 0x00 : 0x01)); i += 2; break;
                        default: replies.Enqueue(0xFA); replies.Enqueue(op); i += 1; break;
                    }
                }
            }
            numBytesWritten = numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        static byte Level(byte value, byte dir, byte inputs)
        {
            return (byte)((value & dir) | (inputs & ~dir));
        }

        /// <summary>
        /// SDA falling while SCL stays high is a START (or repeated START); SDA rising is a STOP.
        /// </summary>
        static void Pins()
        {
            bool newScl = (AdbusValue & 1) != 0 || (AdbusDir & 1) == 0;
            bool newSda = (AdbusValue & 2) != 0 || (AdbusDir & 2) == 0;
            if (scl && newScl && sda && !newSda) state = 1;
            if (scl && newScl && !sda && newSda) state = 0;
            scl = newScl;
            sda = newSda;
        }

        static void ByteOut(byte b)
        {
            ack = false;
            if (state == 1)
            {
                slave = b >> 1;
                reading = (b & 1) != 0;
                selected = Addresses == null || Addresses.Contains(slave);
                ack = selected;
                state = reading ? 3 : 2;
            }
            else if (state == 2 && selected)
            {
                pointer = b;
                ack = true;
                state = 3;
            }
            else if (state == 3 && selected && !reading)
            {
                File(pointer)[pointer] = b;
                pointer = (pointer + 1) & 0xFF;
                ack = true;
            }
        }

        static byte ByteIn()
        {
            if (state != 3 || !selected || !reading) return 0xFF;
            byte b = File(pointer)[pointer];
            pointer = (pointer + 1) & 0xFF;
            return b;
        }
    }
}
