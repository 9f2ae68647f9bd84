/*
 * Drives an FT232H in MPSSE mode as an I2C master and GPIO controller, and maps a die's tiles of
 * registers onto bus reads and writes. Low-level builders append MPSSE commands to the shared
 * MPSSEbuffer, Send_Data writes that buffer, and Receive_Data gathers the replies into
 * InputBuffer2, where callers find ACK bytes at indices 0–2 and data from index 3. On top of these
 * sit single and multi register transfers, detection of device addresses from Globals.Die device
 * groups, and paged access through the ByteBandAdd register. The tile-level readback, confirm and
 * write routines use them and also update coding rows, tile summaries and the Usbs.Pb1 progress
 * bar. Every call rebuilds MPSSEbuffer and reads InputBuffer2, so calls must run one at a time,
 * and an init method (the constructor runs FT232H_Init) must succeed before any bus traffic.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;
using FTD2XX_NET;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    /// <summary>
    /// One instance owns one driver handle and one command buffer. All bus traffic runs
    /// synchronously on the caller's thread.
    /// </summary>
    public class FT232
    {
        #region vars
        /// <summary>
        /// Direction and data patterns for the two I2C pins on the ADBUS byte: bit 0 is SCL (AD0)
        /// and bit 1 is SDA (AD1), and a 1 in a direction value makes the pin an output. Each
        /// builder ORs one of these into bits 0–1 and takes bits 3–7 from GPIO_Low_Dat and
        /// GPIO_Low_Dir, leaving bit 2 as 0, an input.
        /// </summary>
        private const byte I2C_Dir_SDAin_SCLin = 0;
        private const byte I2C_Dir_SDAin_SCLout = 1; // 0x01 = 0000.0001
        private const byte I2C_Dir_SDAout_SCLout = 3; // 0x03 = 0000.0011
        private const byte I2C_Dir_SDAout_SCLin = 2; // 0x02 = 0000.0010
        private const byte I2C_Data_SDAhi_SCLhi = 3; // 0x03 = 0000.0011
        private const byte I2C_Data_SDAlo_SCLhi = 1; // 0x01 = 0000.0001
        private const byte I2C_Data_SDAlo_SCLlo = 0;
        private const byte I2C_Data_SDAhi_SCLlo = 2;
        /// <summary>
        /// MPSSE clock-transfer opcodes. The command builders write the same values as literals:
        /// 0x11 for one byte out, 0x20 for one byte in, 0x13 for one bit out and 0x22 for one bit
        /// in.
        /// </summary>
        private const Byte MSB_FALLING_EDGE_CLOCK_BYTE_IN = 0x24;
        private const Byte MSB_RISING_EDGE_CLOCK_BYTE_IN = 0x20;
        private const Byte MSB_FALLING_EDGE_CLOCK_BYTE_OUT = 0x11;
        private const Byte MSB_DOWN_EDGE_CLOCK_BIT_IN = 0x26;
        private const Byte MSB_UP_EDGE_CLOCK_BYTE_IN = 0x20;
        private const Byte MSB_UP_EDGE_CLOCK_BYTE_OUT = 0x10;
        private const Byte MSB_RISING_EDGE_CLOCK_BIT_IN = 0x22;
        private const Byte MSB_FALLING_EDGE_CLOCK_BIT_OUT = 0x13;

        /// <summary>
        /// Per-speed value set by the two init methods together with the clock divisor. The speeds
        /// from 5000 Khz up leave it at its previous value.
        /// </summary>
        private Byte KI2CDelay = 0x32;
        private UInt32 NumBytesToSend = 0; //Holds the number of bytes to be sent
        private UInt32 NumBytesToRead = 0; //Holds the number of bytes that will be received
        /// <summary>
        /// Send_Data compares this with NumBytesToSend after every write, and a short write counts
        /// as a failure.
        /// </summary>
        private UInt32 NumBytesSent = 0;   //Holds the number of bytes actually sent
        private UInt32 NumBytesRead = 0;   //Holds the number of bytes actually received
        //Holds the number of bytes available to read from the driver's input buffer
        private UInt32 BytesAvailable = 0;
        //The MPSSE command buffer
        private List<Byte> MPSSEbuffer = new List<Byte>();
        //The buffer for data being read from the device
        private Byte[] InputBuffer = new Byte[500];
        /// <summary>
        /// Holds the reply of the last Receive_Data call, filled from index 0. In an I2C transfer
        /// the ACK bytes come first and the data bytes follow. The GPIO getters leave the pin byte
        /// at index 0. Its content is left over from earlier calls when a receive fails or is
        /// skipped.
        /// </summary>
        public Byte[] InputBuffer2 = new Byte[500];
        /// <summary>
        /// Result of the most recent send or receive step. Methods overwrite it and usually test it
        /// straight away.
        /// </summary>
        private bool I2C_Status = true;


        /// <summary>
        /// Shadow of ADBUS bits 3–7. Every I2C pin command ORs GPIO_Low_Dat &amp; 0xF8 into its
        /// data byte and GPIO_Low_Dir &amp; 0xF8 into its direction byte, so pins set through the
        /// ADBUS indexer or the AD toggle methods keep their level while I2C runs. The init methods
        /// reset them to data 0x00 and direction 0xF8.
        /// </summary>
        private byte GPIO_Low_Dat = 0x00;
        private byte GPIO_Low_Dir = 0x00;

        /// <summary>
        /// Public handle. The init methods close and reopen it, and DongleDetection closes it when
        /// no adapter is recognised.
        /// </summary>
        public FTDI myFt232Device = new FTDI();

        /// <summary>
        /// Last driver status, shared by the init methods, FlushBuffer, Receive_Data, Send_Data and
        /// the polling loops.
        /// </summary>
        private FTDI.FT_STATUS FT232_Status = FTDI.FT_STATUS.FT_OK;
        #endregion

        #region Event and Variable

        /// <summary>
        /// Raised with the new value only when Connected really changes.
        /// </summary>
        public delegate void ChangeStatusEventHandler(bool status);
        public event ChangeStatusEventHandler ChangeStatus;

        private bool _Connected = false;
        /// <summary>
        /// Every set, even one with an unchanged value, sets the main form's TimerInitFT232 to the
        /// opposite state, so the timer runs only while disconnected. ChangeStatus fires after the
        /// backing field is updated, and assigning the same value twice raises it once.
        /// </summary>
        public bool Connected
        {
            get { return _Connected; }
            set {

                GARVOVAN.My.MyProject.Forms.Frmmain.TimerInitFT232.Enabled = !value;

                if (value!=_Connected)
                {
                    _Connected = value;

                    // The null test is needed because the event may have no subscribers, which is
                    // always the case for the assignment made inside the constructor.
                    if (ChangeStatus != null)
                    {
                        ChangeStatus(value);
                    }
                }
            }
        }

#endregion
        #region FT232
        public FT232()
        {
            // Opens the device at 400 Khz during construction. Connected is true only if open,
            // MPSSE sync, pin setup and dongle detection all succeed.
            this.Connected = this.FT232H_Init("400 Khz")? true : false;
        }


        /// <summary>
        /// Opens the FT232H and initializes it for I2C operation.
        /// </summary>
        /// <param name="clk">The I2C clock speed, e.g. "400 Khz".</param>
        public bool FT232H_Init(string clk)
        {
            // Detection state is cleared first, so a failure anywhere below leaves _NoDetect. Only
            // DongleDetection sets it again.
            Mfunction.DongleDetect = Mfunction.DongleType._NoDetect;

            // Closing first lets this method run again on an already open instance. The open call
            // right after overwrites the close status, so closing an unopened handle does not stop
            // the init.
            FT232_Status = myFt232Device.Close();
            // The device is found by its USB description string. FT232H_InitNotResetPin instead
            // opens whichever device has index 0.
            FT232_Status = myFt232Device.OpenByDescription("Single RS232-HS");

            // Divisor for the MPSSE clock. With the 60 MHz base and three-phase clocking set
            // below, SCL = 60 MHz / ((1 + divisor) × 2) × 2/3. For "400 Khz", 49 gives 60 MHz /
            // 100 = 600 kHz, and 2/3 of that is 400 kHz; 199 gives 100 kHz. A string that matches
            // no case keeps 19, the same divisor as "1000 Khz".
            UInt32 ClkDivisor = 19;
            switch ((String)clk)
            {
                case "100 Khz":
                    ClkDivisor = 199;
                    KI2CDelay = 0x32; break;
                case "400 Khz":
                    ClkDivisor = 49;
                    KI2CDelay = 0x0C; break;
                case "1000 Khz":
                    ClkDivisor = 19;
                    KI2CDelay = 0x05; break;
                case "2000 Khz":
                    ClkDivisor = 9;
                    KI2CDelay = 0x03; break;
                case "4000 Khz":
                    ClkDivisor = 4;
                    KI2CDelay = 0x01; break;
                case "5000 Khz":
                    ClkDivisor = 3; break;
                case "6670 Khz":
                    ClkDivisor = 2; break;
                case "10000 Khz":
                    ClkDivisor = 1; break;
            }

            // The open status is only tested here, after the switch, so a failed open has already
            // updated KI2CDelay before false is returned.
            if (FT232_Status != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }

		    // The status starts at FT_OK and each call's status is ORed in. FT_OK is zero in the
		    // FTDI status enum, so any failing call leaves a non-zero result, although the
		    // specific code is lost.
		    FT232_Status = FTDI.FT_STATUS.FT_OK;
		    FT232_Status |= myFt232Device.SetTimeouts(5000, 5000);		//Set read and write timeouts to 5 seconds
		    FT232_Status |= myFt232Device.SetLatency(16);
		    FT232_Status |= myFt232Device.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_RTS_CTS, 0, 0);
		    // Bit mode 0x00 resets the controller, and mode 0x02 then enables MPSSE, so MPSSE is
		    // entered from a reset state.
		    FT232_Status |= myFt232Device.SetBitMode(0x00, 0x00);
		    FT232_Status |= myFt232Device.SetBitMode(0x00, 0x02);
		
                

		    if (FT232_Status != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            
            // Stale bytes in the driver are drained so that the echo check below sees only the
            // reply to its own command.
            I2C_Status = FlushBuffer();
            MPSSEbuffer = new List<byte>();
            // 0xAA is not a valid MPSSE opcode. The MPSSE engine answers an invalid opcode with
            // 0xFA followed by that opcode, so a reply of 0xFA 0xAA shows that the engine runs and
            // that the byte stream is in step.
            MPSSEbuffer.Add(0xAA);
            I2C_Status = Send_Data((uint)MPSSEbuffer.Count);  //send the Bad Command,
		    if (I2C_Status != true)
            {
                return false;
            }
		    NumBytesToRead = 2;                   //We are expecting to read the echoed Bad command back.
		    I2C_Status = Receive_Data(2);      //Receive the response from the Bad command so that we can flush correctly.
		    if (I2C_Status != true)
            {
                return false;
            }
            // Both reply bytes are checked. Any other pair means the stream is out of step or
            // MPSSE is not active, and init fails.
            if (InputBuffer2[0] != 0xFA || InputBuffer2[1] != 0xAA)
            {
                return false;
            }

		    // A second invalid opcode, 0xAB, repeats the check with a different value, so the echo
		    // must match this new opcode and not an earlier one.
		    MPSSEbuffer = new List<byte>();
		    MPSSEbuffer.Add(0xAB);
		    I2C_Status = Send_Data((uint)MPSSEbuffer.Count);  //send the Bad Command,
		    if (I2C_Status != true)
            {
                return false;
            }
		    NumBytesToRead = 2;                   //We are expecting to read the echoed Bad command back.
		    I2C_Status = Receive_Data(2);      //Receive the response from the Bad command so that we can flush correctly.
		    if (I2C_Status != true)
            {
                return false;
            }

            if (InputBuffer2[0] != 0xFA || InputBuffer2[1] != 0xAB)
            {
                 return false;
            }

		    // All clock and pin setup goes out as one write: 60 MHz base clock, no adaptive
		    // clocking, three-phase clocking so data is held across both clock edges as I2C
		    // requires, the divisor, loopback off, and the drive-zero mask.
		    MPSSEbuffer = new List<byte>();
		    MPSSEbuffer.Add(0x8A);          //disable divide by 5 for 60MHz Master Clock
		    MPSSEbuffer.Add(0x97);          //turn off adaptive clocking
            MPSSEbuffer.Add(0x8C);          //enable three phase clock
	        MPSSEbuffer.Add(0x86); //set SK divisor
		    // The divisor is sent as low byte then high byte. For 49 that is 0x31, 0x00.
		    MPSSEbuffer.Add(Convert.ToByte((ClkDivisor & 0xFF)));
		    MPSSEbuffer.Add(Convert.ToByte(((ClkDivisor >> 8) & 0xFF)));
		    MPSSEbuffer.Add(0x85);          //Ensure internal loopback is off
                MPSSEbuffer.Add(0x9E);          //Enable the FT232H's drive-zero mode with the following bits:
                // 0x9E takes a two-byte mask, low bank first. When FT232_EnableIntenalPU is 0, the
                // mask 0x07 makes AD0–AD2 drive only low and float when high, which is open-drain
                // behaviour. Otherwise 0x00 lets them drive both levels. These are the same bytes
                // that Disable_InternalPullUp and Enable_InternalPullUp send.
                if (Mfunction.FT232_EnableIntenalPU == 0)
                {
                    MPSSEbuffer.Add(0x07);
                }
                else
                {
                    MPSSEbuffer.Add(0x00);
                }

                MPSSEbuffer.Add(0x00);

                Byte I2C_GPIOL0_Data = 0; //Initial Value of I2C_GPIOL0
                Byte I2C_GPIOL0_Direction = 0; //Initial Value of I2C_GPIOL0
                GPIO_Low_Dat = 0x00;


                // The direction shadow 0xF8 makes AD3–AD7 outputs, driven low because the data
                // shadow is 0x00.
                GPIO_Low_Dir = 0xF8;

                // Worked values: data = 0x03 | (0x00 & 0xF8) = 0x03, so SDA and SCL are high (an
                // idle bus). Direction = 0x03 | (0xF8 & 0xF8) = 0xFB, so every pin except AD2 is
                // an output.
                I2C_GPIOL0_Data = (byte)(I2C_Data_SDAhi_SCLhi | (GPIO_Low_Dat & 0xF8));	//SDA-SCL High
                I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output

                MPSSEbuffer.Add(0x80);  //Set the I2C_GPIOL0 value
                MPSSEbuffer.Add(I2C_GPIOL0_Data);  //I2C_GPIOL0_Data
                MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //I2C_GPIOL0_Data

                // Nothing is read back for these commands, so a failure shows only as a failed or
                // short write.
                I2C_Status = Send_Data((uint)MPSSEbuffer.Count);  //send all commands,
                if (I2C_Status != true)
                {
                    return false;
                }

                // ACBUS5–7 are driven low before detection, and each set_ACBUS does its own
                // read-modify-write of the high byte. FT232H_InitNotResetPin skips this step and
                // leaves those pins as they were.
                set_ACBUS(5, false);
                set_ACBUS(6, false);
                set_ACBUS(7, false);

                // The result depends on the adapter pins, so an FT232H without a recognised dongle
                // still ends with false and a closed handle.
                return DongleDetection();


        }

        /// <summary>
        /// Runs the same sync and I2C setup as FT232H_Init, but opens device index 0 instead of
        /// matching the description, and leaves ACBUS5–7 untouched before dongle detection.
        /// </summary>
        public bool FT232H_InitNotResetPin(string clk)
        {
            Mfunction.DongleDetect = Mfunction.DongleType._NoDetect;

            FT232_Status = myFt232Device.Close();
            // Index 0 is the first device the driver lists, whatever its description.
            FT232_Status = myFt232Device.OpenByIndex(0);


            UInt32 ClkDivisor = 19;
            switch ((String)clk)
            {
                case "100 Khz":
                    ClkDivisor = 199;
                    KI2CDelay = 0x32; break;
                case "400 Khz":
                    ClkDivisor = 49;
                    KI2CDelay = 0x0C; break;
                case "1000 Khz":
                    ClkDivisor = 19;
                    KI2CDelay = 0x05; break;
                case "2000 Khz":
                    ClkDivisor = 9;
                    KI2CDelay = 0x03; break;
                case "4000 Khz":
                    ClkDivisor = 4;
                    KI2CDelay = 0x01; break;
                case "5000 Khz":
                    ClkDivisor = 3; break;
                case "6670 Khz":
                    ClkDivisor = 2; break;
                case "10000 Khz":
                    ClkDivisor = 1; break;
            }

            if (FT232_Status != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }

            FT232_Status = FTDI.FT_STATUS.FT_OK;
            FT232_Status |= myFt232Device.SetTimeouts(5000, 5000);		//Set read and write timeouts to 5 seconds
            FT232_Status |= myFt232Device.SetLatency(16);
            FT232_Status |= myFt232Device.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_RTS_CTS, 0, 0);
            FT232_Status |= myFt232Device.SetBitMode(0x00, 0x00);
            FT232_Status |= myFt232Device.SetBitMode(0x00, 0x02);



            if (FT232_Status != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }

            I2C_Status = FlushBuffer();
            MPSSEbuffer = new List<byte>();
            MPSSEbuffer.Add(0xAA);
            I2C_Status = Send_Data((uint)MPSSEbuffer.Count);  //send the Bad Command,
            if (I2C_Status != true)
            {
                return false;
            }
            NumBytesToRead = 2;                   //We are expecting to read the echoed Bad command back.
            I2C_Status = Receive_Data(2);      //Receive the response from the Bad command so that we can flush correctly.
            if (I2C_Status != true)
            {
                return false;
            }
            if (InputBuffer2[0] != 0xFA || InputBuffer2[1] != 0xAA)
            {
                return false;
            }

            MPSSEbuffer = new List<byte>();
            MPSSEbuffer.Add(0xAB);
            I2C_Status = Send_Data((uint)MPSSEbuffer.Count);  //send the Bad Command,
            if (I2C_Status != true)
            {
                return false;
            }
            NumBytesToRead = 2;                   //We are expecting to read the echoed Bad command back.
            I2C_Status = Receive_Data(2);      //Receive the response from the Bad command so that we can flush correctly.
            if (I2C_Status != true)
            {
                return false;
            }

            if (InputBuffer2[0] != 0xFA || InputBuffer2[1] != 0xAB)
            {
                return false;
            }

            MPSSEbuffer = new List<byte>();
            MPSSEbuffer.Add(0x8A);          //disable divide by 5 for 60MHz Master Clock
            MPSSEbuffer.Add(0x97);          //turn off adaptive clocking
            MPSSEbuffer.Add(0x8C);          //enable three phase clock
            MPSSEbuffer.Add(0x86); //set SK divisor
            MPSSEbuffer.Add(Convert.ToByte((ClkDivisor & 0xFF)));
            MPSSEbuffer.Add(Convert.ToByte(((ClkDivisor >> 8) & 0xFF)));
            MPSSEbuffer.Add(0x85);          //Ensure internal loopback is off
            MPSSEbuffer.Add(0x9E);          //Enable the FT232H's drive-zero mode with the following bits:
            if (Mfunction.FT232_EnableIntenalPU == 0)
            {
                MPSSEbuffer.Add(0x07);
            }
            else
            {
                MPSSEbuffer.Add(0x00);
            }

            MPSSEbuffer.Add(0x00);

            Byte I2C_GPIOL0_Data = 0; //Initial Value of I2C_GPIOL0
            Byte I2C_GPIOL0_Direction = 0; //Initial Value of I2C_GPIOL0
            GPIO_Low_Dat = 0x00;


            GPIO_Low_Dir = 0xF8;

            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAhi_SCLhi | (GPIO_Low_Dat & 0xF8));	//SDA-SCL High
            I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output

            MPSSEbuffer.Add(0x80);  //Set the I2C_GPIOL0 value
            MPSSEbuffer.Add(I2C_GPIOL0_Data);  //I2C_GPIOL0_Data
            MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //I2C_GPIOL0_Data

            I2C_Status = Send_Data((uint)MPSSEbuffer.Count);  //send all commands,
            if (I2C_Status != true)
            {
                return false;
            }

            // The clock, drive-zero and idle-bus setup above is the same as in FT232H_Init, so
            // both methods leave the I2C engine in the same state.
            return DongleDetection();


        }

        public bool DongleDetection()
        {
            // Identifies the attached adapter from ACBUS0–2, which set_ACBUS keeps as inputs (its
            // direction byte is 0xF8). When the global unlock flag is set, the pin check is
            // skipped and DongleDetect is not touched, but the init LED is still turned on.
            if (Globals.glb_stt_unlock)
            {
                EnableLed_Init(true);
                return true;
            }
            else 
            if (!get_ACBUS(2) && !get_ACBUS(1) && !get_ACBUS(0))
            {
                // AC2, AC1 and AC0 all low select _Dongle. AC2 high with AC1 and AC0 low selects
                // _Cips. Any other pattern is rejected. Each get_ACBUS is a separate round trip,
                // so this chain can read the pins up to six times.
                Mfunction.DongleDetect = Mfunction.DongleType._Dongle;
                EnableLed_Init(true);
                

                return true;
            }
            else if (get_ACBUS(2) && !get_ACBUS(1) && !get_ACBUS(0))
            {
                Mfunction.DongleDetect = Mfunction.DongleType._Cips;
                EnableLed_Init(true);
                
                return true;
            }
            else
            {
                // No recognised pattern: the LED is turned off and the handle is closed, so later
                // bus calls fail until an init method reopens it.
                Mfunction.DongleDetect = Mfunction.DongleType._NoDetect;
                EnableLed_Init(false);

                myFt232Device.Close();

                return false;
            }
        }

        /// <summary>
        /// The init LED is active low: enabling it drives ACBUS3 to 0.
        /// </summary>
        public void EnableLed_Init(bool enable)
        {
            set_ACBUS(3, !enable);
        }

        /// <summary>
        /// The program LED uses the same active-low convention on ACBUS4.
        /// </summary>
        public void EnableLed_Program(bool enable)
        {
            set_ACBUS(4, !enable);
        }

        /// <summary>
        /// The pin read is inverted, so true means ACBUS4 is low and the program LED is on.
        /// </summary>
        public bool GetStatusLed_Program()
        {
            return !get_ACBUS(4);
        }

        /// <summary>
        /// Sets the I2C clock speed.
        /// </summary>
        /// <param name="clk">The I2C clock speed, e.g. "400 Khz".</param>
        /// <returns>True if the command was sent</returns>
        public bool SetI2CFreq(string clk)
        {
            // Changes only the SK divisor, using the same table and default (19) as the init
            // methods. KI2CDelay is not updated, and the 60 MHz base and three-phase setting from
            // init are assumed to still apply. Example: "100 Khz" sends 0x86, 0xC7, 0x00.
            UInt32 ClkDivisor = 19;
            switch((String)clk) 
            {
                case "100 Khz": 
                    ClkDivisor = 199;
                    break;
                case "400 Khz": 
                    ClkDivisor = 49;
                    break;
                case "1000 Khz":
                    ClkDivisor = 19;
                    break;
                case "2000 Khz":
                    ClkDivisor = 9;
                    break;
                case "4000 Khz":
                    ClkDivisor = 4;
                    break;
                case "5000 Khz": 
                    ClkDivisor = 3;
                    break;
                case "6670 Khz":
                    ClkDivisor = 2;
                    break;
                case "10000 Khz":
                    ClkDivisor = 1;
                    break;
            }

            MPSSEbuffer = new List<Byte>();
            MPSSEbuffer.Add(0x86); //set SK divisor
		    MPSSEbuffer.Add(Convert.ToByte((ClkDivisor & 0xFF)));
		    MPSSEbuffer.Add(Convert.ToByte(((ClkDivisor >> 8) & 0xFF)));

		    I2C_Status = Send_Data((UInt32)MPSSEbuffer.Count);
		    return I2C_Status;
        }
        #endregion

        #region FT232_Function

        /// <summary>
        /// Writes groups of four bytes (device address, register, value, delay) to the I2C bus,
        /// each write followed by a delay taken from the fourth byte.
        /// </summary>
        /// <param name="buff">The groups of four bytes to write.</param>
        /// <param name="msDelay">If true, the delay unit is a hundred times longer.</param>
        /// <returns>True if the write was successful.</returns>
        public bool FT232_WriteBuffDelay(List<byte> buff, bool msDelay = true)
        {
            const int FAST = 5;             // 5us x 5 = 25us
            int slowSpeed = FAST;

            // The whole batch is built in one MPSSEbuffer and sent as one write. buff must hold
            // whole groups of four, because each group reads buff[i + 1] to buff[i + 3]. Indices
            // that are not multiples of four are skipped by the test below.
            MPSSEbuffer = new List<Byte>();
            for (int i = 0; i < buff.Count; i++)
            {
                if (i % 4 == 0)
                {
                    FT232H_I2C_SetStart_ToBuffer();
                    // buff holds 8-bit addresses. Shifting right gives the 7-bit form that the
                    // builder shifts back, so 0xE0 goes out as 0xE0 with the write bit clear.
                    FT232H_I2C_SendDeviceAddr_ToBuffer((Byte)(buff[i]>> 1), false);

                    FT232H_I2C_SendByte_ToBuffer(buff[i + 1]);
                    FT232H_I2C_SendByte_ToBuffer(buff[i + 2]);

                    // Send-immediate before the stop makes the device return the queued ACK bytes
                    // at once instead of waiting for the latency timer. This method does not read
                    // them, so they stay in the driver until the next FlushBuffer or receive.
                    MPSSEbuffer.Add(0x87);

                    FT232H_I2C_SetStop_ToBuffer();

                    // The delay is a run of identical 3-byte pin commands that hold SDA high and
                    // SCL low. Its length is delay × 5 × 100 commands with msDelay, or delay × 5
                    // without. Example: delay byte 2 with msDelay adds 1000 commands, which is
                    // 3000 bytes. A delay of 0 adds none.
                    if (msDelay)
                    {
                        FT232H_I2C_SDAhighSCLlow(buff[i + 3] * slowSpeed * 100);
                    }
                    else
                    {
                        FT232H_I2C_SDAhighSCLlow(buff[i + 3] * slowSpeed);
                    }

                }
            }

            // Success means only that the driver accepted every byte. No ACK is examined here.
            I2C_Status = Send_Data((uint)MPSSEbuffer.Count);  //send all commands,

            if (I2C_Status != true)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes one register and reports whether the device acknowledged the address, register
        /// and value bytes. i2cAdr is the 8-bit form (for example 0xE0), and the shift gives the
        /// 7-bit address the builders expect. Queued replies are drained first so the new ACK bytes
        /// land at InputBuffer2[0..2].
        /// </summary>
        public bool FT232_WriteByte(byte i2cAdr, byte regAdr, byte value)
        {
            I2C_Status = FlushBuffer();
            I2C_Status = KK_WriteSingleI2C((byte)(i2cAdr >> 1), regAdr, value);

            if (I2C_Status != true)
            {
                return false;
            }

            // For register 0xFF the result ignores the ACK bytes and depends only on the transfer
            // itself.
            if (regAdr == 0xFF)
            {

                return true; //stop command ignore ACK
            }

            // Each ACK read clocks one bit into bit 0 of its reply byte, and 0 there means the
            // device pulled SDA low. Index 0 is the address byte, 1 the register and 2 the value.
            // Example: replies 0x00, 0x00, 0x01 mean the value byte was not acknowledged, so the
            // result is false.
            if ((InputBuffer2[0] & 0x01) == 0 && (InputBuffer2[1] & 0x01) == 0 && (InputBuffer2[2] & 0x01) == 0) //ACK
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///  Writes consecutive registers starting at regAdr.
        /// </summary>
        public bool FT232_WriteMultiByte(byte i2cAdr, byte regAdr, List<byte> regValue)
        {
            // Writes every byte of regValue in one transfer, starting at regAdr. Any exception
            // from the driver or from indexing is swallowed and reported as false.
            try
            {
                I2C_Status = FlushBuffer();
                I2C_Status = KK_WriteMultiI2C((byte)(i2cAdr >> 1), regAdr, regValue);

                if (I2C_Status != true)
                {
                    return false;
                }

                // Only the first three ACK bytes are tested: address, register and first value.
                // The ACKs of later value bytes are not examined.
                if ((InputBuffer2[0] & 0x01) == 0 && (InputBuffer2[1] & 0x01) == 0 && (InputBuffer2[2] & 0x01) == 0) //ACK
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            { }

            return false;
        }
        /// <summary>
        ///  Assumes numBytes is between 1 and 65536
        /// </summary>
        public bool FT232_ReadMultiByte(byte i2cAdr, byte regAdr, int numBytes, ref List<byte> regValue)
        {
            // Reads numBytes registers in one repeated-start transfer and appends them to
            // regValue. The list is not cleared first, so FT232_ReadSortAddr can gather several
            // runs into one list.
            try
            {
                I2C_Status = FlushBuffer();
                I2C_Status = KK_ReadMultiI2C((byte)(i2cAdr >> 1), regAdr, numBytes);

                if (I2C_Status != true)
                {
                    return false;
                }

                // The three ACKs belong to the write address, the register and the read address,
                // and data follows from index 3. Example: numBytes 2 yields [ack, ack, ack, d0,
                // d1].
                if ((InputBuffer2[0] & 0x01) == 0 && (InputBuffer2[1] & 0x01) == 0 && (InputBuffer2[2] & 0x01) == 0) //ACK
                {
                    for (int ii = 0; ii <= numBytes - 1; ii++)
                    {
                        regValue.Add(InputBuffer2[3 + ii]);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            { }

            return false;
        }

        /// <summary>
        /// Reads one register. value is written only when all three ACKs are 0, so after a failure
        /// the caller's variable keeps its old content. The per-register tile readers then append
        /// that old content, which keeps list positions in step.
        /// </summary>
        public bool FT232_ReadSingleByte(byte i2cAdr, byte regAdr, ref byte value)
        {
            I2C_Status = FlushBuffer();
            I2C_Status = KK_ReadSingleI2C((byte)(i2cAdr >> 1), regAdr);

            if (I2C_Status != true)
            {
                return false;
            }

            if ((InputBuffer2[0] & 0x01) == 0 && (InputBuffer2[1] & 0x01) == 0 && (InputBuffer2[2] & 0x01) == 0) //ACK
            {
                value = InputBuffer2[3];
                return true;
            }
            else
            {
                return false;
            }
        }
 
        /// <summary>
        /// Builds and sends a full write transaction: start, address with write bit, register,
        /// value, send-immediate, stop. One ACK byte comes back for each byte sent. Receive_Data(1)
        /// returns after the first pass that yields data, holding whatever bytes were available at
        /// that moment.
        /// </summary>
        private bool KK_WriteSingleI2C(byte i2cAdr, byte regAdr, byte value)
        {
            MPSSEbuffer = new List<Byte>();

            FT232H_I2C_SetStart_ToBuffer();
            FT232H_I2C_SendDeviceAddr_ToBuffer(i2cAdr, false);

            FT232H_I2C_SendByte_ToBuffer(regAdr);
            FT232H_I2C_SendByte_ToBuffer(value);

            MPSSEbuffer.Add(0x87);

            FT232H_I2C_SetStop_ToBuffer();

            I2C_Status = Send_Data((uint)MPSSEbuffer.Count);

            if (I2C_Status != true)
            {
                return false;
            }

            I2C_Status = Receive_Data(1);
            

            if (I2C_Status != true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same framing as KK_WriteSingleI2C, with every regValue byte after the register, so n
        /// values produce 2 + n ACK bytes. An empty list sends only the address and register.
        /// </summary>
        private bool KK_WriteMultiI2C(byte i2cAdr, byte regAdr, List<byte> regValue)
        {

            int i;

            MPSSEbuffer = new List<Byte>();

            FT232H_I2C_SetStart_ToBuffer();
            FT232H_I2C_SendDeviceAddr_ToBuffer(i2cAdr, false);

            FT232H_I2C_SendByte_ToBuffer(regAdr);

            for (i = 0; i <= regValue.Count - 1; i++)
            {
                FT232H_I2C_SendByte_ToBuffer(regValue[i]);
            }

            MPSSEbuffer.Add(0x87);
            FT232H_I2C_SetStop_ToBuffer();

            I2C_Status = Send_Data((uint)MPSSEbuffer.Count);

            if (I2C_Status != true)
            {
                return false;
            }

            I2C_Status = Receive_Data(1);

            if (I2C_Status != true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a register read: start, address for write, register, repeated start, address for
        /// read, one data byte answered with NACK, send-immediate, stop. The device returns four
        /// bytes: three ACK bytes and the data.
        /// </summary>
        private bool KK_ReadSingleI2C(byte i2cAdr, byte regAdr)
        {
            uint NumBytesWritten = 0;
            uint ubyWaittiome = 0;
            MPSSEbuffer = new List<Byte>();
 
            FT232H_I2C_SetStart_ToBuffer();
            FT232H_I2C_SendDeviceAddr_ToBuffer(i2cAdr, false);
            FT232H_I2C_SendByte_ToBuffer(regAdr);
            FT232H_I2C_SetStart_ToBuffer();
            FT232H_I2C_SendDeviceAddr_ToBuffer(i2cAdr, true);
            FT232H_I2C_ReadByteCmd_ToBuffer(false);
            MPSSEbuffer.Add(0x87);

            FT232H_I2C_SetStop_ToBuffer();

            I2C_Status = Send_Data((uint)MPSSEbuffer.Count);

            if (I2C_Status != true)
            {
                return false;
            }

            // Busy-polls the driver until all four reply bytes are queued, for up to 500000 polls
            // with no sleep, so that Receive_Data can take them in one pass. If the polls run out,
            // the method fails without reading, and the bytes stay queued for the next
            // FlushBuffer.
            while (NumBytesWritten < 4 && ubyWaittiome < 500000)
            {      
            FT232_Status = myFt232Device.GetRxBytesAvailable(ref NumBytesWritten);
            ubyWaittiome++;
            }

            if (ubyWaittiome >= 500000)
            {
                return false;
            }

            I2C_Status = Receive_Data(1);

            if (I2C_Status != true)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// Reads numBytes consecutive registers starting at regAdr into InputBuffer2.
        /// </summary>
        /// <returns>True if the read was successful and filed into the buffer.</returns>
        private bool KK_ReadMultiI2C(byte i2cAdr, byte regAdr, int numBytes)
        {
            uint NumBytesWritten = 0;
            uint ubyWaittiome = 0;
            MPSSEbuffer = new List<Byte>();

            FT232H_I2C_SetStart_ToBuffer();
            FT232H_I2C_SendDeviceAddr_ToBuffer(i2cAdr, false);
            FT232H_I2C_SendByte_ToBuffer(regAdr);
            FT232H_I2C_SetStart_ToBuffer();
            FT232H_I2C_SendDeviceAddr_ToBuffer(i2cAdr, true);

            // Every data byte except the last is acknowledged so the device keeps sending, and the
            // last one gets a NACK before the stop. Example: numBytes 3 gives two ACK reads and
            // one NACK read, then a wait for 3 + 3 = 6 reply bytes. numBytes 0 still issues one
            // NACK read.
            for (int i = 1; i <= numBytes - 1; i++)
            {
                FT232H_I2C_ReadByteCmd_ToBuffer(true);
            }

            FT232H_I2C_ReadByteCmd_ToBuffer(false);
            MPSSEbuffer.Add(0x87);
            FT232H_I2C_SetStop_ToBuffer();

            I2C_Status = Send_Data((uint)MPSSEbuffer.Count);

            if (I2C_Status != true)
            {
                return false;
            }

            // Waits until 3 + numBytes bytes are queued, with the same poll limit as the single
            // read.
            while (NumBytesWritten < 3 + numBytes && ubyWaittiome < 500000)
            {     
                FT232_Status = myFt232Device.GetRxBytesAvailable(ref NumBytesWritten);
                ubyWaittiome++;
            }

            if (ubyWaittiome >= 500000)
            {
                return false;
            }

            I2C_Status = Receive_Data(1);

            if (I2C_Status != true)
            {
                return false;
            }
  
            return true;
        }

        /// <summary>
        /// Scan I2c CMI
        /// </summary>
        /// <param name="i2cAddr">The I2C address to probe.</param>
        public bool FT232_ScanToDectectI2c(byte i2cAddr)
        {
            // Probe: a device is present at i2cAddr (8-bit form) if a read of the first device
            // group's ScanAddress register is acknowledged. The value read is discarded, and any
            // exception counts as not found.
            byte ByRegValue = 0;
            try
            {
                if (FT232_ReadSingleByte(i2cAddr, Globals.Die.DeviceGroups[0].ScanAddress, ref ByRegValue) == true)
                {

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Scan I2c CMI
        /// </summary>
        public bool FT232_ScanAllDev(ref byte i2cAddr)
        {
            // Probes 8-bit addresses 0x00 to 0xFE in order and returns the first that answers. The
            // probe shifts right by one, so 0x00/0x01, 0x02/0x03 and so on reach the same 7-bit
            // address, and a device is normally found at its even value. The byte counter ends the
            // loop when 0xFE steps to 0xFF, so there are at most 255 probes.
            byte i = 0x00;

            do
            {
                if (FT232_ScanToDectectI2c(i)==true)
                {
                    i2cAddr = i;
                    return true;
                }
                i = (byte)(i + 1);
            } while (i <= 0xFE);

            return false;
        }

        /// <summary>
        /// Tries each device group in order with its own address list and stops at the first group
        /// that yields an address, which goes to i2cAddr. The compare and confirm routines call it
        /// first to check that any device is present.
        /// </summary>
        public bool FT232_DetectI2c(ref byte i2cAddr)
        {
            if (Globals.Die.DeviceGroups.count > 0)
            {
                for (int ii = 0; ii <= Globals.Die.DeviceGroups.count - 1; ii++)
                {
                    if (FT232_DetectI2c(ref i2cAddr, Globals.Die.DeviceGroups[ii].I2CAddresses.ToArray()))
                    {
                        return true;
                    }
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Detects the address of the current tile's group. It returns false when there is no
        /// current tile, the tile has no registers, or its group has no addresses.
        /// </summary>
        public bool FT232_DetectI2CCurrent(ref byte i2cDetected)
        {
            if (Globals.TileInstanceCurrent != null)
            {
                TileInstanceBLO TileInstance = Globals.TileInstanceCurrent;

                if (TileInstance.ByteAddress.Count > 0)
                {
                    if (TileInstance.tileDeviceGroup.I2CAddresses.Count > 0)
                    {
                        return FT232_DetectI2c(ref i2cDetected, TileInstance.tileDeviceGroup.I2CAddresses.ToArray());
                    }
                    return false;
                }
                TileInstance = null;
            }

            return false;
        }

        /// <summary>
        /// Makes two passes over the candidates. The first looks for a candidate whose 7-bit
        /// address in hex (0xE2 → "71", 0x10 → "8") is found in
        /// Mfunction.I2C_Addresses_Sel_Setting. The first such candidate is the only one probed,
        /// and its result is final even if later candidates would answer. Only when no candidate is
        /// selected does the second pass probe each one in order.
        /// </summary>
        public bool FT232_DetectI2c(ref byte i2cDetected, params byte[] i2c)
        {
            if (i2c.Length> 0)
            {
                for (int ii = 0; ii <= i2c.Length - 1; ii++)
                {
                    if (Mfunction.I2C_Addresses_Sel_Setting.Contains((i2c[ii] >> 1).ToString("X"))) //Check with List I2C_Addresses_Sel_Setting
                    {
                        if (FT232_ScanToDectectI2c(i2c[ii]))
                        {
                            i2cDetected = i2c[ii];

                            return true;
                        }

                        return false;
                    }
                }

                for (int ii = 0; ii <= i2c.Length - 1; ii++)
                {
                    if (FT232_ScanToDectectI2c(i2c[ii]))
                    {
                        i2cDetected = i2c[ii];

                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes through whichever address of the group answers first. True means an address was
        /// found; the write's own ACK result is not passed on. A null address list gives false.
        /// </summary>
        public bool FT232_eWriteByte(byte Raddress, byte Rvalue, devicegroup devicegroupReg)
        {
            byte _Ri2C = 0x00;

            if (devicegroupReg.I2CAddresses != null)
            {
                if (FT232_DetectI2c(ref _Ri2C, devicegroupReg.I2CAddresses.ToArray()))
                {
                    FT232_WriteByte(_Ri2C, Raddress, Rvalue);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads through the first answering address of the group. The result reflects detection
        /// only, so Rvalue keeps its old content when the read itself is not acknowledged.
        /// </summary>
        public bool FT232_eReadByte(byte Raddress, ref byte Rvalue, devicegroup deviceGroupReg)
        {
            byte _Ri2C = 0x00;

            if (deviceGroupReg.I2CAddresses != null)
            {
                if (FT232_DetectI2c(ref _Ri2C, deviceGroupReg.I2CAddresses.ToArray()))
                {
                    FT232_ReadSingleByte(_Ri2C, Raddress, ref Rvalue);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the given registers in runs of consecutive addresses
        /// and returns the values in the original order.
        /// </summary>
        private bool FT232_ReadSortAddr(byte i2cAddr, List<byte> Raddress, ref List<byte> listVal)
        {
            // A copy of the caller's order is kept because Raddress is sorted in place below;
            // callers pass lists they built themselves. Values are read in sorted order and mapped
            // back at the end.
            List<byte> listRaddress = new List<byte>(Raddress);
            List<byte> listRaddressReadback = new List<byte>();
            listVal= new List<byte>();

            // Sorting puts consecutive addresses side by side so each run is read with one
            // multi-byte transfer. Example: [0x12, 0x10, 0x11, 0x20] sorts to [0x10, 0x11, 0x12,
            // 0x20], which is read as a run of three from 0x10 and a run of one from 0x20.
            Raddress.Sort();

            List<byte> temp = new List<byte>();
            // An empty list throws here. Callers either check the count first or catch the
            // exception.
            byte endAdrres = Raddress[0];
            temp.Add(Raddress[0]);

            // A single address never enters the loop below, so its run is read here.
            if (Raddress.Count == 1)
            {
                if (!FT232_ReadMultiByte(i2cAddr, temp[0], temp.Count, ref listRaddressReadback))
                {
                    return false;
                }
            }

            for (int i = 1; i <= Raddress.Count - 1; i++)
            {
                // endAdrres + 1 is computed as an int, so 0xFF never chains to 0x00 and the run
                // ends there. A repeated address also breaks the run and is read again as its own
                // run.
                if (Raddress[i] == endAdrres + 1)
                {
                    temp.Add(Raddress[i]);
                    endAdrres = Raddress[i];

                    // On the last address the open run is read here, because no later pass will
                    // reach the flush in the else branch.
                    if (i == Raddress.Count - 1)
                    {
                      
                      
                        if(!FT232_ReadMultiByte( i2cAddr,temp[0], temp.Count, ref listRaddressReadback)) 
                        {
                            return false;
                        }   
                    }
                }
                else
                {
                    // A gap ends the current run: the run is read, and a new run starts with this
                    // address.
                    if(! FT232_ReadMultiByte( i2cAddr,temp[0], temp.Count, ref listRaddressReadback))
                    {
                        return false;
                    }
                    
                    temp = new List<byte>();
                    temp.Add(Raddress[i]);
                    endAdrres = Raddress[i];

                    // If the gap falls on the last address, the one-address run just started is
                    // read at once.
                    if(i== Raddress.Count - 1 )
                    {
                        if (!FT232_ReadMultiByte(i2cAddr, temp[0], temp.Count, ref listRaddressReadback))
                        {
                            return false;
                        }  
                    }
                }
            }

            // Maps the values back to the caller's order. For each original address, the first
            // equal sorted entry gives the index into the readback, which follows sorted order. In
            // the example, the original order [0x12, 0x10, 0x11, 0x20] takes readback indices 2,
            // 0, 1 and 3. Duplicate addresses all map to the first copy.
            for( int i= 0 ; i< Raddress.Count ;i++)
            {
                for(int j=0 ; j< Raddress.Count ;j++)
                {
                    if(listRaddress[i] == Raddress[j])
                    {
                      
                        listVal.Add(listRaddressReadback[j]);
                        break;
                    }
                }
            } 

            return true;
        }

        /// <summary>
        /// Reads the tile entries that pass the level and rwType filter, page 0 and page 1
        /// separately, each in multi-byte runs, and returns the values in entry order. GroupID is
        /// 1-based, so DeviceGroups[GroupID - 1] holds the target's addresses. ReValue is replaced
        /// only on success.
        /// </summary>
        public bool FT232_ReadMultiHasExp(List<byte> address, List<byte> level, List<byte> rwType,
            ref List<byte> ReValue, int currentLevel, List<byte> expansion,byte GroupID)
        {
            try
            {
                List<byte> ByAddLv0_127 = new List<byte>();
                List<byte> ByAddLv128_255 = new List<byte>();
                List<byte> ByValLv0_127 = new List<byte>();
                List<byte> ByValLv128_255 = new List<byte>();
                List<byte> ReValueTemp = new List<byte>();
                // The page of each entry read, in order, for the merge below.
                List<byte> banks = new List<byte>();

                for (int EXPi = 0; EXPi <= address.Count - 1; EXPi++)
                {
                    // An entry is read when its level is within currentLevel, or ReadFactory is
                    // non-zero, or Instrument is 1, and only if bit 0 of its rwType is clear.
                    // Example: level 2 with currentLevel 1, ReadFactory 0 and Instrument 0 is
                    // skipped; with Instrument 1 it is read unless rwType bit 0 is set.
                    if ((((level[EXPi] <= currentLevel) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & (rwType[EXPi] & 1) == 0))
                    {
                        banks.Add(expansion[EXPi]);
                        // expansion 0 means page 0, and any non-zero value is treated as page 1.
                        if (expansion[EXPi] == 0) //Page 0
                        {
                            ByAddLv0_127.Add(address[EXPi]);
                        }
                        else //Page 1
                        {
                            ByAddLv128_255.Add(address[EXPi]);
                        }
                    }
                }

                byte _Ri2C = 0x00;
                // The target address is found before anything is read. An empty selection is also
                // reported as false.
                if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray()) ||
                    (ByAddLv0_127.Count == 0 && ByAddLv128_255.Count == 0))
                {
                    return  false;
                }

                if (ByAddLv0_127.Count > 0)
                {
                    if (!FT232_ReadSortAddr(_Ri2C, ByAddLv0_127, ref ByValLv0_127))
                    {
                        return false;
                    }
                }


                // Page 1 access: the page register at ByteBandAdd is reached through the group 0
                // address. The code switches to that address, sets bit 0 of the register, switches
                // back to the target, reads, and then clears bit 0. Only the page-1 read decides
                // failure, and on a failed read the method returns before bit 0 is cleared.
                if (ByAddLv128_255.Count > 0)
                {
                    FT232_DetectI2c(ref  _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                    byte WorkByteBandEnAdd = 0;

                    FT232_ReadSingleByte(_Ri2C, Globals.Die.ByteBandAdd, ref WorkByteBandEnAdd);

                    // Example: the register reads 0x40, so 0x41 is written to select page 1, and
                    // afterwards 0x41 & 0xFE = 0x40 is written back.
                    WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd | 0x01);

                    FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);

                    FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray());

                    if (!FT232_ReadSortAddr(_Ri2C, ByAddLv128_255, ref ByValLv128_255))
                    {
                        return false;
                    }

                    // Only bit 0 of the value read earlier is cleared. The other bits of the page
                    // register keep their prior value, and bit 0 ends cleared even if it was set
                    // before.
                    WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd & 0xFE);

                    FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                    FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);
                }



                // Reg0 and Reg1 are cursors into the page-0 and page-1 value lists.
                ushort Reg0 = 0;
                ushort Reg1 = 0;

                // Page 0 and page 1 results are merged back into one list using the pages noted
                // above, in order.
                for (int i = 0; i <= ByValLv0_127.Count + ByValLv128_255.Count - 1; i++)
                {
                    // Example: banks [0, 1, 0] with page-0 values [a, c] and page-1 values [b]
                    // merge to [a, b, c].
                    if (banks[i] == 0)
                    {
                        ReValueTemp.Add(ByValLv0_127[Reg0]);
                        Reg0 = (ushort)(Reg0 + 1);
                    }
                    else
                    {
                        ReValueTemp.Add(ByValLv128_255[Reg1]);
                        Reg1 = (ushort)(Reg1 + 1);
                    }
                }

                ReValue = ReValueTemp;

                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same filter as FT232_ReadMultiHasExp without paging: all selected registers are read
        /// through FT232_ReadSortAddr on the group's address. An empty selection makes ReadSortAddr
        /// throw, and the catch turns that into false.
        /// </summary>
        public bool FT232_ReadMultiNotExp(List<byte> address, List<byte> level, List<byte> rwType, ref List<byte> ReValue, int currentLevel, int GroupID)
        {
            try
            {
                byte _Ri2C = 0x00;

                List<byte> ReAddress = new List<byte>();

                for (int i = 0; i <= address.Count - 1; i++)
                {
                    if ((((level[i] <= currentLevel) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & (rwType[i] & 1) == 0))
                    {
                        ReAddress.Add(address[i]);
                    }
                }

                if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray()))
                {
                    return false;
                }

                List<byte> ValList = new List<byte>();

                if (!FT232_ReadSortAddr(_Ri2C, ReAddress, ref ValList))
                {
                    return false;
                }

                ReValue = ValList;

                return true;
            }
            catch ( Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Read single Has expancia
        /// </summary>
        public bool FT232_ReadSingleHasExp(List<byte> address, List<byte> level, List<byte> rwType,
            ref List<byte> ReValue, int currentLevel, List<byte> expansion, byte GroupID)
        {
            // Per-register counterpart of FT232_ReadMultiHasExp, with the same filter, page split
            // and merge. Each register is read in its own transaction, so one register that does
            // not answer does not stop the others.
            try
            {
                List<byte> ByAddLv0_127 = new List<byte>();
                List<byte> ByAddLv128_255 = new List<byte>();
                List<byte> ByValLv0_127 = new List<byte>();
                List<byte> ByValLv128_255 = new List<byte>();
                List<byte> ReValueTemp = new List<byte>();
                // The page of each entry read, in order, for the merge below.
                List<byte> banks = new List<byte>();
                // A register that does not answer makes the whole read false.
                bool readOk = true;
                for (int EXPi = 0; EXPi <= address.Count - 1; EXPi++)
                {
                    if ((((level[EXPi] <= currentLevel) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & (rwType[EXPi] & 1) == 0))
                    {
                        banks.Add(expansion[EXPi]);
                        if (expansion[EXPi] == 0) //Page 0
                        {
                            ByAddLv0_127.Add(address[EXPi]);
                        }
                        else //Page 1
                        {
                            ByAddLv128_255.Add(address[EXPi]);
                        }
                    }
                }

                byte _Ri2C = 0x00;
                if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray()) ||
                    (ByAddLv0_127.Count == 0 && ByAddLv128_255.Count == 0))
                {
                    return false;
                }


                if (ByAddLv0_127.Count > 0)
                {
                    // A failed read still appends value, which then holds the previous register's
                    // value (or 0 for the first). This keeps the positions aligned with banks,
                    // while readOk records the failure.
                    byte value = 0;
                    for (int i = 0; i <= ByAddLv0_127.Count - 1; i++)
                    {
                        readOk &= FT232_ReadSingleByte(_Ri2C, ByAddLv0_127[i], ref value);
                        ByValLv0_127.Add(value);
                    }
                    
                }


                if (ByAddLv128_255.Count > 0)
                {
                    // The same page-1 switch as in the multi read, wrapped around single reads.
                    FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                    byte WorkByteBandEnAdd=0;

                    FT232_ReadSingleByte(_Ri2C, Globals.Die.ByteBandAdd, ref WorkByteBandEnAdd);

                    WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd | 0x01);

                    FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);

                    FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray());

                    byte value = 0;
                    for (int i = 0; i <= ByAddLv128_255.Count - 1; i++)
                    {
                        readOk &= FT232_ReadSingleByte(_Ri2C, ByAddLv128_255[i], ref value);
                        ByValLv128_255.Add(value);
                    }

                    WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd & 0xFE);

                    FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                    FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);
                }



                ushort Reg0 = 0;
                ushort Reg1 = 0;

                for (int i = 0; i <= ByValLv0_127.Count + ByValLv128_255.Count - 1; i++)
                {
                    if (banks[i] == 0)
                    {
                        ReValueTemp.Add(ByValLv0_127[Reg0]);
                        Reg0 = (ushort)(Reg0 + 1);
                    }
                    else
                    {
                        ReValueTemp.Add(ByValLv128_255[Reg1]);
                        Reg1 = (ushort)(Reg1 + 1);
                    }
                }

                ReValue = ReValueTemp;

                // ReValue is filled even when readOk is false, so callers must test the result
                // before trusting the values.
                return readOk;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Without a page register, with the same filter as FT232_ReadSingleHasExp.
        /// </summary>
        public bool FT232_ReadSingleNotExp(List<byte> address, List<byte> level, List<byte> rwType
,ref List<byte> ReValue, int currentLevel, int GroupID)
        {
            // ReValue is reset before detection, so callers get an empty list when no address
            // answers.
            try
            {
                List<byte> ReAddress = new List<byte>();
                ReValue = new List<byte>();

                for (int i = 0; i <= address.Count - 1; i++)
                {
                    if ((((level[i] <= currentLevel) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & (rwType[i] & 1) == 0))
                    {
                        ReAddress.Add(address[i]);
                    }
                }

                byte _Ri2C = 0x00;

                if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray()))
                {
                    return false;
                }

                bool readOk = true;
                byte value = 0;
                for (int i = 0; i <= ReAddress.Count - 1; i++)
                {
                    // A failed read carries the previous value forward, as in
                    // FT232_ReadSingleHasExp.
                    readOk &= FT232_ReadSingleByte(_Ri2C, ReAddress[i], ref value);
                    ReValue.Add(value);
                }

                return readOk;
            }
            catch ( Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Public entry point that calls the per-register version.
        /// </summary>
        public bool FT232_ReadbackCurrent()
        {
            return FT232_ReadbackCurrentSlow();
        }

        /// <summary>
        /// Reads the current tile into its summary. The paged reader is used when the die has a
        /// page register, that is when ByteBandAdd is not 0xFF. After a successful read, the
        /// summary, the form tabs and the coding view are refreshed. Any exception is swallowed and
        /// gives false.
        /// </summary>
        public bool FT232_ReadbackCurrentSlow()
        {
            try
            {
                // Returns false without reading when factory reading is off, the tile's display
                // level is 0, the global display level is 1 and no instrument is set.
                if (Globals.Die.ReadFactory == 0 && Globals.TileInstanceCurrent.TileDisplayLevel == 0 && Globals.glbDisplayLevel == 1 && Globals.Instrument == 0)
                {
                    return false;
                }

                if (Globals.TileInstanceCurrent != null)
                {
                    TileInstanceBLO TileInstance = Globals.TileInstanceCurrent;

                    List<byte> RValue = new List<byte>();
                    int j = -1;

                    // ByteBandAdd 0xFF marks a die without a page register everywhere in this
                    // class.
                    if (Globals.Die.ByteBandAdd != 0xFF)
                    {
                        if (!FT232_ReadSingleHasExp(TileInstance.ByteAddress, TileInstance.ByteLevel, TileInstance._RWType, ref RValue,
                        Globals.ProductLevel, TileInstance.expansion,TileInstance.ByteDeviceGroup[0].GroupID))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!FT232_ReadSingleNotExp(TileInstance.ByteAddress, TileInstance.ByteLevel, TileInstance._RWType, ref RValue,
                       Globals.ProductLevel, TileInstance.ByteDeviceGroup[0].GroupID))
                        {
                            return false;
                        }
                    }

                    // j advances once for each entry that passes this filter, walking RValue in
                    // the order the reader filled it. Entries that fail the filter keep their
                    // summary value.
                    for (int i = 0; i <= TileInstance.ByteAddress.Count - 1; i++)
                    {
                        if ((((TileInstance.ByteLevel[i] <= Globals.ProductLevel) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & ((TileInstance[i] & 1) == 0)))
                        {
                            j = j + 1;
                            Globals.TileCurrent.Summary[i] = RValue[j];
                        }
                    }

                    TileInstance = null;
                    Globals.TileCurrent.Summary.registertoall();
                    GARVOVAN.My.MyProject.Forms.Frmmain.SetTab();
                    Usbs.SetCurrentTileCodingUnreaded();

                    return true;
                }
                

                return false;
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// Reads one register through the target group, switching to page 1 first when Rexpansion
        /// is non-zero. On page 0 the result is the read's result. On page 1 it is the result of
        /// the final page-register write.
        /// </summary>
        public bool FT232_eReadByte1(byte Raddress, ref byte Rvalue, int GroupID, byte Rexpansion)
        {
            byte _Ri2C = 0x00;
            if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID - 1].I2CAddresses.ToArray()))
            {
                return false;
            }

            if (Rexpansion == 0) //Page 0
            {
                return FT232_ReadSingleByte(_Ri2C, Raddress, ref Rvalue);
            }
            else //Page 1
            {
                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                byte WorkByteBandEnAdd = 0;

                FT232_ReadSingleByte(_Ri2C, Globals.Die.ByteBandAdd, ref WorkByteBandEnAdd);

                WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd | 0x01);

                FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);

                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID-1].I2CAddresses.ToArray());

                FT232_ReadSingleByte(_Ri2C, Raddress, ref Rvalue);

                WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd & 0xFE);

                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                return FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);
            }
        }

        /// <summary>
        /// For registers with trim bits, reads the device and merges the value: trim bits come from
        /// the device and the other bits from ByteValue, and the result goes into the current
        /// summary. Registers without trim bits, above ProductLevel, or with bit 0 set in the
        /// tile's indexer value are left alone. A failed read makes the result false, but the loop
        /// continues.
        /// </summary>
        public bool FT232_ReadbackCurrentTrim()
        {
            bool TileReturn = true;

            if (Globals.TileInstanceCurrent != null)
            {
                TileInstanceBLO TileInstance = Globals.TileInstanceCurrent;

                Usbs.Pb1.Maximum = TileInstance.ByteAddress.Count;
                Usbs.Pb1.Value = 0;

                for (int i = 0; i <= TileInstance.ByteAddress.Count - 1; i++)
                {
                    Usbs.Pb1.Value = i;

                    if ((TileInstance.ByteLevel[i] <= Globals.ProductLevel) & ((TileInstance[i] & 0x01) == 0))
                    {

                        if (TileInstance.ByteTrim[i] != 0)
                        {
                            byte TileTemp = 0;
                            if (!FT232_eReadByte1(TileInstance.ByteAddress[i], ref TileTemp, TileInstance.ByteDeviceGroup[0].GroupID, TileInstance.expansion[i]))
                            {
                                TileReturn = false;
                                continue;
                            }

                            byte tempMask = 0;


                            // Worked merge: device 0xA5, ByteTrim 0x0F and ByteValue 0x30 give
                            // 0xA5 & 0x0F = 0x05 and 0x30 & 0xF0 = 0x30, so the result is 0x35.
                            tempMask  = (byte)(TileTemp & TileInstance.ByteTrim[i]);
                            tempMask = (byte)(tempMask | (TileInstance.ByteValue[i] & (TileInstance.ByteTrim[i] ^ 0xFF)));
                            Globals.TileCurrent.Summary[i] = tempMask;
                        }

                    }

                }

                // The bar is set to its maximum and then to 0, leaving it reset for the next
                // operation.
                Usbs.Pb1.Value = TileInstance.ByteAddress.Count;
                Usbs.Pb1.Value = 0;

                TileInstance = null;

                Globals.TileCurrent.Summary.registertoall();
                GARVOVAN.My.MyProject.Forms.Frmmain.SetTab();
                Usbs.SetCurrentTileCodingUnreaded();
            }


            return TileReturn;
        }
        /// <summary>
        /// Confirm current tile
        /// </summary>
        public string FT232_ConfirmCurrent()
        {
            // Public entry point that calls the per-register version.
            return FT232_ConfirmCurrentSlow();
        }

        /// <summary>
        /// Reads the current tile in multi-byte runs and counts the registers at or below
        /// ProductLevel whose indexer bit 0 is clear. The text reports ByteChk - ByteErr out of
        /// ByteChk with a percentage.
        /// </summary>
        public string FT232_ConfirmCurrentQuick()
        {
            int ByteChk = 0;
            int ByteErr = 0;

            if (Globals.TileInstanceCurrent != null)
            {
                TileInstanceBLO TileInstance = Globals.TileInstanceCurrent;

                List<byte> ReadBack = new List<byte>();

                int i = -1;


                FT232_ReadMultiHasExp(TileInstance.ByteAddress, TileInstance.ByteLevel, TileInstance._RWType, ref ReadBack, Globals.ProductLevel, TileInstance.expansion, TileInstance.ByteDeviceGroup[0].GroupID);

                Usbs.Pb1.Maximum = TileInstance.ByteAddress.Count;

                for (int j = 0; j <= TileInstance.ByteAddress.Count - 1; j++)
                {
                    Usbs.Pb1.Value = j + 1;

                    if ((TileInstance.ByteLevel[j] <= Globals.ProductLevel) & ((TileInstance[j] & 0x01) == 0))
                    {
                        ByteChk = ByteChk + 1;
                        i = i + 1;
                    }

                } //for

                Usbs.Pb1.Value = 0;

                TileInstance = null;
            }

            // With nothing checked the text reports 100% instead of dividing by zero.
            if (ByteChk == 0)
            {
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + "100" + "%)";
            }
            else
            {
                // The percentage uses integer division and is truncated: 7 of 9 gives 700 / 9 =
                // 77.
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + Conversion.Int(((ByteChk - ByteErr) * 100) / ByteChk).ToString() + "%)";
            }

        }

        /// <summary>
        /// Compares the current tile against its stored values. It uses the same level and RW bit 0
        /// filter as FT232_ReadSingleHasExp, so i walks the read values in step. A failed read
        /// counts every checked register as a mismatch.
        /// </summary>
        public string FT232_ConfirmCurrentSlow()
        {
            int ByteChk = 0;
            int ByteErr = 0;

            if (Globals.TileInstanceCurrent != null)
            {
                TileInstanceBLO TileInstance = Globals.TileInstanceCurrent;

                List<byte> ReadBack = new List<byte>();

                int i = -1;

                bool readOk = FT232_ReadSingleHasExp(TileInstance.ByteAddress, TileInstance.ByteLevel, TileInstance._RWType, ref ReadBack, Globals.ProductLevel,
                    TileInstance.expansion, TileInstance.ByteDeviceGroup[0].GroupID);
                Usbs.Pb1.Maximum = TileInstance.ByteAddress.Count;

                for (int j = 0; j <= TileInstance.ByteAddress.Count - 1; j++)
                {
                    Usbs.Pb1.Value = j + 1;

                    // Same level, factory and instrument test as the reader, so i walks ReadBack
                    // in step with the entries that were read.
                    if ((((TileInstance.ByteLevel[j] <= Globals.ProductLevel) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & ((TileInstance[j] & 0x01) == 0)))
                    {
                        ByteChk = ByteChk + 1;
                        i = i + 1;

                        // The short-circuit on readOk keeps ReadBack from being indexed after a
                        // failed read. Mark and volatile bits are ORed into both sides, so they
                        // never cause a mismatch: stored 0x12 and read 0x1A with mark 0x0F both
                        // become 0x1F.
                        if (!readOk || (ReadBack[i] | TileInstance.ByteMark[j] | TileInstance.ByteVolatile[j]) != (TileInstance.ByteValue[j] | TileInstance.ByteMark[j] | TileInstance.ByteVolatile[j]))
                        {
                            ByteErr = ByteErr + 1;
                        }
                    }

                } //for

                Usbs.Pb1.Value = 0;



                TileInstance = null;
            }

            if (ByteChk == 0)
            {
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + "100" + "%)";
            }
            else
            {
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + Conversion.Int(((ByteChk - ByteErr) * 100) / ByteChk).ToString() + "%)";
            }
        }

        /// <summary>
        /// Public entry point that calls the per-register version.
        /// </summary>
        public bool FT232_ReadbackAll()
        {
            return FT232_ReadbackAllSlow();
        }


        /// <summary>
        /// Reads every tile of the die and spreads the results: coding rows by their die-wide
        /// position, the current tile's summary, and for other tiles both ByteValue and
        /// TileBuf[ii].Summary. A failed tile read stops the pass with false, and a null Die also
        /// gives false.
        /// </summary>
        public bool FT232_ReadbackAllSlow()
        {

            if (Globals.Die != null)
            {
                // ChkReadBk is the die-wide coding-row index. It starts at -1 and is incremented
                // before each use, so the first register of the die is row 0.
                int ChkReadBk = -1;

                List<byte> ReadBack = new List<byte>();


                bool ByteTrim = false;
                Usbs.Pb1.Maximum = Globals.Die.instances.count;
                Usbs.Pb1.Value = 0;

                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {
                    Usbs.Pb1.Value = ii + 1;

                    // Tiles hidden by this display-level test are skipped, but ChkReadBk still
                    // advances by their register count, so later tiles keep their row positions.
                    if (Globals.Die.ReadFactory == 0 && Globals.Die.instances[ii].TileDisplayLevel == 1 &&
                        Globals.glbDisplayLevel == 1 && Globals.Instrument == 0)
                    {
                        ChkReadBk = ChkReadBk + Globals.Die.instances[ii].ByteAddress.Count;
                        continue;
                    }

                    TileInstanceBLO TileInst = Globals.Die.instances[ii];

                    if (TileInst.tileDeviceGroup.I2CAddresses != null)
                    {
                        if (Globals.Die.ByteBandAdd != 0xFF)
                        {
                            if (!FT232_ReadSingleHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack,
                              Globals.ProductLevel, TileInst.expansion, TileInst.ByteDeviceGroup[0].GroupID))
                            {
                                Usbs.Pb1.Value = 0;
                                return false;


                            }
                        }
                        else
                        {
                            if (!FT232_ReadSingleNotExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack,
                                Globals.ProductLevel, TileInst.ByteDeviceGroup[0].GroupID))
                            {
                                Usbs.Pb1.Value = 0;
                                return false;

                            }
                        }


                        // ChkReadBkLocal indexes ReadBack, which holds only the entries that
                        // passed the filter, while i indexes the tile's full register list.
                        int ChkReadBkLocal = -1;

                        for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                        {
                            ChkReadBk = ChkReadBk + 1;

                            if ((((TileInst.ByteLevel[i] <= Globals.ProductLevel) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & ((TileInst[i] & 0x01) == 0)))
                            {

                                ChkReadBkLocal = ChkReadBkLocal + 1;

                                    Globals.SetCodingRow(ChkReadBk, ReadBack[ChkReadBkLocal]);
                                    if (TileInst.name == Globals.TileInstanceCurrent.name)
                                    {
                                        Globals.TileCurrent.Summary[i] = ReadBack[ChkReadBkLocal];
                                    }
                                    else
                                    {
                                        TileInst.ByteValue[i] = ReadBack[ChkReadBkLocal];
                                        Globals.TileBuf[ii].Summary[i] = ReadBack[ChkReadBkLocal];
                                    }
                            }
                            else
                            {
                                // Rows that were not read get the dash text.
                                Globals.SetCodingRowString(ChkReadBk, "--------");
                            }
                        }
                    }

                    TileInst = null;
                }
                Usbs.Pb1.Value = 0;


                Globals.TileCurrent.Summary.registertoall();
                GARVOVAN.My.MyProject.Forms.Frmmain.SetTab();

                Usbs.SetCodingUnreaded();





                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Public entry point that calls the per-register trim readback.
        /// </summary>
        public bool FT232_ReadbackAllTrim(int level = 3)
        {
            return FT232_ReadbackAllTrimSlow(level);
        }

        /// <summary>
        /// Trim readback of all tiles at the given level, using multi-byte runs. For each register
        /// read, the trim bits come from the device and the other bits from ByteValue. The merged
        /// byte goes to the coding row and to either the current summary or the tile's ByteValue.
        /// </summary>
        public bool FT232_ReadbackAllTrimQuick(int level = 3)
        {
            if (Globals.Die != null)
            {
                int ChkReadBk = -1;

                List<byte> ReadBack = new List<byte>();

                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {
                    int du = ii + 1;
                    TileInstanceBLO TileInst = Globals.Die.instances[ii];
                    if (Globals.Die.ByteBandAdd != 0xFF)
                    {
                        if (!FT232_ReadMultiHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack,
                                level, TileInst.expansion, TileInst.ByteDeviceGroup[0].GroupID))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!FT232_ReadMultiNotExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack,
                                level, TileInst.ByteDeviceGroup[0].GroupID))
                        {
                            return false;
                        }
                    }                        
                    int ChkReadBkLocal = -1;

                    for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                    {
                        ChkReadBk = ChkReadBk + 1;

                        if (((TileInst.ByteLevel[i] <= level) & ((TileInst[i] & 0x01) == 0)))
                        {
                            ChkReadBkLocal = ChkReadBkLocal + 1;

                            // Example: ByteValue 0x3C, ByteTrim 0x03 and a read of 0x81 give 0x3C
                            // & 0xFC = 0x3C and 0x81 & 0x03 = 0x01, so the merged value is 0x3D.
                            // ReadBack is overwritten in place with its trim bits.
                            byte tempValue = (byte)(TileInst.ByteValue[i] & (TileInst.ByteTrim[i] ^ 0xFF));
                            ReadBack[ChkReadBkLocal] = (byte)(ReadBack[ChkReadBkLocal] & TileInst.ByteTrim[i]);
                            tempValue = (byte)(tempValue | ReadBack[ChkReadBkLocal]);

                            Globals.SetCodingRow(ChkReadBk, tempValue);

                            if (TileInst.name == Globals.TileInstanceCurrent.name)
                            {
                                Globals.TileCurrent.Summary[i] = tempValue;
                            }
                            else
                            {
                                TileInst.ByteValue[i] = tempValue;
                            }
                        }
                        else
                        {
                            Globals.SetCodingRowString(ChkReadBk, "--------");
                        }
                    }
                    TileInst = null;
                }

                Globals.TileCurrent.Summary.registertoall();
                GARVOVAN.My.MyProject.Forms.Frmmain.SetTab();

                Usbs.SetCodingUnreaded();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same as FT232_ReadbackAllTrimQuick, but each register is read in its own transaction.
        /// Unlike FT232_ReadbackAllSlow, it does not skip hidden tiles, update TileBuf or move the
        /// progress bar.
        /// </summary>
        public bool FT232_ReadbackAllTrimSlow(int level = 3)
        {
            if (Globals.Die != null)
            {
                int ChkReadBk = -1;

                List<byte> ReadBack = new List<byte>();

                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {
                    int du = ii + 1;
                    TileInstanceBLO TileInst = Globals.Die.instances[ii];
                    if (Globals.Die.ByteBandAdd != 0xFF)
                    {
                        if (!FT232_ReadSingleHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack,
                                level, TileInst.expansion, TileInst.ByteDeviceGroup[0].GroupID))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!FT232_ReadSingleNotExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack,
                                level, TileInst.ByteDeviceGroup[0].GroupID))
                        {
                            return false;
                        }
                    }
                        
                    int ChkReadBkLocal = -1;

                    for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                    {
                        // ChkReadBk advances for every register, read or not, so rows keep their
                        // die-wide positions.
                        ChkReadBk = ChkReadBk + 1;

                        if (((TileInst.ByteLevel[i] <= level) & ((TileInst[i] & 0x01) == 0)))
                        {
                            ChkReadBkLocal = ChkReadBkLocal + 1;

                            byte tempValue = (byte)(TileInst.ByteValue[i] & (TileInst.ByteTrim[i] ^ 0xFF));
                            ReadBack[ChkReadBkLocal] = (byte)(ReadBack[ChkReadBkLocal] & TileInst.ByteTrim[i]);
                            tempValue = (byte)(tempValue | ReadBack[ChkReadBkLocal]);

                            Globals.SetCodingRow(ChkReadBk, tempValue);

                            if (TileInst.name == Globals.TileInstanceCurrent.name)
                            {
                                Globals.TileCurrent.Summary[i] = tempValue;
                            }
                            else
                            {
                                TileInst.ByteValue[i] = tempValue;
                            }
                        }
                        else
                        {
                            Globals.SetCodingRowString(ChkReadBk, "--------");
                        }
                    }
                    TileInst = null;
                }

                Globals.TileCurrent.Summary.registertoall();
                GARVOVAN.My.MyProject.Forms.Frmmain.SetTab();

                Usbs.SetCodingUnreaded();
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Compares all registers with the device and lists the mismatched ones.
        /// </summary>
        public string FT232_CompareCMI()
        {
            // ram_Err collects the error list: each failing tile starts a new line with its name,
            // and its failing register addresses follow in hex.
            string ram_Err = "";
            int ByteChk = 0, ByteErr = 0;

            byte _Ri2C = 0x00;
            // A device must answer in some group before anything is compared; otherwise the text
            // "False" is returned.
            if (!FT232_DetectI2c(ref _Ri2C))
            {
                return Convert.ToString(false);
            }

            if (Globals.Die != null)
            {
                int ChkReadBk = -1;

                List<byte> ReadBack = new List<byte>();
                int CheckERROR3 = 3;

                // Registers up to level 3 are compared when unlocked, with an instrument, or in
                // factory-read mode. Otherwise only level-0 registers are compared.
                if ((Globals.glb_stt_unlock | (Globals.Instrument == 1) | (Globals.Die.ReadFactory == 1)))
                {
                    CheckERROR3 = 3;
                }
                else
                {
                    CheckERROR3 = 0;
                }

                Usbs.Pb1.Maximum = Globals.Die.instances.count;
                Usbs.Pb1.Value = 0;
                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {
                    Usbs.Pb1.Value = ii + 1;

                    int ByteExp = 0;
                    bool readOk;


                    TileInstanceBLO TileInst = Globals.Die.instances[ii];

                    if (Globals.Die.ByteBandAdd == 0xFF)
                    {
                        readOk = FT232_ReadSingleNotExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                            TileInst.ByteDeviceGroup[0].GroupID);
                    }
                    else
                    {
                        readOk = FT232_ReadSingleHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                        TileInst.expansion, TileInst.ByteDeviceGroup[0].GroupID);
                    }




                    int ChkReadBkLocal = -1;

                    for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                    {
                        if ((((TileInst.ByteLevel[i] <= CheckERROR3) & ((TileInst[i] & 0x01) == 0))))
                        {
                            ByteChk = ByteChk + 1;
                            ChkReadBkLocal = ChkReadBkLocal + 1;

                            // Trim, mark and volatile bits are masked out of the comparison by
                            // forcing them to 1 on both sides. A tile that could not be read lists
                            // every checked register.
                            if (!readOk || (TileInst.ByteValue[i] | TileInst.ByteTrim[i] | TileInst.ByteMark[i] | TileInst.ByteVolatile[i])
                                !=
                                (ReadBack[ChkReadBkLocal] | TileInst.ByteTrim[i] | TileInst.ByteMark[i] | TileInst.ByteVolatile[i]))
                            {
                                ByteErr = ByteErr + 1;

                                // ByteExp counts errors within this tile. At 0 the tile name is
                                // written on a new line, and errors 0, 5, 10 and so on start a new
                                // indented line. Example: 7 errors give the name line, a line of
                                // five addresses and a line of two.
                                if (ByteExp == 0)
                                {
                                    ram_Err = ram_Err + Environment.NewLine;
                                    ram_Err = ram_Err + TileInst.name + ":";
                                }

                                if (ByteExp % 5 == 0)
                                {
                                    ram_Err = ram_Err + Environment.NewLine;
                                    ram_Err = ram_Err + "      ";
                                }
                                else
                                {
                                    ram_Err = ram_Err + "      ";
                                }


                                ram_Err = ram_Err + "0x" + Mfunction.Hexval(Conversions.ToInteger(TileInst.ByteAddress[i].ToString()));


                                ByteExp = ByteExp + 1;

                            }
                        }
                    } //for
                    TileInst = null;
                }

                Usbs.Pb1.Value = 0;
            }


            // A pass needs exactly 100 after the double percentage is floored, so any mismatch
            // fails: 199 of 200 gives 99.5, which floors to 99. Confirm_Status also receives the
            // short form.
            if (ByteChk == 0)
            {
                Mfunction.Confirm_Status = "Confirm(100%)";
                return "Pass - Confirm 0 byte";
            }
            else if ((int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) == 100)
            { 
                Mfunction.Confirm_Status = "Confirm(" + (int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) + "%)";
                return "Pass(Confirm " + (int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) + "%)";
            }
            else
            {

                Mfunction.Confirm_Status = "Confirm(" + (int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) + "%)";
                return "Fail(Confirm " + (int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) + "%). List of error registers:" + ram_Err;
            }
        }


        /// <summary>
        /// Compare variant for devices at 0xE0, 0xE2, 0xE4 and 0xE6. It writes a three-byte
        /// sequence to register 0xAF of each device, then compares: tiles on 0xE0 check only
        /// registers 0x16 and 0x12 exactly, and other tiles get the masked level-3 compare. It then
        /// writes 0x16 and 0x12 through WriteBitEX, writes 0 to 0xAF, and compares all tiles again
        /// at level 0 while skipping those two registers. Errors from both passes go into one list.
        /// </summary>
        public string FT232_AA83_CompareCMI()
        {
            string ram_Err = "";
            int ByteChk = 0, ByteErr = 0;

            byte _Ri2C = 0x00;
            if (!FT232_DetectI2c(ref _Ri2C))
            {
                return Convert.ToString(false);
            }

            if (Globals.Die != null)
            {
                int ChkReadBk = -1;

                List<byte> ReadBack = new List<byte>();
                int CheckERROR3 = 3;

                // Two register descriptors for WriteBitEX: 0x16 with value 0x80 and mark 0xF0, and
                // 0x12 with value and mark 0xFF.
                BRegister Factory_Trim = new BRegister(0, 0, 0);
                Factory_Trim.Address = 0x16;
                Factory_Trim.Value = 0x80;
                Factory_Trim.Mark = 0xF0;

                BRegister User = new BRegister(0, 0, 0);
                User.Address = 0x12;
                User.Value = 0xFF;
                User.Mark = 0xFF;

                List<BRegister> bRegister = new List<BRegister>();
                bRegister.Add(Factory_Trim);
                bRegister.Add(User);

                CheckERROR3 = 3;

                // These writes go through Mfunction.FT232DEVICE, and their results are not
                // checked. 86 is a decimal literal.
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE0, 0xAF, 86);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE0, 0xAF, 0xB1);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE0, 0xAF, 0x4D);

                Mfunction.FT232DEVICE.FT232_WriteByte(0xE2, 0xAF, 86);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE2, 0xAF, 0xB1);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE2, 0xAF, 0x4D);

                Mfunction.FT232DEVICE.FT232_WriteByte(0xE4, 0xAF, 86);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE4, 0xAF, 0xB1);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE4, 0xAF, 0x4D);

                Mfunction.FT232DEVICE.FT232_WriteByte(0xE6, 0xAF, 86);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE6, 0xAF, 0xB1);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE6, 0xAF, 0x4D);


                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {                    

                    TileInstanceBLO TileInst = Globals.Die.instances[ii];
                                      

                    // For tiles whose group includes 0xE0, only the two registers are looked up
                    // and compared without masks. These comparisons add to ByteErr but not to
                    // ByteChk.
                    if (TileInst.tileDeviceGroup.I2CAddresses.Contains(0xE0))
                    {
                        int _RTRIM_A1 = TileInst.ByteAddress.IndexOf(0x16);
                        int _RVBIREF_CTRL = TileInst.ByteAddress.IndexOf(0x12);
                        
                        byte _RTEMP = 0;
                        if (_RTRIM_A1 > 0)
                        {
                            if  (FT232_eReadByte1(TileInst.ByteAddress[_RTRIM_A1], ref _RTEMP, TileInst.ByteDeviceGroup[_RTRIM_A1].GroupID, TileInst.expansion[_RTRIM_A1]))
                            {
                                if (_RTEMP != TileInst.ByteValue[_RTRIM_A1])
                                {
                                    // This layout uses the die-wide ByteErr, so every fifth error
                                    // starts a new line and no tile names are written.
                                    if (ByteErr % 5 == 0)
                                    {
                                        ram_Err = ram_Err + Environment.NewLine;
                                    }
                                    else
                                    {
                                        ram_Err = ram_Err + "      ";
                                    }

                                    ram_Err = ram_Err + "0x" + Mfunction.Hexval(Conversions.ToInteger(TileInst.ByteAddress[_RTRIM_A1].ToString()));
                                    ByteErr = ByteErr + 1;
                                }
                            }
                        }

                        if (_RVBIREF_CTRL > 0)
                        {
                            if (FT232_eReadByte1(TileInst.ByteAddress[_RVBIREF_CTRL], ref _RTEMP, TileInst.ByteDeviceGroup[_RVBIREF_CTRL].GroupID, TileInst.expansion[_RVBIREF_CTRL]))
                            {
                                if (_RTEMP != TileInst.ByteValue[_RVBIREF_CTRL])
                                {
                                    if (ByteErr % 5 == 0)
                                    {
                                        ram_Err = ram_Err + Environment.NewLine;
                                    }
                                    else
                                    {
                                        ram_Err = ram_Err + "      ";
                                    }

                                    ram_Err = ram_Err + "0x" + Mfunction.Hexval(Conversions.ToInteger(TileInst.ByteAddress[_RVBIREF_CTRL].ToString()));
                                    ByteErr = ByteErr + 1;
                                }
                            }
                        }
                    }
                    else
                    {

                    bool readOk;
                    if (Globals.Die.ByteBandAdd == 0xFF)
                    {
                        readOk = FT232_ReadSingleNotExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                            TileInst.ByteDeviceGroup[0].GroupID);
                    }
                    else
                    {
                        readOk = FT232_ReadSingleHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                        TileInst.expansion, TileInst.ByteDeviceGroup[0].GroupID);
                    }




                    int ChkReadBkLocal = -1;

                    for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                        {
                        if ((((TileInst.ByteLevel[i] <= CheckERROR3) & ((TileInst[i] & 0x01) == 0))))
                        {
                            ByteChk = ByteChk + 1;
                            ChkReadBkLocal = ChkReadBkLocal + 1;

                                if (!readOk || (TileInst.ByteValue[i] | TileInst.ByteTrim[i] | TileInst.ByteMark[i] | TileInst.ByteVolatile[i])
                                !=
                                (ReadBack[ChkReadBkLocal] | TileInst.ByteTrim[i] | TileInst.ByteMark[i] | TileInst.ByteVolatile[i]))
                            {
                                    if (ByteErr % 5 == 0)
                                    {
                                        ram_Err = ram_Err + Environment.NewLine;
                                    }
                                    else
                                    {
                                        ram_Err = ram_Err + "      ";
                                    }


                                    ram_Err = ram_Err + "0x" + Mfunction.Hexval(Conversions.ToInteger(TileInst.ByteAddress[i].ToString()));


                                    ByteErr = ByteErr + 1;

                            }
                        }
                    } //for
                    }
                    TileInst = null;
                }

                // The two descriptors are written to each of the four addresses before the second
                // pass.
                GARVOVAN.My.MyProject.Forms.Frmmain.WriteBitEX(0xE0, bRegister, false);
                GARVOVAN.My.MyProject.Forms.Frmmain.WriteBitEX(0xE2, bRegister, false);
                GARVOVAN.My.MyProject.Forms.Frmmain.WriteBitEX(0xE4, bRegister, false);
                GARVOVAN.My.MyProject.Forms.Frmmain.WriteBitEX(0xE6, bRegister, false);

                // The second pass runs at level 0 after 0 has been written to 0xAF on all four
                // addresses.
                CheckERROR3 = 0;
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE0, 0xAF, 0);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE2, 0xAF, 0);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE4, 0xAF, 0);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xE6, 0xAF, 0);

                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {


                    TileInstanceBLO TileInst = Globals.Die.instances[ii];

                    bool readOk;
                    if (Globals.Die.ByteBandAdd == 0xFF)
                    {
                        readOk = FT232_ReadSingleNotExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                            TileInst.ByteDeviceGroup[0].GroupID);
                    }
                    else
                    {
                        readOk = FT232_ReadSingleHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                        TileInst.expansion, TileInst.ByteDeviceGroup[0].GroupID);
                    }




                    int ChkReadBkLocal = -1;

                    for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                    {
                        if ((((TileInst.ByteLevel[i] <= CheckERROR3) & ((TileInst[i] & 0x01) == 0))))
                        {
                            ByteChk = ByteChk + 1;
                            ChkReadBkLocal = ChkReadBkLocal + 1;

                            // These two registers still count in ByteChk but are never listed
                            // here, because the first pass compared them.
                            if (TileInst.ByteAddress[i] == 0x16 || TileInst.ByteAddress[i] == 0x12) { continue; }

                            if (!readOk || (TileInst.ByteValue[i] | TileInst.ByteTrim[i] | TileInst.ByteMark[i] | TileInst.ByteVolatile[i])
                                !=
                                (ReadBack[ChkReadBkLocal] | TileInst.ByteTrim[i] | TileInst.ByteMark[i] | TileInst.ByteVolatile[i]))
                            {

                                if (ByteErr % 5 == 0)
                                {
                                    ram_Err = ram_Err + Environment.NewLine;
                                }
                                else
                                {
                                    ram_Err = ram_Err + "      ";
                                }
                                ram_Err = ram_Err + "0x" + Mfunction.Hexval(Conversions.ToInteger(TileInst.ByteAddress[i].ToString()));
                                ByteErr = ByteErr + 1;

                            }
                        }
                    } //for
                    TileInst = null;
                }
            }
            

            if (ByteChk == 0)
            {
                Mfunction.Confirm_Status = "Confirm(100%)";
                return "Pass - Confirm 0 byte";
            }
            else if ((int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) == 100)
                {
                Mfunction.Confirm_Status = "Confirm(" + (int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) + "%)";
                return "Pass(Confirm " + (int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) + "%)";
            }
            else
            {

                Mfunction.Confirm_Status = "Confirm(" + (int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) + "%)";
                return "Fail(Confirm " + (int)(Conversion.Int((((ByteChk - ByteErr) * 100.000) / ByteChk))) + "%). List of error registers:" + ram_Err;
            }
        }

        /// <summary>
        /// Confirm all tiles
        /// </summary>
        /// <param name="isFlash">is flash</param>
        /// <returns></returns>
        public string FT232_ConfirmAll(bool isFlash = false)
        {
            // isFlash is not forwarded: the per-register version always receives false, so
            // comparisons use ProductLevel.
            return FT232_ConfirmAllSlow(false);
        }

        /// <summary>
        /// Multi-read confirm: level 3 when isFlash is set, otherwise ProductLevel. A false return
        /// from Globals.SetCodingRowupdate for a row counts as an error. The read result itself is
        /// not checked.
        /// </summary>
        public string FT232_ConfirmAllQuick(bool isFlash = false)
        {
            int ByteChk = 0;
            int ByteErr = 0;

            byte _Ri2C = 0x00;
            if (!FT232_DetectI2c(ref _Ri2C))
            {
                return Convert.ToString(false);
            }

            if (Globals.Die != null)
            {
                int ChkReadBk = -1;

                List<byte> ReadBack = new List<byte>();
                int CheckERROR3;
                if (isFlash)
                {
                    CheckERROR3 = 3;
                }
                else
                {
                    CheckERROR3 = Globals.ProductLevel;
                }

                Usbs.Pb1.Maximum = Globals.Die.instances.count;
                Usbs.Pb1.Value = 0;

                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {
                    Usbs.Pb1.Value = ii+1;
                    TileInstanceBLO TileInst = Globals.Die.instances[ii];

                    FT232_ReadMultiHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                        TileInst.expansion, TileInst.ByteDeviceGroup[0].GroupID);

                    int ChkReadBkLocal = -1;

                    for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                    {
                        ChkReadBk = ChkReadBk + 1;

                        if ((((TileInst.ByteLevel[i] <= CheckERROR3) & ((TileInst[i] & 0x01) == 0))))
                        {
                            ByteChk = ByteChk + 1;
                            ChkReadBkLocal = ChkReadBkLocal + 1;

                            if (Globals.SetCodingRowupdate(ChkReadBk, ReadBack[ChkReadBkLocal], TileInst.ByteValue[i], TileInst.ByteMark[i], TileInst.ByteVolatile[i]) == false)
                            {
                                ByteErr = ByteErr + 1;
                            }
                        }
                        else
                        {
                            Globals.SetCodingRowString(ChkReadBk, "--------");
                        }
                    } //for
                    TileInst = null;
                }
                Usbs.Pb1.Value = 0;
            }

            if (ByteChk == 0)
            {
                Mfunction.Confirm_Status = "Confirm(100%)";
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + "100" + "%)";
            }
            else
            {
                Mfunction.Confirm_Status = "Confirm(" + Conversion.Int((((ByteChk - ByteErr) * 100) / ByteChk)) + "%)";
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + Conversion.Int((((ByteChk - ByteErr) * 100) / ByteChk)) + "%)";
            }
        }

        /// <summary>
        /// Per-register version. The comparison is done by CodingMatrixConfirmIACT, which also
        /// updates the row. A tile whose read fails marks its checked rows FAILURE- and counts
        /// them as mismatches.
        /// </summary>
        public string FT232_ConfirmAllSlow(bool isFlash = false)
        {
            int ByteChk = 0;
            int ByteErr = 0;

            byte _Ri2C = 0x00;
            if (!FT232_DetectI2c(ref _Ri2C))
            {
                return Convert.ToString(false);
            }

            if (Globals.Die != null)
            {
                int ChkReadBk = -1;

                List<byte> ReadBack = new List<byte>();
                int CheckERROR3;
                if (isFlash)
                {
                    CheckERROR3 = 3;
                }
                else
                {
                    CheckERROR3 = Globals.ProductLevel;
                }

                Usbs.Pb1.Maximum = Globals.Die.instances.count;
                Usbs.Pb1.Value = 0;
                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {
                    Usbs.Pb1.Value = ii + 1;

                    TileInstanceBLO TileInst = Globals.Die.instances[ii];

                    bool readOk = FT232_ReadSingleHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                        TileInst.expansion,TileInst.ByteDeviceGroup[0].GroupID);





                    int ChkReadBkLocal = -1;

                    for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                    {
                        ChkReadBk = ChkReadBk + 1;

                        // Unlike the quick version, ReadFactory and Instrument also admit
                        // registers above the level. This is the same three-way test as the reader
                        // uses, so ChkReadBkLocal stays in step with ReadBack.
                        if ((((TileInst.ByteLevel[i] <= CheckERROR3) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & ((TileInst[i] & 0x01) == 0)))
                        {
                            ByteChk = ByteChk + 1;
                            ChkReadBkLocal = ChkReadBkLocal + 1;

                            if (!readOk)
                            {
                                // Every checked row of an unreadable tile gets the FAILURE- text.
                                Globals.SetCodingRowString(ChkReadBk, "FAILURE-");
                                ByteErr = ByteErr + 1;
                            }
                            else if (Globals.CodingMatrixConfirmIACT(ChkReadBk, ReadBack[ChkReadBkLocal], TileInst.ByteValue[i], TileInst.ByteMark[i], TileInst.ByteVolatile[i]) == false)
                            {
                                ByteErr = ByteErr + 1;
                            }
                        }
                        else
                        {
                            Globals.SetCodingRowString(ChkReadBk, "--------");
                        }
                    } //for
                }

                Usbs.Pb1.Value = 0;
            }


            if (ByteChk == 0)
            {
                Mfunction.Confirm_Status = "Confirm(100%)";
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + "100" + "%)";
            }
            else
            {
                Mfunction.Confirm_Status = "Confirm(" + Conversion.Int((((ByteChk - ByteErr) * 100) / ByteChk)) + "%)";
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + Conversion.Int((((ByteChk - ByteErr) * 100) / ByteChk)) + "%)";
            }


        }

        /// <summary>
        /// Confirms only the tiles whose group includes I2c_Addr. It returns one timestamped line
        /// per failing register with group, page and address, followed by the read and expected
        /// values, or "I2C error" when the tile could not be read. Tiles on other addresses still
        /// advance ChkReadBk, so rows stay aligned. With no errors the returned text is empty; with
        /// nothing checked it is the 100% summary.
        /// </summary>
        public string GroupIDConfirmAllBit(byte I2c_Addr)
        {
            int ByteChk = 0;
            int ByteErr = 0;
            string Errormessage = "";

            byte _Ri2C = 0x00;
            if (!FT232_DetectI2c(ref _Ri2C))
            {
                return Convert.ToString(false);
            }

            if (Globals.Die != null)
            {
                int ChkReadBk = -1;

                List<byte> ReadBack = new List<byte>();
                int CheckERROR3;
               
                CheckERROR3 = Globals.ProductLevel;
                

                Usbs.Pb1.Maximum = Globals.Die.instances.count;
                Usbs.Pb1.Value = 0;
                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {
                    Usbs.Pb1.Value = ii + 1;

                    TileInstanceBLO TileInst = Globals.Die.instances[ii];

                    if (Globals.Die.instances[ii].tileDeviceGroup.I2CAddresses.Contains(I2c_Addr)) 
                    {
                        bool readOk = FT232_ReadSingleHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                        TileInst.expansion, TileInst.ByteDeviceGroup[0].GroupID);

                        int ChkReadBkLocal = -1;

                        for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                        {
                            ChkReadBk = ChkReadBk + 1;

                            if ((((TileInst.ByteLevel[i] <= CheckERROR3) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & ((TileInst[i] & 0x01) == 0)))
                            {
                                ByteChk = ByteChk + 1;
                                ChkReadBkLocal = ChkReadBkLocal + 1;

                                // A register that could not be read is listed as an I2C error.
                                if (!readOk)
                                {
                                    Errormessage = Errormessage + Environment.NewLine + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "     " + Mfunction.Hexval(TileInst.ByteDeviceGroup[i].GroupID) + "     " + Mfunction.Hexval(TileInst.expansion[i])
                                        + "     " + Mfunction.Hexval(TileInst.ByteAddress[i]) + "I2C error";
                                    ByteErr = ByteErr + 1;
                                }
                                else if (Globals.ConfirmAllBitsInByte(ChkReadBk, ReadBack[ChkReadBkLocal], TileInst.ByteValue[i],0) == false)
                                {
                                    // The fourth argument 0 passes no trim mask to
                                    // ConfirmAllBitsInByte. The ExceptTrim variant passes ByteTrim
                                    // there instead.
                                    Errormessage = Errormessage + Environment.NewLine + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "     " + Mfunction.Hexval(TileInst.ByteDeviceGroup[i].GroupID) + "     " + Mfunction.Hexval(TileInst.expansion[i])
                                        + "     " + Mfunction.Hexval(TileInst.ByteAddress[i]) + "     " + Mfunction.Hexval(ReadBack[ChkReadBkLocal]) + "     " + Mfunction.Hexval(TileInst.ByteValue[i]);
                                    ByteErr = ByteErr + 1;
                                }
                            }
                            else
                            {
                                Globals.SetCodingRowString(ChkReadBk, "--------");
                            }
                        } //for
                    }
                    else
                    {
                        ChkReadBk = ChkReadBk + Globals.Die.instances[ii].ByteAddress.Count;
                    }

                    TileInst = null;
                }

                Usbs.Pb1.Value = 0;
            }


            if (ByteChk == 0)
            {
                Mfunction.Confirm_Status = "Confirm(100%)";
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + "100" + "%)";
            }
            else
            {
                Mfunction.Confirm_Status = "Confirm(" + Conversion.Int((((ByteChk - ByteErr) * 100) / ByteChk)) + "%)";
                return Errormessage;
            }
        }

        /// <summary>
        /// Same as GroupIDConfirmAllBit, except that each register's ByteTrim is passed to
        /// ConfirmAllBitsInByte.
        /// </summary>
        public string GroupIDConfirmAllBitExceptTrim(byte I2c_Addr)
        {
            int ByteChk = 0;
            int ByteErr = 0;
            string Errormessage = "";

            byte _Ri2C = 0x00;
            if (!FT232_DetectI2c(ref _Ri2C))
            {
                return Convert.ToString(false);
            }

            if (Globals.Die != null)
            {
                int ChkReadBk = -1;

                List<byte> ReadBack = new List<byte>();
                int CheckERROR3;

                CheckERROR3 = Globals.ProductLevel;


                Usbs.Pb1.Maximum = Globals.Die.instances.count;
                Usbs.Pb1.Value = 0;
                for (int ii = 0; ii <= Globals.Die.instances.count - 1; ii++)
                {
                    Usbs.Pb1.Value = ii + 1;

                    TileInstanceBLO TileInst = Globals.Die.instances[ii];

                    if (Globals.Die.instances[ii].tileDeviceGroup.I2CAddresses.Contains(I2c_Addr))
                    {
                        bool readOk = FT232_ReadSingleHasExp(TileInst.ByteAddress, TileInst.ByteLevel, TileInst._RWType, ref ReadBack, CheckERROR3,
                        TileInst.expansion, TileInst.ByteDeviceGroup[0].GroupID);

                        int ChkReadBkLocal = -1;

                        for (int i = 0; i <= TileInst.ByteAddress.Count - 1; i++)
                        {
                            ChkReadBk = ChkReadBk + 1;

                            if ((((TileInst.ByteLevel[i] <= CheckERROR3) | (Globals.Die.ReadFactory != 0) | (Globals.Instrument == 1)) & ((TileInst[i] & 0x01) == 0)))
                            {
                                ByteChk = ByteChk + 1;
                                ChkReadBkLocal = ChkReadBkLocal + 1;

                                // A register that could not be read is listed as an I2C error.
                                if (!readOk)
                                {
                                    Errormessage = Errormessage + Environment.NewLine + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "     " + Mfunction.Hexval(TileInst.ByteDeviceGroup[i].GroupID) + "     " + Mfunction.Hexval(TileInst.expansion[i])
                                        + "     " + Mfunction.Hexval(TileInst.ByteAddress[i]) + "I2C error";
                                    ByteErr = ByteErr + 1;
                                }
                                else if (Globals.ConfirmAllBitsInByte(ChkReadBk, ReadBack[ChkReadBkLocal], TileInst.ByteValue[i], TileInst.ByteTrim[i]) == false)
                                {
                                    Errormessage = Errormessage + Environment.NewLine + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "     " + Mfunction.Hexval(TileInst.ByteDeviceGroup[i].GroupID) + "     " + Mfunction.Hexval(TileInst.expansion[i])
                                        + "     " + Mfunction.Hexval(TileInst.ByteAddress[i]) + "     " + Mfunction.Hexval(ReadBack[ChkReadBkLocal]) + "     " + Mfunction.Hexval(TileInst.ByteValue[i]);
                                    ByteErr = ByteErr + 1;
                                }
                            }
                            else
                            {
                                Globals.SetCodingRowString(ChkReadBk, "--------");
                            }
                        } //for
                    }
                    else
                    {
                        ChkReadBk = ChkReadBk + Globals.Die.instances[ii].ByteAddress.Count;
                    }

                    TileInst = null;
                }

                Usbs.Pb1.Value = 0;
            }


            if (ByteChk == 0)
            {
                Mfunction.Confirm_Status = "Confirm(100%)";
                return "Confirm " + (ByteChk - ByteErr) + "/" + ByteChk +
                    " Bytes(" + "100" + "%)";
            }
            else
            {
                Mfunction.Confirm_Status = "Confirm(" + Conversion.Int((((ByteChk - ByteErr) * 100) / ByteChk)) + "%)";
                return Errormessage;
            }
        }


        /// <summary>
        /// Writes all.
        /// </summary>
        public bool FT232_WritesAll()
        {
            // Public entry point that calls the per-register version.
            return FT232_WritesAllSlow();
        }

        /// <summary>
        /// Writes every tile in multi-byte runs. Tiles with display level 1 are skipped when
        /// ProductLevel is 0. A tile with no address list, or any failed tile, stops the pass with
        /// false and resets the progress bar.
        /// </summary>
        public bool FT232_WritesAllQuick()
        {
            if (Globals.Die != null)
            {
                TileInstancesBLO TileInstance = Globals.Die.instances;

                Usbs.Pb1.Maximum = TileInstance.count;

                for (int ii = 0; ii <= TileInstance.count - 1; ii++)
                {
                    if (TileInstance.Item[ii].TileDisplayLevel == 1 && Globals.ProductLevel == 0)
                    {
                        continue;
                    }


                    if (TileInstance.Item[ii].tileDeviceGroup.I2CAddresses != null)
                    {
                        Usbs.Pb1.Value = ii + 1;

                        if (Globals.Die.ByteBandAdd != 0xFF)
                        {
                            if (!FT232_WriteMultiHasExp(TileInstance.Item[ii].ByteAddress, TileInstance.Item[ii].ByteValue,
                                TileInstance.Item[ii].ByteLevel, TileInstance.Item[ii]._RWType, Globals.ProductLevel,
                                TileInstance.Item[ii].expansion, TileInstance.Item[ii].ByteDeviceGroup[0].GroupID))
                            {
                                Usbs.Pb1.Value = 0;
                                return false;
                            }
                        }
                        else
                        {
                            if (!FT232_WriteMultiNotExp(TileInstance.Item[ii].ByteAddress, TileInstance.Item[ii].ByteValue,
                               TileInstance.Item[ii].ByteLevel, TileInstance.Item[ii]._RWType, Globals.ProductLevel,
                               TileInstance.Item[ii].ByteDeviceGroup[0].GroupID))
                            {
                                Usbs.Pb1.Value = 0;
                                return false;
                            }                                
                        }
                    }
                    else
                    {
                        Usbs.Pb1.Value = 0;

                        return false;
                    }
                }

                Usbs.Pb1.Value = 0;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes listVal to Raddress in runs of consecutive addresses. Values are first reordered
        /// to match the sorted addresses, then each run goes out as one multi-byte write starting
        /// at its first address. Raddress is sorted in place.
        /// </summary>
        private bool FT232_WriteSortAddr(byte i2cAddr, List<byte> Raddress, List<byte> listVal)
        {
            List<byte> listRaddress = new List<byte>(Raddress);
            List<byte> listRaddressReadback = new List<byte>();

            Raddress.Sort();

            // For each sorted address, the value comes from the first equal address in the
            // original list, so duplicate addresses all write the first value. Example: addresses
            // [0x21, 0x20, 0x30] with values [b, a, c] become [0x20, 0x21, 0x30] with [a, b, c].
            for(int i = 0; i <= Raddress.Count-1; i++)
            {
                for (int j = 0; j <= Raddress.Count - 1; j++)
                {
                    if (Raddress[i] == listRaddress[j])
                    {
                        listRaddressReadback.Add(listVal[j]);
                        break;
                    }
                }
            }

            // temp holds the addresses of the open run and temp2 their values; only temp[0] and
            // temp2 reach the write. In the example, 0x21 extends the run from 0x20 and 0x30
            // breaks it, so the writes are (0x20, [a, b]) and (0x30, [c]).
            List<byte> temp = new List<byte>();
            List<byte> temp2 = new List<byte>();
            byte endAdrres = Raddress[0];
            byte endAdrres2 = listRaddressReadback[0];
            
            temp.Add(Raddress[0]);
            temp2.Add(listRaddressReadback[0]);

            if (Raddress.Count == 1)
            {
                if (!FT232_WriteMultiByte(i2cAddr, temp[0], temp2))
                {
                    return false;
                }
            }

            // The run logic mirrors FT232_ReadSortAddr: a gap flushes the old run, and the last
            // address flushes whatever run is open.
            if (Raddress.Count > 0)
            {
                for (int i = 1; i <= Raddress.Count - 1; i++)
                {
                    if (Raddress[i] == endAdrres + 1)
                    {
                        temp.Add(Raddress[i]);

                        temp2.Add(listRaddressReadback[i]);

                        endAdrres = Raddress[i];

                        if (i == Raddress.Count - 1)
                        {


                            if (!FT232_WriteMultiByte(i2cAddr, temp[0], temp2))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {

                        if (!FT232_WriteMultiByte(i2cAddr, temp[0], temp2))
                        {
                            return false;
                        }

                        temp = new List<byte>();
                        temp2 = new List<byte>();

                        temp.Add(Raddress[i]);
                        temp2.Add(listRaddressReadback[i]);

                        endAdrres = Raddress[i];

                        if (i == Raddress.Count - 1)
                        {
                            if (!FT232_WriteMultiByte(i2cAddr, temp[0], temp2))
                            {
                                return false;
                            }
                        }
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// Writes the selected entries of a tile, page 0 first and then page 1 through the page
        /// register, each page in consecutive runs. The write filter differs from the readers:
        /// level within currentLevel or Instrument 1, and bit 1 of rwType clear. ReadFactory plays
        /// no part.
        /// </summary>
        public bool FT232_WriteMultiHasExp(List<byte> address, List<byte> value, List<byte> level, List<byte> rwType,
            int currentLevel, List<byte> expansion, int GroupID)
        {
            List<byte> ByAddLv0_127 = new List<byte>();
            List<byte> ByAddLv128_255 = new List<byte>();
            List<byte> ByVallLv0_127 = new List<byte>();
            List<byte> ByValLv128_255 = new List<byte>();

            for (int EXPi = 0; EXPi <= address.Count - 1; EXPi++)
            {
                if (((level[EXPi] <= currentLevel) | (Globals.Instrument == 1)) & ((rwType[EXPi] & 0x02) == 0))
                {
                    if (expansion[EXPi] == 0) //Page 0
                    {
                        ByAddLv0_127.Add(address[EXPi]);
                        ByVallLv0_127.Add(value[EXPi]);
                    }
                    else //Page 1
                    {
                        ByAddLv128_255.Add(address[EXPi]);
                        ByValLv128_255.Add(value[EXPi]);
                    }
                }
            }
            byte _Ri2C = 0x00;
            if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID-1].I2CAddresses.ToArray()))
            {
                return  false;
            }

            if (ByAddLv0_127.Count > 0)
            {

                if (!FT232_WriteSortAddr(_Ri2C, ByAddLv0_127, ByVallLv0_127))
                {
                    return false;
                }
            }


            if (ByAddLv128_255.Count > 0)
            {
                // Page switching works as in the readers: bit 0 of the ByteBandAdd register is set
                // through group 0, the data is written, then bit 0 is cleared. A failed page-1
                // write returns before bit 0 is cleared.
                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                byte WorkByteBandEnAdd = 0;

                FT232_ReadSingleByte(_Ri2C, Globals.Die.ByteBandAdd, ref WorkByteBandEnAdd);

                WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd | 0x01);

                FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);

                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID -1].I2CAddresses.ToArray());

                if(!FT232_WriteSortAddr(_Ri2C, ByAddLv128_255, ByValLv128_255)) 
                {

                    return false;
                }

                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd & 0xFE);

                FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);
            }

            return true;
        }

        /// <summary>
        /// Non-paged write with a narrower filter: only level within currentLevel and rwType bit 1
        /// clear, without the Instrument override of the paged version. An empty selection returns
        /// true without touching the bus.
        /// </summary>
        public bool FT232_WriteMultiNotExp(List<byte> address, List<byte> value, List<byte> level, List<byte> rwType
,int currentLevel, int GroupID)
        {
            List<byte> ReAddress = new List<byte>();
            List<byte> ReVal = new List<byte>();
            for (int i = 0; i <= address.Count - 1; i++)
            {

                if (((level[i] <= currentLevel)) & ((rwType[i] & 0x02) == 0))
                {
                    ReAddress.Add(address[i]);
                    ReVal.Add(value[i]);
                }
            }
            if (ReAddress.Count > 0)
            {
                byte _Ri2C = 0x00;
                if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID-1].I2CAddresses.ToArray()))
                {
                    return false;
                }

                if (!FT232_WriteSortAddr(_Ri2C, ReAddress, ReVal))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Per-register counterpart of FT232_WritesAllQuick, without the display-level skip.
        /// </summary>
        public bool FT232_WritesAllSlow()
        {
            if (Globals.Die != null)
            {
                TileInstancesBLO TileInstance = Globals.Die.instances;
                Usbs.Pb1.Maximum = TileInstance.count;
                for (int ii = 0; ii <= TileInstance.count - 1; ii++)
                {
                    if (TileInstance.Item[ii].tileDeviceGroup.I2CAddresses != null)
                    {
                        Usbs.Pb1.Value = ii + 1;

                        if (Globals.Die.ByteBandAdd != 0xFF)
                        {
                            if (!FT232_WriteSingleHasExp(TileInstance.Item[ii].ByteAddress, TileInstance.Item[ii].ByteValue,
                                TileInstance.Item[ii].ByteLevel, TileInstance.Item[ii]._RWType, Globals.ProductLevel,
                                TileInstance.Item[ii].expansion,TileInstance.Item[ii].ByteDeviceGroup[0].GroupID))
                            {
                                Usbs.Pb1.Value = 0;
                                return false;
                            }
                        }
                        else
                        {
                            if (!FT232_WriteSingleNotExp(TileInstance.Item[ii].ByteAddress, TileInstance.Item[ii].ByteValue,
                              TileInstance.Item[ii].ByteLevel, TileInstance.Item[ii]._RWType, Globals.ProductLevel,
                              TileInstance.Item[ii].ByteDeviceGroup[0].GroupID))
                            {
                                Usbs.Pb1.Value = 0;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        Usbs.Pb1.Value = 0;

                        return false;
                    }
                }

                Usbs.Pb1.Value = 0;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same selection and page handling as FT232_WriteMultiHasExp, but with one FT232_WriteByte
        /// per register. The individual write results are ignored, so true means only that the
        /// target address was found.
        /// </summary>
        public bool FT232_WriteSingleHasExp(List<byte> address, List<byte> value, List<byte> level, List<byte> rwType,
            int currentLevel, List<byte> expansion, int GroupID)
        {
            List<byte> ByAddLv0_127 = new List<byte>();
            List<byte> ByAddLv128_255 = new List<byte>();
            List<byte> ByVallLv0_127 = new List<byte>();
            List<byte> ByValLv128_255 = new List<byte>();

            for (int EXPi = 0; EXPi <= address.Count - 1; EXPi++)
            {
                if (((level[EXPi] <= currentLevel) | (Globals.Instrument == 1)) & ((rwType[EXPi] & 0x02) == 0))
                {
                    if (expansion[EXPi] == 0) //Page 0
                    {
                        ByAddLv0_127.Add(address[EXPi]);
                        ByVallLv0_127.Add(value[EXPi]);
                    }
                    else //Page 1
                    {
                        ByAddLv128_255.Add(address[EXPi]);
                        ByValLv128_255.Add(value[EXPi]);
                    }
                }
            }
            byte _Ri2C = 0x00;
            if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID-1].I2CAddresses.ToArray()))
            {
                return false;
            }

            if (ByAddLv0_127.Count > 0)
            {
                for (int i = 0; i <= ByAddLv0_127.Count - 1; i++)
                {
                    FT232_WriteByte(_Ri2C, ByAddLv0_127[i], ByVallLv0_127[i]);
                }
            }


            if (ByAddLv128_255.Count > 0)
            {
                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                byte WorkByteBandEnAdd =0;

                FT232_ReadSingleByte(_Ri2C, Globals.Die.ByteBandAdd, ref WorkByteBandEnAdd);

                WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd | 0x01);

                FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);

                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID -1].I2CAddresses.ToArray());

                for (int i = 0; i <= ByAddLv128_255.Count - 1; i++)
                {
                    FT232_WriteByte(_Ri2C, ByAddLv128_255[i], ByValLv128_255[i]);
                }

                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd & 0xFE);

                FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);
            }

            return true;
        }

        /// <summary>
        /// Per-register non-paged write. The first register that is not acknowledged stops the
        /// method with false.
        /// </summary>
        public bool FT232_WriteSingleNotExp(List<byte> address, List<byte> value, List<byte> level, List<byte> rwType
,int currentLevel, int GroupID)
        {
            byte _Ri2C = 0x00;
            List<byte> ReAddress = new List<byte>();
            List<byte> ReVal = new List<byte>();
            for (int i = 0; i <= address.Count - 1; i++)
            {
                if (((level[i] <= currentLevel)) & ((rwType[i] & 0x02) == 0))
                {
                    ReAddress.Add(address[i]);
                    ReVal.Add(value[i]);
                }
            }
            if (ReAddress.Count > 0)
            {
                if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID-1].I2CAddresses.ToArray()))
                {
                    return false;
                }

                for (int i = 0; i <= ReAddress.Count - 1; i++)
                {
                    if (!FT232_WriteByte(_Ri2C, ReAddress[i], ReVal[i]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes every tile register by register while keeping the device's trim bits. A register
        /// with a non-zero ByteTrim is read, its trim bits are kept, and the other bits are filled
        /// from ByteValue before it is written. Any failed read or write stops the pass, and the
        /// progress bar counts single registers.
        /// </summary>
        public bool FT232_WritesAllFilter()
        {
            if (Globals.Die != null)
            {
                byte _Ri2C = 0x00;

                TileInstancesBLO TileInstance = Globals.Die.instances;

                int totalAddress = 0;
                byte Rvalue = 0x00;

                for (int ii = 0; ii <= TileInstance.count - 1; ii++)
                {
                    totalAddress = totalAddress + TileInstance.Item[ii].ByteAddress.Count;
                }

                Usbs.Pb1.Maximum = totalAddress;

                Usbs.Pb1.Value = 0;

                for (int ii = 0; ii <= TileInstance.count - 1; ii++)
                {
                    for (int ij = 0; ij <= TileInstance.Item[ii].ByteAddress.Count - 1; ij++)
                    {

                        Usbs.Pb1.Value++;
                        // Same write filter as the multi writers, except that bit 1 is tested on
                        // the tile's indexer value.
                        if (((TileInstance.Item[ii].ByteLevel[ij] <= Globals.ProductLevel) | (Globals.Instrument == 1)) & ((TileInstance.Item[ii][ij] & 0x02) == 0))
                        {
                            // Paged dies go through eReadByte1 and eWriteByte1, which detect the
                            // address on every call. Non-paged dies detect the tile's address
                            // again before each register.
                            if (Globals.Die.ByteBandAdd != 0xFF)
                            {
                                if (TileInstance.Item[ii].ByteTrim[ij] != 0)
                                {
                                    if (FT232_eReadByte1(TileInstance.Item[ii].ByteAddress[ij], ref Rvalue, TileInstance.Item[ii].ByteDeviceGroup[0].GroupID, TileInstance.Item[ii].expansion[ij]))
                                    {
                                        // Worked merge: a read of 0xC3 with trim 0xC0 and
                                        // ByteValue 0x15 gives 0xC3 & 0xC0 = 0xC0 and 0x15 & 0x3F
                                        // = 0x15, so 0xD5 is written.
                                        Rvalue = (byte)(Rvalue & TileInstance.Item[ii].ByteTrim[ij]);
                                        Rvalue = (byte)(Rvalue | (TileInstance.Item[ii].ByteValue[ij] & (TileInstance.Item[ii].ByteTrim[ij] ^ 0xFF)));
                                    }
                                    else
                                    {
                                        Usbs.Pb1.Value = totalAddress;
                                        Usbs.Pb1.Value = 0;
                                        return false;
                                    }
                                }
                                else
                                {
                                    Rvalue = TileInstance.Item[ii].ByteValue[ij];
                                }

                                if (!FT232_eWriteByte1(TileInstance.Item[ii].ByteAddress[ij], Rvalue, TileInstance.Item[ii].ByteDeviceGroup[0].GroupID, TileInstance.Item[ii].expansion[ij]))
                                {
                                    Usbs.Pb1.Value = totalAddress;
                                    Usbs.Pb1.Value = 0;
                                    return false;
                                }
                            }
                            else
                            {
                                if (TileInstance.Item[ii].tileDeviceGroup.I2CAddresses != null)
                                {
                                    if (!FT232_DetectI2c(ref _Ri2C, TileInstance.Item[ii].tileDeviceGroup.I2CAddresses.ToArray()))
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }

                                if (TileInstance.Item[ii].ByteTrim[ij] != 0)
                                {
                                    if (FT232_ReadSingleByte(_Ri2C, TileInstance.Item[ii].ByteAddress[ij], ref Rvalue))
                                    {
                                        Rvalue = (byte)(Rvalue & TileInstance.Item[ii].ByteTrim[ij]);
                                        Rvalue = (byte)(Rvalue | (TileInstance.Item[ii].ByteValue[ij] & (TileInstance.Item[ii].ByteTrim[ij] ^ 0xFF)));
                                    }
                                    else
                                    {
                                        Usbs.Pb1.Value = totalAddress;
                                        Usbs.Pb1.Value = 0;
                                        return false;
                                    }
                                }
                                else
                                {
                                    Rvalue = TileInstance.Item[ii].ByteValue[ij];
                                }

                                if (!FT232_WriteByte(_Ri2C, TileInstance.Item[ii].ByteAddress[ij], Rvalue))
                                {
                                    Usbs.Pb1.Value = totalAddress;
                                    Usbs.Pb1.Value = 0;
                                    return false;
                                }
                            }
                        }
                    }
                }

                Usbs.Pb1.Value = totalAddress;
                Usbs.Pb1.Value = 0;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Trim-preserving write limited to tiles whose group includes I2cAddr. For registers
        /// listed in bRegister, the first matching entry's Mark is added to the trim mask, so those
        /// bits also keep their device value.
        /// </summary>
        public bool FT232_WritesFilterFollowI2C(byte I2cAddr, List<BRegister> bRegister)
        {
            if (Globals.Die != null)
            {
                byte _Ri2C = 0x00;

                TileInstancesBLO TileInstance = Globals.Die.instances;

                for (int ii = 0; ii <= TileInstance.count - 1; ii++)
                {
                    if (!TileInstance.Item[ii].tileDeviceGroup.I2CAddresses.Contains(I2cAddr))
                    {
                        continue;
                    }

                    for (int ij = 0; ij <= TileInstance.Item[ii].ByteAddress.Count - 1; ij++)
                    {
                        byte _RtrimAdd = TileInstance.Item[ii].ByteTrim[ij];

                        for (int regTrim = 0; regTrim <= bRegister.Count - 1; regTrim++)
                        {
                            if (bRegister[regTrim].Address == TileInstance.Item[ii].ByteAddress[ij])
                            {
                                // Example: ByteTrim 0x0F plus Mark 0xF0 gives 0xFF, so every bit
                                // comes from the device and the register is written back with the
                                // value it already holds.
                                _RtrimAdd = (byte)(bRegister[regTrim].Mark | _RtrimAdd);
                                break;
                            }
                        }

                        byte Rvalue = 0x00;

                        if (((TileInstance.Item[ii].ByteLevel[ij] <= Globals.ProductLevel) | (Globals.Instrument == 1)) & ((TileInstance.Item[ii][ij] & 0x02) == 0))
                        {
                            if (Globals.Die.ByteBandAdd != 0xFF)
                            {
                                if (_RtrimAdd != 0)
                                {
                                    if (FT232_eReadByte1(TileInstance.Item[ii].ByteAddress[ij], ref Rvalue, TileInstance.Item[ii].ByteDeviceGroup[0].GroupID, TileInstance.Item[ii].expansion[ij]))
                                    {
                                        Rvalue = (byte)(Rvalue & _RtrimAdd);
                                        Rvalue = (byte)(Rvalue | (TileInstance.Item[ii].ByteValue[ij] & (_RtrimAdd ^ 0xFF)));
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    Rvalue = TileInstance.Item[ii].ByteValue[ij];
                                }

                                if (!FT232_eWriteByte1(TileInstance.Item[ii].ByteAddress[ij], Rvalue, TileInstance.Item[ii].ByteDeviceGroup[0].GroupID, TileInstance.Item[ii].expansion[ij]))
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                if (TileInstance.Item[ii].tileDeviceGroup.I2CAddresses != null)
                                {
                                    if (!FT232_DetectI2c(ref _Ri2C, TileInstance.Item[ii].tileDeviceGroup.I2CAddresses.ToArray()))
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }

                                if (_RtrimAdd != 0)
                                {
                                    if (FT232_ReadSingleByte(_Ri2C, TileInstance.Item[ii].ByteAddress[ij], ref Rvalue))
                                    {
                                        Rvalue = (byte)(Rvalue & _RtrimAdd);
                                        Rvalue = (byte)(Rvalue | (TileInstance.Item[ii].ByteValue[ij] & (_RtrimAdd ^ 0xFF)));
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    Rvalue = TileInstance.Item[ii].ByteValue[ij];
                                }

                                if (!FT232_WriteByte(_Ri2C, TileInstance.Item[ii].ByteAddress[ij], Rvalue))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Write counterpart of FT232_eReadByte1, with the same page-1 switch. On page 1 the result
        /// reflects only the final page-register write.
        /// </summary>
        public bool FT232_eWriteByte1(byte Raddress, byte Rvalue, int GroupID, byte Rexpansion)
        {
            byte _Ri2C = 0x00;
            if (!FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID-1].I2CAddresses.ToArray()))
            {
                return false;
            }

            if (Rexpansion == 0) //Page 0
            {
                return FT232_WriteByte(_Ri2C, Raddress, Rvalue);
            }
            else //Page 1
            {
                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                byte WorkByteBandEnAdd = 0;

                FT232_ReadSingleByte(_Ri2C, Globals.Die.ByteBandAdd, ref WorkByteBandEnAdd);

                WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd | 0x01);

                FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);

                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[GroupID-1].I2CAddresses.ToArray());

                FT232_WriteByte(_Ri2C, Raddress, Rvalue);

                FT232_DetectI2c(ref _Ri2C, Globals.Die.DeviceGroups[0].I2CAddresses.ToArray());

                WorkByteBandEnAdd = (byte)(WorkByteBandEnAdd & 0xFE);

                return FT232_WriteByte(_Ri2C, Globals.Die.ByteBandAdd, WorkByteBandEnAdd);
            }
        }

        /// <summary>
        /// Trim-preserving write of the current tile. The address is detected once for the
        /// non-paged path, while the paged path detects again inside each eReadByte1 and
        /// eWriteByte1. Entries above ProductLevel or with indexer bit 1 set are skipped. A failed
        /// read or write returns false, and exceptions are turned into false.
        /// </summary>
        public bool FT232_WritesCurrentFilter()
        {
            try
            {
                byte _Ri2C = 0x00;

                if (FT232_DetectI2CCurrent(ref _Ri2C))
                {
                    if (Globals.TileInstanceCurrent != null)
                    {
                        TileInstanceBLO TileInstance = Globals.TileInstanceCurrent;

                        Usbs.Pb1.Maximum = TileInstance.ByteAddress.Count;
                        Usbs.Pb1.Value = 0;

                        for (int ii = 0; ii <= TileInstance.ByteAddress.Count - 1; ii++)
                        {
                            Usbs.Pb1.Value = ii;

                            if ((TileInstance.ByteLevel[ii] <= Globals.ProductLevel) & ((TileInstance[ii] & 0x02) == 0))
                            {
                                byte Rvalue = 0;
                                if (TileInstance.ByteTrim[ii] != 0)
                                {                                                        
                                    if (Globals.Die.ByteBandAdd != 0xFF)
                                    {
                                        if (FT232_eReadByte1(TileInstance.ByteAddress[ii], ref Rvalue, TileInstance.ByteDeviceGroup[0].GroupID, TileInstance.expansion[ii]))
                                        {
                                            Rvalue = (byte)(TileInstance.ByteTrim[ii] & Rvalue);
                                            Byte tempi = (byte)(TileInstance.ByteValue[ii] & (TileInstance.ByteTrim[ii] ^ 0xFF));
                                            Rvalue = (byte)(tempi | Rvalue);

                                            if (!FT232_eWriteByte1(TileInstance.ByteAddress[ii], Rvalue, TileInstance.ByteDeviceGroup[0].GroupID, TileInstance.expansion[ii]))
                                            {
                                                Usbs.Pb1.Value = TileInstance.ByteAddress.Count;
                                                Usbs.Pb1.Value = 0;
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
                                        if (FT232_ReadSingleByte(_Ri2C, TileInstance.ByteAddress[ii], ref Rvalue))
                                        {
                                            Rvalue = (byte)(TileInstance.ByteTrim[ii] & Rvalue);
                                            Byte tempi = (byte)(TileInstance.ByteValue[ii] & (TileInstance.ByteTrim[ii] ^ 0xFF));
                                            Rvalue = (byte)(tempi | Rvalue);
                                            if (!FT232_WriteByte(_Ri2C, TileInstance.ByteAddress[ii], Rvalue))
                                            {
                                                Usbs.Pb1.Value = TileInstance.ByteAddress.Count;
                                                Usbs.Pb1.Value = 0;
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    if (Globals.Die.ByteBandAdd != 0xFF)
                                    {
                                        if(!FT232_eWriteByte1(TileInstance.ByteAddress[ii], TileInstance.ByteValue[ii], TileInstance.ByteDeviceGroup[0].GroupID, TileInstance.expansion[ii]))
                                        {
                                            Usbs.Pb1.Value = TileInstance.ByteAddress.Count;
                                            Usbs.Pb1.Value = 0;
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        if(!FT232_WriteByte(_Ri2C, TileInstance.ByteAddress[ii], TileInstance.ByteValue[ii]))
                                        {
                                            Usbs.Pb1.Value = TileInstance.ByteAddress.Count;
                                            Usbs.Pb1.Value = 0;
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        Usbs.Pb1.Value = TileInstance.ByteAddress.Count;
                        Usbs.Pb1.Value = 0;

                        TileInstance = null;
                    }

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Public entry point that calls the per-register version.
        /// </summary>
        public bool FT232_WritesCurrent()
        {
            return FT232_WritesCurrentSlow();
        }

        /// <summary>
        /// Writes the current tile in multi-byte runs. Returns false when there is no current tile.
        /// </summary>
        public bool FT232_WritesCurrentQuick()
        {
            try
            {
                if (Globals.TileInstanceCurrent != null)
                {
                    TileInstanceBLO TileInstance = Globals.TileInstanceCurrent;

                    if (Globals.Die.ByteBandAdd != 0xFF)
                    {
                        return FT232_WriteMultiHasExp(TileInstance.ByteAddress, TileInstance.ByteValue, TileInstance.ByteLevel,
                            TileInstance._RWType, Globals.ProductLevel, TileInstance.expansion, TileInstance.ByteDeviceGroup[0].GroupID);
                    }
                    else
                    {
                        return FT232_WriteMultiNotExp(TileInstance.ByteAddress, TileInstance.ByteValue, TileInstance.ByteLevel,
                            TileInstance._RWType, Globals.ProductLevel,TileInstance.ByteDeviceGroup[0].GroupID);
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Per-register write of the current tile, paged or not depending on ByteBandAdd.
        /// </summary>
        public bool FT232_WritesCurrentSlow()
        {
            try
            {
                if (Globals.TileInstanceCurrent != null)
                {
                    TileInstanceBLO TileInstance = Globals.TileInstanceCurrent;

                    if (Globals.Die.ByteBandAdd != 0xFF)
                    {
                        return FT232_WriteSingleHasExp(TileInstance.ByteAddress, TileInstance.ByteValue, TileInstance.ByteLevel,
                            TileInstance._RWType, Globals.ProductLevel, TileInstance.expansion, TileInstance.ByteDeviceGroup[0].GroupID);
                    }
                    else
                    {
                        return FT232_WriteSingleNotExp(TileInstance.ByteAddress, TileInstance.ByteValue, TileInstance.ByteLevel,
                            TileInstance._RWType, Globals.ProductLevel,TileInstance.ByteDeviceGroup[0].GroupID);
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion


        #region MPSSE
        /// <summary>
        /// Puts the  FT232H's I2C engine into a state ready to send an I2C START bit.
        /// </summary>
        private void FT232H_I2C_SetStart_ToBuffer()
        {
            // Each level is sent as six identical pin commands, and repeating the command
            // stretches how long the level is held. The order is idle bus, SDA falling while SCL
            // is high (the START condition), both low, and finally SDA released high with SCL low,
            // ready for the first data bit.
            Byte I2C_GPIOL0_Data = 0;
            Byte I2C_GPIOL0_Direction = 0;

            // Bits 3–7 come from the shadow fields so other ADBUS outputs keep their levels.
            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAhi_SCLhi | (GPIO_Low_Dat & 0xF8));     //SDA-SCL High
            I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output

            for (Byte i = 0; i <= 5; i++)
            {
                MPSSEbuffer.Add(0x80);
                MPSSEbuffer.Add(I2C_GPIOL0_Data);
                MPSSEbuffer.Add(I2C_GPIOL0_Direction);
            }

            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAlo_SCLhi | (GPIO_Low_Dat & 0xF8));     //SDA Low-SCL High
            for (Byte i = 0; i <= 5; i++)
            {
                MPSSEbuffer.Add(0x80);
                MPSSEbuffer.Add(I2C_GPIOL0_Data);  //GPIOL0_Data
                MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //GPIOL0_Data
            }

            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAlo_SCLlo | (GPIO_Low_Dat & 0xF8));     //SDA-SCL Low
            for (Byte i = 0; i <= 5; i++)
            {
                MPSSEbuffer.Add(0x80);
                MPSSEbuffer.Add(I2C_GPIOL0_Data);  //GPIOL0_Data
                MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //GPIOL0_Data
            }

            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAhi_SCLlo | (GPIO_Low_Dat & 0xF8));     //SDA High-SCL Low
            MPSSEbuffer.Add(0x80);
            MPSSEbuffer.Add(I2C_GPIOL0_Data);  //GPIOL0_Data
            MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //GPIOL0_Data
        }

        /// <summary>
        /// Puts the FT232H's I2C engine into a state ready to send an I2C STOP bit.
        /// </summary>
        private void FT232H_I2C_SetStop_ToBuffer()
        {

            Byte i = 0;
            Byte I2C_GPIOL0_Data = 0;
            Byte I2C_GPIOL0_Direction = 0;

            // Six commands per level: both low, then SCL raised with SDA low, then SDA raised
            // while SCL is high. That last step is the STOP condition and leaves the bus idle.
            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAlo_SCLlo | (GPIO_Low_Dat & 0xF8));     //SDA-SCL Low
            I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output
            for (i = 0; i <= 5; i++)
            {
                MPSSEbuffer.Add(0x80);
                MPSSEbuffer.Add(I2C_GPIOL0_Data);  //GPIOL0_Data
                MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //GPIOL0_Data
            }

            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAlo_SCLhi | (GPIO_Low_Dat & 0xF8));     //SDA Low-SCL High
            I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output
            for (i = 0; i <= 5; i++)
            {
                MPSSEbuffer.Add(0x80);
                MPSSEbuffer.Add(I2C_GPIOL0_Data);  //GPIOL0_Data
                MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //GPIOL0_Data
            }

            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAhi_SCLhi | (GPIO_Low_Dat & 0xF8));     //SDA-SCL High
            I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output
            for (i = 0; i <= 5; i++)
            {
                MPSSEbuffer.Add(0x80);
                MPSSEbuffer.Add(I2C_GPIOL0_Data);  //GPIOL0_Data
                MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //GPIOL0_Data
            }
        }

        /// <summary>
        /// Sends the 7-bit device address followed by the Read/nWrite bit to the I2C bus.
        /// </summary>
        /// <param name="Address">The 7-bit device address.  This method inserts the read/nWrite bit.</param>
        /// <param name="Read">If true, the next I2C data transaction on the bus will be a read.</param>
        private void FT232H_I2C_SendDeviceAddr_ToBuffer(Byte Address, Boolean Read)
        {

            Byte I2C_GPIOL0_Data = 0;
            Byte I2C_GPIOL0_Direction = 0;

            //Clock the device address out
            Address = (byte)(Address << 1);
            // Callers pass the 7-bit address. Shifting left and setting bit 0 for a read gives the
            // byte on the wire: 0x70 becomes 0xE0 for a write and 0xE1 for a read.
            if (Read == true) { Address = (byte)(Address | 0x01); }

            MPSSEbuffer.Add(0x11);
            MPSSEbuffer.Add(0x00);
            MPSSEbuffer.Add(0x00);
            MPSSEbuffer.Add(Address);

            // After the byte, SDA is set high with SCL low so the device can pull SDA low for its
            // ACK.
            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAhi_SCLlo | (GPIO_Low_Dat & 0xF8));     //SDA high, SCL Low
            I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output
            MPSSEbuffer.Add(0x80); //Set the I2C_GPIOL0 value
            MPSSEbuffer.Add(I2C_GPIOL0_Data);  //I2C_GPIOL0_Data
            MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //I2C_GPIOL0_Data

            // Clocking one bit in produces one reply byte, so every address or data byte sent adds
            // one byte to the reply that the callers count.
            MPSSEbuffer.Add(0x22);	//clock in ACK bit
            MPSSEbuffer.Add(0x00);	//length of 1 bit
        }

        /// <summary>
        /// Appends TimeUs copies of a pin command that holds SDA high and SCL low, which acts as a
        /// delay whose length is the number of commands. Each copy adds three bytes, and zero or a
        /// negative value appends nothing.
        /// </summary>
        private void FT232H_I2C_SDAhighSCLlow(int TimeUs)
        {
            Byte I2C_GPIOL0_Data = 0;
            Byte I2C_GPIOL0_Direction = 0;
            int i = 0;

            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAhi_SCLlo | (GPIO_Low_Dat & 0xF8));     //SDA high, SCL Low
            I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output
            for (i = 0; i <= TimeUs - 1; i++)
            {
                MPSSEbuffer.Add(0x80);
                MPSSEbuffer.Add(I2C_GPIOL0_Data);  //GPIOL0_Data
                MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //GPIOL0_Data
            }
        }

        /// <summary>
        /// Sends a byte out on the I2C bus.
        /// </summary>
        /// <param name="ByteSend">The byte to send.</param>
        private void FT232H_I2C_SendByte_ToBuffer(Byte ByteSend)
        {
            // Same framing as the address byte: one byte out, SDA released, one ACK bit in.
            Byte I2C_GPIOL0_Data = 0;
            Byte I2C_GPIOL0_Direction = 0;

            MPSSEbuffer.Add(0x11);		//clock data byte out on -ve Clock Edge MSB first.
            MPSSEbuffer.Add(0x00);		//Data length of 0x0000 means 1 byte data
            MPSSEbuffer.Add(0x00);
            MPSSEbuffer.Add(ByteSend);

            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAhi_SCLlo | (GPIO_Low_Dat & 0xF8));     //SDA high, SCL Low
            I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output
            MPSSEbuffer.Add(0x80); //Set the I2C_GPIOL0 value
            MPSSEbuffer.Add(I2C_GPIOL0_Data);  //I2C_GPIOL0_Data
            MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //I2C_GPIOL0_Data

            MPSSEbuffer.Add(0x22);		//clock in ACK bit
            MPSSEbuffer.Add(0x00);		//length of 1 bit
        }

        /// <summary>
        /// Sends the command to read the next byte from the I2C bus.  This method does
        /// NOT send a start bit or a device address.
        /// </summary>
        /// <param name="ACK">If true, the FT232H responds with an ACK in response to data being read from the I2C device.  If 
        /// false, the FT232H responds with a NACK to data being read from the device.</param>
        public void FT232H_I2C_ReadByteCmd_ToBuffer(Boolean ACK)
        {
            // A data byte is clocked in, then one bit is clocked out as the master's answer. 0x00
            // drives SDA low (ACK) and 0xFF leaves it high (NACK), because a one-bit MSB-first
            // transfer uses only the top bit. Each call adds one reply byte, the data. Unlike the
            // other builders this one is public.
            Byte I2C_GPIOL0_Data = 0;
            Byte I2C_GPIOL0_Direction = 0;

            MPSSEbuffer.Add(0x20);		//clock data byte IN on +ve Clock Edge MSB first
            MPSSEbuffer.Add(0x00);		//Data length of 0x0000 means 1 byte data
            MPSSEbuffer.Add(0x00);

            MPSSEbuffer.Add(0x13);		//clock data out on -ve Clock edge MSB first
            MPSSEbuffer.Add(0x00);		//length of 1 bit
            if (ACK == true)
            {
                MPSSEbuffer.Add(0x00);	//sends an ACK back
            }
            else
            {
                MPSSEbuffer.Add(0xFF);  //Sends a NACK back
            }

            I2C_GPIOL0_Data = (byte)(I2C_Data_SDAhi_SCLlo | (GPIO_Low_Dat & 0xF8));     //SDA high, SCL Low
            I2C_GPIOL0_Direction = (byte)(I2C_Dir_SDAout_SCLout | (GPIO_Low_Dir & 0xF8));	//SDA-SCL-as output
            MPSSEbuffer.Add(0x80); //Set the I2C_GPIOL0 value
            MPSSEbuffer.Add(I2C_GPIOL0_Data);  //I2C_GPIOL0_Data
            MPSSEbuffer.Add(I2C_GPIOL0_Direction);  //I2C_GPIOL0_Data

        }

        /// <summary>
        /// Clears any queued up incoming data from the driver.
        /// </summary>
        /// <returns>True mean function successfull.</returns>
        private Boolean FlushBuffer()
        {
            // Drains whatever the driver holds into InputBuffer and discards it, so the next
            // receive holds only new replies.
            FT232_Status = myFt232Device.GetRxBytesAvailable(ref BytesAvailable);
            if (FT232_Status != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            if (BytesAvailable > 0)
            {
                FT232_Status = myFt232Device.Read(InputBuffer, BytesAvailable, ref NumBytesRead);
                if (FT232_Status != FTDI.FT_STATUS.FT_OK)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads at least BytesToRead bytes from the device into InputBuffer2.
        /// </summary>
        /// <returns>True mean function successfull.</returns>
        private Boolean Receive_Data(uint BytesToRead)
        {
            // Each pass asks how many bytes are available, reads them all and appends them to
            // InputBuffer2 from index 0. The loop ends once at least BytesToRead bytes have
            // arrived or after 5000 passes, so it can return more bytes than asked for. A read
            // that delivers fewer bytes than reported fails at once.
            uint ReadTimeoutCount = 0;
            const uint MaxReadTimeout = 5000;
            bool Tout = false;
            uint TempBytesAvailable = 0;
            uint TempBytesRead = 0;
            uint TempInputBufferIndex = 0;
            uint TempBytesReadNow = 0;
            uint i;

            while ((TempBytesRead < BytesToRead) & (Tout == false))
            {
                FT232_Status = myFt232Device.GetRxBytesAvailable(ref TempBytesAvailable);
                if ((TempBytesAvailable > 0) && (FT232_Status == FTDI.FT_STATUS.FT_OK))
                {

                    FT232_Status = myFt232Device.Read(InputBuffer, TempBytesAvailable, ref TempBytesReadNow);

                    if ((TempBytesAvailable == TempBytesReadNow) && (FT232_Status == FTDI.FT_STATUS.FT_OK))
                    {
                        for (i = 0; i < TempBytesReadNow; i++)
                        {

                            //read the device's input buffers contents and append them to the main input buffer
                            InputBuffer2[TempInputBufferIndex] = InputBuffer[i];

                            TempInputBufferIndex += 1;
                        }

                        TempBytesRead += TempBytesReadNow;
                    }
                    else
                    {
                        return false;
                    }

                } //bytesavailable > 0 and function success = ok

                // Every pass counts, so a device that never answers ends the wait.
                ReadTimeoutCount += 1;
                if (ReadTimeoutCount == MaxReadTimeout)
                {
                    Tout = true;
                } //readtimeout greater than max read timeout
                else
                {
                    // Sleep(0) gives up the rest of the time slice between polls without a fixed
                    // delay, so 5000 passes take a variable amount of time.
                    Thread.Sleep(0);
                }

            } //while Readdelbytes < bytestoread and not tout

            // NumBytesRead records the total even when the wait timed out.
            NumBytesRead = TempBytesRead;
            //update global data bytes read counter
            if (Tout == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the contents of the MPSSEbuffer (user inputted buffer) to the device.
        /// </summary>
        /// <param name="BytesToSend">The number of bytes to send from the MPSSEbuffer.</param>
        /// <returns>True mean function successfull.</returns>
        private Boolean Send_Data(uint BytesToSend)
        {
            // Callers pass MPSSEbuffer.Count, so every queued command goes out in one driver
            // write.
            NumBytesToSend = BytesToSend;	//Sets the data length for the engine

            FT232_Status = myFt232Device.Write(MPSSEbuffer.ToArray(), NumBytesToSend, ref NumBytesSent);

            if ((NumBytesSent != NumBytesToSend) || (FT232_Status != FTDI.FT_STATUS.FT_OK))
                return false;

            return true;
        }
        #endregion

        #region GPIO
        /// <summary>
        /// Sets all eight ADBUS pins at once: 0x80 takes the value byte, then the direction byte.
        /// GPIO_Low_Dat is not updated here, so later I2C commands still use the shadow value.
        /// </summary>
        public void FT232_SetGPIOValuesLow(byte ADbusDir, byte ADbusVal)
        {
            MPSSEbuffer = new List<byte>() { 0x80, Convert.ToByte(ADbusVal),  Convert.ToByte(ADbusDir)};
            Send_Data((UInt32)MPSSEbuffer.Count);
        }

        /// <summary>
        /// 0x81 reads the ADBUS pin levels and 0x87 sends the answer at once, so the byte lands in
        /// InputBuffer2[0]. If the send fails, InputBuffer2 keeps its previous content.
        /// </summary>
        public void FT232_GetGPIOValuesLow()
        {
            MPSSEbuffer = new List<byte>() { 0x81, 0x87 };
            I2C_Status = Send_Data((UInt32)MPSSEbuffer.Count);
            if (!I2C_Status) { return; }

            Receive_Data(1);
        }

        /// <summary>
        /// 0x82 sets the ACBUS pins, value byte first and direction byte second.
        /// </summary>
        public void FT232_SetGPIOValuesHigh(byte ACbusDir, byte ACbusVal)
        {
            MPSSEbuffer = new List<byte>() { 0x82, Convert.ToByte(ACbusVal), Convert.ToByte(ACbusDir) };
            Send_Data((UInt32)MPSSEbuffer.Count);
        }

        /// <summary>
        /// 0x83 reads the ACBUS pin levels into InputBuffer2[0].
        /// </summary>
        public void FT232_GetGPIOValuesHigh()
        {
            MPSSEbuffer = new List<byte>() { 0x83, 0x87 };
            I2C_Status = Send_Data((UInt32)MPSSEbuffer.Count);
            if (!I2C_Status) { return; }

            Receive_Data(1);
        }

        /// <summary>
        /// ADBUS indexer. The getter reads one pin, masking ADPIN to 0–7. The setter does a
        /// read-modify-write of one pin and stores the result in GPIO_Low_Dat, so I2C commands keep
        /// that pin's level.
        /// </summary>
        [IndexerName("ADBUS")]
        public bool this[int ADPIN]
        {
            get
            {
                FT232_GetGPIOValuesLow();
                byte data = InputBuffer2[0];
                // Example: pins 0x13 with ADPIN 4 give (0x13 >> 4) & 1 = 1, so the result is true.
                data = (byte)((data >> (ADPIN&7)) & 0x01);
                if (data > 0) { return true; }
                else { return false; }

            }
            set 
            {
                int tempValue = value ? 1 : 0;
                FT232_GetGPIOValuesLow();

                byte tempGPIO_Low_Dat = InputBuffer2[0];
                
                // Example: pins read as 0x03, ADPIN 4 and value true give 0x03 & 0xEF | 0x10 =
                // 0x13.
                GPIO_Low_Dat = (byte)(Convert.ToInt32(tempGPIO_Low_Dat) & ((1 << ADPIN) ^ 0xFF) | ((tempValue & 1) << ADPIN));
                byte tempGPIO_Low_Dir = 0xFF & 251; //PIN:0,1,3,4,5,6,7 out PIN 2(ADC) in
                FT232_SetGPIOValuesLow(tempGPIO_Low_Dir, (byte)GPIO_Low_Dat);
            }
        }

        /// <summary>
        /// Reads one ACBUS pin in its own round trip.
        /// </summary>
        public bool get_ACBUS(int ACPIN)
        {
            FT232_GetGPIOValuesHigh();
            byte data = InputBuffer2[0];
            data = (byte)((data >> (ACPIN & 7)) & 0x01);
            if (data > 0) { return true; }
            else { return false; }
        }

        /// <summary>
        /// Read-modify-write of one ACBUS pin. Direction 0xF8 keeps AC0–AC2 as inputs (the adapter
        /// pins DongleDetection reads) and AC3–AC7 as outputs. Example: pins read as 0x0F with AC3
        /// set false give 0x0F &amp; 0xF7 = 0x07.
        /// </summary>
        public void set_ACBUS(int ACPIN, bool value)
        {
            int tempValue = value?1:0;
            FT232_GetGPIOValuesHigh();

            byte tempGPIO_Low_Dat = InputBuffer2[0];

            byte tempData = (byte)(Convert.ToInt32(tempGPIO_Low_Dat) & ((1 << ACPIN) ^ 0xFF)
                | ((tempValue & 1) << ACPIN));
            byte tempGPIO_Low_Dir = 0xFF & 248;
            FT232_SetGPIOValuesHigh(tempGPIO_Low_Dir, tempData);
        }

        /// <summary>
        /// True only when the driver reports FT_OK for the close.
        /// </summary>
        public bool FT232_Close() 
        {
            FT232_Status = myFt232Device.Close();

            if (FT232_Status == FTDI.FT_STATUS.FT_OK)
            { 
                return  true;            
            }

            return false;
        }

        /// <summary>
        /// 0x9E with mask 0x00 limits no pin to driving low, so AD0–AD2 drive both levels. These
        /// are the bytes FT232H_Init sends when FT232_EnableIntenalPU is non-zero.
        /// </summary>
        public void Enable_InternalPullUp()
        {
            MPSSEbuffer = new List<byte>() { 0x9E, 0x00, 0x00 };
            I2C_Status = Send_Data((UInt32)MPSSEbuffer.Count);
        }

        /// <summary>
        /// 0x9E with mask 0x07 makes AD0–AD2 drive only low and float high, which matches the init
        /// when the setting is 0.
        /// </summary>
        public void Disable_InternalPullUp()
        {
            MPSSEbuffer = new List<byte>() { 0x9E, 0x07, 0x00};
            I2C_Status = Send_Data((UInt32)MPSSEbuffer.Count);
        }

        /// <summary>
        /// Appends to the current buffer without sending. The caller must start a fresh MPSSEbuffer
        /// and send it afterwards, as the toggle and pulse methods do.
        /// </summary>
        public void FT232_SetGPIOValuesHighWithoutSendCmd(byte ACbusDir, byte ACbusVal)
        {
            MPSSEbuffer.Add(0x82);
            MPSSEbuffer.Add(Convert.ToByte(ACbusVal));
            MPSSEbuffer.Add(Convert.ToByte(ACbusDir));
        }

        public void FT232_SetGPIOValuesLowWithoutSendCmd(byte ADbusDir, byte ADbusVal)
        {
            MPSSEbuffer.Add(0x80);
            MPSSEbuffer.Add(Convert.ToByte(ADbusVal));
            MPSSEbuffer.Add(Convert.ToByte(ADbusDir));
        }

        /// <summary>
        /// Builds a timed waveform on one ACBUS pin from arr, laid out as [level, time, level,
        /// time, …], and sends it in one write. Each level is held by repeating its pin command
        /// time × 5 times, and only bit ACPIN of the state read at the start changes. Example: [1,
        /// 2, 0, 4] gives 10 commands with the pin high and 20 with it low, 90 bytes in all.
        /// </summary>
        public bool ACBUSToggleDelay(int[] arr , int ACPIN)
        {
            const int DelayFormulaMs = 5;
            
            FT232_GetGPIOValuesHigh();

            byte tempGPIO_High_Dat = InputBuffer2[0];
            byte GPIO_High_Dir = 0xFF & 248;
            MPSSEbuffer = new List<byte>();
            
            for (int i = 0; i <= (arr.Length) - 1; i++) //arr=[0,2,1,4,Connnect to one :ON 0:OFF] ex buffer = [b1 2*5*1 b0 4*5 b1]
            {
                if (i % 2 == 0)
                {
                    int data = arr[i];
                    byte tempData = (byte)(Convert.ToInt32(tempGPIO_High_Dat) & ((1 << ACPIN) ^ 0xFF) | ((data & 1) << ACPIN));
                    int DelayTime = 0;
                    try
                    {
                        // With an odd-length arr the last level has no time, so arr[i + 1] throws
                        // and the catch appends that level once.
                        DelayTime = arr[i + 1] * DelayFormulaMs;
                        for (int iDelay = 0; iDelay <= DelayTime - 1; iDelay++)
                        {
                            FT232_SetGPIOValuesHighWithoutSendCmd(GPIO_High_Dir, tempData);
                        }
                    }
                    catch (Exception ex)
                    {
                        FT232_SetGPIOValuesHighWithoutSendCmd(GPIO_High_Dir, tempData);
                    }
                }
            }

            return Send_Data((UInt32)MPSSEbuffer.Count);
        }

        /// <summary>
        /// ADBUS version of ACBUSToggleDelay, with AD2 kept as an input. The last level written
        /// stays in GPIO_Low_Dat, so later I2C commands keep it.
        /// </summary>
        public bool ADBUSToggleDelay(int[] arr, int ADPIN)
        {
            const int DelayFormulaMs = 5;

            FT232_GetGPIOValuesLow();

            byte tempGPIO_Low_Dat = InputBuffer2[0];
            byte GPIO_Low_Dir = 251; //PIN:0,1,3,4,5,6,7 out PIN 2(ADC) in

            MPSSEbuffer = new List<byte>();

            for (int i = 0; i <= (arr.Length) - 1; i++) //arr=[0,2,1,4,Connnect to one :ON 0:OFF] ex buffer = [b1 2*5*1 b0 4*5 b1]
            {
                if (i % 2 == 0)
                {
                    int data = arr[i];
                    GPIO_Low_Dat = (byte)(Convert.ToInt32(tempGPIO_Low_Dat) & ((1 << ADPIN) ^0xFF) | ((data & 1) << ADPIN));
                    
                    int DelayTime = 0;
                    try
                    {
                        DelayTime = arr[i + 1] * DelayFormulaMs;
                        for (int iDelay = 0; iDelay <= DelayTime - 1; iDelay++)
                        {
                            FT232_SetGPIOValuesLowWithoutSendCmd(GPIO_Low_Dir, (byte)GPIO_Low_Dat);
                        }
                    }
                    catch (Exception ex)
                    {
                        FT232_SetGPIOValuesLowWithoutSendCmd(GPIO_Low_Dir, (byte)GPIO_Low_Dat);
                    }
                }
            }

            return Send_Data((UInt32)MPSSEbuffer.Count);
        }

        /// <summary>
        /// Repeats a two-step pulse. arr must be [level1, time1, level2, time2, repeat], and any
        /// other length returns false without touching the device. Example: [1, 2, 0, 2, 3] gives
        /// three rounds of 10 high and 10 low commands, 60 commands in all.
        /// </summary>
        public bool ADBUSPulseDelay(int[] arr, int ADPIN)
        {
            if (arr.Length != 5)
            {
                return false;
            }
            
            const int DelayFormulaMs = 5;

            FT232_GetGPIOValuesLow();
            byte tempGPIO_Low_Dat = InputBuffer2[0];
            byte GPIO_Low_Dir = 251; //PIN:0,1,3,4,5,6,7 out PIN 2(ADC) in

            MPSSEbuffer = new List<byte>();

            int Repeat = arr[arr.Length - 1];

            for (int r = 0; r <= Repeat - 1; r++)
            {
                // i runs from 0 to 2, so the even indices 0 and 2 select the two level/time pairs
                // and the repeat count is never used as a level.
                for (int i = 0; i <= (arr.Length-2) - 1; i++) //arr=[0,2,1,4,Connnect to one :ON 0:OFF] ex buffer = [b1 2*5*1 b0 4*5 b1]
                {
                    if (i%2 == 0)
                    {
                        int data = arr[i];
                        GPIO_Low_Dat = (byte)(Convert.ToInt32(tempGPIO_Low_Dat) & ((1 << ADPIN) ^ 0xFF) | ((data & 1) << ADPIN));
                        int DelayTime = arr[i + 1] * DelayFormulaMs;
                        for (int iDelay = 0; iDelay <= DelayTime - 1; iDelay++)
                        {
                            FT232_SetGPIOValuesLowWithoutSendCmd(GPIO_Low_Dir, (byte)GPIO_Low_Dat);
                        }
                    }
                }
            }
            return Send_Data((UInt32)MPSSEbuffer.Count);
        }

        /// <summary>
        /// ACBUS version of ADBUSPulseDelay, with the same five-element layout.
        /// </summary>
        public bool ACBUSPulseDelay(int[] arr, int ACPIN)
        {
            if (arr.Length != 5)
            {
                return false;
            }
            
            int DelayFormulaMs = 5;

            FT232_GetGPIOValuesHigh();

            byte tempGPIO_High_Dat = InputBuffer2[0];
            byte GPIO_High_Dir = 0xFF & 248;

            MPSSEbuffer = new List<byte>();
            int Repeat = arr[arr.Length - 1];
            for (int r = 0; r <= Repeat - 1; r++)
            {
                for (int i = 0; i <= (arr.Length - 2) - 1; i++) //arr=[0,2,1,4,Connnect to one :ON 0:OFF] ex buffer = [b1 2*5*1 b0 4*5 b1]
                {
                    if (i % 2 == 0)
                    {
                        int data = arr[i];
                        byte tempData = (byte)(Convert.ToInt32(tempGPIO_High_Dat) & ((1 << ACPIN) ^ 0xFF) | ((data & 1) << ACPIN));
                        int DelayTime = arr[i + 1] * DelayFormulaMs;
                        for (int iDelay = 0; iDelay <= DelayTime - 1; iDelay++)
                        {
                            FT232_SetGPIOValuesHighWithoutSendCmd(GPIO_High_Dir, tempData);
                        }
                    }
                }
            }

            return Send_Data((UInt32)MPSSEbuffer.Count);
        }

        /// <summary>
        /// Runs a script of triples [pin, level, time] as one buffered waveform. Pin names ad4–ad7
        /// and ac5–ac7, in any case, change one bit of the running low or high state. The time,
        /// multiplied by 5 and rounded, is filled with SDA-high/SCL-low hold commands. Returns the
        /// boxed result of the final send.
        /// </summary>
        public Object GPIODelay(String [] arr)
        {
            int PIN = 0;
            int TIME = 2;
            int DelayFormulaMs = 5;

            FT232_GetGPIOValuesHigh();
            byte tempHighData = InputBuffer2[0];

            FT232_GetGPIOValuesLow();
            byte tempLowData = InputBuffer2[0];

            byte tempGPIO_High_Dat = tempHighData;
            byte tempGPIO_LOW_Dat = tempLowData;

            byte GPIO_High_Dir = 0xFF & 248;
            byte GPIO_Low_Dir = 251;
            int data;



            MPSSEbuffer = new List<byte>();
            for (int i = 0; i <= (arr.Length) - 1; i++) //arr=[0,2,1,4,Connnect to one :ON 0:OFF] ex buffer = [b1 2*5*1 b0 4*5 b1]
            {
                // With PIN 0 and TIME 2, index i % 3 == 0 holds a pin name whose level is read
                // from i + 1, and i % 3 == 2 holds the hold time. The middle element is never
                // visited on its own, and an unknown name appends nothing.
                if (i % 3 == PIN)
                {
                    data = Conversions.ToInteger(arr[i + 1]);
                    switch (((String)arr[i]).ToLower())
                    {
                        case "ad4" :
                            // Each mask clears one bit: 239 clears bit 4, 223 bit 5, 191 bit 6 and
                            // 127 bit 7. The running state is carried on to the next triple, so
                            // earlier changes persist.
                            GPIO_Low_Dat = (byte)(Convert.ToInt32(tempGPIO_LOW_Dat) & 239 | ((data & 1) << 4));
                            FT232_SetGPIOValuesLowWithoutSendCmd(GPIO_Low_Dir, (byte)GPIO_Low_Dat);
                            tempGPIO_LOW_Dat = (byte)GPIO_Low_Dat;
                            break;
                        case "ad5":
                            GPIO_Low_Dat = (byte)(Convert.ToInt32(tempGPIO_LOW_Dat) & 223 | ((data & 1) << 5));
                            FT232_SetGPIOValuesLowWithoutSendCmd(GPIO_Low_Dir, (byte)GPIO_Low_Dat);
                            tempGPIO_LOW_Dat = (byte)GPIO_Low_Dat;
                            break;
                        case "ad6":
                            GPIO_Low_Dat = (byte)(Convert.ToInt32(tempGPIO_LOW_Dat) & 191 | ((data & 1) << 6));
                            FT232_SetGPIOValuesLowWithoutSendCmd(GPIO_Low_Dir, (byte)GPIO_Low_Dat);
                            tempGPIO_LOW_Dat = (byte)GPIO_Low_Dat;
                            break; 
                        case "ad7":
                            GPIO_Low_Dat = (byte)(Convert.ToInt32(tempGPIO_LOW_Dat) & 127 | ((data & 1) << 7));
                            FT232_SetGPIOValuesLowWithoutSendCmd(GPIO_Low_Dir, (byte)GPIO_Low_Dat);
                            tempGPIO_LOW_Dat = (byte)GPIO_Low_Dat;
                            break;
                        case "ac5" :
                            byte tempAC5 = (byte)(Convert.ToInt32(tempGPIO_High_Dat) & 223 | ((data & 1) << 5));
                            FT232_SetGPIOValuesHighWithoutSendCmd(GPIO_High_Dir, tempAC5);
                            tempGPIO_High_Dat = tempAC5;
                            break;
                        case "ac6":
                            byte tempAC6 = (byte)(Convert.ToInt32(tempGPIO_High_Dat) & 191 | ((data & 1) << 6));
                            FT232_SetGPIOValuesHighWithoutSendCmd(GPIO_High_Dir, tempAC6);
                            tempGPIO_High_Dat = tempAC6;
                            break;
                        case "ac7":
                            byte tempAC7 = (byte)(Convert.ToInt32(tempGPIO_High_Dat) & 127 | ((data & 1) << 7));
                            FT232_SetGPIOValuesHighWithoutSendCmd(GPIO_High_Dir, tempAC7);
                            tempGPIO_High_Dat = tempAC7;
                            break;
                    }
                }
                else if (i % 3 == TIME)
                {
                    // Example: time "1.5" gives Math.Round(7.5) = 8 hold commands. The hold
                    // commands take bits 3–7 from GPIO_Low_Dat, so the AD levels set above persist
                    // during the hold, while AD0–AD1 are driven to SDA high and SCL low.
                    int DelayTime = (int)Math.Round(Conversions.ToDouble(arr[i]) * DelayFormulaMs);
                    FT232H_I2C_SDAhighSCLlow(DelayTime);
                }
            }

            Object ogj = Send_Data((UInt32)MPSSEbuffer.Count);
            return ogj;
        }
        #endregion
    }
}
