using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    [StandardModule]
    public sealed class Mfunction
    {
        public enum I2CClock
        {
            _100Khz = 0,
            _400Khz = 1
        }

        public enum DongleType
        {
            _NoDetect,
            _Dongle,
            _Cips
        }

        public static FT232 FT232DEVICE;
        public static CUSB USBDEVICE;
        public static string currentpath;
        public static string Confirm_Status = "";
        public static bool I2CQuickMode = true;
        public static string I2C_Addresses_Sel_Setting = "AutoScan";
        public static byte I2C_Address_Sel = 0;
        public static I2CClock I2CFrequency = I2CClock._400Khz;
        public static DongleType DongleDetect = DongleType._NoDetect;
        public static int I2CMode = 0;
        public static int FT232_EnableIntenalPU = 0;
        public static int[] Pow2 = new int[] { 1, 2, 4, 8, 16, 32, 64, 128 };
        public static string[] STDBUS = new string[0];

        /// <summary>
        /// Names compare without case, and with every space and tab removed.
        /// </summary>
        public static bool Compare(string value1, string value2)
        {
            return Operators.CompareString(Strings.LCase(trimall(value1)), Strings.LCase(trimall(value2)), false) == 0;
        }

        /// <summary>
        /// Hex text without prefix, at least two upper-case digits: 11 gives "0B".
        /// </summary>
        public static string Hexval(int value)
        {
            string s = Conversion.Hex(value);
            return Strings.Len(s) < 2 ? "0" + s : s;
        }

        /// <summary>
        /// Removes tabs and spaces everywhere in the string, not only at the ends.
        /// </summary>
        public static string trimall(string value)
        {
            value = Strings.Replace(value, "\t", "", 1, -1, CompareMethod.Binary);
            return Strings.Replace(value, " ", "", 1, -1, CompareMethod.Binary);
        }

        /// <summary>
        /// Removes every space, as ClsTilesummary.Trimv does; tabs stay. Die names are compared
        /// through it.
        /// </summary>
        public static string trimv(string s)
        {
            return Strings.Replace(s, " ", "", 1, -1, CompareMethod.Binary);
        }

        public static byte HEX_TO_DEC(string value)
        {
            return Globals.Hex2Byte(value);
        }

        /// <summary>
        /// Eight binary digits, bit 7 first: 5 gives "00000101".
        /// </summary>
        public static string ByteTobinary(byte value)
        {
            return Convert.ToString(value, 2).PadLeft(8, '0');
        }

        /// <summary>
        /// The value in the unit without its prefix: ("mV", 5) gives 0.005, ("kHz", 2) gives 2000.
        /// A unit of one letter has no prefix.
        /// </summary>
        public static double GetBaseUnit(string unit, double value)
        {
            unit = trimall(unit);
            if (Strings.Len(unit) < 2) return value;
            // Prefix position 1 (p) is 10^-12, each next one 10^3 more; the space stands for no prefix.
            int i = Strings.InStr("pnum kMG", Strings.Left(unit, 1), CompareMethod.Binary);
            return i == 0 ? value : value * Math.Pow(10, 3 * i - 15);
        }

        public static bool Existed(string[] list, string value)
        {
            foreach (string s in list)
            {
                if (Compare(s, value)) return true;
            }
            return false;
        }

        /// <summary>
        /// The key stream of the coding-matrix files: the low byte of a times b. Opencmi masks a
        /// block with fx(n, n + 0xA22), n counting the blocks from 0x7D7.
        /// </summary>
        public static byte fx(int a, int b)
        {
            return (byte)(((long)a * b) % 0x100);
        }

        /// <summary>
        /// Codes record number index of a text coding-matrix file: each character is XORed with
        /// the low seven bits of fx(index, its position), so the text stays ASCII and coding twice
        /// gives it back.
        /// </summary>
        public static string decode(int index, string s)
        {
            string str = "";
            int num = Strings.Len(s);
            for (int i = 1; i <= num; i++)
            {
                str = str + Conversions.ToString(Strings.Chr(Strings.Asc(Strings.Mid(s, i, 1)) ^ (fx(index, i) & 0x7F)));
            }
            return str;
        }

        /// <summary>
        /// Turns tabs into spaces and trims the line, so a line indented with tabs still starts
        /// with its "[" or its key.
        /// </summary>
        public static string STR_TAB(string s)
        {
            return Strings.Trim(Strings.Replace(s, "\t", " ", 1, -1, CompareMethod.Binary));
        }

        /// <summary>
        /// Reads a dongle pin such as "A5", "PA5" or "IOA5": port A to D gives 1 to 4 (the port
        /// numbers of DongleII.SetPin / SetPinConfig) and the pin is 0 to 7. The port comes
        /// first, as the callers hand both on to SetPin(port, pin). False for other text.
        /// </summary>
        public static bool ToPortPin(string s, ref int port, ref int pin)
        {
            s = Strings.UCase(trimall(s));
            if (s.StartsWith("IO")) s = s.Substring(2);
            else if (s.StartsWith("P")) s = s.Substring(1);
            if (s.Length != 2 || s[0] < 'A' || s[0] > 'D' || s[1] < '0' || s[1] > '7') return false;
            port = s[0] - 'A' + 1;
            pin = s[1] - '0';
            return true;
        }

        /// <summary>
        /// Applies I2CFrequency to the FX2 dongle: command 36 with 100 selects 100 kHz, any other
        /// value 400 kHz.
        /// </summary>
        public static void SetI2CFrequency()
        {
            Usbs.Usb.WriteControl(36, (byte)(I2CFrequency == I2CClock._100Khz ? 100 : 0), 0);
        }

        /// <summary>
        /// Loads the values of the die into the coding matrix.
        /// </summary>
        public static void LoadCoder()
        {
            Globals.Die.SetCoding();
        }
    }
}
