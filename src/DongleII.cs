/*
 * Drives a USB test dongle by turning property changes and method calls into short command packets
 * sent through Mfunction.USBDEVICE. Each reply is read as 64-byte packets: the first byte holds
 * data and bytes 1 to 12 hold a status text. The SW_* properties cache the port B switches, using
 * bit 0 for Erase, 1 for Flash, 2 for TM, 3 for FE-to-SCL, 4 and 6 for external I2C, 5 for
 * internal I2C and 7 for TM-to-SDA. These properties raise Switch_change, and when Version is 2
 * they refuse any state that would join FE or TM to the external SCL or SDA. Boost and VDD levels
 * are written as register codes over the internal I2C bus, and those changes raise Voltage_Change.
 * Target registers are reached by first choosing an answering slave of a Globals.Die device group
 * with DetectI2C, then reading or writing single bytes or chunks; expansion registers are reached
 * by setting a band bit on group 0 around the access.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    public class DongleII
    {
        /// <summary>
        /// I2C address sent with the internal register writes in this class: registers 16 and 19
        /// for the boost code, and 64 for VDD.
        /// </summary>
        public byte InternalI2c = 94;

        public delegate void Switch_changeEventHandler();

        public event Switch_changeEventHandler Switch_change;

        public delegate void Voltage_ChangeEventHandler();

        /// <summary>
        /// Raised by the VDD and Vboost setters only when their cached value changes.
        /// SetSDAVoltage(0) writes _VBoost directly, so that path does not raise it.
        /// </summary>
        public event Voltage_ChangeEventHandler Voltage_Change;

        /// <summary>
        /// Sends command 32 followed by a four-byte count derived from l, most significant byte
        /// first. The packet goes through eWriteControl, but the command is neither 1 nor 2, so no
        /// switch is touched.
        /// </summary>
        public void delayme(int l)
        {
            checked
            {
                byte[] arr = new byte[5];
                arr[0] = 32;
                // l * 250 * 120 is int arithmetic inside checked, so any l above 71582 throws
                // OverflowException before the division. For l = 100 the product is 3,000,000, and
                // 3,000,000 / 112 = 26785.71, which rounds to 26786.
                long L = (long)Math.Round(l * 250 * 120 / 112d);
                int j = 0;
                do
                {
                    // Fills arr[4] down to arr[1], low byte first. For 26786 the bytes are arr[1]
                    // = 0, arr[2] = 0, arr[3] = 104 and arr[4] = 162, because 26786 = 104 * 256 +
                    // 162.
                    arr[4 - j] = (byte)(L % Convert.ToInt64(256));
                    // The low byte is subtracted before dividing, so the division is exact and
                    // rounding leaves the quotient unchanged.
                    L = (long)Math.Round((L - arr[4 - j]) / 256d);
                    j += 1;
                }
                while (j <= 3);
                eWriteControl(arr);
            }
        }

        private bool _SW_InternalI2C;
        /// <summary>
        /// No path guard applies to the internal switch. Any change drives port B bit 5 through
        /// OpenAAInternal or CloseAAInternal and then raises Switch_change.
        /// </summary>
        public bool SW_InternalI2C
        {
            get
            {
                return _SW_InternalI2C;
            }

            set
            {
                if (value != SW_InternalI2C) // This checking protect loop
                {
                    _SW_InternalI2C = value; // update SW_SCL Internal switch variable
                    if (value == true)
                        OpenAAInternal();
                    else
                        CloseAAInternal();
                    // The delegate is copied to a local before the null test, so a handler removed
                    // between the test and the call is still invoked once and no null reference is
                    // hit; every setter below uses the same pattern.
                    Switch_changeEventHandler Switch_changeEventEvent = Switch_change;
                    if (Switch_changeEventEvent is not null)
                        Switch_changeEventEvent();
                }
            }
        }
        private bool _SW_ExternalI2C;
        public bool SW_ExternalI2C
        {
            get
            {
                return _SW_ExternalI2C;
            }

            set
            {
                if (value != _SW_ExternalI2C)
                {
                    // The field is set before CheckSCL runs, so the guard judges the state with
                    // this switch already on. When Version is 2 the guard fails only if FEtoSCL is
                    // also on and Erase or Flash is on.
                    _SW_ExternalI2C = value; // update SW_SCL External switch variable
                    if (value == true)
                    {
                        if (CheckSCL())
                        {
                            OpenAAExternal();
                            Switch_changeEventHandler Switch_changeEventEvent = Switch_change;
                            if (Switch_changeEventEvent is not null)
                                Switch_changeEventEvent();
                        }

                        else
                        {
                            // The field is put back because it was set ahead of the guard. No pin
                            // has been driven and no event is raised, so the cache still matches
                            // the device.
                            _SW_ExternalI2C = !value;
                            MessageBox.Show("The command which closes SW4 is not implemented. Please make sure that you open that is connected from FE to SCL before continue this action");
                        }

                    }
                    else
                    {
                        CloseAAExternal();
                        Switch_changeEventHandler Switch_changeEventEvent1 = Switch_change;
                        if (Switch_changeEventEvent1 is not null)
                            Switch_changeEventEvent1();
                    }
                }
            }
        }
        private bool _SW_Erase;
        public bool SW_Erase
        {
            get
            {
                return _SW_Erase;
            }

            set
            {
                if (value != SW_Erase)
                {
                    // Set first so CheckSCL sees Erase on. When Version is 2 and both ExternalI2C
                    // and FEtoSCL are on, the guard fails and the change is undone below.
                    _SW_Erase = value;
                    if (value == true)
                    {
                        if (CheckSCL())
                        {
                            // Flash is turned off through its property, which drives bit 1 low and
                            // raises its own Switch_change. As a result this setter does not leave
                            // Erase and Flash on together.
                            if (SW_Flash == true)
                                SW_Flash = false;
                            OpenErease();
                            Switch_changeEventHandler Switch_changeEventEvent = Switch_change;
                            if (Switch_changeEventEvent is not null)
                                Switch_changeEventEvent();
                        }
                        else
                        {
                            _SW_Erase = !value;
                            MessageBox.Show("The command which closes Erase Switch is not implemented. Please make sure that you open the Switch that is connected from FE to SCL before continue this action");
                        }
                    }

                    else
                    {
                        // Turning a switch off runs no guard. It drives bit 0 low, the field is
                        // cleared by CloseErease, and the event is raised.
                        CloseErease();
                        Switch_changeEventHandler Switch_changeEventEvent1 = Switch_change;
                        if (Switch_changeEventEvent1 is not null)
                            Switch_changeEventEvent1();
                    }
                }
            }
        }
        private bool _SW_Flash;
        public bool SW_Flash
        {
            get
            {
                return _SW_Flash;
            }

            set
            {
                if (value != SW_Flash)
                {
                    _SW_Flash = value;
                    if (value == true)
                    {
                        if (CheckSCL())
                        {
                            // Erase is turned off through CloseErease, which drives bit 0 low and
                            // clears _SW_Erase without raising Switch_change for Erase. Only the
                            // single event after OpenFlash is raised.
                            if (SW_Erase == true)
                                CloseErease();
                            OpenFlash();
                            Switch_changeEventHandler Switch_changeEventEvent = Switch_change;
                            if (Switch_changeEventEvent is not null)
                                Switch_changeEventEvent();
                        }
                        else
                        {
                            _SW_Flash = !value;
                            MessageBox.Show("The command which closes Flash Switch is not implemented. Please make sure that you open the Switch that is connected from FE to SCL before continue this action");
                        }
                    }

                    else
                    {
                        CloseFlash();
                        Switch_changeEventHandler Switch_changeEventEvent1 = Switch_change;
                        if (Switch_changeEventEvent1 is not null)
                            Switch_changeEventEvent1();
                    }
                }
            }
        }
        private bool _SW_FEtoSCL;
        public bool SW_FEtoSCL
        {
            get
            {
                return _SW_FEtoSCL;
            }

            set
            {
                if (value != SW_FEtoSCL)
                {
                    // CheckSCL runs with FEtoSCL already set. When Version is 2 it rejects the
                    // change while the external switch is on and Erase or Flash is on.
                    _SW_FEtoSCL = value;
                    if (value == true)
                    {
                        if (CheckSCL())
                        {
                            OpenFEtoSCL();
                            Switch_changeEventHandler Switch_changeEventEvent = Switch_change;
                            if (Switch_changeEventEvent is not null)
                                Switch_changeEventEvent();
                        }
                        else
                        {
                            _SW_FEtoSCL = !value;
                            MessageBox.Show("The command which closes FEtoSCL Switch is not implemented. Please make sure that you open the ExternalI2C Switch before continue this action");
                        }
                    }

                    else
                    {
                        CloseFEtoSCL();
                        Switch_changeEventHandler Switch_changeEventEvent1 = Switch_change;
                        if (Switch_changeEventEvent1 is not null)
                            Switch_changeEventEvent1();
                    }
                }
            }
        }
        private bool _SW_TMtoSDA;
        public bool SW_TMtoSDA
        {
            get
            {
                return _SW_TMtoSDA;
            }

            set
            {
                if (value != SW_TMtoSDA)
                {
                    // CheckSDA sees TMtoSDA already on. When Version is 2 it fails only if
                    // ExternalI2C and TestMode are both on as well.
                    _SW_TMtoSDA = value;
                    if (value == true)
                    {
                        if (CheckSDA())
                        {
                            OpenTMtoSDA();
                            Switch_changeEventHandler Switch_changeEventEvent = Switch_change;
                            if (Switch_changeEventEvent is not null)
                                Switch_changeEventEvent();
                        }
                        else
                        {
                            _SW_TMtoSDA = !value;
                            MessageBox.Show("The command which closes TMtoSDA Switch is not implemented. Please make sure that you open the ExternalI2C Switch before continue this action");
                        }
                    }

                    else
                    {
                        CloseTMtoSDA();
                        Switch_changeEventHandler Switch_changeEventEvent1 = Switch_change;
                        if (Switch_changeEventEvent1 is not null)
                            Switch_changeEventEvent1();
                    }
                }
            }
        }
        private bool _SW_TestMode;
        public bool SW_TestMode
        {
            get
            {
                return _SW_TestMode;
            }

            set
            {
                if (value != SW_TestMode)
                {
                    // Guarded by CheckSDA, like TMtoSDA, because the SDA check needs TestMode and
                    // TMtoSDA together with ExternalI2C. Turning on either of the first two can
                    // complete the set.
                    _SW_TestMode = value;
                    if (value == true)
                    {
                        if (CheckSDA())
                        {
                            OpenTM();
                            Switch_changeEventHandler Switch_changeEventEvent = Switch_change;
                            if (Switch_changeEventEvent is not null)
                                Switch_changeEventEvent();
                        }
                        else
                        {
                            _SW_TestMode = !value;
                            MessageBox.Show("The command which closes TMtoSDA Switch is not implemented. Please make sure that you open the ExternalI2C Switch before continue this action");
                        }
                    }

                    else
                    {
                        CloseTM();
                        Switch_changeEventHandler Switch_changeEventEvent1 = Switch_change;
                        if (Switch_changeEventEvent1 is not null)
                            Switch_changeEventEvent1();
                    }
                }
            }
        }
        public enum SW_DGII
        {
            SW_Erase,
            SW_Flash,
            SW_TM,
            SW_FEtoSCL,
            SW_SCLExternal,
            SW_SCLInternal,
            SW_SDAExternal,
            SW_TMtoSDA
        }
        /// <summary>
        /// The backing configuration byte is public, so writing it directly changes only the cache
        /// and sends nothing to the device.
        /// </summary>
        public byte _PACFG;
        public byte PACFG
        {
            get
            {
                return _PACFG;
            }

            set
            {
                // Only a changed value is sent, as command 11 with port number 1. PBCFG, PCCFG and
                // PDCFG follow the same pattern with ports 2, 3 and 4.
                if (value != PACFG)
                {
                    _PACFG = value;
                    WriteportConfig(1, value);
                }
            }
        }
        public byte _PBCFG;
        public byte PBCFG
        {
            get
            {
                return _PBCFG;
            }

            set
            {
                if (value != PBCFG)
                {
                    _PBCFG = value;
                    WriteportConfig(2, value);
                }
            }
        }
        public byte _PCCFG;
        public byte PCCFG
        {
            get
            {
                return _PCCFG;
            }

            set
            {
                if (value != PCCFG)
                {
                    _PCCFG = value;
                    WriteportConfig(3, value);
                }
            }
        }
        public byte _PDCFG;
        public byte PDCFG
        {
            get
            {
                return _PDCFG;
            }

            set
            {
                if (value != PDCFG)
                {
                    _PDCFG = value;
                    WriteportConfig(4, value);
                }
            }
        }
        /// <summary>
        /// Sets the bit for pin (when outin is nonzero) or clears it (when outin is 0) in the
        /// cached configuration of port 1, 2 or 3. Each change goes through the PxCFG setters,
        /// which write only when the byte changes. Port 4 and any other port value do nothing.
        /// </summary>
        public void SetPinConfig(byte port, byte pin, byte outin)
        {
            switch (port)
            {
                case 1:
                    {
                        if (outin != 0)
                        {
                            // Math.Pow(2, pin) gives the bit mask: pin 5 ORs in 32. On the
                            // clearing side, pin 2 gives 255 ^ 4 = 251.
                            PACFG = (byte)(PACFG | (int)Math.Pow(2d, pin));
                        }
                        else
                        {
                            PACFG = (byte)(PACFG & (255 ^ (byte)Math.Pow(2d, pin)));
                        }

                        break;
                    }

                case 2:
                    {
                        if (outin != 0)
                        {
                            PBCFG = (byte)(PBCFG | (int)Math.Pow(2d, pin));
                        }
                        else
                        {
                            PBCFG = (byte)(PBCFG & (255 ^ (byte)Math.Pow(2d, pin)));
                        }

                        break;
                    }

                case 3:
                    {
                        if (outin != 0)
                        {
                            PCCFG = (byte)(PCCFG | (int)Math.Pow(2d, pin));
                        }
                        else
                        {
                            PCCFG = (byte)(PCCFG & (255 ^ (byte)Math.Pow(2d, pin)));
                        }

                        break;
                    }
            }
        }

        public byte _IOA;
        public byte IOA
        {
            get
            {
                return _IOA;
            }

            // Ports A, C and D write every assignment, even an unchanged value. IOB writes only a
            // change and, when Version is 2, only a byte that passes CheckSW.
            set
            {
                _IOA = value;
                Writeport(1, value);
            }
        }
        public byte _IOB;
        public byte IOB
        {
            get
            {
                return _IOB;
            }

            set
            {
                if (value != IOB)
                {
                    // Version 2 boards pass the whole port B byte through CheckSW. A rejected byte
                    // is neither written nor cached, and the caller gets no signal of the refusal.
                    if (Version == 2)
                    {
                        if (CheckSW(value) == true)
                        {
                            Writeport(2, value);
                            this._IOB = value;
                        }
                    }
                    else
                    {
                        Writeport(2, value);
                        _IOB = value;
                    }
                }
            }
        }
        public byte _IOC;
        public byte IOC
        {
            get
            {
                return _IOC;
            }

            set
            {
                _IOC = value;
                Writeport(3, value);
            }
        }
        public byte _IOD;
        public byte IOD
        {
            get
            {
                return _IOD;
            }

            set
            {
                _IOD = value;
                Writeport(4, value);
            }
        }

        /// <summary>
        /// Reads and writes port A bits from the cached byte without querying the device. Any INDEX
        /// outside 0 to 7 reads false and ignores writes. Setting bit 3 on a cached 0x01 writes
        /// 0x09 through IOA.
        /// </summary>
        public bool this[int INDEX]
        {
            get
            {
                if (INDEX >= 0 & INDEX <= 7)
                {
                    if ((_IOA & (byte)Math.Round(Math.Pow(2d, INDEX))) != 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                else
                {
                    return false;
                }
            }

            set
            {
                if (INDEX >= 0 & INDEX <= 7)
                {
                    if (value == true)
                    {
                        IOA = (byte)(_IOA | (byte)Math.Round(Math.Pow(2d, INDEX)));
                    }
                    else
                    {
                        IOA = (byte)(_IOA & (255 ^ (byte)Math.Round(Math.Pow(2d, INDEX))));
                    }
                }
            }
        }

        public bool get_IOB(int INDEX)
        {
            if (INDEX >= 0 & INDEX <= 7)
            {
                if ((_IOB & (byte)Math.Round(Math.Pow(2d, INDEX))) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            else
            {
                return false;
            }
        }

        public void set_IOB(int INDEX, bool VALUE)
        {
            if (INDEX >= 0 & INDEX <= 7)
            {
                if (VALUE == true)
                {
                    // Reads through IOB, so the Version 2 CheckSW rule also applies to single-bit
                    // writes.
                    IOB = (byte)(IOB | (byte)Math.Round(Math.Pow(2d, INDEX)));
                }
                else
                {
                    IOB = (byte)(IOB & (255 ^ (byte)Math.Round(Math.Pow(2d, INDEX))));
                }
            }
        }

        /// <summary>
        /// Cached bit test for port C, with the same 0 to 7 rule as port A.
        /// </summary>
        public bool get_IOC(int INDEX)
        {
            if (INDEX >= 0 & INDEX <= 7)
            {
                if ((_IOC & (byte)Math.Round(Math.Pow(2d, INDEX))) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            else
            {
                return false;
            }
        }

        public void set_IOC(int INDEX, bool VALUE)
        {
            if (INDEX >= 0 & INDEX <= 7)
            {
                if (VALUE == true)
                {
                    IOC = (byte)(IOC | (byte)Math.Round(Math.Pow(2d, INDEX)));
                }
                else
                {
                    IOC = (byte)(IOC & (255 ^ (byte)Math.Round(Math.Pow(2d, INDEX))));
                }
            }
        }

        /// <summary>
        /// SetPin does not handle port 4, so port D bits are reached through get_IOD and set_IOD or
        /// the IOD property.
        /// </summary>
        public bool get_IOD(int INDEX)
        {
            if (INDEX >= 0 & INDEX <= 7)
            {
                if ((_IOD & (byte)Math.Round(Math.Pow(2d, INDEX))) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            else
            {
                return false;
            }
        }

        public void set_IOD(int INDEX, bool VALUE)
        {
            if (INDEX >= 0 & INDEX <= 7)
            {
                if (VALUE == true)
                {
                    IOD = (byte)(IOD | (byte)Math.Round(Math.Pow(2d, INDEX)));
                }
                else
                {
                    IOD = (byte)(IOD & (255 ^ (byte)Math.Round(Math.Pow(2d, INDEX))));
                }
            }
        }

        /// <summary>
        /// Sends ports 1 to 3 through the cached bit setters, so each change writes the whole port
        /// byte with command 9. Port 4 and other values are ignored. The private two-argument
        /// SetPin differs: it sends command 26 for one pin and leaves the cache alone.
        /// </summary>
        public void SetPin(byte port, byte pin, bool outin)
        {
            switch (port)
            {
                case 1:
                    {
                        this[pin] = outin;
                        break;
                    }

                case 2:
                    {
                        this.set_IOB(pin, outin);
                        break;
                    }

                case 3:
                    {
                        this.set_IOC(pin, outin);
                        break;
                    }
            }
        }

        private double _VDD;
        public double VDD
        {
            get
            {
                return _VDD;
            }

            set
            {
                // The requested value is cached before SetVDD clamps it. VDD = 5 reads back as 5
                // while the device gets the 3.7 V code 63. Exactly 0 calls TurnOffVDD; values
                // below 1.4 also write code 0 through SetVDD but stay cached as given.
                if (value != this.VDD)
                {
                    _VDD = value;
                    if (value == 0d)
                    {
                        TurnOffVDD();
                    }
                    else
                    {
                        SetVDD(value);
                    }

                    Voltage_ChangeEventHandler Voltage_ChangeEventEvent = Voltage_Change;
                    if (Voltage_ChangeEventEvent is not null)
                        Voltage_ChangeEventEvent();
                }
            }
        }
        /// <summary>
        /// Computed from the cached switches and Vboost, not measured. Erase takes precedence over
        /// Flash. With Flash on and Vboost 13 it reports -(13 - 5) = -8.
        /// </summary>
        public double VFEpin
        {
            get
            {
                if (SW_Erase == true)
                {
                    return VErase;
                }

                else if (SW_Flash == true)
                {
                    return -VFlash;
                }
                else
                {
                    return 0d;
                }
            }
        }
        /// <summary>
        /// Uses the same Vboost - 5 reading as the Flash case, negated: Vboost 13 with TestMode on
        /// gives -8.
        /// </summary>
        public double VTMpin
        {
            get
            {
                if (SW_TestMode == true)
                {
                    return -VFlash;
                }
                else
                {
                    return 0d;
                }
            }
        }
        private double _VBoost;
        public double Vboost
        {
            get
            {
                return _VBoost;
            }

            set
            {
                // SetVBoost runs on every assignment, so the boost code is rewritten even when the
                // value is unchanged. _VBoost is updated only after the code is sent, and only the
                // cache update and the event depend on a change.
                SetVBoost(value);
                if (value != Vboost)
                {
                    this._VBoost = value;
                    Voltage_ChangeEventHandler Voltage_ChangeEventEvent = Voltage_Change;
                    if (Voltage_ChangeEventEvent is not null)
                        Voltage_ChangeEventEvent();
                }
            }
        }
        public double VFlash
        {
            get
            {
                return Vboost - 5d;
            }

            set
            {
                // A negative request has 5 subtracted before its magnitude goes to Vboost. For
                // example, -8 becomes -13, Vboost becomes 13, and the getter returns 13 - 5 = 8.
                if (value < 0d)
                {
                    value = value - 5d;
                }

                Vboost = Math.Abs(value);
            }
        }
        /// <summary>
        /// No offset here: Vboost keeps the value as given, and SetVBoost uses its magnitude for
        /// the code.
        /// </summary>
        public double VErase
        {
            get
            {
                return Vboost;
            }

            set
            {
                Vboost = value;
            }
        }
        /// <summary>
        /// Board code set by SetVersion. Only the value 2 turns on the path guards, the CheckSW
        /// test on port B, and the bus switching for commands 1 and 2.
        /// </summary>
        public int Version
        {
            get
            {
                return _version;
            }

            set
            {
                _version = value;
            }
        }
        private int _version;
        /// <summary>
        /// Passed to delayme after a boost change and before the supplying switch is turned on.
        /// SetSDAVoltage(double) instead uses it as a host-side Thread.Sleep in milliseconds.
        /// </summary>
        private int TimetoTarget = 100;
        public bool Condition = false;
        /// <summary>
        /// Reads the device port with command 10 for the pin mapped to index and returns 1 or 0. An
        /// index outside 0 to 5 leaves port and pin at 0, so port 0 pin 0 is queried.
        /// </summary>
        public byte ReadID(int index)
        {
            int port = default, pin = default;
            GetPortPinByIDIndex(index, ref port, ref pin);
            return checked(ReadPin((byte)port, (byte)pin));
        }

        public bool get_ID(int index)
        {
            int port = default, pin = default;
            GetPortPinByIDIndex(index, ref port, ref pin);
            byte tempdata = default;
            // Reads through the IOA..IOD getters, which return cached bytes, so this reflects the
            // last value written by this class rather than the pin state. An unmapped index
            // reaches no case, leaves tempdata 0 and returns false.
            switch (port)
            {
                case 1:
                    {
                        tempdata = IOA;
                        break;
                    }

                case 2:
                    {
                        tempdata = IOB;
                        break;
                    }

                case 3:
                    {
                        tempdata = IOC;
                        break;
                    }

                case 4:
                    {
                        tempdata = IOD;
                        break;
                    }
            }

            if ((tempdata & (long)Math.Round(Math.Pow(2d, pin))) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the private two-argument SetPin and ClearPin, which send commands 26 and 25 for one
        /// pin. The device pin changes but the cached IO bytes do not.
        /// </summary>
        public void set_ID(int index, bool value)
        {
            int port = default, pin = default;
            GetPortPinByIDIndex(index, ref port, ref pin);
            if (value == true)
            {
                checked
                {
                    SetPin((byte)port, (byte)pin);
                }
            }
            else
            {
                checked
                {
                    ClearPin((byte)port, (byte)pin);
                }
            }
        }

        /// <summary>
        /// Reads the configuration byte from the device with command 16 instead of using the cached
        /// PxCFG, and returns true only for a set bit.
        /// </summary>
        public bool get_IDConfig(int index)
        {
            int port = default, pin = default;
            GetPortPinByIDIndex(index, ref port, ref pin);
            if (checked(ReadPinConfig((byte)port, (byte)pin) == 1))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Setting sends command 27 for one pin and leaves the cached PxCFG as it was. Clearing
        /// goes through ClearPinConfig, which updates the cache and writes the whole byte with
        /// command 11.
        /// </summary>
        public void set_IDConfig(int index, bool value)
        {
            int port = default, pin = default;
            GetPortPinByIDIndex(index, ref port, ref pin);
            if (value == true)
            {
                checked
                {
                    SetPinConfig((byte)port, (byte)pin);
                }
            }
            else
            {
                checked
                {
                    ClearPinConfig((byte)port, (byte)pin);
                }
            }
        }

        /// <summary>
        /// Switch fields are cleared without driving pins. After that, only the port B write of 0
        /// and the SW_ExternalI2C assignment reach the switches. VDD is cached as 3.7 with no
        /// device write.
        /// </summary>
        public void Reset()
        {
            _SW_Erase = false;
            _SW_ExternalI2C = false;
            _SW_FEtoSCL = false;
            _SW_Flash = false;
            _SW_InternalI2C = false;
            _SW_TestMode = false;
            _SW_TMtoSDA = false;
            _VDD = 3.7d;
            _VBoost = 0d;
            // Runs while Version still holds its earlier value. On the first call after
            // construction that value is 0, so iWriteMultiByte does no switching for the register
            // 19 write.
            ClearVBoost();
            // The fields are set first and then written explicitly, because the PxCFG setters
            // would skip the write whenever the cache already held 255.
            _PACFG = 255;
            _PBCFG = 255;
            _PCCFG = 255;
            _PDCFG = 255;
            WriteportConfig(1, PACFG);
            WriteportConfig(2, PBCFG);
            WriteportConfig(3, PCCFG);
            WriteportConfig(4, PDCFG);
            // Only port B is written. Ports A, C and D keep their device values while their cache
            // reads 0.
            _IOA = 0;
            _IOB = 0;
            _IOC = 0;
            _IOD = 0;
            Writeport(2, IOB);
            // _SW_ExternalI2C was just cleared, so the setter runs in full: CheckSCL,
            // OpenAAExternal, then Switch_change.
            SW_ExternalI2C = true;
            // SetVersion runs last, so Version changes only after the port configuration and
            // switches are set.
            SetVersion();
        }

        /// <summary>
        /// Reads port D, keeps bits 2 to 5 with mask 60 and divides by 4, giving a code from 0 to
        /// 15. A read of 0x04 gives 1, so Version becomes 2. Codes 1 to 4 map to Versions 2 to 5,
        /// and any other code, including 0, maps to Version 1.
        /// </summary>
        public void SetVersion()
        {
            // Readport goes through WriteControl, so reading the code switches nothing.
            byte checkV = Readport(4);
            checkV = (byte)(checkV & 60);
            checkV = (byte)Math.Round(checkV / 4d);
            switch (checkV)
            {
                case 1:
                    {
                        Version = 2;
                        break;
                    }

                case 2:
                    {
                        Version = 3;
                        break;
                    }

                case 3:
                    {
                        Version = 4;
                        break;
                    }

                case 4:
                    {
                        Version = 5;
                        break;
                    }

                default:
                    {
                        Version = 1;
                        break;
                    }
            }
        }

        /// <summary>
        /// Version stays 0 until Reset or SetVersion runs. A Version of 0 skips both the Version 2
        /// path checks and the Version 2 port B check.
        /// </summary>
        public DongleII()
        {
            InternalI2c = 94;
            _VDD = 3.7d;
            TimetoTarget = 100;
            // ScanAddress is the third byte of every command 18 probe until SetDetectRegister
            // stores another value.
            ScanAddress = 0;
        }

        // =================================================== user define function ======================
        private void GetPortPinByIDIndex(int index, ref int port, ref int pin)
        {
            // Maps ID indexes to port and pin: 0 to A0, 1 to A1, 2 to A3, 3 to A5, 4 to D6 and 5
            // to D7. Any other index leaves the caller's values unchanged, and every caller here
            // starts them at 0.
            switch (index)
            {
                case 0:
                    {
                        pin = 0;
                        port = 1;
                        break;
                    }

                case 1:
                    {
                        pin = 1;
                        port = 1;
                        break;
                    }

                case 2:
                    {
                        pin = 3;
                        port = 1;
                        break;
                    }

                case 3:
                    {
                        pin = 5;
                        port = 1;
                        break;
                    }

                case 4:
                    {
                        pin = 6;
                        port = 4;
                        break;
                    }

                case 5:
                    {
                        pin = 7;
                        port = 4;
                        break;
                    }
            }
        }

        private bool CheckSCL() // Check there is no path from FE to SCL
        {
            if (Version != 2)
            {
                return true; // SCL doesn't connect to FE
            }
            else
            {
                // Reads the cached switch fields. Each calling setter stores its new value before
                // calling, so the state tested already includes the switch being turned on.
                if (SW_ExternalI2C == true && SW_FEtoSCL == true && (SW_Erase == true | SW_Flash == true))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        private bool CheckSDA() // Check there is no path from TM and TMtoSDA to External SDA
        {
            if (Version != 2)
            {
                return true; // SDA doesn't connect to TM
            }
            else
            {
                // All three must be on for a rejection; with any one of ExternalI2C, TMtoSDA or
                // TestMode off, the check passes.
                if (SW_ExternalI2C == true && SW_TMtoSDA == true && SW_TestMode == true)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Tests a proposed port B byte rather than the cached switches. It fails when bits 4 and 3
        /// are set, bit 0 or 1 is set, and Vboost is above 0; the negated conditional in the last
        /// test is nonzero exactly when Vboost &gt; 0. Example: 0x19 (bits 0, 3 and 4) with Vboost
        /// 9 returns false.
        /// </summary>
        private bool CheckSWSCL(byte Value)
        {
            if (Version == 2)
            {
                if ((Value & (byte)Math.Pow(2d, 4d)) != 0 // SW I2CExt
                    && ((Value & (byte)Math.Pow(2d, 0d)) != 0 | (Value & (byte)Math.Pow(2d, 1d)) != 0) // PP/Flash OR EPP/Erase
                    && (Value & (byte)Math.Pow(2d, 3d)) != 0 // FE_2_SCL
                    && -(Vboost > 0d ? 1 : 0) != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            else
            {
                return true;
            }
        }

        /// <summary>
        /// The same test for the SDA path on bits 6, 7 and 2. A byte of 0xC4 while Vboost is above
        /// 0 returns false.
        /// </summary>
        private bool CheckSWSDA(byte Value)
        {
            if (Version == 2)
            {
                if ((Value & (byte)Math.Pow(2d, 6d)) != 0 // SW I2CExt
                    && (Value & (byte)Math.Pow(2d, 7d)) != 0 // TM_2_SDA
                    && (Value & (byte)Math.Pow(2d, 2d)) != 0 // TM
                    && -(Vboost > 0d ? 1 : 0) != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            else
            {
                return true;
            }
        }
        /// <summary>
        /// Both guards must pass. Only the IOB setter calls this, and only for Version 2, while
        /// both guards return true unless Version is 2.
        /// </summary>
        private bool CheckSW(byte value) // Check SCL SW and SDA SW on Port B
        {
            if (CheckSWSCL(value) && CheckSWSDA(value))
            {
                return true;
            }

            else
            {
                return false;
            }
        }

        /// <summary>
        /// Converts a boost magnitude to a level code. Values below 5 give 0. Up to 13 the code
        /// rises in 0.25 steps from 64, and above 13 in 0.5 steps from 96. Examples: 9 gives 64 +
        /// 16 = 80, 13 gives 96, 15 gives 96 + 4 = 100. Conversion.Int truncates, so 9.1 also gives
        /// 80.
        /// </summary>
        private void SetVBoost(double VErase)
        {
            VErase = Math.Abs(VErase);
            if (VErase < 5d)
            {
                SetFlashByBitsVSET(0);
            }
            else if (VErase <= 13d)
            {
                SetFlashByBitsVSET((int)Conversion.Int(64d + ((VErase - 5d) / 0.25d)));
            }
            else
            {
                // Codes above 255, which start at 93 where 96 + 80 / 0.5 = 256, make the checked
                // byte cast in SetFlashByBitsVSET throw OverflowException.
                SetFlashByBitsVSET((int)Conversion.Int(96d + ((VErase - 13d) / 0.5d)));
            }
        }

        /// <summary>
        /// Turns the internal switch on and writes the code to register 16 at InternalI2c. It then
        /// writes 1 to register 19 through the two-argument iWriteByte, which sends no address and
        /// relies on the one just selected. Finally it turns the internal switch off again.
        /// </summary>
        private void SetFlashByBitsVSET(int v)
        {
            OpenAAInternal();
            iWriteByte(InternalI2c, 16, checked((byte)v));
            iWriteByte(19, 1);
            CloseAAInternal();
        }

        /// <summary>
        /// Writes 0 to register 19 only; register 16 keeps its last code.
        /// </summary>
        public void ClearVBoost()
        {
            OpenAAInternal();
            iWriteByte(InternalI2c, 19, 0);
            CloseAAInternal();
        }
        /// <summary>
        /// Each Open or Close helper sends one pin command for port B and sets the matching field
        /// directly. No guard runs, no Switch_change is raised, and the cached _IOB byte is not
        /// updated.
        /// </summary>
        public void OpenFEtoSCL()
        {
            SetPin(2, 3);
            _SW_FEtoSCL = true;
        }

        public void CloseFEtoSCL()
        {
            ClearPin(2, 3);
            _SW_FEtoSCL = false;
        }

        public void OpenTM()
        {
            SetPin(2, 2);
            _SW_TestMode = true;
        }

        public void CloseTM()
        {
            ClearPin(2, 2);
            _SW_TestMode = false;
        }

        public void OpenTMtoSDA()
        {
            SetPin(2, 7);
            _SW_TMtoSDA = true;
        }

        public void CloseTMtoSDA()
        {
            ClearPin(2, 7);
            _SW_TMtoSDA = false;
        }

        /// <summary>
        /// Bit 5 drives the internal I2C switch. iWriteMultiByte also turns it on for commands 1
        /// and 2 when Version is 2.
        /// </summary>
        public void OpenAAInternal()
        {
            SetPin(2, 5);
            _SW_InternalI2C = true;
        }

        public void CloseAAInternal()
        {
            ClearPin(2, 5);
            _SW_InternalI2C = false;
        }

        public void OpenFlash()
        {
            SetPin(2, 1);
            _SW_Flash = true;
        }

        public void CloseFlash()
        {
            ClearPin(2, 1);
            _SW_Flash = false;
        }

        public void OpenErease()
        {
            SetPin(2, 0);
            _SW_Erase = true;
        }

        public void CloseErease()
        {
            ClearPin(2, 0);
            _SW_Erase = false;
        }

        /// <summary>
        /// The pin commands go out in the order written, so bits 3 and 7 are driven low before bits
        /// 4 and 6 are driven high.
        /// </summary>
        public void OpenAAExternal()
        {
            ClearPin(2, 3);  // Close SW_SCL_FE
            ClearPin(2, 7);  // Close SW_SDA_TM
            SetPin(2, 4);    // Open SW_I2CEXT
            SetPin(2, 6);    // Open SW_I2CEXT
            _SW_ExternalI2C = true;
        }

        /// <summary>
        /// Drives both external bits low and leaves every other switch as it was.
        /// </summary>
        public void CloseAAExternal()
        {
            ClearPin(2, 4);
            ClearPin(2, 6);
            _SW_ExternalI2C = false;
        }

        // 0:Address(7-bit)
        // 1:number byte
        // 2~: byte
        // Read connect to WAIT address
        public void i2cWriteDelay(params byte[] avd)
        {
            // Sends command 45, then the number of whole three-byte groups in avd, a 0 byte, and
            // avd unchanged, and reads and drops the reply. Six or seven bytes both give a count
            // of 2. More than 767 bytes overflow the checked byte cast.
            var lst = new System.Collections.Generic.List<byte>();
            var numbytes = checked((byte)Math.Floor(avd.Length / 3d));
            lst.Add(45);
            lst.Add(numbytes);
            lst.Add(0);
            lst.AddRange(avd);
            eWriteControl(lst.ToArray());
            ReadNormal();
        }

        // ============================================ Private Function ===========
        private void Writeport(byte PortNumber, byte value)
        {
            // The port and pin commands go through WriteControl, which does no switching: 9 writes
            // a port byte, 26 sets a pin, 25 clears a pin and 27 sets a configuration pin.
            WriteControl(9, PortNumber, value);
        }

        private void SetPin(byte PortNumber, byte PinNumber)
        {
            WriteControl(26, PortNumber, PinNumber);
        }

        private void SetPinConfig(byte PortNumber, byte PinNumber)
        {
            WriteControl(27, PortNumber, PinNumber);
        }

        private void ClearPin(byte PortNumber, byte PinNumber)
        {
            WriteControl(25, PortNumber, PinNumber);
        }

        /// <summary>
        /// Clears through the PxCFG properties, so both the cache and the device (command 11)
        /// change, and only when the bit was set. Pin 2 gives v = 4 and mask 4 ^ 255 = 251. Port 4
        /// is covered here, unlike in the public SetPinConfig.
        /// </summary>
        private void ClearPinConfig(byte PortNumber, byte PinNumber)
        {
            byte v = (byte)Math.Round(Math.Pow(2d, PinNumber));
            {
                var withBlock = this;
                switch (PortNumber)
                {
                    case 1:
                        {
                            withBlock.PACFG = (byte)(_PACFG & (v ^ 255));
                            break;
                        }

                    case 2:
                        {
                            withBlock.PBCFG = (byte)(_PBCFG & (v ^ 255));
                            break;
                        }

                    case 3:
                        {
                            withBlock.PCCFG = (byte)(_PCCFG & (v ^ 255));
                            break;
                        }

                    case 4:
                        {
                            withBlock.PDCFG = (byte)(_PDCFG & (v ^ 255));
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// The three send paths differ only in switching. WriteControl never switches.
        /// iWriteControl turns the internal bus on and eWriteControl turns the external bus on,
        /// each only for commands 1 and 2 when Version is 2.
        /// </summary>
        public bool WriteControl(params byte[] arr)
        {
            return WriteMultiByte(arr);
        }
        public bool eWriteControl(params byte[] arr)
        {
            return eWriteMultiByte(arr);
        }
        public bool iWriteControl(params byte[] arr)
        {
            return iWriteMultiByte(arr);
        }

        /// <summary>
        /// Sends command 10 and returns the first byte of the second 64-byte read.
        /// </summary>
        private byte Readport(byte PortNumber)
        {
            WriteControl(10, PortNumber, 0);
            return ReadNormal();
        }

        private void WriteportConfig(byte PortNumber, byte value)
        {
            WriteControl(11, PortNumber, value);
        }

        /// <summary>
        /// Queries the device on each call and returns 1 when bit PinNumber of the port byte is
        /// set, 0 otherwise.
        /// </summary>
        private byte ReadPin(byte portnumber, byte PinNumber)
        {
            WriteControl(10, portnumber, 0);
            byte v = ReadNormal();
            if ((v & (long)Math.Round(Math.Pow(2d, PinNumber))) != 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same bit test on the configuration byte, fetched with command 16.
        /// </summary>
        private byte ReadPinConfig(byte portnumber, byte PinNumber)
        {
            WriteControl(16, portnumber, 0);
            byte v = ReadNormal();
            if ((v & (long)Math.Round(Math.Pow(2d, PinNumber))) != 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// SPI access uses command 48 to read (one reply byte returned), 47 to write (no reply
        /// read) and 46 to configure, all through WriteControl.
        /// </summary>
        public byte ReadSPI(byte addr)
        {
            WriteControl(48, addr, 0);
            byte tempbyte = ReadNormal();
            return tempbyte;
        }

        public void WriteSPI(byte addr, byte value)
        {
            WriteControl(47, addr, value);
        }

        public void SetSPIConfig()
        {
            WriteControl(46, 0, 0);
        }

        /// <summary>
        /// Sends command 0 with the address through iWriteControl, which does no switching for
        /// command 0. No reply is read.
        /// </summary>
        public bool setI2Caddress(byte I2Caddress)
        {
            iWriteControl(0, I2Caddress, 0);
            bool temp = default;
            return temp;
        }

        /// <summary>
        /// Command 2 goes through iWriteControl, so when Version is 2 the internal switch is turned
        /// on and the external one off. It returns buf[0] without checking the status text.
        /// </summary>
        public byte iReadByte(byte address)
        {
            var buf = new byte[64];
            iWriteControl(2, address, 0);
            ReadNormal(ref buf);
            return buf[0];
        }
        // Read by address
        public bool eReadByte(byte address, ref byte value)
        {
            // Reads register address from whichever slave was last selected with command 0. value
            // receives buf[0] even when the status is not ReadSuccess.
            var buf = new byte[64];
            eWriteControl(2, address, 0);
            ReadNormal(ref buf);
            value = buf[0];
            if (Operators.CompareString(GetMessageDongle(buf), "ReadSuccess", false) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Read from another slave
        public bool eReadByte(byte i2cAdr, byte address, ref byte value)
        {
            // Selects the slave first and reads and drops its reply; the register read reply then
            // overwrites buf.
            var buf = new byte[64];
            ToExternalI2C();
            eWriteControl(0, i2cAdr, 0);
            ReadNormal(ref buf);
            eWriteControl(2, address, 0);
            ReadNormal(ref buf);
            value = buf[0];
            if (Operators.CompareString(GetMessageDongle(buf), "ReadSuccess", false) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        // Read From Expansion
        public bool eReadByte_Expansion(byte Raddress, ref byte Rvalue, byte Rexpansion, byte RGroupID)
        {
            // RGroupID is 1-based: group n is Globals.Die.DeviceGroups[n - 1]. For a nonzero
            // Rexpansion, bit 0 of register 44 on the group 0 slave is set around the read and
            // cleared afterward. A failed restore returns false even when the read itself
            // succeeded.
            var buf = new byte[64];
            if (Rexpansion == 0)
            {
                checked
                {
                    // The detection result is not checked, so the read goes to whichever slave is
                    // selected.
                    DetectI2C(Globals.Die.DeviceGroups[RGroupID - 1].ScanAddress, Globals.Die.DeviceGroups[RGroupID - 1].I2CAddresses.ToArray());
                }

                eWriteControl(2, Raddress, 0);
                ReadNormal(ref buf);
                Rvalue = buf[0];
                if (Operators.CompareString(GetMessageDongle(buf), "ReadSuccess", false) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                byte temp = default;
                // If register 44 cannot be read, nothing is switched and false is returned.
                if (eReadByte(44, ref temp))
                {
                    temp = (byte)(temp | 1);
                    // The write result is not checked, so the target read below runs either way.
                    eWriteByte(44, temp); // Set 
                    checked
                    {
                        DetectI2C(Globals.Die.DeviceGroups[RGroupID - 1].ScanAddress, Globals.Die.DeviceGroups[RGroupID - 1].I2CAddresses.ToArray());
                    }

                    eWriteControl(2, Raddress, 0);
                    ReadNormal(ref buf);
                    Rvalue = buf[0];
                    // Clears only bit 0, writing back the other bits as read from register 44.
                    temp = (byte)(temp & 254);
                    DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                    if (!eWriteByte(44, temp))
                    {
                        return false;
                    }
                    else if (Operators.CompareString(GetMessageDongle(buf), "ReadSuccess", false) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        // I2Caddress(Dongle)
        public bool eReadByte1(byte Raddress, ref byte Rvalue, byte Rexpansion)
        {
            // Follows the same band sequence as eReadByte_Expansion, but group 0 is found without
            // setting a scan register, and the target is found through Usbs.DetectI2CCurrentN.
            var buf = new byte[64];
            if (Rexpansion == 0)
            {
                eWriteControl(2, Raddress, 0);
                ReadNormal(ref buf);
                Rvalue = buf[0];
                if (Operators.CompareString(GetMessageDongle(buf), "ReadSuccess", false) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                DetectI2C(Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                byte temp = default;
                if (eReadByte(44, ref temp))
                {
                    temp = (byte)(temp | 1);
                    eWriteByte(44, temp); // Set 
                    Usbs.DetectI2CCurrentN();
                    eWriteControl(2, Raddress, 0);
                    ReadNormal(ref buf);
                    Rvalue = buf[0];
                    temp = (byte)(temp & 254);
                    DetectI2C(Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                    if (!eWriteByte(44, temp))
                    {
                        return false;
                    }
                    else if (Operators.CompareString(GetMessageDongle(buf), "ReadSuccess", false) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        // can read in other slave's register
        public bool eReadByte(byte address, ref byte value, devicegroup deviceGroupReg)
        {
            // Returns false without reading when no address in the group answers.
            var buf = new byte[64];
            if (DetectI2C(deviceGroupReg.ScanAddress, deviceGroupReg.I2CAddresses.ToArray()))
            {
                eWriteControl(2, address, 0);
                ReadNormal(ref buf);
                value = buf[0];
                if (Operators.CompareString(GetMessageDongle(buf), "ReadSuccess", false) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        // can read in other slave's register with the Expansion
        public bool eReadByte_Expansion(byte Raddress, ref byte Rvalue, devicegroup RdeviceGroupReg, byte Rexpansion)
        {
            // The target group is probed first as a presence check. In the expansion path it is
            // probed again after the band bit is set. The band read and writes are not checked, so
            // the result reflects the target read alone.
            var buf = new byte[64];
            bool TempI2C = false;
            TempI2C = DetectI2C(RdeviceGroupReg.ScanAddress, RdeviceGroupReg.I2CAddresses.ToArray());
            if (TempI2C != false)
            {
                if (Rexpansion == 0)
                {
                    eWriteControl(2, Raddress, 0);
                    ReadNormal(ref buf);
                    Rvalue = buf[0];
                    if (Operators.CompareString(GetMessageDongle(buf), "ReadSuccess", false) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                    byte temp = default;
                    eReadByte(44, ref temp);
                    temp = (byte)(temp | 1);
                    eWriteByte(44, temp); // Set 
                    DetectI2C(RdeviceGroupReg.ScanAddress, RdeviceGroupReg.I2CAddresses.ToArray());
                    eWriteControl(2, Raddress, 0);
                    ReadNormal(ref buf);
                    Rvalue = buf[0];
                    DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                    temp = (byte)(temp & 254);
                    eWriteByte(44, temp);
                    if (Operators.CompareString(GetMessageDongle(buf), "ReadSuccess", false) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads two 64-byte packets into the same buffer and returns the first byte of the second
        /// one. READ's return value is ignored.
        /// </summary>
        public byte ReadNormal()
        {
            var buf = new byte[64];
            READ(ref buf, 64);
            READ(ref buf, 64); // To prevent read the first command
            return buf[0];
        }

        /// <summary>
        /// Replaces the caller's array with a new 64-byte one before reading, so an array passed in
        /// is not filled in place.
        /// </summary>
        public void ReadNormal(ref byte[] bufr)
        {
            bufr = new byte[64];
            READ(ref bufr, 64);
            READ(ref bufr, 64); // To prevent read the first command
        }

        /// <summary>
        /// Collects the addresses whose rwType bit 0 is clear and reads them in list order;
        /// ReadNbytes assigns a new list to ReValue. Any exception is swallowed.
        /// </summary>
        public void ReadN(System.Collections.Generic.List<byte> address, System.Collections.Generic.List<byte> level, System.Collections.Generic.List<byte> rwType, ref System.Collections.Generic.List<byte> ReValue, int currentLevel)
        {
            try
            {
                var raddress = new System.Collections.Generic.List<byte>();
                checked
                {
                    int loopTo = address.Count - 1;
                    for (int i = 0; i <= loopTo; i++)
                    {
                        if ((rwType[i] & 1) == 0)
                        {
                            raddress.Add(address[i]);
                        }
                    }
                }

                ReadNbytes(raddress, ref ReValue);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// False when the group does not answer or the read throws; the caller's list then holds no
        /// read of these registers.
        /// </summary>
        public bool ReadN1(System.Collections.Generic.List<byte> address, System.Collections.Generic.List<byte> level, System.Collections.Generic.List<byte> rwType, ref System.Collections.Generic.List<byte> ReValue, int currentLevel, System.Collections.Generic.List<byte> expansion, byte GroupID)
        {
            byte addResult1 = default;
            try
            {
                var raddress0 = new System.Collections.Generic.List<byte>();
                var raddress1 = new System.Collections.Generic.List<byte>();
                var ReValue0 = new System.Collections.Generic.List<byte>();
                var ReValue1 = new System.Collections.Generic.List<byte>();
                var retval = new System.Collections.Generic.List<byte>();
                // The bank of each entry read, in order, for the merge below.
                var banks = new System.Collections.Generic.List<byte>();
                checked
                {
                    int loopTo = address.Count - 1;
                    for (int i = 0; i <= loopTo; i++)
                    {
                        // An entry is read when its level is at most currentLevel, or ReadFactory
                        // is nonzero, or Instrument is 1, and its rwType bit 0 is clear. | and &
                        // do not short-circuit, so level, rwType and expansion are indexed for
                        // every entry. A list shorter than address throws, and the catch turns
                        // that into false.
                        if ((level[i] <= currentLevel | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & (rwType[i] & 1) == 0)
                        {
                            banks.Add(expansion[i]);
                            if (expansion[i] == 0)
                            {
                                raddress0.Add(address[i]);
                            }
                            else
                            {
                                raddress1.Add(address[i]);
                            }
                        }
                    }
                }

                // Base-bank entries are read only after the group answers; the expansion pass
                // below comes second.
                if (raddress0.Count > 0) // non expansion I2C address
                {
                    if (DetectI2C(Globals.Die.DeviceGroups[GroupID - 1].ScanAddress, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray()))
                    {
                        ReadNbytes(raddress0, ref ReValue0);
                    }
                    else
                    {
                        // If the group is not found, the method returns false, so the expansion
                        // reads are skipped.
                        return false; // fail try to find address
                    }
                }

                if (raddress1.Count > 0) // expansion I2C address
                {
                    // Group 0 detection and the band read are not checked here. The band register
                    // and bit come from Globals.Die.ByteBandAdd and ByteBandVal instead of the
                    // fixed 44 and 1 used elsewhere.
                    DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                    eReadByte(Globals.Die.ByteBandAdd, ref addResult1);
                    addResult1 = (byte)(addResult1 | Globals.Die.ByteBandVal); // Activate Band
                    eWriteByte(Globals.Die.ByteBandAdd, addResult1);
                    checked
                    {
                        DetectI2C(Globals.Die.DeviceGroups[GroupID - 1].ScanAddress, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray());
                    }

                    ReadNbytes(raddress1, ref ReValue1);
                    // Subtraction binds tighter than &, so this is addResult1 & (255 -
                    // ByteBandVal). For a band value of 1 that is & 254, which clears only bit 0.
                    addResult1 = (byte)(addResult1 & 255 - Globals.Die.ByteBandVal); // reset BandActive
                    DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                    eWriteByte(Globals.Die.ByteBandAdd, addResult1);
                }

                // Merges the two reply lists back into request order using banks. Example:
                // addresses 10, 20, 30 with expansion 0, 1, 0 read 10 and 30 from the base bank
                // and 20 from the expansion bank, then interleave as 10, 20, 30.
                int i0 = 0;
                int i1 = 0;
                var lcon = ReValue0.Count + ReValue1.Count;
                if (lcon > 0)
                {
                    int loopTo2 = lcon - 1;
                    for (int j = 0; j <= loopTo2; j++)
                    {
                        if (banks[j] == 0)
                        {
                            retval.Add(ReValue0[i0]);
                            checked
                            {
                                i0 += 1;
                            }
                        }
                        else
                        {
                            retval.Add(ReValue1[i1]);
                            checked
                            {
                                i1 += 1;
                            }
                        }
                    }

                    // ReValue is replaced only when something was read. With no selected entries
                    // it stays as passed in and true is returned.
                    ReValue = retval;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Splits the addresses into requests of 62, because command 14, the count byte and 62
        /// addresses fill a 64-byte packet. 130 addresses give remain 6 and Times 2, so reads of
        /// 62, 62 and 6 are made. ReValue always starts as a new list, which stays empty when
        /// raddress is empty.
        /// </summary>
        public void ReadNbytes(System.Collections.Generic.List<byte> raddress, ref System.Collections.Generic.List<byte> ReValue)
        {
            ReValue = new System.Collections.Generic.List<byte>();
            if (raddress.Count > 0)
            {
                int maxbytes = 62;
                checked
                {
                    int Addr = 0;
                    var remain = raddress.Count % maxbytes;
                    // Times counts full chunks, and the division is exact because remain was
                    // subtracted first.
                    var Times = (int)Math.Round((double)(raddress.Count - remain) / (double)maxbytes);
                    int loopTo = Times;
                    for (int i = 1; i <= loopTo; i++)
                    {
                        ReadNbyte(raddress, ref ReValue, Addr, maxbytes);
                        Addr += maxbytes;
                    }

                    if (remain > 0)
                    {
                        ReadNbyte(raddress, ref ReValue, Addr, remain);
                    }
                }
            }
        }

        /// <summary>
        /// Sends command 14, the count and the addresses from start to the selected slave, then
        /// appends reply bytes. length must fit a byte and stay within the 64-byte reply.
        /// </summary>
        public void ReadNbyte(System.Collections.Generic.List<byte> address, ref System.Collections.Generic.List<byte> Vreturn, int start, int length)
        {
            var writeBuf = new byte[checked(length + 1 + 1)];
            var readBuf = new byte[64];
            writeBuf[0] = 14;
            writeBuf[1] = checked((byte)length);
            checked
            {
                int loopTo = length - 1;
                for (int i = 0; i <= loopTo; i++)
                    writeBuf[i + 2] = address[start + i];
            }

            eWriteControl(writeBuf);
            ReadNormal(ref readBuf);
            checked
            {
                // Reply bytes are taken from index 0, so value i answers address start + i.
                int loopTo1 = length - 1;
                for (int i = 0; i <= loopTo1; i++)
                    Vreturn.Add(readBuf[i]);
            }
        }

        /// <summary>
        /// When Version is 2, turns off the internal, FE-to-SCL and TM-to-SDA switches before
        /// turning the external one on, so CheckSCL in the external setter passes. Each change goes
        /// through its setter and raises Switch_change. Other versions change nothing.
        /// </summary>
        public void ToExternalI2C()
        {
            if (Version == 2)
            {
                SW_InternalI2C = false;
                SW_FEtoSCL = false;
                SW_TMtoSDA = false;
                SW_ExternalI2C = true;
            }
        }

        /// <summary>
        /// Reads one reply and checks its status text, so it matches exactly one expected write
        /// reply.
        /// </summary>
        public bool WriteIsSuccess()
        {
            var buf = new byte[64];
            ReadNormal(ref buf);
            if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Selects I2Caddress with command 0, writes Rvalue to Raddress with command 1, and reads a
        /// single reply for both. When Version is 2, command 1 turns the external switch off and
        /// the internal one on, and leaves them that way.
        /// </summary>
        public bool iWriteByte(byte I2Caddress, byte Raddress, byte Rvalue)
        {
            var buf = new byte[64];
            iWriteControl(0, I2Caddress, 0);
            iWriteControl(1, Raddress, Rvalue);
            ReadNormal(ref buf);
            if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ToExternalI2C runs first. eWriteMultiByte then checks the FE-to-SCL and TM-to-SDA paths
        /// again before sending command 1.
        /// </summary>
        public bool eWriteByte(byte I2Caddress, byte Raddress, byte Rvalue)
        {
            var buf = new byte[64];
            ToExternalI2C();
            eWriteControl(0, I2Caddress, 0);
            eWriteControl(1, Raddress, Rvalue);
            ReadNormal(ref buf);
            if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes to the slave last selected, without resending an address.
        /// </summary>
        public bool iWriteByte(byte Raddress, byte Rvalue)
        {
            var buf = new byte[64];
            iWriteControl(1, Raddress, Rvalue);
            ReadNormal(ref buf);
            if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool eWriteByte(byte Raddress, byte Rvalue)
        {
            var buf = new byte[64];
            ToExternalI2C();
            eWriteControl(1, Raddress, Rvalue);
            ReadNormal(ref buf);
            if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rexpansion 0 writes to the group's slave directly. Otherwise bit 0 of register 44 on
        /// group 0 is set, the target group is written, and the bit is cleared. If setting the band
        /// fails, the target is not written, buf keeps its zeroed contents, and the result after
        /// the restore is false.
        /// </summary>
        public bool eWriteByte_Expansion(byte Raddress, byte Rvalue, byte Rexpansion, byte GroupID)
        {
            var buf = new byte[64];
            ToExternalI2C();
            if (Rexpansion == 0)
            {
                if (checked(DetectI2C(Globals.Die.DeviceGroups[GroupID - 1].ScanAddress, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray())))
                {
                    eWriteControl(1, Raddress, Rvalue);
                    ReadNormal(ref buf);
                    if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray()))
                {
                    byte bandValue = default;
                    if (eReadByte(44, ref bandValue))
                    {
                        bandValue = (byte)(bandValue | 1);
                        if (eWriteByte(44, bandValue)) // Set
                        {
                            checked
                            {
                                DetectI2C(Globals.Die.DeviceGroups[GroupID - 1].ScanAddress, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray());
                            }

                            eWriteControl(1, Raddress, Rvalue);
                            ReadNormal(ref buf);
                        }

                        bandValue = (byte)(bandValue & 254);
                        DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                        if (!eWriteByte(44, bandValue))
                        {
                            return false;
                        }

                        else if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes to the first answering slave of the given group, and returns false when none
        /// answers.
        /// </summary>
        public bool eWriteByte(byte Raddress, byte Rvalue, devicegroup devicegroupReg)
        {
            var buf = new byte[64];
            ToExternalI2C();
            if (DetectI2C(devicegroupReg.ScanAddress, devicegroupReg.I2CAddresses.ToArray()))
            {
                eWriteControl(1, Raddress, Rvalue);
                ReadNormal(ref buf);
                if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The target group is probed first as a presence check. In the expansion path it is probed
        /// again after the band bit is set, and the band read and writes are not checked, so the
        /// result reflects the target write alone.
        /// </summary>
        public bool eWriteByte_Expansion(byte Raddress, byte Rvalue, devicegroup devicegroupReg, byte Rexpansion)
        {
            var buf = new byte[64];
            bool noFail = false;
            ToExternalI2C();
            noFail = DetectI2C(devicegroupReg.ScanAddress, devicegroupReg.I2CAddresses.ToArray());
            if (noFail != false)
            {
                if (Rexpansion == 0)
                {
                    eWriteControl(1, Raddress, Rvalue);
                    ReadNormal(ref buf);
                    if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                    byte temp = default;
                    eReadByte(44, ref temp);
                    temp = (byte)(temp | 1);
                    eWriteByte(44, temp); // Set 
                    DetectI2C(devicegroupReg.ScanAddress, devicegroupReg.I2CAddresses.ToArray());
                    eWriteControl(1, Raddress, Rvalue);
                    ReadNormal(ref buf);
                    temp = (byte)(temp & 254);
                    DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                    eWriteByte(44, temp);
                    if (Operators.CompareString(GetMessageDongle(buf), "WriteSuccess", false) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the entries with level at most currentLevel and rwType bit 1 clear, in chunks of
        /// 25 pairs, to the currently selected slave. No status reply is read.
        /// </summary>
        public void WriteN(System.Collections.Generic.List<byte> address, System.Collections.Generic.List<byte> value, System.Collections.Generic.List<byte> level, System.Collections.Generic.List<byte> rwType, int currentLevel)
        {
            var raddress = new System.Collections.Generic.List<byte>();
            var rvalue = new System.Collections.Generic.List<byte>();
            checked
            {
                int loopTo = address.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    if (level[i] <= currentLevel & (rwType[i] & 2) == 0)
                    {
                        raddress.Add(address[i]);
                        rvalue.Add(value[i]);
                    }
                }
            }

            WriteNbytes(raddress, rvalue);
        }

        /// <summary>
        /// GroupID is 1-based. Here only Instrument == 1 overrides the level check; ReadFactory is
        /// not consulted. Each bank is written in its own pass, base bank first, and ReTest
        /// collects a failure from either pass.
        /// </summary>
        public bool WriteN_Expansion(System.Collections.Generic.List<byte> address, System.Collections.Generic.List<byte> value, System.Collections.Generic.List<byte> level, System.Collections.Generic.List<byte> rwType, int currentLevel, System.Collections.Generic.List<byte> expansion, int GroupID)
        {
            byte temp = default;
            var raddress0 = new System.Collections.Generic.List<byte>();
            var rvalue0 = new System.Collections.Generic.List<byte>();
            var raddress1 = new System.Collections.Generic.List<byte>();
            var rvalue1 = new System.Collections.Generic.List<byte>();
            var ReTest = true;
            checked
            {
                int loopTo = address.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    if ((level[i] <= currentLevel | (Globals.Instrument == 1)) & (rwType[i] & 2) == 0)
                    {
                        if (expansion[i] == 0)
                        {
                            raddress0.Add(address[i]);
                            rvalue0.Add(value[i]);
                        }
                        else
                        {
                            raddress1.Add(address[i]);
                            rvalue1.Add(value[i]);
                        }
                    }
                }
            }

            // The base bank is written only if its group answers. Otherwise false is returned
            // before any expansion write.
            if (raddress0.Count > 0)
            {
                if (DetectI2C(Globals.Die.DeviceGroups[GroupID - 1].ScanAddress, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray()))
                {
                    WriteNbytes(raddress0, rvalue0);
                    // One status reply is read after all chunks of this bank have been sent.
                    if (!WriteIsSuccess())
                    {
                        ReTest = false;
                    }
                }
                else
                {
                    return false;
                }
            }

            if (raddress1.Count > 0)
            {
                if (DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray()))
                {
                    if (eReadByte(44, ref temp))
                    {
                        temp = (byte)(temp | 1);
                        if (eWriteByte(44, temp)) // Set
                        {
                            if (DetectI2C(Globals.Die.DeviceGroups[GroupID - 1].ScanAddress, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray()))
                            {
                                WriteNbytes(raddress1, rvalue1);
                                if (!WriteIsSuccess())
                                {
                                    ReTest = false;
                                }
                            }
                            else
                            {
                                ReTest = false;
                            }
                        }
                        else
                        {
                            ReTest = false;
                        }

                        // The band bit is cleared whenever register 44 was read, even when setting
                        // it or the target write failed.
                        temp = (byte)(temp & 254);
                        DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
                        if (!eWriteByte(44, temp))
                        {
                            ReTest = false;
                        }
                    }
                    else
                    {
                        ReTest = false;
                    }
                }
                else
                {
                    // If the first group is not found, the expansion writes are skipped and the
                    // method reports failure.
                    return false;
                }
            }

            return ReTest;
        }

        /// <summary>
        /// Chunks of 25 pairs: command 13, the count, then address-value pairs make 52 bytes. 60
        /// pairs give chunks of 25, 25 and 10.
        /// </summary>
        private void WriteNbytes(System.Collections.Generic.List<byte> raddress, System.Collections.Generic.List<byte> rvalue)
        {
            if (raddress.Count > 0)
            {
                int maxbytes = 25;
                int Addr = 0;
                checked
                {
                    var remain = raddress.Count % maxbytes;
                    var Times = (int)Math.Round((double)(raddress.Count - remain) / (double)maxbytes);
                    int loopTo = Times;
                    for (int i = 1; i <= loopTo; i++)
                    {
                        WriteNbyte(raddress, rvalue, Addr, maxbytes);
                        Addr += maxbytes;
                    }

                    if (remain > 0)
                    {
                        WriteNbyte(raddress, rvalue, Addr, remain);
                    }
                }
            }
        }

        /// <summary>
        /// Pairs are interleaved, so for length 2 the packet is 13, 2, a0, v0, a1, v1. No reply is
        /// read here.
        /// </summary>
        public void WriteNbyte(System.Collections.Generic.List<byte> address, System.Collections.Generic.List<byte> value, int start, int length)
        {
            var writeBuf = new byte[checked(2 * length + 1 + 1)];
            var readBuf = new byte[64];
            writeBuf[0] = 13;
            writeBuf[1] = checked((byte)length);
            checked
            {
                int loopTo = length - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    // Each address sits at an even offset from 2, with its value at the next odd
                    // offset.
                    writeBuf[2 * i + 2] = address[start + i];
                    writeBuf[2 * i + 3] = value[start + i];
                }
            }

            eWriteControl(writeBuf);
        }

        /// <summary>
        /// Writes a register and then reads it back from the selected slave. ReadValue is left
        /// unchanged when the write fails.
        /// </summary>
        public bool Update(byte address, byte value, ref byte ReadValue)
        {
            bool backv;
            if (eWriteByte(address, value))
            {
                backv = eReadByte(address, ref ReadValue);
            }
            else
            {
                backv = false;
            }

            return backv;
        }

        /// <summary>
        /// Filters on level only, not on rwType. Writes the selected pairs, then reads the same
        /// addresses back into a new Vreturn.
        /// </summary>
        public void UpdateN(System.Collections.Generic.List<byte> address, System.Collections.Generic.List<byte> value, System.Collections.Generic.List<byte> level, ref System.Collections.Generic.List<byte> Vreturn, int currentLevel)
        {
            var raddress = new System.Collections.Generic.List<byte>();
            var rvalue = new System.Collections.Generic.List<byte>();
            checked
            {
                int loopTo = address.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    if (level[i] <= currentLevel)
                    {
                        raddress.Add(address[i]);
                        rvalue.Add(value[i]);
                    }
                }
            }

            WriteNbytes(raddress, rvalue);
            ReadNbytes(raddress, ref Vreturn);
        }

        // =========================== Add more =========================
        public void SetDetectRegister(byte reg)
        {
            // Sends command 55 with reg and reads and drops the reply. ScanAddress keeps reg as
            // the third byte of each command 18 probe.
            var buf = new byte[3];
            buf[0] = 55;
            buf[1] = reg;
            buf[2] = 0;
            eWriteControl(buf);
            ReadNormal();
            ScanAddress = reg;
        }

        public byte ScanAddress;
        /// <summary>
        /// Probes group 0, using its own scan register.
        /// </summary>
        public bool DetectI2C()
        {
            bool temp = DetectI2C(Globals.Die.DeviceGroups[0].ScanAddress, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());
            return temp;
        }

        /// <summary>
        /// Probes with the ScanAddress already stored rather than setting a new one. All probes go
        /// through Usbs.Usb rather than this instance.
        /// </summary>
        public bool DetectI2C(params byte[] i2c)
        {
            // When Version is 2, the bus is switched to external before probing.
            if (Version == 2)
            {
                SW_InternalI2C = false;
                SW_ExternalI2C = true;
            }

            if (OpenDeviceUSB() != false)
            {
                var readBuf = new byte[64];
                if (i2c.Length > 0)
                {
                    checked
                    {
                        // A nonzero I2CMode probes only entry I2CMode - 1, so it must not exceed
                        // the list length. Mode 0 probes each address in order.
                        if (Mfunction.I2CMode == 0)
                        {
                            int loopTo = i2c.Length - 1;
                            for (int i = 0; i <= loopTo; i++)
                            {
                                // A reply whose first byte is 0 counts as an answer; any other
                                // value moves on to the next address.
                                Usbs.Usb.eWriteControl(18, i2c[i], ScanAddress);
                                Usbs.Usb.ReadNormal(ref readBuf);
                                if (readBuf[0] == 0)
                                {
                                    // Usbs.I2Caddress records the found address. Command 0 then
                                    // selects it for later reads and writes, and its reply is read
                                    // and dropped.
                                    Usbs.I2Caddress = i2c[i];
                                    Usbs.Usb.eWriteControl(0, i2c[i], 0);
                                    Usbs.Usb.ReadNormal(ref readBuf);
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            Usbs.Usb.eWriteControl(18, i2c[Mfunction.I2CMode - 1], ScanAddress);
                            Usbs.Usb.ReadNormal(ref readBuf);
                            if (readBuf[0] == 0)
                            {
                                Usbs.I2Caddress = i2c[Mfunction.I2CMode - 1];
                                Usbs.Usb.eWriteControl(0, i2c[Mfunction.I2CMode - 1], 0);
                                Usbs.Usb.ReadNormal(ref readBuf);
                                return true;
                            }
                        }

                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the scan register first, then tries preferred addresses before all the others.
        /// </summary>
        public bool DetectI2C(byte regScan, params byte[] i2c)
        {
            SetDetectRegister(regScan);
            if (Version == 2)
            {
                SW_InternalI2C = false;
                SW_ExternalI2C = true;
            }

            if (OpenDeviceUSB() != false)
            {
                var readBuf = new byte[64];
                if (i2c.Length > 0)
                {
                    checked
                    {
                        // Short address first
                        int loopTo = i2c.Length - 1;
                        // An address is preferred when half its value, written as uppercase hex
                        // without padding, is in Mfunction.I2C_Addresses_Sel_Setting: 0x5E gives
                        // 47, "2F", and 0x10 gives "8". The first preferred address alone decides
                        // the result; if it does not answer, false is returned and the second loop
                        // is skipped.
                        for (int i = 0; i <= loopTo; i++)
                        {
                            int x = i2c[i] / 2;
                            string str = x.ToString("X");
                            if (Mfunction.I2C_Addresses_Sel_Setting.Contains(str))
                            {
                                Usbs.Usb.eWriteControl(18, i2c[i], ScanAddress);
                                Usbs.Usb.ReadNormal(ref readBuf);
                                if (readBuf[0] == 0)
                                {
                                    Usbs.I2Caddress = i2c[i];
                                    Usbs.Usb.eWriteControl(0, i2c[i], 0);
                                    Usbs.Usb.ReadNormal(ref readBuf);
                                    return true;
                                }

                                return false;
                            }
                        }

                        // Reached only when no address is preferred; probes each address in order.
                        int loopTo1 = i2c.Length - 1;
                        // Find any addresses
                        for (int i = 0; i <= loopTo1; i++)
                        {
                            Usbs.Usb.eWriteControl(18, i2c[i], ScanAddress);
                            Usbs.Usb.ReadNormal(ref readBuf);
                            if (readBuf[0] == 0)
                            {
                                Usbs.I2Caddress = i2c[i];
                                Usbs.Usb.eWriteControl(0, i2c[i], 0);
                                Usbs.Usb.ReadNormal(ref readBuf);
                                return true;
                            }
                        }

                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else

                return false;
        }

        /// <summary>
        /// Pulses an ID pin: sets it to Value, runs C_DelayObject.SetDelay with TimeKeepOn, then
        /// sets the opposite value, using the device pin commands.
        /// </summary>
        public void SetID(int Index, bool Value, int TimeKeepOn)
        {
            var C_DelayObject = new ClsDelayObject();
            C_DelayObject.addvalue(TimeKeepOn);
            set_ID(Index, Value);
            C_DelayObject.SetDelay();
            set_ID(Index, !Value);
        }

        /// <summary>
        /// Positive voltages supply FE through Erase and negative ones through Flash; 0 turns both
        /// off. FEtoSCL is turned off before the source is turned on, so CheckSCL passes when
        /// Version is 2. The boost code and delayme are both sent before the switch goes on.
        /// </summary>
        public void SetFEpin(double voltage)
        {
            SW_TestMode = false;
            if (voltage == 0d)
            {
                SW_Flash = false;
                SW_Erase = false;
            }
            else if (voltage > 0d)
            {
                SW_FEtoSCL = false;
                SW_Flash = false;
                VErase = voltage;
                delayme(TimetoTarget);
                SW_Erase = true;
            }
            else
            {
                SW_FEtoSCL = false;
                SW_Erase = false;
                VFlash = voltage;
                delayme(TimetoTarget);
                SW_Flash = true;
            }
        }

        /// <summary>
        /// The sign is not checked. VErase stores the value and SetVBoost uses its magnitude, so -8
        /// sets the same code (76) as 8.
        /// </summary>
        public void SetEpin(double voltage)
        {
            SW_TestMode = false;
            if (voltage == 0d)
            {
                SW_Erase = false;
            }
            else
            {
                SW_FEtoSCL = false;
                SW_Flash = false;
                VErase = voltage;
                delayme(TimetoTarget);
                SW_Erase = true;
            }
        }

        /// <summary>
        /// All FE and TM switches are turned off first, and VErase is set even when voltage is 0.
        /// Erase stays on through the TimeKeepOn wait and is then turned off.
        /// </summary>
        public void SetEpin(double voltage, int TimeKeepOn)
        {
            var C_DelayObject = new ClsDelayObject();
            C_DelayObject.addvalue(TimeKeepOn);
            SW_TestMode = false;
            SW_Flash = false;
            SW_Erase = false;
            SW_FEtoSCL = false;
            VErase = voltage;
            delayme(TimetoTarget);
            SW_Erase = true;
            C_DelayObject.SetDelay();
            SW_Erase = false;
        }

        /// <summary>
        /// A positive voltage reaches Vboost unchanged, while a negative one has 5 subtracted
        /// first, so -8 sets Vboost 13.
        /// </summary>
        public void SetFpin(double voltage)
        {
            if (voltage == 0d)
            {
                SW_Flash = false;
            }
            else
            {
                SW_TestMode = false;
                SW_FEtoSCL = false;
                SW_Erase = false;
                VFlash = voltage;
                delayme(TimetoTarget);
                SW_Flash = true;
            }
        }

        /// <summary>
        /// Timed form of SetFpin: Flash stays on through the wait and is then turned off. This form
        /// also runs when voltage is 0.
        /// </summary>
        public void SetFpin(double voltage, int TimeKeepOn)
        {
            var C_DelayObject = new ClsDelayObject();
            C_DelayObject.addvalue(TimeKeepOn);
            SW_TestMode = false;
            SW_Erase = false;
            SW_FEtoSCL = false;
            VFlash = voltage;
            delayme(TimetoTarget);
            SW_Flash = true;
            C_DelayObject.SetDelay();
            SW_Flash = false;
        }

        /// <summary>
        /// Turns off Flash and then Erase through their setters; each raises Switch_change only if
        /// it was on.
        /// </summary>
        public void ClearFL()
        {
            SW_Flash = false;
            SW_Erase = false;
        }

        /// <summary>
        /// Flash and TMtoSDA are turned off before TestMode goes on, so CheckSDA passes when
        /// Version is 2.
        /// </summary>
        public void SetTMpin(double voltage)
        {
            if (voltage == 0d)
            {
                SW_TestMode = false;
            }
            else
            {
                SW_Flash = false;
                SW_TMtoSDA = false;
                VFlash = voltage;
                delayme(TimetoTarget);
                SW_TestMode = true;
            }
        }

        /// <summary>
        /// Timed form: TestMode is turned off first and turned off again after the wait.
        /// </summary>
        public void SetTMpin(double voltage, int TimeKeepOn)
        {
            var C_DelayObject = new ClsDelayObject();
            C_DelayObject.addvalue(TimeKeepOn);
            SW_Flash = false;
            SW_TestMode = false;
            SW_TMtoSDA = false;
            VFlash = voltage;
            delayme(TimetoTarget);
            SW_TestMode = true;
            C_DelayObject.SetDelay();
            SW_TestMode = false;
        }

        /// <summary>
        /// A voltage of 0 turns TMtoSDA off and writes boost code 0 directly, setting _VBoost
        /// without raising Voltage_Change; TestMode stays as it was. Otherwise the external switch
        /// is turned off before TestMode and TMtoSDA go on, so CheckSDA passes. The wait here is
        /// Thread.Sleep on the host rather than delayme.
        /// </summary>
        public void SetSDAVoltage(double voltage)
        {
            if (voltage == 0d)
            {
                SW_TMtoSDA = false;
                _VBoost = 0d;
                SetFlashByBitsVSET(0);
            }
            else
            {
                SW_Flash = false;
                SW_TMtoSDA = false;
                SW_ExternalI2C = false;
                VFlash = voltage;
                System.Threading.Thread.Sleep(TimetoTarget);
                SW_TestMode = true;
                SW_TMtoSDA = true;
            }
        }

        /// <summary>
        /// Timed form. It uses delayme, and turns TestMode and TMtoSDA off after the wait.
        /// </summary>
        public void SetSDAVoltage(double voltage, int TimeKeepOn)
        {
            var C_DelayObject = new ClsDelayObject();
            C_DelayObject.addvalue(TimeKeepOn);
            SW_Flash = false;
            SW_TMtoSDA = false;
            SW_ExternalI2C = false;
            VFlash = voltage;
            delayme(TimetoTarget);
            SW_TestMode = true;
            SW_TMtoSDA = true;
            C_DelayObject.SetDelay();
            SW_TestMode = false;
            SW_TMtoSDA = false;
        }

        /// <summary>
        /// Routes the boost to SCL through FEtoSCL, positive voltages via Erase and negative ones
        /// via Flash. The external switch goes off before the source and FEtoSCL go on, so CheckSCL
        /// passes. A voltage of 0 only turns FEtoSCL off.
        /// </summary>
        public void SetSCLVoltage(double Voltage)
        {
            if (Voltage == 0d)
            {
                SW_FEtoSCL = false;
            }
            else
            {
                SW_TestMode = false;
                if (Voltage > 0d)
                {
                    SW_Flash = false;
                    SW_ExternalI2C = false;
                    VErase = Voltage;
                    delayme(TimetoTarget);
                    SW_Erase = true;
                    SW_FEtoSCL = true;
                }
                else
                {
                    SW_Erase = false;
                    SW_ExternalI2C = false;
                    VFlash = Voltage;
                    delayme(TimetoTarget);
                    SW_Flash = true;
                    SW_FEtoSCL = true;
                }
            }
        }

        /// <summary>
        /// Timed form. A voltage of 0 takes the Erase branch and sets boost code 0.
        /// </summary>
        public void SetSCLVoltage(double Voltage, int TimeKeepOn)
        {
            var C_DelayObject = new ClsDelayObject();
            C_DelayObject.addvalue(TimeKeepOn);
            SW_TestMode = false;
            if (Voltage >= 0d)
            {
                SW_Flash = false;
                SW_ExternalI2C = false;
                VErase = Voltage;
                delayme(TimetoTarget);
                SW_Erase = true;
                SW_FEtoSCL = true;
                C_DelayObject.SetDelay();
                SW_Erase = false;
                SW_FEtoSCL = false;
            }
            else
            {
                SW_Erase = false;
                SW_ExternalI2C = false;
                VFlash = Voltage;
                delayme(TimetoTarget);
                SW_Flash = true;
                SW_FEtoSCL = true;
                C_DelayObject.SetDelay();
                SW_Flash = false;
                SW_FEtoSCL = false;
            }
        }

        /// <summary>
        /// Converts volts to a register 64 code, writes it over the internal bus, then sends
        /// delayme(500). Below 1.4 V writes 0, and values above 3.7 are clamped. From 1.4 to 2.1
        /// the steps are 0.1 from 0; above 2.1 up to 2.9, 0.05 from 7; above 2.9, 0.1 from 23; then
        /// 32 is added. Examples: 1.8 gives 36, 2.5 gives 47, 3.3 gives 59, 3.7 gives 63.
        /// </summary>
        public void SetVDD(double Vdd)
        {
            if (Vdd < 1.4d)
            {
                SW_InternalI2C = true;
                iWriteByte(InternalI2c, 64, 0);
                SW_InternalI2C = false;
            }
            else
            {
                if (Vdd > 3.7d)
                {
                    Vdd = 3.7d;
                }

                if (Vdd > 2.1d)
                {
                    if (Vdd > 2.9d)
                    {
                        checked
                        {
                            // From here on Vdd holds the step index, not volts.
                            Vdd = (int)Math.Round(((Vdd - 2.9d) / 0.1d) + 23d);
                        }
                    }
                    else
                    {
                        checked
                        {
                            Vdd = (int)Math.Round(((Vdd - 2.1d) / 0.05d) + 7d);
                        }
                    }
                }
                else
                {
                    checked
                    {
                        Vdd = (int)Math.Round((Vdd - 1.4d) / 0.1d);
                    }
                }

                checked
                {
                    Vdd = (byte)(Vdd + 32);
                }

                SW_InternalI2C = true;
                iWriteByte(InternalI2c, 64, (byte)Vdd);
                SW_InternalI2C = false;
                delayme(500);
            }
        }

        /// <summary>
        /// Makes the same register 64 write of 0 as SetVDD does below 1.4, without the delayme.
        /// </summary>
        public void TurnOffVDD()
        {
            SW_InternalI2C = true;
            iWriteByte(InternalI2c, 64, (byte)0);
            SW_InternalI2C = false;
        }

        /// <summary>
        /// Only a .hex file chosen with OK is loaded, and DownLoad(path) then resets the dongle.
        /// </summary>
        public void DownloadDialog()
        {
            var OpenDialog = new System.Windows.Forms.OpenFileDialog();
            OpenDialog.Filter = "hex files(*.hex)|*.hex";
            OpenDialog.AddExtension = true;
            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                DownLoad(OpenDialog.FileName);
            }
        }

        /// <summary>
        /// Reads every line unchanged into an ArrayList, passes it to LoadBuffARRAYLIST, then calls
        /// Reset. The connection is not checked before loading.
        /// </summary>
        private void DownLoad(string path)
        {
            var hex = new System.Collections.ArrayList();
            var stream = System.IO.File.OpenText(path);
            while (!(stream.Peek() == -1))
            {
                string tempvar = stream.ReadLine();
                hex.Add(tempvar);
            }

            stream.Close();
            Mfunction.USBDEVICE.LoadBuffARRAYLIST(hex);
            Reset();
        }

        /// <summary>
        /// Runs Reset, sets the I2C frequency, and sends command 50 with 1. No firmware is loaded.
        /// </summary>
        public void ResetUSB()
        {
            Reset();
            Mfunction.SetI2CFrequency();
            SetCPUto24MHz();
        }

        /// <summary>
        /// Loads the built-in lines only when connected, waits one second, then follows the same
        /// steps as ResetUSB.
        /// </summary>
        public void DownLoad()
        {
            if (OpenDeviceUSB() != false)
            {
                {
                    var withBlock = this;
                    // Each string is handed to LoadBuff unchanged, in array order.
                    var hex = new string[]
                    {
                    ":030000000205C036", ":0C05C000787FE4F6D8FD75816D02060717", ":1006BB00526561644572726F722020200052656131",
                    ":1006CB006453756363657373200057726974654572", ":1006DB0072726F7220200057726974655375636371", ":1006EB0065737300493243506C75672020202020BE",
                    ":1006FB0000493243556E706C7567202020005635CB", ":10070B005F30362F30372F31322000496E746572CF", ":08071B007275707420202000AB",
                    ":030EEB000159A208", ":060D13008B658A6689670A", ":100D19007F0CE4FEEEC39F5018AB65AA66A9678EE7",
                    ":100D29008275830012088FFD74102EF8A6050E80B7", ":010D3900E3D6", ":010D3A002296",
                    ":090EA3007BFF7A0679BB020D13F6", ":090EAC007BFF7A0679C8020D13E0", ":090EB5007BFF7A0679D5020D13CA",
                    ":090EBE007BFF7A0679E2020D13B4", ":090EC7007BFF7A0679EF020D139E", ":090ED0007BFF7A0679FC020D1388",
                    ":090ED9007BFF7A077909020D1371", ":090EE2007BFF7A077916020D135B", ":060E1E00C2857F0A7E0080",
                    ":0B0E2400EF1FAC0670011E4C70F622A0", ":0A0DE000EF1FAC0670011E4C600C02", ":0C0DEA00756D79AD6D156DED60EC80F756",
                    ":010DF60022DA", ":0E0E3F00AF5DAE5CEF1FAC0670011E4C70F68E", ":010E4D002282",
                    ":030E0C00120A12B5", ":0E0E0F00AF5BAE5AEF1FAC0670011E4C70F6C2", ":010E1D0022B2",
                    ":0E0E4E00AF51AE50EF1FAC0670011E4C70F697", ":010E5C002273", ":070E5D0090E678E04420F06C",
                    ":080E640090E678E030E0F9228D", ":100AA100AE07E4F558120E8E90E679EEF0120E6460", ":100AB100120AC490E679EDF0120E64EB90E679F03B",
                    ":030AC100120E64AE", ":100AC40090E678E020E2047F0180027F00EF70026C", ":100AD400800790E678E020E105755801C322D3220F",
                    ":050E8900AE07E4F5587E", ":080E8E0090E678E04480F022B8", ":060DF70090E679E0F50E24",
                    ":0F0DFD0090E678E04440F090E678E020E6F922B6", ":100D6300E4FF740F2FF8E6FE74002FF582E434FCE1", ":100D7300F583EEF00FBF40EAE490E69CF0A37440E5",
                    ":010D8300F07F", ":010D8400224C", ":060CEA00AB0AAD53AF0C94",
                    ":100CF000120E8EEF120ABD500C90E679ED120AC06A", ":100D00005003120ABC120DFDE5587003020EBE120C", ":020D10000EB51E",
                    ":010D120022BE", ":100C0700F582E434E0F583E0FD74032561F582E4C1", ":080C170034E0F583E0FBAF0CB3",
                    ":100C1F00120E8E90E679EF120AC0500C90E679ED25", ":0B0C2F00120AC05003120ABC020DFDA7", ":100DA700120E8E90E679EF120AC0500C90E679ED9C",
                    ":0E0DB700120AC05003120ABC120DFDE4F590A2", ":010DC500220B", ":04078500AD53AF0CB5",
                    ":10078900120E8990E679EE120AC0503890E679ED9A", ":10079900120AC0502F120DFD120E8EEE4401120ADC", ":1007A900BD502190E679E0FC120E5D90E678E020DC",
                    ":1007B900E2047F0180027F00EF700375580190E623", ":1007C90079E0F50F120DFDE5587003120EACE558EE", ":0807D900B40103120EA3AF04EA",
                    ":0107E10022F5", ":0B083900F582E434E0F583E0FDAF0C35", ":10084400120E8990E679EE120AC0503990E679EDDD",
                    ":10085400120AC05030120DFD120E8EEE4401120A1F", ":10086400BD502290E679E0F563120E5D90E678E0E3", ":1008740020E2047F0180027F00EF7003755801902D",
                    ":0A088400E679E0F50E120DFDAF0E4F", ":01088E002247", ":100AE400120AA1120E8EEE4401120ABD90E679E0BC",
                    ":100AF400F560120E5D90E678E020E2047F0180024A", ":100B04007F00EF7003755801120DF7E5587003125A", ":0C0B14000EACE558B40103120EA3AF0EA6",
                    ":010B200022B2", ":100C3A00120AA1120E8EEE4401120ABD90E679E064", ":100C4A00F560120E5D90E678E020E2047F018002F2",
                    ":0D0C5A007F00EF7003755801120DF7AF0E0B", ":010C6700226A", ":0E0E7B00E509B4FF06050BE4F509220509227E",
                    ":100E2F00E509D3940040031509227509FF150B221C", ":0F0E6C00AB09AD0BAF59120C3A120E7BAF0E2231", ":100A5B00120AA1120E8EEE4401120ABD90E679E045",
                    ":100A6B00F56C120E64E4FEEEC3956B501490E679B0", ":100A7B00E0FF740F2EF8A607120E64120AC40E8044", ":100A8B00E690E679E0FF740F256BF8A607120E646B",
                    ":060A9B00120AC4020DFD69", ":100D8500120ED07C01EC25E0F50CE4F558FDAF0C16", ":100D9500120844E5587006850C0F020EC70CBC807E",
                    ":020DA500E42246", ":100B9900E4F558FCECC39553502574022CF582E416", ":100BA90034E0F583E0F50CE4F558FDAF0C12084488",
                    ":100BB900E5587008850C0F120EC780030C80D5E527", ":070BC90058B40103120ED025", ":010BD0002202",
                    ":100DC600E4FCECC39553500F74022C120839740FCF", ":0A0DD6002CF8A60E0C80EB020D6352", ":100B5E00E4F560E560C395535029E56025E0F56145",
                    ":100B6E002402120C07E55864017014120D85E55825", ":100B7E00B40105120EB5800B74022561120C070527", ":0A0B8E006080D0E5587003120EBE1F",
                    ":010B9800223A", ":040C94008F618D627D", ":100C9800AB62AD61AF0C120C1FE558B40118120D10",
                    ":100CA80085E558B40103020EB5E5587009AB62AD8D", ":060CB80061AF0C120C1FDD", ":010CBE002213",
                    ":100B2100E4F560E560C39553502BE56025E02402B0", ":100B3100FE2400F582E434E0F583E0FF74012EF534", ":100B410082E434E0F583E0FD120C94E55864016021",
                    ":0C0B510004056080CEE5587003120EBE53", ":010B5D002275", ":1002AF00E4F55F90E69DE0FFE55FC39F501E74008D",
                    ":1002BF00255FF582E434F0F583E0FF7400255FF5E8", ":1002CF0082E434E0F583EFF0055F80D790E000E043", ":1002DF00F552A3E0F553A3E0F554E5521208BC0321",
                    ":1002EF001F0D031C0E03221E03381F034E2003662F", ":1002FF0022036925036C2803852903D12A041F2BA8", ":10030F0004302C045E34045B3500000461020DC61A",
                    ":10031F00020B5E7C0090E003E02400FFEFFEA3E001", ":10032F002400F55BEC3EF55A227C0090E003E024BC", ":10033F0000FFEFFEA3E02400F55DEC3EF55C227CB0",
                    ":10034F000090E003E02400FFEFFEA3E02400F5514E", ":10035F00EC3EF550020E4E020B99020B21E54F4277", ":10036F0080E4F55FE55FC3955350527402255F1229",
                    ":10037F000839055F80EEE54F4280E4F55FE55FC326", ":10038F0095535039E55F75F003A42402FC2400F562", ":10039F0082E434E012083E74022CF582E434E0F576",
                    ":1003AF0083E0FF74012CF582E434E0F583E05FFE17", ":1003BF00E50E5F6E6003755801055F80C0E555520D", ":1003CF008022E4F558120E8E90E679E553120AC09A",
                    ":1003DF0090E679E554120AC090E003E0120ABDE4FA", ":1003EF00F55F90E004E0FFE55FC39F5013740525B0", ":1003FF005FF582E434E0F583E0120ABD055F80E229",
                    ":10040F00120DFD85580EE5587003020EBE020EB593", ":10041F0090E003E0FBAD54AF53120AE4850E0F805A", ":10042F002885540B90E003E0F509855359E4F55FF7",
                    ":10043F0090E004E0FFE55FC39F500E120E6C740F47", ":10044F00255FF8A607055F80E7020D6302064C12D1", ":02045F00072371",
                    ":010461002278", ":10093200EF24FE60191460251460312403703D74A5", ":1009420001A805088002C333D8FCF452B222740114",
                    ":10095200A805088002C333D8FCF452B3227401A85C", ":1009620005088002C333D8FCF452B422AF057401E7", ":0D097200A807088002C333D8FCF452B52258",
                    ":1009C900EF24FE601814602314602E240370397418", ":1009D90001A805088002C333D8FC42B2227401A8D9", ":1009E90005088002C333D8FC42B3227401A8050864",
                    ":1009F9008002C333D8FC42B422AF057401A80708AA", ":090A09008002C333D8FC42B5227F", ":100A1200EF24FE601814602314602E2403703974CE",
                    ":100A220001A805088002C333D8FC4280227401A8C1", ":100A320005088002C333D8FC4290227401A805083D", ":100A42008002C333D8FC42A022AF057401A8070874",
                    ":090A52008002C333D8FC42B0223B", ":0A07E200120A12120E3FAD57AF5677", ":1007EC00EF24FE60191460251460312403703D74ED",
                    ":1007FC0001A805088002C333D8FCF452802274018E", ":10080C00A805088002C333D8FCF45290227401A8C6", ":10081C0005088002C333D8FCF452A022AF05740142",
                    ":0D082C00A807088002C333D8FCF452B022A4", ":0D0E960043B58053B5BF43B22043B20822DC", ":0A0462002DF582E434E0F583E0FF9D",
                    ":10046C00E4FEEF30E704D2B78002C2B730B60343E4", ":10047C000680D283C283EF30E604D2B78002C2B7C3", ":10048C0030B603430640D283C283EF30E504D2B7C3",
                    ":10049C008002C2B730B603430620D283C283EF304A", ":1004AC00E404D2B78002C2B730B603430610D2833D", ":1004BC00C283EF30E304D2B78002C2B730B6034335",
                    ":1004CC000608D283C283EF30E204D2B78002C2B7EF", ":1004DC0030B603430604D283C283EF30E104D2B7B3", ":1004EC008002C2B730B603430602D283C283EF3018",
                    ":1004FC00E004D2B78002C2B730B603430601D28300", ":04050C00C283AF06F1", ":0105100022C8",
                    ":0A0511002DF582E434E0F583E0FFED", ":10051B00E4FEEF30E704D2B78002C2B7D28330B625", ":10052B0003430680C283EF30E604D2B78002C2B722",
                    ":10053B00D28330B603430640C283EF30E504D2B713", ":10054B008002C2B7D28330B603430620C283EF309A", ":10055B00E404D2B78002C2B7D28330B6034306108D",
                    ":10056B00C283EF30E304D2B78002C2B7D28330B676", ":10057B0003430608C283EF30E204D2B78002C2B74E", ":10058B00D28330B603430604C283EF30E104D2B703",
                    ":10059B008002C2B7D28330B603430602C283EF3068", ":1005AB00E004D2B78002C2B7D28330B60343060150", ":0405BB00C283AF0642",
                    ":0105BF002219", ":020D3B00AB0704", ":100D3D00120E1EE508AF0330E20712051BAD07804A",
                    ":100D4D000512046CAD07D285E50830E104D283802D", ":050D5D0002C283AF0596", ":010D6200226E",
                    ":020BD100AA0771", ":100BD300120E1EE508AF0230E20E12051BAB07AF83", ":100BE3000512051BAB07800C12046CAB07AF051293",
                    ":100BF300046CAB07D285E50830E104D2838002C2DE", ":030C030083AF03B9", ":010C060022CB",
                    ":10072300120E1EE50830E225E4F561E55375F0028B", ":10073300A4FFC3E5619FE5F06480F87480985032AC", ":10074300740225611205128F60056180DEE4F56194",
                    ":10075300E55375F002A4FFC3E5619FE5F06480F8FB", ":10076300748098500D740225611204638F600561D3", ":1007730080DED285E50830E104D2838002C28302A1",
                    ":020783000EBEA8", ":10064C00120E1EE50830E229E4FDEDC39553501A55", ":10065C00ED94007402400B120511740E2DF8A607D0",
                    ":10066C008005120511AB070D80E0E4FF12051B801D", ":10067C0027E4FDEDC39553501AED94007402400B22", ":10068C00120462740E2DF8A6078005120462AB07E3",
                    ":10069C000D80E0E4FF12046C740E2553F8A607D20B", ":0F06AC0085E50830E104D2838002C283020D632A", ":0408E2008F5FA90576",
                    ":1008E6007B80E4FAE55F5BAD57AF5660081207E21E", ":1008F600120E0F8009120E0C1207E8120E3FEBC300", ":1009060013FB0ABA08DE7B80E4FAE95BAD57AF5603",
                    ":1009160060081207E2120E0F8009120E0C1207E889", ":0B092600120E3FEBC313FB0ABA08DF00", ":0109310022A3",
                    ":020CBF00A90783", ":100CC1007B80E4FAE95BAD57AF5660081207E21288", ":100CD1000E0F800C120A12120E0F1207E8120E3FAD",
                    ":080CE100EBC313FB0ABA08DCA7", ":010CE90022E8", ":100C6800EFFE7C00E42DFFEC3EAB07FA900000C3DA",
                    ":100C7800E5829BEA6480F8E583648098500DAD575F", ":0B0C8800AF561207E2120E0FA380E42B", ":010C9300223E",
                    ":04097F008F5F8D6099", ":10098300E4F563F564D3E56495607480F865639872", ":100993005033E4FCF561F562AB04AD5FAF0C120CB0",
                    ":1009A300F0ECC394FF50010C0562E562700205612F", ":1009B300D394FFE5616480948040DD0564E5647051", ":0509C300C4056380C0C3",
                    ":0109C800220C", ":10000300758EF890E6047480F07402F07408F0E4DE", ":10001300F075B3FFF590754F027555FD90E6A6E0B8",
                    ":1000230030E20FE50D6008120EE2E4F50D80ED02FB", ":10003300029C90E6A3E020E2E31202AF90E6907404", ":10004300FFF0A3F0E5521208BC00B00000B60100B7",
                    ":10005300BE0200C40800CE0900F90A01240B014FB7", ":100063000C01550D015B1001861101BD1201CD1369", ":1000730001D31401E41501F51601FE170206180257",
                    ":100083001019021A1A02241B022E1D023821023EE5", ":100093002402542D025E2E02642F02733002823139", ":1000A30002883202963302A23A0000001F85530CE5",
                    ":1000B30002001FAB54120CEC02001F120785020052", ":1000C3001FAD54AF531208E202001FE55324FE6034", ":1000D300131460161460192403600302001F85546F",
                    ":1000E3008002001F85549002001F8554A002001F48", ":1000F3008554B002001FE55324FE601314601614E8", ":1001030060192403600302001F85800F02001F850E",
                    ":10011300900F02001F85A00F02001F85B00F020081", ":100123001FE55324FE601314601614601924036042", ":100133000302001F8554B202001F8554B302001F3F",
                    ":100143008554B402001F8554B502001F850C0F02AD", ":10015300001F120B5E02001FE55324FE60131460A0", ":10016300161460192403600302001F85B20F0200F6",
                    ":100173001F85B30F02001F85B40F02001F85B50F43", ":1001830002001FE4F558120785E554F4F50AE50F5C", ":10019300520A120CEA120785E554520FE50F600369",
                    ":1001A300755801E554420A120CEA120785E55452C8", ":1001B3000F650F600F755801800AE4F558AD54AF11", ":1001C3005312078985580F02001F120ED902001F10",
                    ":1001D300E553FE7C00E42554F55BEC3EF55A020042", ":1001E3001FE553FE7C00E42554F55DEC3EF55C020F", ":1001F300001F85535685545702001FAF53120CBF7F",
                    ":1002030002001FAD54AF5312097F02001FAD54AF5C", ":10021300531207EC02001FAD54AF53120A1202002F", ":100223001FAD54AF531209C902001FAD54AF53128F",
                    ":100233000C6802001F120D8502001FE55390E67A39", ":10024300B46407E054FEF002001FE04401F0020032", ":100253001FAD54AF5312093202001F120E96020053",
                    ":100263001FAD54AF53120BD18F0F120EBE02001FDE", ":10027300AD54AF53120BD18F0F120EAC02001F857A", ":10028300530802001F90E600E054E7F0E04408F052",
                    ":1002930002001F90E600E0F50F120D6302001FAF8E", ":0C02A30053120D3B8F0F120EBE02001F05", ":1005CC00020003E493A3F8E493A34003F68001F242",
                    ":1005DC0008DFF48029E493A3F85407240CC8C33330", ":1005EC00C4540F4420C8834004F456800146F6DFFF", ":1005FC00E4800B0102040810204080900EEBE47E96",
                    ":10060C00019360BCA3FF543F30E509541FFEE493F3", ":10061C00A360010ECF54C025E060A840B8E493A3BA", ":10062C00FAE493A3F8E493A3C8C582C8CAC583CAE5",
                    ":10063C00F0A3C8C582C8CAC583CADFE9DEE780BE9D", ":010EEE000003", ":10088F00BB010CE58229F582E5833AF583E022501E",
                    ":10089F0006E92582F8E622BBFE06E92582F8E22268", ":0D08AF00E58229F582E5833AF583E4932282", ":1008BC00D083D082F8E4937012740193700DA3A3CB",
                    ":1008CC0093F8740193F5828883E4737402936860DF", ":0608DC00EFA3A3A380DFDF", ":00000001FF"
                    };
                    withBlock.LoadBuff(hex);
                    // The one-second wait is on the host, before Reset sends its commands.
                    System.Threading.Thread.Sleep(1000);
                    Reset();
                    Mfunction.SetI2CFrequency();
                    SetCPUto24MHz();
                }
            }
        }

        /// <summary>
        /// Command 50 with argument 1, sent without bus switching.
        /// </summary>
        public void SetCPUto24MHz()
        {
            WriteControl(50, 1, 0);
        }
        /// <summary>
        /// Builds text from bytes 1 to 12 (byte 0 is the data byte) and removes spaces, so a
        /// space-padded status compares equal to "ReadSuccess" or "WriteSuccess". buf needs at
        /// least 13 bytes.
        /// </summary>
        public string GetMessageDongle(byte[] buf)
        {
            string tmpStr = "";
            checked
            {
                int i = 1;
                do
                {
                    tmpStr = tmpStr + Conversions.ToString(Strings.Chr(buf[i]));
                    i += 1;
                }
                while (i <= 12);
                string result = Strings.Replace(tmpStr, " ", "");
                return result;
            }
        }
        /// <summary>
        /// Returns ReadBulk's result; ReadNormal ignores it.
        /// </summary>
        public bool READ(ref byte[] ReadBuf, int nByteRead)
        {
            bool result;
            checked
            {
                result = Mfunction.USBDEVICE.ReadBulk(ref ReadBuf, nByteRead);
            }

            return result;
        }
        /// <summary>
        /// For commands 1 and 2 when Version is 2, turns the external switch off and then the
        /// internal one on, and both stay that way after the send. Other commands go out with no
        /// switching.
        /// </summary>
        public bool iWriteMultiByte(byte[] WriteBuf)
        {
            if ((WriteBuf[0] == 1 | WriteBuf[0] == 2) & Version == 2)
            {
                SW_ExternalI2C = false;
                SW_InternalI2C = true;
            }

            bool result;
            checked
            {
                result = Mfunction.USBDEVICE.WriteToBulk(WriteBuf);
            }

            return result;
        }

        /// <summary>
        /// For commands 1 and 2 when Version is 2, first turns FEtoSCL off if Erase or Flash is on,
        /// and TMtoSDA off if TestMode is on. This lets the SW_ExternalI2C setter pass CheckSCL. It
        /// then turns the external switch on and the internal one off. Other commands are sent
        /// without switching.
        /// </summary>
        public bool eWriteMultiByte(byte[] WriteBuf)
        {
            if ((WriteBuf[0] == 1 | WriteBuf[0] == 2) & Version == 2)
            {
                if (SW_FEtoSCL & (SW_Erase | SW_Flash))
                {
                    SW_FEtoSCL = false;
                }

                if (SW_TestMode & SW_TMtoSDA)
                {
                    SW_TMtoSDA = false;
                }
                SW_ExternalI2C = true;
                SW_InternalI2C = false;
            }

            bool result;
            checked
            {
                result = Mfunction.USBDEVICE.WriteToBulk(WriteBuf);
            }

            return result;
        }

        public bool WriteMultiByte(byte[] WriteBuf)
        {
            bool result;
            checked
            {
                result = Mfunction.USBDEVICE.WriteToBulk(WriteBuf);
            }

            return result;
        }

        public bool OpenDeviceUSB()
        {
            bool result;
            checked
            {
                result = Mfunction.USBDEVICE.Connected;
            }

            return result;
        }

        /// <summary>
        /// Does nothing when the device is not connected.
        /// </summary>
        public void LoadBuff(string[] buff)
        {
            if (!Mfunction.USBDEVICE.Connected)
            {
                return;
            }

            Mfunction.USBDEVICE.LoadBuff(buff);
        }

        /// <summary>
        /// Unlike DownLoad(path), this does not call Reset after loading. An empty path from
        /// Files.OpenHexFile loads nothing.
        /// </summary>
        public void DownLoadFile()
        {
            if (!Mfunction.USBDEVICE.Connected)
            {
                return;
            }

            string filepath = Files.OpenHexFile();
            if (Operators.CompareString(filepath, "", false) != 0)
            {
                var hex = new System.Collections.ArrayList();
                var stream = System.IO.File.OpenText(filepath);
                while (!(stream.Peek() == -1))
                {
                    string tempvar = stream.ReadLine();
                    hex.Add(tempvar);
                }

                stream.Close();
                Mfunction.USBDEVICE.LoadBuffARRAYLIST(hex);
            }
        }
    }
}
