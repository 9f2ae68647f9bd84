/*
 * Tracks one USB device by vendor and product ID through a CyUSB device list, loads firmware into
 * it, and moves data over its bulk and control endpoints. The constructor hooks one handler to
 * both attach and remove events and then does a first lookup. From then on, each lookup result
 * goes into the Connected property: on a change to true, its setter selects alternate interface 1
 * and runs DownloadInitial, and only afterwards raises ChangeStatus. Firmware takes one path:
 * record strings, a string array or a file are parsed by Util into a Util.MaxFwSize byte buffer,
 * and LoadFwImageToRAM writes that buffer in chunks of up to 2048 bytes between ResetFX2(1) and
 * ResetFX2(0). The shared state is myDevice, which is null when no matching device is found; most
 * methods check it first and then return false, 0 or nothing. A few helpers instead look the
 * device up by name or by literal IDs into a local variable.
 */
using System;
using System.Collections;
using System.IO;
using CyUSB;

using System.Windows.Forms;
using System.Threading;

namespace GARVOVAN
{
    //this class uses the CYUSB class library
    //it is used to communicate with the USB device
    /// <summary>
    /// This class is used to communicate with the Cypress USB device (VendorID = 0x04B4/ 1204 ProductID = 0x6473/ 25715) and that updates the form once this device is connected to the PC
    /// </summary>
    public class CUSB
    {

        //decare an instance of the cyusb device
        public USBDeviceList usbDevices;
        /// <summary>
        /// Holds the current matching device, or null when none is found. The constructor and every
        /// CheckDongle call replace it. WriteToBulk, ReadBulk, LoadFwImageToRAM, Read, Write,
        /// reset(), ResetFX2, ResetFX and DownloadHex all test it for null before touching the
        /// device.
        /// </summary>
        private CyUSB.CyUSBDevice myDevice;
        //VID/PID used to connect to and communicate with the device
        private bool _Connected;
        /// <summary>
        /// This field and ProductID are public and writable. CheckDongle reads both again on every
        /// attach or remove event, so changing them after construction changes which device later
        /// lookups pick. LoadHexFileToExternalRAM does not read them; it repeats the same two
        /// values as literals.
        /// </summary>
        public int vendorID;
        /// <summary>
        /// Used together with vendorID as the key of the usbDevices[vendorID, ProductID] lookups in
        /// the constructor and CheckDongle.
        /// </summary>
        public int ProductID;


        //declare a delegate - used for communication with the form. (using events and delegates)
        //we can subscribe to this event in the form
        //we are also subscribing to the event to find out if the device got connected or disconnected
        public delegate void ChangeStatusEventHandler(bool status);
        /// <summary>
        /// Raised by the Connected setter only when the stored value actually changes, and only
        /// after any firmware download for that change has finished; the argument is the new value.
        /// The constructor's own change to true happens before any outside code holds a reference
        /// to subscribe, so a device already present at start-up is not announced through this
        /// event.
        /// </summary>
        public event ChangeStatusEventHandler ChangeStatus;


        /// <summary>
        /// This constructor is used to connect to the device based on its VendorID and ProductID.  It then downloads
        /// firmware to the device if the device has been connected to the PC.
        /// </summary>
        public CUSB()
        {
            // Starting from false makes the first successful lookup below a real change, so the
            // Connected setter runs its download path for a device that is already plugged in.
            _Connected = false;


            // Both IDs are assigned before the device list is built because the lookup a few steps
            // later reads them from these fields.
            vendorID = 0x04B4;
            ProductID = 0x6473;
            //register to the device events (when it gets plugged and unplugged from the PC)
            usbDevices = new USBDeviceList((byte)(CyConst.DEVICES_CYUSB | CyConst.DEVICES_MSC | CyConst.DEVICES_HID));
            // One handler serves both attach and remove events. It does not look at which device
            // changed; it simply searches the list for the target device again.
            usbDevices.DeviceAttached += new EventHandler(usbDevices_ChangeStatus);
            // Removal goes through the same recheck, so unplugging an unrelated device also leads
            // to a lookup, which leaves Connected unchanged if the target is still present.
            usbDevices.DeviceRemoved += new EventHandler(usbDevices_ChangeStatus);
            //get the device right at the beginning
            myDevice = (CyUSBDevice)(usbDevices[vendorID, ProductID]);
            // When the device is absent at start-up, Connected stays false and no firmware is sent
            // until an attach event makes CheckDongle find it.
            if (myDevice != null)
            {
                
                // This assignment runs DownloadHex synchronously inside the constructor.
                // Construction therefore waits for the whole firmware load, including the two 500
                // ms pauses in ResetFX2. ChangeStatus has no subscribers at this point.
                Connected = true;
               
            }

        }


        //gets called when the device gets connected or disconnected
        private void usbDevices_ChangeStatus(object sender, EventArgs e)
        {
            // Every attach or remove event, for any device the list watches, leads to a full
            // recheck of the target device.
            CheckDongle();
        }
        /// <summary>
        /// Looks the target up again, stores the result in myDevice and mirrors its presence into
        /// Connected. The setter ignores unchanged values, so repeated events for the same state
        /// neither download firmware again nor raise ChangeStatus again.
        /// </summary>
        private void CheckDongle()
        {
            //check if its connected
            if (usbDevices != null)
            {
                // myDevice is overwritten even when the device has gone. After a removal it
                // becomes null, and the transfer methods then return false or 0 instead of using a
                // stale device.
                myDevice = (CyUSBDevice)(usbDevices[vendorID, ProductID]);
                // A non-null result means the indexer found a device with both IDs; the cast keeps
                // it as a CyUSBDevice for the endpoint code below.
                if (myDevice != null)
                {
                    // A change from false to true here starts DownloadHex, which sends
                    // DownloadInitial's firmware to the newly attached device before
                    // ChangeStatus(true) reaches subscribers.
                    Connected = true;

                }
                else
                {
                    // Going to false runs no device code. Only ChangeStatus(false) is raised, and
                    // only if the stored value was true.
                    Connected = false;
                }
            }
            else
            {
                // Reached only when usbDevices is null. The constructor always assigns it, and
                // Dispose does not clear it.
                Connected = false;

            }

        }

        /// <summary>
        /// Sends the bytes as one bulk transfer on the first OUT endpoint whose Address is 2, with
        /// a 500 ms timeout. Because of params, callers may pass single bytes, as in
        /// WriteToBulk(0x01, 0x02), or a whole array. Returns false when there is no device or no
        /// such endpoint; otherwise returns the result of XferData.
        /// </summary>
        public bool WriteToBulk(params byte[] buff)
        {
            if (myDevice == null)
            {
                // With no device nothing is sent, and the caller cannot tell this case from a
                // failed transfer.
                return false;
            }
            // Endpoints are scanned in list order and the first match wins, so a later endpoint
            // with the same address and direction is never used.
            foreach (CyUSBEndPoint ep in this.myDevice.EndPoints)
            {
                // bIn false selects an endpoint that carries data from host to device; the address
                // test picks which one.
                if (!ep.bIn && ep.Address == 2)
                {
                    // Set on every call, so this transfer waits at most 500 ms whatever timeout
                    // other code left on the endpoint.
                    ep.TimeOut = 500;
                    // iRange starts at the full array length. XferData takes it by reference and
                    // may reduce it to the count actually sent.
                    int iRange = buff.Length;
                    // The byte count in iRange is not passed back to the caller.
                    return ep.XferData(ref buff, ref iRange, true);
                }
            }
            // Reached when EndPoints lists no OUT endpoint with Address 2; nothing is sent.
            return false;
        }
        /// <summary>
        /// Reads from the first IN endpoint whose Address is 136, asking for size bytes with a 500
        /// ms timeout. buff is replaced only after the device check. With no device, the caller's
        /// array is left as it was; with a device, it becomes a new zeroed array of size bytes,
        /// even if no endpoint matches.
        /// </summary>
        public bool ReadBulk(ref byte[] buff, int size)
        {
            if (myDevice == null)
            {
                // This early return leaves the caller's buff untouched, unlike the later failure
                // path.
                return false;
            }
            // Any array the caller passed in is discarded, and XferData receives a buffer of
            // exactly the requested size. A negative size throws here.
            buff = new byte[size];
            foreach (CyUSBEndPoint ep in this.myDevice.EndPoints)
            {
                // bIn true together with Address 136 selects the endpoint that carries data to the
                // host. This address differs from the one WriteToBulk uses for the other
                // direction.
                if (ep.bIn && ep.Address == 136)
                {
                    // The timeout is set per call for the same reason as in WriteToBulk: the
                    // transfer should not wait longer than 500 ms.
                    ep.TimeOut = 500;
                    // XferData may lower iRange to the count actually read, but that count is not
                    // returned. A short read therefore leaves the tail of buff at zero, and the
                    // caller cannot tell it apart from data.
                    int iRange = buff.Length;
                    return ep.XferData(ref buff, ref iRange, true);
                }
            }
            // No IN endpoint with Address 136 was found. buff has already been replaced by a
            // zeroed array of size bytes.
            return false;
        }
        /// <summary>
        /// Opens nothing. It reports the cached Connected value last set by the constructor or by
        /// CheckDongle.
        /// </summary>
        public bool OpenDeviceUSB()
        {
            return Connected;
        }



        /// <summary>
        /// Builds a firmware record list in memory, parses it with Util.ParseHexData and sends it
        /// through LoadFwImageToRAM. This is the variant DownloadHex runs each time Connected
        /// becomes true, so its records decide what the device receives on connection.
        /// </summary>
        public void DownloadInitial()
        {
            // An ArrayList is used because Util.ParseHexData takes one.
            ArrayList cypress_hex_file_lines = new ArrayList();
            
            // ArrayList's indexer cannot add entries, so the list is first filled with 304 empty
            // strings (i from 0 to 303) to make indices 0 to 303 assignable. The loop's upper
            // bound must equal the last index assigned below, or that assignment throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i <= 303; i++)
            {
                // A slot that no assignment below overwrites stays an empty string and is passed
                // to the parser as such.
                cypress_hex_file_lines.Add("");
            }
            // Each string is one record line for Util.ParseHexData. The list index sets the order
            // in which the parser receives them.
            cypress_hex_file_lines[0] = ":060F65000155000159A234";
            cypress_hex_file_lines[1] = ":100DDF00750F527510657511617512647513457530";
            cypress_hex_file_lines[2] = ":100DEF00147275157275166F75177275182075193F";
            cypress_hex_file_lines[3] = ":050DFF0020751A2022FE";
            cypress_hex_file_lines[4] = ":100E0400750F5275106575116175126475135375FC";
            cypress_hex_file_lines[5] = ":100E140014757515637516637517657518737519EB";
            cypress_hex_file_lines[6] = ":050E240073751A202285";
            cypress_hex_file_lines[7] = ":100E2900750F57751072751169751274751365759B";
            cypress_hex_file_lines[8] = ":100E3900144575157275167275176F7518727519CF";
            cypress_hex_file_lines[9] = ":050E490020751A2022B3";
            cypress_hex_file_lines[10] = ":100E4E00750F577510727511697512747513657576";
            cypress_hex_file_lines[11] = ":100E5E0014537515757516637517637518657519C1";
            cypress_hex_file_lines[12] = ":050E6E0073751A7322E8";
            cypress_hex_file_lines[13] = ":100D8F00750F4975103275114375125075136C75C7";
            cypress_hex_file_lines[14] = ":100D9F001475751567751620751720751820751938";
            cypress_hex_file_lines[15] = ":080DAF0020751A2085551B2256";
            cypress_hex_file_lines[16] = ":100DB700750F4975103275114375125575136E7598";
            cypress_hex_file_lines[17] = ":100DC700147075156C751675751767751820751974";
            cypress_hex_file_lines[18] = ":080DD70020751A2085551B222E";
            cypress_hex_file_lines[19] = ":100E7300750F5675103375115F751231751337750C";
            cypress_hex_file_lines[20] = ":100E8300142F75153175163275172F75183175199D";
            cypress_hex_file_lines[21] = ":050E930030751A202259";
            cypress_hex_file_lines[22] = ":100E9800D3EF9458EE6480948240047E027F587C9D";
            cypress_hex_file_lines[23] = ":100EA800007D32120686EF1FAC0670011E4C70F6EC";
            cypress_hex_file_lines[24] = ":010EB8002217";
            cypress_hex_file_lines[25] = ":0E0F1F00AF5DAE5CEF1FAC0670011E4C70F6AD";
            cypress_hex_file_lines[26] = ":010F2D0022A1";
            cypress_hex_file_lines[27] = ":030F0D00120B5074";
            cypress_hex_file_lines[28] = ":0E0F1000AF5BAE5AEF1FAC0670011E4C70F6C0";
            cypress_hex_file_lines[29] = ":010F1E0022B0";
            cypress_hex_file_lines[30] = ":0E0F2E00AF50AE4FEF1FAC0670011E4C70F6B8";
            cypress_hex_file_lines[31] = ":010F3C002292";
            cypress_hex_file_lines[32] = ":080CDD00120F5DEF90E679F0C3";
            cypress_hex_file_lines[33] = ":100CE500756F40756E42756D0F756C0090E678E016";
            cypress_hex_file_lines[34] = ":100CF50020E012786C74FF1206B0E4FBFAF9F8C331";
            cypress_hex_file_lines[35] = ":050D050012069840E712";
            cypress_hex_file_lines[36] = ":010D0A0022C6";
            cypress_hex_file_lines[37] = ":100EB90090E678E020E2047F0180027F00EF700273";
            cypress_hex_file_lines[38] = ":100EC900800790E678E020E105755801C322D32216";
            cypress_hex_file_lines[39] = ":030F5A00E4F55863";
            cypress_hex_file_lines[40] = ":080F5D0090E678E04480F022E8";
            cypress_hex_file_lines[41] = ":060EF80090E679E0F50D23";
            cypress_hex_file_lines[42] = ":0F0EFE0090E678E04440F090E678E020E6F922B4";
            cypress_hex_file_lines[43] = ":100D6500E4FFFE740E2FF8E6FD74002FF58274FC87";
            cypress_hex_file_lines[44] = ":100D75003EF583EDF00FBF00010EEF64404E70E3CA";
            cypress_hex_file_lines[45] = ":090D8500E490E69CF0A37440F038";
            cypress_hex_file_lines[46] = ":010D8E002242";
            cypress_hex_file_lines[47] = ":060C1200AB09AD52AF0B6F";
            cypress_hex_file_lines[48] = ":040C18008D668B67F3";
            cypress_hex_file_lines[49] = ":100C1C00120CDD120EB95016E566120CE1120EB96B";
            cypress_hex_file_lines[50] = ":100C2C00500C90E679E567F0120CE5120EB9120E35";
            cypress_hex_file_lines[51] = ":0B0C3C00FEE5587003020E4E120E2958";
            cypress_hex_file_lines[52] = ":010C4700228A";
            cypress_hex_file_lines[53] = ":060CAE00AB66AD65AF0B63";
            cypress_hex_file_lines[54] = ":040CB4008D678B6855";
            cypress_hex_file_lines[55] = ":100CB800120CDD120EB9501A90E679E567F0120CA5";
            cypress_hex_file_lines[56] = ":100CC800E5120EB9500C90E679E568F0120CE512C1";
            cypress_hex_file_lines[57] = ":050CD8000EB9020EFE42";
            cypress_hex_file_lines[58] = ":04078C00AD52AF0BB0";
            cypress_hex_file_lines[59] = ":040790008F688D6978";
            cypress_hex_file_lines[60] = ":10079400120F5A90E679E568F0120CE5120EB95082";
            cypress_hex_file_lines[61] = ":1007A4004490E679E569F0120CE5120EB950361260";
            cypress_hex_file_lines[62] = ":1007B4000F5DE568440190E679F0120CE5120EB97C";
            cypress_hex_file_lines[63] = ":1007C400502390E679E0F56A90E678E04420F01250";
            cypress_hex_file_lines[64] = ":1007D4000CE590E678E020E2047F0180027F00EFE0";
            cypress_hex_file_lines[65] = ":1007E400700375580190E678E04440F0A3E0F50EFC";
            cypress_hex_file_lines[66] = ":1007F40090E678E020E6F9E5587005120E048003CF";
            cypress_hex_file_lines[67] = ":05080400120DDFAF6AD8";
            cypress_hex_file_lines[68] = ":0108090022CC";
            cypress_hex_file_lines[69] = ":09088600F50BE4F558AD55AF0B7C";
            cypress_hex_file_lines[70] = ":04088F008F698D6A76";
            cypress_hex_file_lines[71] = ":10089300120F5A90E679E569F0120CE5120EB95081";
            cypress_hex_file_lines[72] = ":1008A3004D90E679E56AF0120CE5120EB9503F124D";
            cypress_hex_file_lines[73] = ":1008B3000F5DE569440190E679F0120CE5120EB97B";
            cypress_hex_file_lines[74] = ":1008C300502C90E679E0F56B90E678E04420F01246";
            cypress_hex_file_lines[75] = ":1008D3000CE590E678E020E2047F0180027F00EFE0";
            cypress_hex_file_lines[76] = ":1008E3007003755801120EFE90E679E0F50D120EB5";
            cypress_hex_file_lines[77] = ":0308F300FEAF6BEA";
            cypress_hex_file_lines[78] = ":0108F60022DF";
            cypress_hex_file_lines[79] = ":040A1C008D648B65F5";
            cypress_hex_file_lines[80] = ":100A2000120CDD120EB9504190E679E564F0120C1B";
            cypress_hex_file_lines[81] = ":100A3000E5120EB95033E4F569F56AC3E56A9565C8";
            cypress_hex_file_lines[82] = ":100A40007480F86569985021AB66AA67A968856AC1";
            cypress_hex_file_lines[83] = ":100A500082856983120659120CE1120EB9500A05FB";
            cypress_hex_file_lines[84] = ":0C0A60006AE56A70D6056980D2020EFEBD";
            cypress_hex_file_lines[85] = ":0605A3008F638D648B657F";
            cypress_hex_file_lines[86] = ":1005A900E4F558E565C394025003020790120F5D04";
            cypress_hex_file_lines[87] = ":1005B90090E679E563F0120CE5120EB9507490E6F5";
            cypress_hex_file_lines[88] = ":1005C90079E564F0120CE5120EB95066120F5DE57B";
            cypress_hex_file_lines[89] = ":1005D90063440190E679F0120CE5120EB95053907C";
            cypress_hex_file_lines[90] = ":1005E900E679E0F566E565D394024027E4F567E529";
            cypress_hex_file_lines[91] = ":1005F9006524FEFFE567C39F5019120CE5120EB979";
            cypress_hex_file_lines[92] = ":10060900503090E679E0F566740E2567F8A6660520";
            cypress_hex_file_lines[93] = ":100619006780DC120CE5120EB9501790E678E044B9";
            cypress_hex_file_lines[94] = ":1006290020F0A3E0FF740C2565F8A607120CE5126B";
            cypress_hex_file_lines[95] = ":100639000EB990E678E04440F0A3E0FF740D25651B";
            cypress_hex_file_lines[96] = ":0F064900F8A60790E678E020E6F9120D65AF6697";
            cypress_hex_file_lines[97] = ":01065800227F";
            cypress_hex_file_lines[98] = ":06080A008F638D648B6515";
            cypress_hex_file_lines[99] = ":10081000E4F558120F5D90E679E563F0120CE512ED";
            cypress_hex_file_lines[100] = ":100820000EB990E679E564F0120CE590E679E5659D";
            cypress_hex_file_lines[101] = ":10083000F0120CE5120EB9120F5DE563440190E66B";
            cypress_hex_file_lines[102] = ":1008400079F0120CE5120EB990E679E0F56690E6C3";
            cypress_hex_file_lines[103] = ":1008500078E04420F0120CE590E678E020E2047F96";
            cypress_hex_file_lines[104] = ":100860000180027F00EF7003755801120EFE120C1A";
            cypress_hex_file_lines[105] = ":10087000E5120EF8E5587003120E04E558B40103B2";
            cypress_hex_file_lines[106] = ":05088000120DDFAF0DB9";
            cypress_hex_file_lines[107] = ":010885002250";
            cypress_hex_file_lines[108] = ":0608F7008F638D648B6528";
            cypress_hex_file_lines[109] = ":1008FD00E4F558120F5D90E679E563F0120CE51200";
            cypress_hex_file_lines[110] = ":10090D000EB990E679E564F0120CE590E679E565AF";
            cypress_hex_file_lines[111] = ":10091D00F0120CE5120EB9120F5DE563440190E67D";
            cypress_hex_file_lines[112] = ":10092D0079F0120CE5120EB990E679E0F56690E6D5";
            cypress_hex_file_lines[113] = ":10093D0078E04420F0120CE590E678E020E2047FA8";
            cypress_hex_file_lines[114] = ":10094D000180027F00EF7003755801120EFE120C2C";
            cypress_hex_file_lines[115] = ":06095D00E5120EF8AF0DDB";
            cypress_hex_file_lines[116] = ":010963002271";
            cypress_hex_file_lines[117] = ":0E0F4C00E508B4FF06050AE4F50822050822B0";
            cypress_hex_file_lines[118] = ":0F0F3D00AB08AD0AAF591208F7120F4CAF0D22D7";
            cypress_hex_file_lines[119] = ":100D0B00120DB7756700756801E56825E012088656";
            cypress_hex_file_lines[120] = ":100D1B00E5587006850B0E020D8F0568E5687002AD";
            cypress_hex_file_lines[121] = ":0E0D2B000567C39480E5676480948040DC22F5";
            cypress_hex_file_lines[122] = ":100BD800E4F563F564C3E56495527480F865639839";
            cypress_hex_file_lines[123] = ":100BE800501F740E2564F8E6120886E558700885CB";
            cypress_hex_file_lines[124] = ":100BF8000B0E120D8F800A0564E56470D8056380BA";
            cypress_hex_file_lines[125] = ":090C0800D4E558B40103120DB744";
            cypress_hex_file_lines[126] = ":010C110022C0";
            cypress_hex_file_lines[127] = ":100C7C00E4F563F564C3E56495527480F865639894";
            cypress_hex_file_lines[128] = ":100C8C00501D740E2564F8E6FDAF0B12088F740E20";
            cypress_hex_file_lines[129] = ":100C9C002564F8A60D0564E56470DA056380D60258";
            cypress_hex_file_lines[130] = ":020CAC000D65D4";
            cypress_hex_file_lines[131] = ":100B9900E4F55FF560C3E56095527480F8655F9888";
            cypress_hex_file_lines[132] = ":100BA9005029AF60EF25E0240EF8E6FDEF25E0249B";
            cypress_hex_file_lines[133] = ":100BB9000FF8E6FBAF0B120CB4E558B40103020EB3";
            cypress_hex_file_lines[134] = ":0E0BC900290560E56070CE055F80CA120E4EF1";
            cypress_hex_file_lines[135] = ":010BD70022FB";
            cypress_hex_file_lines[136] = ":040ED9008F658D662E";
            cypress_hex_file_lines[137] = ":100EDD00120CAEE558B40112120D0BE558B4010316";
            cypress_hex_file_lines[138] = ":0A0EED00020E29E5587003120CAE46";
            cypress_hex_file_lines[139] = ":010EF70022D8";
            cypress_hex_file_lines[140] = ":100A6C00E4F563F564C3E56495527480F8656398A6";
            cypress_hex_file_lines[141] = ":100A7C005034E56425E0FDE56333FC74022DF5820A";
            cypress_hex_file_lines[142] = ":100A8C0074F03CF583E0FF74032DF58274F03CF5B3";
            cypress_hex_file_lines[143] = ":100A9C0083E0FD120ED9E5586401600A0564E56433";
            cypress_hex_file_lines[144] = ":0D0AAC0070C3056380BFE5587003120E4E45";
            cypress_hex_file_lines[145] = ":010AB900221A";
            cypress_hex_file_lines[146] = ":1000030090F000E0F551A3E0F552A3E0F553E5517C";
            cypress_hex_file_lines[147] = ":100013001206DA00820D004A0E00C41E00DA1F0029";
            cypress_hex_file_lines[148] = ":10002300F020010822014025014328017C29020A0E";
            cypress_hex_file_lines[149] = ":100033002A02752B02872C02BF2D03232E03392F8F";
            cypress_hex_file_lines[150] = ":10004300033B300000035E85530E755F007560014E";
            cypress_hex_file_lines[151] = ":10005300C3E56095527480F8655F98501F7402255C";
            cypress_hex_file_lines[152] = ":1000630060F58274F0355FF583E0FF740E2560F868";
            cypress_hex_file_lines[153] = ":10007300A6070560E56070D8055F80D4020C7C8517";
            cypress_hex_file_lines[154] = ":10008300530E755F00756001E55275F002A4FFC35E";
            cypress_hex_file_lines[155] = ":10009300E5609FE5F06480F8E55F648098400302C3";
            cypress_hex_file_lines[156] = ":1000A300035E74022560F58274F0355FF583E0FF2B";
            cypress_hex_file_lines[157] = ":1000B300740E2560F8A6070560E56070CB055F80C8";
            cypress_hex_file_lines[158] = ":1000C300C77C0090F003E02400FFEFFEA3E02400D0";
            cypress_hex_file_lines[159] = ":1000D300F55BEC3EF55A227C0090F003E02400FF30";
            cypress_hex_file_lines[160] = ":1000E300EFFEA3E02400F55DEC3EF55C227C00907E";
            cypress_hex_file_lines[161] = ":1000F300F003E02400FFEFFEA3E02400F550EC3E04";
            cypress_hex_file_lines[162] = ":10010300F54F020F2E85530E755F00756001C3E531";
            cypress_hex_file_lines[163] = ":100113006095527480F8655F98501F74022560F5EE";
            cypress_hex_file_lines[164] = ":100123008274F0355FF583E0FF740E2560F8A6074F";
            cypress_hex_file_lines[165] = ":100133000560E56070D8055F80D4020BD8020A6CB5";
            cypress_hex_file_lines[166] = ":10014300E54E428085530EE4F55FF560C3E56095A7";
            cypress_hex_file_lines[167] = ":10015300527480F8655F98501D74022560F58274AF";
            cypress_hex_file_lines[168] = ":10016300F0355FF583E0FDAF0B12088F0560E560A6";
            cypress_hex_file_lines[169] = ":1001730070DA055F80D6020205E54E4280E4F55F42";
            cypress_hex_file_lines[170] = ":10018300F560C3E56095527480F8655F985073908D";
            cypress_hex_file_lines[171] = ":10019300F00275F003E5601206CEE55F75F003A487";
            cypress_hex_file_lines[172] = ":1001A3002583F583E0FDAF0B12088F90F00475F003";
            cypress_hex_file_lines[173] = ":1001B30003E5601206CEE55F75F003A42583F5839E";
            cypress_hex_file_lines[174] = ":1001C300E0FF90F00375F003E5601206CEE55F757E";
            cypress_hex_file_lines[175] = ":1001D300F003A42583F583E05FFF90F00475F0033B";
            cypress_hex_file_lines[176] = ":1001E300E5601206CEE55F75F003A42583F583E091";
            cypress_hex_file_lines[177] = ":1001F300550D6F60037558010560E5607084055FF8";
            cypress_hex_file_lines[178] = ":100203008080E554528022E4F558120F5D90E67920";
            cypress_hex_file_lines[179] = ":10021300E552F0120CE5120EB990E679E553F012AF";
            cypress_hex_file_lines[180] = ":100223000CE5120EB990F003E0120CE1120EB9E4E2";
            cypress_hex_file_lines[181] = ":10023300F55FF56090F004E0FFC3E5609F7480F81C";
            cypress_hex_file_lines[182] = ":10024300655F98501D74052560F58274F0355FF580";
            cypress_hex_file_lines[183] = ":1002530083E0120CE1120EB90560E56070D6055F0C";
            cypress_hex_file_lines[184] = ":1002630080D2120EFE85580DE5587003020E4E0221";
            cypress_hex_file_lines[185] = ":100273000E2990F003E0FBAD53AF5212080A850D2F";
            cypress_hex_file_lines[186] = ":100283000E02032085530A90F003E0F508855259C6";
            cypress_hex_file_lines[187] = ":10029300E4F55FF56090F004E0FFC3E5609F7480D0";
            cypress_hex_file_lines[188] = ":1002A300F8655F985014120F3D740E2560F8A60789";
            cypress_hex_file_lines[189] = ":1002B3000560E56070DF055F80DB80617561007557";
            cypress_hex_file_lines[190] = ":1002C3006203E4F55FF560C3E56095527480F865F9";
            cypress_hex_file_lines[191] = ":1002D3005F98504974002562F58274F03561F583A7";
            cypress_hex_file_lines[192] = ":1002E300E0FD74012562F58274F03561F583E0FB6E";
            cypress_hex_file_lines[193] = ":1002F300AF0B120C1874022562F58274F03561F5A8";
            cypress_hex_file_lines[194] = ":1003030083E0FF7E00120E9874032562F562E435E4";
            cypress_hex_file_lines[195] = ":1003130061F5610560E56070AE055F80AA020D6559";
            cypress_hex_file_lines[196] = ":100323007AF079037566017567F0756803AB53ADB1";
            cypress_hex_file_lines[197] = ":1003330052AF0B020A1C801A90F003E0FD7AF079A9";
            cypress_hex_file_lines[198] = ":10034300057566017567F0756805A3E0FBAF0B12D1";
            cypress_hex_file_lines[199] = ":0B0353000A1CAB53AD52AF0B1205A308";
            cypress_hex_file_lines[200] = ":01035E00227C";
            cypress_hex_file_lines[201] = ":100B0700EF24FE601814602314602E2403703974D8";
            cypress_hex_file_lines[202] = ":100B170001A805088002C333D8FC42B2227401A899";
            cypress_hex_file_lines[203] = ":100B270005088002C333D8FC42B3227401A8050824";
            cypress_hex_file_lines[204] = ":100B37008002C333D8FC42B422AF057401A807086A";
            cypress_hex_file_lines[205] = ":090B47008002C333D8FC42B52240";
            cypress_hex_file_lines[206] = ":100B5000EF24FE601814602314602E24037039748F";
            cypress_hex_file_lines[207] = ":100B600001A805088002C333D8FC4280227401A882";
            cypress_hex_file_lines[208] = ":100B700005088002C333D8FC4290227401A80508FE";
            cypress_hex_file_lines[209] = ":100B80008002C333D8FC42A022AF057401A8070835";
            cypress_hex_file_lines[210] = ":090B90008002C333D8FC42B022FC";
            cypress_hex_file_lines[211] = ":0A09C500120B50120F1FAD57AF5672";
            cypress_hex_file_lines[212] = ":1009CF00EF24FE60191460251460312403703D7408";
            cypress_hex_file_lines[213] = ":1009DF0001A805088002C333D8FCF45280227401A9";
            cypress_hex_file_lines[214] = ":1009EF00A805088002C333D8FCF45290227401A8E2";
            cypress_hex_file_lines[215] = ":1009FF0005088002C333D8FCF452A022AF0574015E";
            cypress_hex_file_lines[216] = ":0D0A0F00A807088002C333D8FCF452B022BF";
            cypress_hex_file_lines[217] = ":040964008F5F8D60B4";
            cypress_hex_file_lines[218] = ":100968007980E4FBFAE55F59AD57AF566008120984";
            cypress_hex_file_lines[219] = ":10097800C5120F108009120F0D1209CB120F1FE9B3";
            cypress_hex_file_lines[220] = ":10098800C313F90BBB00010AEB64084A70D77980DE";
            cypress_hex_file_lines[221] = ":10099800E4FAFBE56059AD57AF5660081209C51275";
            cypress_hex_file_lines[222] = ":1009A8000F108009120F0D1209CB120F1FE9C31384";
            cypress_hex_file_lines[223] = ":0C09B800F90BBB00010AEB64084A70D781";
            cypress_hex_file_lines[224] = ":0109C4002210";
            cypress_hex_file_lines[225] = ":020C48008F5FBC";
            cypress_hex_file_lines[226] = ":100C4A007980E4FBFAE55F59AD57AF56600812099F";
            cypress_hex_file_lines[227] = ":100C5A00C5120F10800C120B50120F101209CB1272";
            cypress_hex_file_lines[228] = ":100C6A000F1FE9C313F90BBB00010AEB64084A70B2";
            cypress_hex_file_lines[229] = ":010C7A00D4A5";
            cypress_hex_file_lines[230] = ":010C7B002256";
            cypress_hex_file_lines[231] = ":100D3900EFFE7C00E42DFFEC3EAB07FA900000C308";
            cypress_hex_file_lines[232] = ":100D4900E5829BEA6480F8E583648098500DAD578D";
            cypress_hex_file_lines[233] = ":0B0D5900AF561209C5120F10A380E472";
            cypress_hex_file_lines[234] = ":010D6400226C";
            cypress_hex_file_lines[235] = ":040ABA008F5F8D605D";
            cypress_hex_file_lines[236] = ":100ABE00E4F564F565D3E56595607480F865649832";
            cypress_hex_file_lines[237] = ":100ACE005036E4F561F562F563AB61AD5FAF0B12C5";
            cypress_hex_file_lines[238] = ":100ADE000C18E561C394FF500205610563E5637070";
            cypress_hex_file_lines[239] = ":100AEE00020562D394FFE5626480948040DB056565";
            cypress_hex_file_lines[240] = ":080AFE00E56570C1056480BDCF";
            cypress_hex_file_lines[241] = ":010B060022CC";
            cypress_hex_file_lines[242] = ":10035F00758EF890E6047480F07402F07408F0E47F";
            cypress_hex_file_lines[243] = ":10036F00F0754E017554FEE554528090E600E0544E";
            cypress_hex_file_lines[244] = ":10037F00E7F0E04408F090E6A6E030E205120D65E4";
            cypress_hex_file_lines[245] = ":10038F0080F490E6A3E020E2ED12000390E6907473";
            cypress_hex_file_lines[246] = ":10039F00FFF0A3F0E5511206DA03F70003FC0104A6";
            cypress_hex_file_lines[247] = ":1003AF000402040A08041409043F0A046A0B0495A2";
            cypress_hex_file_lines[248] = ":1003BF000C049B0D04A11004CC110503120513139B";
            cypress_hex_file_lines[249] = ":1003CF00051914052A15053B16054417054C180584";
            cypress_hex_file_lines[250] = ":1003DF00561905601A056A1B05741D057E210584D3";
            cypress_hex_file_lines[251] = ":1003EF0024059A370000038585520B8089AB531281";
            cypress_hex_file_lines[252] = ":1003FF000C1402038512078C020385AD53AF521202";
            cypress_hex_file_lines[253] = ":10040F000964020385E55224FE601314601614601C";
            cypress_hex_file_lines[254] = ":10041F0019240360030203858553800203858553E6";
            cypress_hex_file_lines[255] = ":10042F00900203858553A00203858553B00203858F";
            cypress_hex_file_lines[256] = ":10043F00E55224FE60131460161460192403600340";
            cypress_hex_file_lines[257] = ":10044F0002038585800E02038585900E0203858544";
            cypress_hex_file_lines[258] = ":10045F00A00E02038585B00E020385E55224FE60CF";
            cypress_hex_file_lines[259] = ":10046F001314601614601924036003020385855367";
            cypress_hex_file_lines[260] = ":10047F00B20203858553B30203858553B402038506";
            cypress_hex_file_lines[261] = ":10048F008553B5020385850B0E020385120B990266";
            cypress_hex_file_lines[262] = ":10049F000385E55224FE60131460161460192403BB";
            cypress_hex_file_lines[263] = ":1004AF00600302038585B20E02038585B30E020336";
            cypress_hex_file_lines[264] = ":1004BF008585B40E02038585B50E020385E4F558D4";
            cypress_hex_file_lines[265] = ":1004CF0012078CE553F4F509E50E5209120C1212BE";
            cypress_hex_file_lines[266] = ":1004DF00078CE553520EE50E6003755801E5534244";
            cypress_hex_file_lines[267] = ":1004EF0009120C1212078CE553520E650E600F7530";
            cypress_hex_file_lines[268] = ":1004FF005801800AE4F558AD53AF52120790855852";
            cypress_hex_file_lines[269] = ":10050F000E020385120E73020385E552FE7C00E492";
            cypress_hex_file_lines[270] = ":10051F002553F55BEC3EF55A020385E552FE7C0050";
            cypress_hex_file_lines[271] = ":10052F00E42553F55DEC3EF55C0203858552568557";
            cypress_hex_file_lines[272] = ":10053F005357020385AF52120C48020385AD53AFD8";
            cypress_hex_file_lines[273] = ":10054F0052120ABA020385AD53AF521209CF0203FA";
            cypress_hex_file_lines[274] = ":10055F0085AD53AF52120B50020385AD53AF5212FC";
            cypress_hex_file_lines[275] = ":10056F000B07020385AD53AF52120D3902038512EB";
            cypress_hex_file_lines[276] = ":10057F000D0B020385E55290E67AB46407E054FE52";
            cypress_hex_file_lines[277] = ":10058F00F0020385E04401F002038585525585553D";
            cypress_hex_file_lines[278] = ":04059F000E020385C0";
            cypress_hex_file_lines[279] = ":03000000020700F4";
            cypress_hex_file_lines[280] = ":0C070000787FE4F6D8FD75816F02074792";
            cypress_hex_file_lines[281] = ":10065900BB010CE58229F582E5833AF583E0225056";
            cypress_hex_file_lines[282] = ":1006690006E92582F8E622BBFE06E92582F8E222A0";
            cypress_hex_file_lines[283] = ":0D067900E58229F582E5833AF583E49322BA";
            cypress_hex_file_lines[284] = ":10068600EF8DF0A4A8F0CF8CF0A428CE8DF0A42E88";
            cypress_hex_file_lines[285] = ":02069600FE2242";
            cypress_hex_file_lines[286] = ":10069800EB9FF5F0EA9E42F0E99D42F0EC6480C8D9";
            cypress_hex_file_lines[287] = ":0606A80064809845F02279";
            cypress_hex_file_lines[288] = ":1006AE007401FF3395E0FEFDFC080808E62FFFF607";
            cypress_hex_file_lines[289] = ":1006BE0018E63EFEF618E63DFDF618E63CFCF62280";
            cypress_hex_file_lines[290] = ":0C06CE00A42582F582E5F03583F5832237";
            cypress_hex_file_lines[291] = ":1006DA00D083D082F8E4937012740193700DA3A3AF";
            cypress_hex_file_lines[292] = ":1006EA0093F8740193C0E0E8C0E022740293686052";
            cypress_hex_file_lines[293] = ":0606FA00EFA3A3A380DFC3";
            cypress_hex_file_lines[294] = ":10070C0002035FE493A3F8E493A34003F68001F2A1";
            cypress_hex_file_lines[295] = ":10071C0008DFF48029E493A3F85407240CC8C333EE";
            cypress_hex_file_lines[296] = ":10072C00C4540F4420C8834004F456800146F6DFBD";
            cypress_hex_file_lines[297] = ":10073C00E4800B0102040810204080900F65E47ED9";
            cypress_hex_file_lines[298] = ":10074C00019360BCA3FF543F30E509541FFEE493B2";
            cypress_hex_file_lines[299] = ":10075C00A360010ECF54C025E060A840B8E493A379";
            cypress_hex_file_lines[300] = ":10076C00FAE493A3F8E493A3C8C582C8CAC583CAA4";
            cypress_hex_file_lines[301] = ":10077C00F0A3C8C582C8CAC583CADFE9DEE780BE5C";
            cypress_hex_file_lines[302] = ":010F6B000085";
            cypress_hex_file_lines[303] = ":00000001FF";
            
            // Both start at zero and are filled through ref by ParseHexData. They are then passed
            // by position to LoadFwImageToRAM, where StartAddressNotif arrives as its imagelen
            // parameter and bufferlen arrives as its FwOffset parameter.
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            
            // Caller-owned target for the parser, sized to Util.MaxFwSize.
            byte[] FwBuff = new byte[Util.MaxFwSize];

            //hopefully parse the hex file into the fwbuffer

            Util.ParseHexData(cypress_hex_file_lines, FwBuff, ref StartAddressNotif, ref bufferlen);
            // DownloadInitial returns void, so LoadFwImageToRAM's boolean result, including the
            // false returned when no device is present, does not reach DownloadHex or the
            // constructor.
            LoadFwImageToRAM(FwBuff, StartAddressNotif, bufferlen);

        }
        /// <summary>
        /// Runs the same build, parse and load sequence as DownloadInitial, with its own set of 385
        /// record strings. DownloadHex calls DownloadInitial, not this method.
        /// </summary>
        public void DownloadInitial1()
        {
            // Same ArrayList container as in DownloadInitial, for the same reason:
            // Util.ParseHexData takes one.
            ArrayList cypress_hex_file_lines = new ArrayList();
            
            // Filled with 385 placeholders (i from 0 to 384) so that every index up to the last
            // assignment, 384, can be set through the indexer.
            for (int i = 0; i <= 384; i++)
            {
                cypress_hex_file_lines.Add("");
            }
            // Record strings for this variant. The set differs from DownloadInitial's in content
            // and count, so which variant runs decides what the device receives.
            cypress_hex_file_lines[0] = ":03000000020AC031";
            cypress_hex_file_lines[1] = ":0C0AC000787FE4F6D8FD75817A020B0700";
            cypress_hex_file_lines[2] = ":0613E6000155000159A2AF";
            cypress_hex_file_lines[3] = ":1011EC00750F52751065751161751264751345751F";
            cypress_hex_file_lines[4] = ":1011FC00147275157275166F75177275182075192E";
            cypress_hex_file_lines[5] = ":05120C0020751A2022EC";
            cypress_hex_file_lines[6] = ":10121100750F5275106575116175126475135375EB";
            cypress_hex_file_lines[7] = ":1012210014757515637516637517657518737519DA";
            cypress_hex_file_lines[8] = ":0512310073751A202274";
            cypress_hex_file_lines[9] = ":10123600750F57751072751169751274751365758A";
            cypress_hex_file_lines[10] = ":10124600144575157275167275176F7518727519BE";
            cypress_hex_file_lines[11] = ":0512560020751A2022A2";
            cypress_hex_file_lines[12] = ":10125B00750F577510727511697512747513657565";
            cypress_hex_file_lines[13] = ":10126B0014537515757516637517637518657519B0";
            cypress_hex_file_lines[14] = ":05127B0073751A7322D7";
            cypress_hex_file_lines[15] = ":10128000750F4975103275114375125075136C75D1";
            cypress_hex_file_lines[16] = ":101290001475751567751620751720751820751942";
            cypress_hex_file_lines[17] = ":0512A00020751A202258";
            cypress_hex_file_lines[18] = ":1012A500750F4975103275114375125575136E75A5";
            cypress_hex_file_lines[19] = ":1012B500147075156C751675751767751820751981";
            cypress_hex_file_lines[20] = ":0512C50020751A202233";
            cypress_hex_file_lines[21] = ":1012CA00750F5675103375115F75123175133775B1";
            cypress_hex_file_lines[22] = ":1012DA00142F75153175163275172F751831751942";
            cypress_hex_file_lines[23] = ":0512EA0030751A2022FE";
            cypress_hex_file_lines[24] = ":0A135200EF1FAC0670011E4C600C8A";
            cypress_hex_file_lines[25] = ":0C135C00757A79AD7A157AED60EC80F7B7";
            cypress_hex_file_lines[26] = ":011368002262";
            cypress_hex_file_lines[27] = ":10131100D3EF9458EE6480948240047E027F587C1F";
            cypress_hex_file_lines[28] = ":10132100007D32120A46EF1FAC0670011E4C70F6AA";
            cypress_hex_file_lines[29] = ":011331002299";
            cypress_hex_file_lines[30] = ":0E13A000AF5DAE5CEF1FAC0670011E4C70F628";
            cypress_hex_file_lines[31] = ":0113AE00221C";
            cypress_hex_file_lines[32] = ":03137E0012082E24";
            cypress_hex_file_lines[33] = ":0E138100AF5BAE5AEF1FAC0670011E4C70F64B";
            cypress_hex_file_lines[34] = ":01138F00223B";
            cypress_hex_file_lines[35] = ":0E13AF00AF50AE4FEF1FAC0670011E4C70F633";
            cypress_hex_file_lines[36] = ":0113BD00220D";
            cypress_hex_file_lines[37] = ":08113B001213DEEF90E679F0DB";
            cypress_hex_file_lines[38] = ":10114300756F40756E42756D0F756C0090E678E0B3";
            cypress_hex_file_lines[39] = ":1011530020E012786C74FF120A70E4FBFAF9F8C30A";
            cypress_hex_file_lines[40] = ":05116300120A5840E7EC";
            cypress_hex_file_lines[41] = ":011168002264";
            cypress_hex_file_lines[42] = ":1013320090E678E020E2047F0180027F00EF7002F5";
            cypress_hex_file_lines[43] = ":10134200800790E678E020E105755801C322D32298";
            cypress_hex_file_lines[44] = ":0313DB00E4F558DE";
            cypress_hex_file_lines[45] = ":0813DE0090E678E04480F02263";
            cypress_hex_file_lines[46] = ":0613690090E679E0F50DAD";
            cypress_hex_file_lines[47] = ":0F136F0090E678E04440F090E678E020E6F9223E";
            cypress_hex_file_lines[48] = ":1011C200E4FFFE740E2FF8E6FD74002FF58274FC26";
            cypress_hex_file_lines[49] = ":1011D2003EF583EDF00FBF00010EEF64404E70E369";
            cypress_hex_file_lines[50] = ":0911E200E490E69CF0A37440F0D7";
            cypress_hex_file_lines[51] = ":0111EB0022E1";
            cypress_hex_file_lines[52] = ":06106F00AB09AD52AF0B0E";
            cypress_hex_file_lines[53] = ":041075008D668B6792";
            cypress_hex_file_lines[54] = ":1010790012113B1213325016E56612113F12133248";
            cypress_hex_file_lines[55] = ":10108900500C90E679E567F01211431213321213EE";
            cypress_hex_file_lines[56] = ":0B1099006FE558700302125B12123664";
            cypress_hex_file_lines[57] = ":0110A4002229";
            cypress_hex_file_lines[58] = ":100FBB00AF60EF25E0240EF8E6FDEF25E0240FF8F7";
            cypress_hex_file_lines[59] = ":040FCB00E6FBAF0B87";
            cypress_hex_file_lines[60] = ":040FCF008D678B6837";
            cypress_hex_file_lines[61] = ":100FD30012113B121332501A90E679E567F01211A1";
            cypress_hex_file_lines[62] = ":100FE30043121332500C90E679E568F01211431264";
            cypress_hex_file_lines[63] = ":050FF300133202136F30";
            cypress_hex_file_lines[64] = ":040D4C00AD52AF0BEA";
            cypress_hex_file_lines[65] = ":040D50008F688D69B2";
            cypress_hex_file_lines[66] = ":100D54001213DB90E679E568F01211431213325056";
            cypress_hex_file_lines[67] = ":100D64004D90E679E569F0121143121332503F12A7";
            cypress_hex_file_lines[68] = ":100D740013DEE568440190E679F012114312133250";
            cypress_hex_file_lines[69] = ":100D8400502C90E679E0F56A90E678E04420F01281";
            cypress_hex_file_lines[70] = ":100D9400114390E678E020E2047F0180027F00EFB7";
            cypress_hex_file_lines[71] = ":100DA400700375580112136F90E679E0F50E121373";
            cypress_hex_file_lines[72] = ":0F0DB4006FE558700512121180031211ECAF6A2F";
            cypress_hex_file_lines[73] = ":010DC300220D";
            cypress_hex_file_lines[74] = ":090BD600F50BE4F558AD55AF0B29";
            cypress_hex_file_lines[75] = ":040BDF008F698D6A23";
            cypress_hex_file_lines[76] = ":100BE3001213DB90E679E569F012114312133250C8";
            cypress_hex_file_lines[77] = ":100BF3005090E679E56AF012114312133250421213";
            cypress_hex_file_lines[78] = ":100C0300136F1213DEE569440190E679F012114384";
            cypress_hex_file_lines[79] = ":100C1300121332502C90E679E0F56B90E678E044BD";
            cypress_hex_file_lines[80] = ":100C230020F012114390E678E020E2047F01800275";
            cypress_hex_file_lines[81] = ":100C33007F00EF700375580112136F90E679E0F5AA";
            cypress_hex_file_lines[82] = ":100C43000D12136FE558700512121180031211EC87";
            cypress_hex_file_lines[83] = ":020C5300AF6B85";
            cypress_hex_file_lines[84] = ":010C5500227C";
            cypress_hex_file_lines[85] = ":040CD2008F778D7813";
            cypress_hex_file_lines[86] = ":100CD600E4F5581213DE90E679E577F01211431227";
            cypress_hex_file_lines[87] = ":100CE6001332504D90E679E578F012114312133223";
            cypress_hex_file_lines[88] = ":100CF600503F1213DEE577440190E679F012114376";
            cypress_hex_file_lines[89] = ":100D0600121332502C90E679E0F57990E678E044BB";
            cypress_hex_file_lines[90] = ":100D160020F012114390E678E020E2047F01800281";
            cypress_hex_file_lines[91] = ":100D26007F00EF700375580112136F90E679E0F5B6";
            cypress_hex_file_lines[92] = ":100D36000E12136FE5587003121211E558B4010331";
            cypress_hex_file_lines[93] = ":050D46001211ECAF7971";
            cypress_hex_file_lines[94] = ":010D4B002285";
            cypress_hex_file_lines[95] = ":040E92008D648B657B";
            cypress_hex_file_lines[96] = ":100E960012113B121332504190E679E564F01211BB";
            cypress_hex_file_lines[97] = ":100EA600431213325033E4F569F56AC3E56A956572";
            cypress_hex_file_lines[98] = ":100EB6007480F86569985021AB66AA67A968856A47";
            cypress_hex_file_lines[99] = ":100EC60082856983120A1912113F121332500A05DC";
            cypress_hex_file_lines[100] = ":0C0ED6006AE56A70D6056980D202136FCD";
            cypress_hex_file_lines[101] = ":040F7D008F5F8D6095";
            cypress_hex_file_lines[102] = ":100F8100E4F561F562C3E56295607480F865619886";
            cypress_hex_file_lines[103] = ":100F910050271213DE90E679E55FF0121143121328";
            cypress_hex_file_lines[104] = ":100FA1006F7F147E00EF1FAC0670011E4C70F605BA";
            cypress_hex_file_lines[105] = ":090FB10062E56270D0056180CC9C";
            cypress_hex_file_lines[106] = ":010FBA002214";
            cypress_hex_file_lines[107] = ":060963008F638D648B65BB";
            cypress_hex_file_lines[108] = ":10096900E4F558E565C394025003020D501213DEF5";
            cypress_hex_file_lines[109] = ":1009790090E679E563F0121143121332507490E650";
            cypress_hex_file_lines[110] = ":1009890079E564F012114312133250661213DEE551";
            cypress_hex_file_lines[111] = ":1009990063440190E679F0121143121332505390D7";
            cypress_hex_file_lines[112] = ":1009A900E679E0F566E565D394024027E4F567E565";
            cypress_hex_file_lines[113] = ":1009B9006524FEFFE567C39F5019121143121332D4";
            cypress_hex_file_lines[114] = ":1009C900503090E679E0F566740E2567F8A666055D";
            cypress_hex_file_lines[115] = ":1009D9006780DC121143121332501790E678E04415";
            cypress_hex_file_lines[116] = ":1009E90020F0A3E0FF740C2565F8A6071211431245";
            cypress_hex_file_lines[117] = ":1009F900133290E678E04440F0A3E0FF740D2565DA";
            cypress_hex_file_lines[118] = ":0F0A0900F8A60790E678E020E6F91211C2AF6672";
            cypress_hex_file_lines[119] = ":010A180022BB";
            cypress_hex_file_lines[120] = ":060C56008F638D648B65C5";
            cypress_hex_file_lines[121] = ":100C5C00E4F5581213DE90E679E563F012114312B5";
            cypress_hex_file_lines[122] = ":100C6C00133290E679E564F012114390E679E5656C";
            cypress_hex_file_lines[123] = ":100C7C00F01211431213321213DEE563440190E6B5";
            cypress_hex_file_lines[124] = ":100C8C0079F012114312133290E679E0F56690E692";
            cypress_hex_file_lines[125] = ":100C9C0078E04420F012114390E678E020E2047FE3";
            cypress_hex_file_lines[126] = ":100CAC000180027F00EF700375580112136F12114F";
            cypress_hex_file_lines[127] = ":100CBC0043121369E5587003121211E558B401037D";
            cypress_hex_file_lines[128] = ":050CCC001211ECAF0D58";
            cypress_hex_file_lines[129] = ":010CD1002200";
            cypress_hex_file_lines[130] = ":060DC4008F638D648B6556";
            cypress_hex_file_lines[131] = ":100DCA00E4F5581213DE90E679E563F01211431246";
            cypress_hex_file_lines[132] = ":100DDA00133290E679E564F012114390E679E565FD";
            cypress_hex_file_lines[133] = ":100DEA00F01211431213321213DEE563440190E646";
            cypress_hex_file_lines[134] = ":100DFA0079F012114312133290E679E0F56690E623";
            cypress_hex_file_lines[135] = ":100E0A0078E04420F012114390E678E020E2047F73";
            cypress_hex_file_lines[136] = ":100E1A000180027F00EF700375580112136F1211DF";
            cypress_hex_file_lines[137] = ":060E2A0043121369AF0D35";
            cypress_hex_file_lines[138] = ":010E3000229F";
            cypress_hex_file_lines[139] = ":0E13CD00E508B4FF06050AE4F508220508222B";
            cypress_hex_file_lines[140] = ":10139000E508D3940040031508227508FF150A22BA";
            cypress_hex_file_lines[141] = ":0F13BE00AB08AD0AAF59120DC41213CDAF0D22FB";
            cypress_hex_file_lines[142] = ":060B4C008F708D718B72A9";
            cypress_hex_file_lines[143] = ":100B5200E4F5581213DE90E679E570F012114312B3";
            cypress_hex_file_lines[144] = ":100B6200133290E679E571F012114390E679E5725D";
            cypress_hex_file_lines[145] = ":100B7200F01211431213321213DEE570440190E6B3";
            cypress_hex_file_lines[146] = ":100B820079F012114312133290E679E0F5741211E2";
            cypress_hex_file_lines[147] = ":100B920043E4F575F576C3E57695737480F865756B";
            cypress_hex_file_lines[148] = ":100BA20098501C90E679E0FF740E2576F8A607129D";
            cypress_hex_file_lines[149] = ":100BB20011431213320576E57670DB057580D79006";
            cypress_hex_file_lines[150] = ":100BC200E679E0FF740E2573F8A60712114312139B";
            cypress_hex_file_lines[151] = ":040BD2003202136F69";
            cypress_hex_file_lines[152] = ":1012EF00750F6975106E75117475126575137275BA";
            cypress_hex_file_lines[153] = ":1012FF001472751575751670E490E69CF0A3744022";
            cypress_hex_file_lines[154] = ":02130F00F022CA";
            cypress_hex_file_lines[155] = ":101169001212A5756700756801E56825E0120BD6AE";
            cypress_hex_file_lines[156] = ":10117900E5587006850B0E0212800568E568700255";
            cypress_hex_file_lines[157] = ":0E1189000567C39480E5676480948040DC2293";
            cypress_hex_file_lines[158] = ":10103500E4F563F564C3E56495527480F8656398D7";
            cypress_hex_file_lines[159] = ":10104500501F740E2564F8E6120BD6E55870088516";
            cypress_hex_file_lines[160] = ":101055000B0E121280800A0564E56470D805638062";
            cypress_hex_file_lines[161] = ":09106500D4E558B401031212A5F0";
            cypress_hex_file_lines[162] = ":01106E00225F";
            cypress_hex_file_lines[163] = ":1010D900E4F563F564C3E56495527480F865639833";
            cypress_hex_file_lines[164] = ":1010E900501D740E2564F8E6FDAF0B120BDF740E6C";
            cypress_hex_file_lines[165] = ":1010F9002564F8A60D0564E56470DA056380D602F7";
            cypress_hex_file_lines[166] = ":0211090011C211";
            cypress_hex_file_lines[167] = ":100FF800E4F55FF560C3E56095527480F8655F9825";
            cypress_hex_file_lines[168] = ":101008005023120FBBE55864017010121169E5589E";
            cypress_hex_file_lines[169] = ":10101800B40105121236800D120FBB0560E5607031";
            cypress_hex_file_lines[170] = ":0C102800D4055F80D0E558700312125B05";
            cypress_hex_file_lines[171] = ":011034002299";
            cypress_hex_file_lines[172] = ":041197008F658D666D";
            cypress_hex_file_lines[173] = ":10119B00AB66AD65AF0B120FCFE558B4011812114A";
            cypress_hex_file_lines[174] = ":1011AB0069E558B40103021236E5587009AB66AD18";
            cypress_hex_file_lines[175] = ":0611BB0065AF0B120FCF1F";
            cypress_hex_file_lines[176] = ":0111C100220B";
            cypress_hex_file_lines[177] = ":100EE200E4F563F564C3E56495527480F86563982C";
            cypress_hex_file_lines[178] = ":100EF2005034E56425E0FDE56333FC74022DF58290";
            cypress_hex_file_lines[179] = ":100F020074F03CF583E0FF74032DF58274F03CF538";
            cypress_hex_file_lines[180] = ":100F120083E0FD121197E5586401600A0564E564F7";
            cypress_hex_file_lines[181] = ":0D0F220070C3056380BFE558700312125BB9";
            cypress_hex_file_lines[182] = ":010F2F00229F";
            cypress_hex_file_lines[183] = ":1000030090F000E0F551A3E0F552A3E0F553E5517C";
            cypress_hex_file_lines[184] = ":10001300120A9A00820D004A0E00C41E00DA1F0065";
            cypress_hex_file_lines[185] = ":10002300F020010822014025014328017C29020A0E";
            cypress_hex_file_lines[186] = ":100033002A02752B02872C02BF2D03232E03392F8F";
            cypress_hex_file_lines[187] = ":10004300033B300000035E85530E755F007560014E";
            cypress_hex_file_lines[188] = ":10005300C3E56095527480F8655F98501F7402255C";
            cypress_hex_file_lines[189] = ":1000630060F58274F0355FF583E0FF740E2560F868";
            cypress_hex_file_lines[190] = ":10007300A6070560E56070D8055F80D40210D985B6";
            cypress_hex_file_lines[191] = ":10008300530E755F00756001E55275F002A4FFC35E";
            cypress_hex_file_lines[192] = ":10009300E5609FE5F06480F8E55F648098400302C3";
            cypress_hex_file_lines[193] = ":1000A300035E74022560F58274F0355FF583E0FF2B";
            cypress_hex_file_lines[194] = ":1000B300740E2560F8A6070560E56070CB055F80C8";
            cypress_hex_file_lines[195] = ":1000C300C77C0090F003E02400FFEFFEA3E02400D0";
            cypress_hex_file_lines[196] = ":1000D300F55BEC3EF55A227C0090F003E02400FF30";
            cypress_hex_file_lines[197] = ":1000E300EFFEA3E02400F55DEC3EF55C227C00907E";
            cypress_hex_file_lines[198] = ":1000F300F003E02400FFEFFEA3E02400F550EC3E04";
            cypress_hex_file_lines[199] = ":10010300F54F0213AF85530E755F00756001C3E5AC";
            cypress_hex_file_lines[200] = ":100113006095527480F8655F98501F74022560F5EE";
            cypress_hex_file_lines[201] = ":100123008274F0355FF583E0FF740E2560F8A6074F";
            cypress_hex_file_lines[202] = ":100133000560E56070D8055F80D4021035020EE2D9";
            cypress_hex_file_lines[203] = ":10014300E54E428085530EE4F55FF560C3E56095A7";
            cypress_hex_file_lines[204] = ":10015300527480F8655F98501D74022560F58274AF";
            cypress_hex_file_lines[205] = ":10016300F0355FF583E0FDAF0B120BDF0560E56053";
            cypress_hex_file_lines[206] = ":1001730070DA055F80D6020205E54E4280E4F55F42";
            cypress_hex_file_lines[207] = ":10018300F560C3E56095527480F8655F985073908D";
            cypress_hex_file_lines[208] = ":10019300F00275F003E560120A8EE55F75F003A4C3";
            cypress_hex_file_lines[209] = ":1001A3002583F583E0FDAF0B120BDF90F00475F0B0";
            cypress_hex_file_lines[210] = ":1001B30003E560120A8EE55F75F003A42583F583DA";
            cypress_hex_file_lines[211] = ":1001C300E0FF90F00375F003E560120A8EE55F75BA";
            cypress_hex_file_lines[212] = ":1001D300F003A42583F583E05FFF90F00475F0033B";
            cypress_hex_file_lines[213] = ":1001E300E560120A8EE55F75F003A42583F583E0CD";
            cypress_hex_file_lines[214] = ":1001F300550D6F60037558010560E5607084055FF8";
            cypress_hex_file_lines[215] = ":100203008080E554528022E4F5581213DE90E6799B";
            cypress_hex_file_lines[216] = ":10021300E552F012114312133290E679E553F012CE";
            cypress_hex_file_lines[217] = ":10022300114312133290F003E012113F121332E420";
            cypress_hex_file_lines[218] = ":10023300F55FF56090F004E0FFC3E5609F7480F81C";
            cypress_hex_file_lines[219] = ":10024300655F98501D74052560F58274F0355FF580";
            cypress_hex_file_lines[220] = ":1002530083E012113F1213320560E56070D6055F2B";
            cypress_hex_file_lines[221] = ":1002630080D212136F85580DE558700302125B029A";
            cypress_hex_file_lines[222] = ":10027300123690F003E0FBAD53AF52120C56850DCE";
            cypress_hex_file_lines[223] = ":100283000E02032085530A90F003E0F508855259C6";
            cypress_hex_file_lines[224] = ":10029300E4F55FF56090F004E0FFC3E5609F7480D0";
            cypress_hex_file_lines[225] = ":1002A300F8655F9850141213BE740E2560F8A60704";
            cypress_hex_file_lines[226] = ":1002B3000560E56070DF055F80DB80617561007557";
            cypress_hex_file_lines[227] = ":1002C3006203E4F55FF560C3E56095527480F865F9";
            cypress_hex_file_lines[228] = ":1002D3005F98504974002562F58274F03561F583A7";
            cypress_hex_file_lines[229] = ":1002E300E0FD74012562F58274F03561F583E0FB6E";
            cypress_hex_file_lines[230] = ":1002F300AF0B12107574022562F58274F03561F547";
            cypress_hex_file_lines[231] = ":1003030083E0FF7E0012131174032562F562E43566";
            cypress_hex_file_lines[232] = ":1003130061F5610560E56070AE055F80AA0211C2F8";
            cypress_hex_file_lines[233] = ":100323007AF079037566017567F0756803AB53ADB1";
            cypress_hex_file_lines[234] = ":1003330052AF0B020E92801A90F003E0FD7AF0792F";
            cypress_hex_file_lines[235] = ":10034300057566017567F0756805A3E0FBAF0B12D1";
            cypress_hex_file_lines[236] = ":0B0353000E92AB53AD52AF0B120963CA";
            cypress_hex_file_lines[237] = ":01035E00227C";
            cypress_hex_file_lines[238] = ":1006F900EF24FE605B1470030207A1147003020764";
            cypress_hex_file_lines[239] = ":10070900E92403600302082DEDB408004003020840";
            cypress_hex_file_lines[240] = ":100719002D900721F828287302073902073D02079F";
            cypress_hex_file_lines[241] = ":100729004102074502074902074D020751020755D1";
            cypress_hex_file_lines[242] = ":1007390043B2012243B2022243B2042243B2082245";
            cypress_hex_file_lines[243] = ":1007490043B2102243B2202243B2402243B2802254";
            cypress_hex_file_lines[244] = ":10075900EDB40800400302082D900769F8282873B2";
            cypress_hex_file_lines[245] = ":1007690002078102078502078902078D02079102A4";
            cypress_hex_file_lines[246] = ":10077900079502079902079D43B3012243B3022259";
            cypress_hex_file_lines[247] = ":1007890043B3042243B3082243B3102243B32022C4";
            cypress_hex_file_lines[248] = ":1007990043B3402243B38022EDB40800400302086A";
            cypress_hex_file_lines[249] = ":1007A9002D9007B1F82828730207C90207CD02075F";
            cypress_hex_file_lines[250] = ":1007B900D10207D50207D90207DD0207E10207E5E1";
            cypress_hex_file_lines[251] = ":1007C90043B4012243B4022243B4042243B40822AD";
            cypress_hex_file_lines[252] = ":1007D90043B4102243B4202243B4402243B48022BC";
            cypress_hex_file_lines[253] = ":1007E900EDB40800503E9007F6F828287302080E69";
            cypress_hex_file_lines[254] = ":1007F90002081202081602081A02081E020822023A";
            cypress_hex_file_lines[255] = ":10080900082602082A43B5012243B5022243B5044A";
            cypress_hex_file_lines[256] = ":100819002243B5082243B5102243B5202243B540EF";
            cypress_hex_file_lines[257] = ":050829002243B580220E";
            cypress_hex_file_lines[258] = ":10082E00EF24FE605B1470030208D61470030209F5";
            cypress_hex_file_lines[259] = ":10083E001E24036003020962EDB40800400302099E";
            cypress_hex_file_lines[260] = ":10084E0062900856F828287302086E020872020891";
            cypress_hex_file_lines[261] = ":10085E007602087A02087E02088202088602088A58";
            cypress_hex_file_lines[262] = ":10086E0043800122438002224380042243800822D7";
            cypress_hex_file_lines[263] = ":10087E0043801022438020224380402243808022E6";
            cypress_hex_file_lines[264] = ":10088E00EDB40800400302096290089EF828287310";
            cypress_hex_file_lines[265] = ":10089E000208B60208BA0208BE0208C20208C60260";
            cypress_hex_file_lines[266] = ":1008AE0008CA0208CE0208D24390012243900222C7";
            cypress_hex_file_lines[267] = ":1008BE00439004224390082243901022439020221A";
            cypress_hex_file_lines[268] = ":1008CE004390402243908022EDB408004003020979";
            cypress_hex_file_lines[269] = ":1008DE00629008E6F82828730208FE02090202094F";
            cypress_hex_file_lines[270] = ":1008EE000602090A02090E02091202091602091A63";
            cypress_hex_file_lines[271] = ":1008FE0043A0012243A0022243A0042243A00822C7";
            cypress_hex_file_lines[272] = ":10090E0043A0102243A0202243A0402243A08022D5";
            cypress_hex_file_lines[273] = ":10091E00EDB40800503E90092BF8282873020943C5";
            cypress_hex_file_lines[274] = ":10092E0002094702094B02094F02095302095702F5";
            cypress_hex_file_lines[275] = ":10093E00095B02095F43B0012243B0022243B004B7";
            cypress_hex_file_lines[276] = ":10094E002243B0082243B0102243B0202243B040CD";
            cypress_hex_file_lines[277] = ":05095E002243B08022DD";
            cypress_hex_file_lines[278] = ":0A05BA0012082E1213A0AD57AF5621";
            cypress_hex_file_lines[279] = ":1005C400EF24FE605B14700302066C1470030206D1";
            cypress_hex_file_lines[280] = ":1005D400B4240360030206F8EDB4080040030206E5";
            cypress_hex_file_lines[281] = ":1005E400F89005ECF82828730206040206080206AF";
            cypress_hex_file_lines[282] = ":1005F4000C02061002061402061802061C0206204B";
            cypress_hex_file_lines[283] = ":100604005380FE225380FD225380FB225380F72225";
            cypress_hex_file_lines[284] = ":100614005380EF225380DF225380BF2253807F22F6";
            cypress_hex_file_lines[285] = ":10062400EDB4080040030206F8900634F828287355";
            cypress_hex_file_lines[286] = ":1006340002064C02065002065402065802065C02E8";
            cypress_hex_file_lines[287] = ":1006440006600206640206685390FE225390FD225F";
            cypress_hex_file_lines[288] = ":100654005390FB225390F7225390EF225390DF22C2";
            cypress_hex_file_lines[289] = ":100664005390BF2253907F22EDB40800400302064A";
            cypress_hex_file_lines[290] = ":10067400F890067CF828287302069402069802066D";
            cypress_hex_file_lines[291] = ":100684009C0206A00206A40206A80206AC0206B05A";
            cypress_hex_file_lines[292] = ":1006940053A0FE2253A0FD2253A0FB2253A0F72215";
            cypress_hex_file_lines[293] = ":1006A40053A0EF2253A0DF2253A0BF2253A07F22E6";
            cypress_hex_file_lines[294] = ":1006B400EDB40800503E9006C1F82828730206D90C";
            cypress_hex_file_lines[295] = ":1006C4000206DD0206E10206E50206E90206ED0283";
            cypress_hex_file_lines[296] = ":1006D40006F10206F553B0FE2253B0FD2253B0FBDF";
            cypress_hex_file_lines[297] = ":1006E4002253B0F72253B0EF2253B0DF2253B0BFEE";
            cypress_hex_file_lines[298] = ":0506F4002253B07F223B";
            cypress_hex_file_lines[299] = ":040E31008F5F8D60E2";
            cypress_hex_file_lines[300] = ":100E35007980E4FBFAE55F59AD57AF5660081205B6";
            cypress_hex_file_lines[301] = ":100E4500BA121381800912137E1205C01213A0E98C";
            cypress_hex_file_lines[302] = ":100E5500C313F90BBB00010AEB64084A70D779800C";
            cypress_hex_file_lines[303] = ":100E6500E4FAFBE56059AD57AF5660081205BA12B2";
            cypress_hex_file_lines[304] = ":100E75001381800912137E1205C01213A0E9C31352";
            cypress_hex_file_lines[305] = ":0C0E8500F90BBB00010AEB64084A70D7AF";
            cypress_hex_file_lines[306] = ":010E9100223E";
            cypress_hex_file_lines[307] = ":0210A5008F5F5B";
            cypress_hex_file_lines[308] = ":1010A7007980E4FBFAE55F59AD57AF566008120542";
            cypress_hex_file_lines[309] = ":1010B700BA121381800C12082E1213811205C01266";
            cypress_hex_file_lines[310] = ":1010C70013A0E9C313F90BBB00010AEB64084A70CC";
            cypress_hex_file_lines[311] = ":0110D700D444";
            cypress_hex_file_lines[312] = ":0110D80022F5";
            cypress_hex_file_lines[313] = ":10110B00EFFE7C00E42DF560EC3EF55FE4FBFAC3EB";
            cypress_hex_file_lines[314] = ":10111B00EB9560E55F6480F8EA6480985011AD57F9";
            cypress_hex_file_lines[315] = ":0F112B00AF561205BA1213810BBB00010A80E008";
            cypress_hex_file_lines[316] = ":01113A002292";
            cypress_hex_file_lines[317] = ":040F30008F5F8D60E2";
            cypress_hex_file_lines[318] = ":100F3400E4F564F565D3E56595607480F8656498B7";
            cypress_hex_file_lines[319] = ":100F44005036E4F561F562F563AB61AD5FAF0B124A";
            cypress_hex_file_lines[320] = ":100F54001075E561C394FF500205610563E5637094";
            cypress_hex_file_lines[321] = ":100F6400020562D394FFE5626480948040DB0565EA";
            cypress_hex_file_lines[322] = ":080F7400E56570C1056480BD54";
            cypress_hex_file_lines[323] = ":010F7C002252";
            cypress_hex_file_lines[324] = ":10035F00758EF890E6047480F07402F07408F0E47F";
            cypress_hex_file_lines[325] = ":10036F00F0754E017554FEE554528090E600E0544E";
            cypress_hex_file_lines[326] = ":10037F00E7F0E04408F090E6A6E030E211E50C600B";
            cypress_hex_file_lines[327] = ":10038F00081212EFE4F50C80ED1211C280E890E62E";
            cypress_hex_file_lines[328] = ":10039F00A3E020E2E112000390E69074FFF0A3F0D7";
            cypress_hex_file_lines[329] = ":1003AF00E551120A9A040600040C01041402041AFF";
            cypress_hex_file_lines[330] = ":1003BF0008042409044F0A047A0B04A50C04AB0D9E";
            cypress_hex_file_lines[331] = ":1003CF0004B11004DC1105131205231305291405BC";
            cypress_hex_file_lines[332] = ":1003DF003A15054B16055417055C18056619057077";
            cypress_hex_file_lines[333] = ":1003EF001A057A1B05841D058E2105942405AA374D";
            cypress_hex_file_lines[334] = ":1003FF0005B0FF0000038585520B020385AB531236";
            cypress_hex_file_lines[335] = ":10040F001071020385120D4C020385AD53AF5212CA";
            cypress_hex_file_lines[336] = ":10041F000E31020385E55224FE601314601614603A";
            cypress_hex_file_lines[337] = ":10042F0019240360030203858553800203858553D6";
            cypress_hex_file_lines[338] = ":10043F00900203858553A00203858553B00203857F";
            cypress_hex_file_lines[339] = ":10044F00E55224FE60131460161460192403600330";
            cypress_hex_file_lines[340] = ":10045F0002038585800E02038585900E0203858534";
            cypress_hex_file_lines[341] = ":10046F00A00E02038585B00E020385E55224FE60BF";
            cypress_hex_file_lines[342] = ":10047F001314601614601924036003020385855357";
            cypress_hex_file_lines[343] = ":10048F00B20203858553B30203858553B4020385F6";
            cypress_hex_file_lines[344] = ":10049F008553B5020385850B0E020385120FF802F3";
            cypress_hex_file_lines[345] = ":1004AF000385E55224FE60131460161460192403AB";
            cypress_hex_file_lines[346] = ":1004BF00600302038585B20E02038585B30E020326";
            cypress_hex_file_lines[347] = ":1004CF008585B40E02038585B50E020385E4F558C4";
            cypress_hex_file_lines[348] = ":1004DF00120D4CE553F4F509E50E520912106F1287";
            cypress_hex_file_lines[349] = ":1004EF000D4CE553520EE50E6003755801E553426E";
            cypress_hex_file_lines[350] = ":1004FF000912106F120D4CE553520E650E600F75F9";
            cypress_hex_file_lines[351] = ":10050F005801800AE4F558AD53AF52120D5085587B";
            cypress_hex_file_lines[352] = ":10051F000E0203851212CA020385E552FE7C00E427";
            cypress_hex_file_lines[353] = ":10052F002553F55BEC3EF55A020385E552FE7C0040";
            cypress_hex_file_lines[354] = ":10053F00E42553F55DEC3EF55C0203858552568547";
            cypress_hex_file_lines[355] = ":10054F005357020385AF521210A5020385AD53AF67";
            cypress_hex_file_lines[356] = ":10055F0052120F30020385AD53AF521205C402037E";
            cypress_hex_file_lines[357] = ":10056F0085AD53AF5212082E020385AD53AF521211";
            cypress_hex_file_lines[358] = ":10057F0006F9020385AD53AF5212110B0203851218";
            cypress_hex_file_lines[359] = ":10058F001169020385E55290E67AB46407E054FEE0";
            cypress_hex_file_lines[360] = ":10059F00F0020385E04401F0020385855255020302";
            cypress_hex_file_lines[361] = ":0B05AF0085AD53AF52120F7D02038593";
            cypress_hex_file_lines[362] = ":100ACC0002035FE493A3F8E493A34003F68001F2DE";
            cypress_hex_file_lines[363] = ":100ADC0008DFF48029E493A3F85407240CC8C3332B";
            cypress_hex_file_lines[364] = ":100AEC00C4540F4420C8834004F456800146F6DFFA";
            cypress_hex_file_lines[365] = ":100AFC00E4800B01020408102040809013E6E47E91";
            cypress_hex_file_lines[366] = ":100B0C00019360BCA3FF543F30E509541FFEE493EE";
            cypress_hex_file_lines[367] = ":100B1C00A360010ECF54C025E060A840B8E493A3B5";
            cypress_hex_file_lines[368] = ":100B2C00FAE493A3F8E493A3C8C582C8CAC583CAE0";
            cypress_hex_file_lines[369] = ":100B3C00F0A3C8C582C8CAC583CADFE9DEE780BE98";
            cypress_hex_file_lines[370] = ":0113EC000000";
            cypress_hex_file_lines[371] = ":100A1900BB010CE58229F582E5833AF583E0225092";
            cypress_hex_file_lines[372] = ":100A290006E92582F8E622BBFE06E92582F8E222DC";
            cypress_hex_file_lines[373] = ":0D0A3900E58229F582E5833AF583E49322F6";
            cypress_hex_file_lines[374] = ":100A4600EF8DF0A4A8F0CF8CF0A428CE8DF0A42EC4";
            cypress_hex_file_lines[375] = ":020A5600FE227E";
            cypress_hex_file_lines[376] = ":100A5800EB9FF5F0EA9E42F0E99D42F0EC6480C815";
            cypress_hex_file_lines[377] = ":060A680064809845F022B5";
            cypress_hex_file_lines[378] = ":100A6E007401FF3395E0FEFDFC080808E62FFFF643";
            cypress_hex_file_lines[379] = ":100A7E0018E63EFEF618E63DFDF618E63CFCF622BC";
            cypress_hex_file_lines[380] = ":0C0A8E00A42582F582E5F03583F5832273";
            cypress_hex_file_lines[381] = ":100A9A00D083D082F8E4937012740193700DA3A3EB";
            cypress_hex_file_lines[382] = ":100AAA0093F8740193F5828883E4737402936860FF";
            cypress_hex_file_lines[383] = ":060ABA00EFA3A3A380DFFF";
            cypress_hex_file_lines[384] = ":00000001FF";
            // From here the steps match DownloadInitial: parse into a fresh Util.MaxFwSize buffer,
            // then write the image to the device.
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            // StartAddressNotif and bufferlen are filled by the parser and passed by position, as
            // in DownloadInitial.
            Util.ParseHexData(cypress_hex_file_lines, FwBuff, ref StartAddressNotif, ref bufferlen);
            // As in the other variants, the boolean result of the load is discarded because this
            // method returns void.
            LoadFwImageToRAM(FwBuff, StartAddressNotif, bufferlen);
        }
        
        /// <summary>
        /// Another self-contained variant with the same structure, holding 384 record strings of
        /// its own.
        /// </summary>
        public void DownloadInitial2()
        {
            ArrayList cypress_hex_file_lines = new ArrayList();
            
            // 384 placeholders (i from 0 to 383), matching the highest index assigned below.
            for (int i = 0; i <= 383; i++)
            {
                cypress_hex_file_lines.Add("");
            }
            // Each index gets one record string; the parser receives them in index order.
            cypress_hex_file_lines[0] = ":03000000020AC031";
            cypress_hex_file_lines[1] = ":0C0AC000787FE4F6D8FD75817A020B0700";
            cypress_hex_file_lines[2] = ":0613E3000155000159A2B2";
            cypress_hex_file_lines[3] = ":1011E900750F527510657511617512647513457522";
            cypress_hex_file_lines[4] = ":1011F900147275157275166F751772751820751931";
            cypress_hex_file_lines[5] = ":0512090020751A2022EF";
            cypress_hex_file_lines[6] = ":10120E00750F5275106575116175126475135375EE";
            cypress_hex_file_lines[7] = ":10121E0014757515637516637517657518737519DD";
            cypress_hex_file_lines[8] = ":05122E0073751A202277";
            cypress_hex_file_lines[9] = ":10123300750F57751072751169751274751365758D";
            cypress_hex_file_lines[10] = ":10124300144575157275167275176F7518727519C1";
            cypress_hex_file_lines[11] = ":0512530020751A2022A5";
            cypress_hex_file_lines[12] = ":10125800750F577510727511697512747513657568";
            cypress_hex_file_lines[13] = ":1012680014537515757516637517637518657519B3";
            cypress_hex_file_lines[14] = ":0512780073751A7322DA";
            cypress_hex_file_lines[15] = ":10127D00750F4975103275114375125075136C75D4";
            cypress_hex_file_lines[16] = ":10128D001475751567751620751720751820751945";
            cypress_hex_file_lines[17] = ":05129D0020751A20225B";
            cypress_hex_file_lines[18] = ":1012A200750F4975103275114375125575136E75A8";
            cypress_hex_file_lines[19] = ":1012B200147075156C751675751767751820751984";
            cypress_hex_file_lines[20] = ":0512C20020751A202236";
            cypress_hex_file_lines[21] = ":1012C700750F5675103375115F75123175133775B4";
            cypress_hex_file_lines[22] = ":1012D700142F75153175163275172F751831751945";
            cypress_hex_file_lines[23] = ":0512E70030751A202201";
            cypress_hex_file_lines[24] = ":0A134F00EF1FAC0670011E4C600C8D";
            cypress_hex_file_lines[25] = ":0C135900757A79AD7A157AED60EC80F7BA";
            cypress_hex_file_lines[26] = ":011365002265";
            cypress_hex_file_lines[27] = ":10130E00D3EF9458EE6480948240047E027F587C22";
            cypress_hex_file_lines[28] = ":10131E00007D32120A46EF1FAC0670011E4C70F6AD";
            cypress_hex_file_lines[29] = ":01132E00229C";
            cypress_hex_file_lines[30] = ":0E139D00AF5DAE5CEF1FAC0670011E4C70F62B";
            cypress_hex_file_lines[31] = ":0113AB00221F";
            cypress_hex_file_lines[32] = ":03137B0012082E27";
            cypress_hex_file_lines[33] = ":0E137E00AF5BAE5AEF1FAC0670011E4C70F64E";
            cypress_hex_file_lines[34] = ":01138C00223E";
            cypress_hex_file_lines[35] = ":0E13AC00AF50AE4FEF1FAC0670011E4C70F636";
            cypress_hex_file_lines[36] = ":0113BA002210";
            cypress_hex_file_lines[37] = ":081138001213DBEF90E679F0E1";
            cypress_hex_file_lines[38] = ":10114000756F40756E42756D0F756C0090E678E0B6";
            cypress_hex_file_lines[39] = ":1011500020E012786C74FF120A70E4FBFAF9F8C30D";
            cypress_hex_file_lines[40] = ":05116000120A5840E7EF";
            cypress_hex_file_lines[41] = ":011165002267";
            cypress_hex_file_lines[42] = ":10132F0090E678E020E2047F0180027F00EF7002F8";
            cypress_hex_file_lines[43] = ":10133F00800790E678E020E105755801C322D3229B";
            cypress_hex_file_lines[44] = ":0313D800E4F558E1";
            cypress_hex_file_lines[45] = ":0813DB0090E678E04480F02266";
            cypress_hex_file_lines[46] = ":0613660090E679E0F50DB0";
            cypress_hex_file_lines[47] = ":0F136C0090E678E04440F090E678E020E6F92241";
            cypress_hex_file_lines[48] = ":1011BF00E4FFFE740E2FF8E6FD74002FF58274FC29";
            cypress_hex_file_lines[49] = ":1011CF003EF583EDF00FBF00010EEF64404E70E36C";
            cypress_hex_file_lines[50] = ":0911DF00E490E69CF0A37440F0DA";
            cypress_hex_file_lines[51] = ":0111E80022E4";
            cypress_hex_file_lines[52] = ":06106C00AB09AD52AF0B11";
            cypress_hex_file_lines[53] = ":041072008D668B6795";
            cypress_hex_file_lines[54] = ":1010760012113812132F5016E56612113C12132F57";
            cypress_hex_file_lines[55] = ":10108600500C90E679E567F012114012132F1213F7";
            cypress_hex_file_lines[56] = ":0B1096006CE558700302125812123370";
            cypress_hex_file_lines[57] = ":0110A100222C";
            cypress_hex_file_lines[58] = ":100FB800AF60EF25E0240EF8E6FDEF25E0240FF8FA";
            cypress_hex_file_lines[59] = ":040FC800E6FBAF0B8A";
            cypress_hex_file_lines[60] = ":040FCC008D678B683A";
            cypress_hex_file_lines[61] = ":100FD00012113812132F501A90E679E567F01211AA";
            cypress_hex_file_lines[62] = ":100FE0004012132F500C90E679E568F01211401270";
            cypress_hex_file_lines[63] = ":050FF000132F02136C39";
            cypress_hex_file_lines[64] = ":040D4900AD52AF0BED";
            cypress_hex_file_lines[65] = ":040D4D008F688D69B5";
            cypress_hex_file_lines[66] = ":100D51001213D890E679E568F012114012132F5062";
            cypress_hex_file_lines[67] = ":100D61004D90E679E569F012114012132F503F12B0";
            cypress_hex_file_lines[68] = ":100D710013DBE568440190E679F012114012132F5C";
            cypress_hex_file_lines[69] = ":100D8100502C90E679E0F56A90E678E04420F01284";
            cypress_hex_file_lines[70] = ":100D9100114090E678E020E2047F0180027F00EFBD";
            cypress_hex_file_lines[71] = ":100DA100700375580112136C90E679E0F50E121379";
            cypress_hex_file_lines[72] = ":0F0DB1006CE558700512120E80031211E9AF6A3B";
            cypress_hex_file_lines[73] = ":010DC0002210";
            cypress_hex_file_lines[74] = ":090BD600F50BE4F558AD55AF0B29";
            cypress_hex_file_lines[75] = ":040BDF008F698D6A23";
            cypress_hex_file_lines[76] = ":100BE3001213D890E679E569F012114012132F50D1";
            cypress_hex_file_lines[77] = ":100BF3004D90E679E56AF012114012132F503F121F";
            cypress_hex_file_lines[78] = ":100C030013DBE569440190E679F012114012132FCA";
            cypress_hex_file_lines[79] = ":100C1300502C90E679E0F56B90E678E04420F012F2";
            cypress_hex_file_lines[80] = ":100C2300114090E678E020E2047F0180027F00EF2C";
            cypress_hex_file_lines[81] = ":100C3300700375580112136C90E679E0F50D1213E9";
            cypress_hex_file_lines[82] = ":0F0C43006CE558700512120E80031211E9AF6BA9";
            cypress_hex_file_lines[83] = ":010C5200227F";
            cypress_hex_file_lines[84] = ":040CCF008F778D7816";
            cypress_hex_file_lines[85] = ":100CD300E4F5581213DB90E679E577F01211401230";
            cypress_hex_file_lines[86] = ":100CE300132F504D90E679E578F012114012132F2F";
            cypress_hex_file_lines[87] = ":100CF300503F1213DBE577440190E679F01211407F";
            cypress_hex_file_lines[88] = ":100D030012132F502C90E679E0F57990E678E044C1";
            cypress_hex_file_lines[89] = ":100D130020F012114090E678E020E2047F01800287";
            cypress_hex_file_lines[90] = ":100D23007F00EF700375580112136C90E679E0F5BC";
            cypress_hex_file_lines[91] = ":100D33000E12136CE558700312120EE558B401033A";
            cypress_hex_file_lines[92] = ":050D43001211E9AF7977";
            cypress_hex_file_lines[93] = ":010D48002288";
            cypress_hex_file_lines[94] = ":040E8F008D648B657E";
            cypress_hex_file_lines[95] = ":100E930012113812132F504190E679E564F01211C4";
            cypress_hex_file_lines[96] = ":100EA3004012132F5033E4F569F56AC3E56A95657B";
            cypress_hex_file_lines[97] = ":100EB3007480F86569985021AB66AA67A968856A4A";
            cypress_hex_file_lines[98] = ":100EC30082856983120A1912113C12132F500A05E5";
            cypress_hex_file_lines[99] = ":0C0ED3006AE56A70D6056980D202136CD3";
            cypress_hex_file_lines[100] = ":040F7A008F5F8D6098";
            cypress_hex_file_lines[101] = ":100F7E00E4F561F562C3E56295607480F865619889";
            cypress_hex_file_lines[102] = ":100F8E0050271213DB90E679E55FF0121140121331";
            cypress_hex_file_lines[103] = ":100F9E006C7F147E00EF1FAC0670011E4C70F605C0";
            cypress_hex_file_lines[104] = ":090FAE0062E56270D0056180CC9F";
            cypress_hex_file_lines[105] = ":010FB7002217";
            cypress_hex_file_lines[106] = ":060963008F638D648B65BB";
            cypress_hex_file_lines[107] = ":10096900E4F558E565C394025003020D4D1213DBFB";
            cypress_hex_file_lines[108] = ":1009790090E679E563F012114012132F507490E656";
            cypress_hex_file_lines[109] = ":1009890079E564F012114012132F50661213DBE55A";
            cypress_hex_file_lines[110] = ":1009990063440190E679F012114012132F505390DD";
            cypress_hex_file_lines[111] = ":1009A900E679E0F566E565D394024027E4F567E565";
            cypress_hex_file_lines[112] = ":1009B9006524FEFFE567C39F501912114012132FDA";
            cypress_hex_file_lines[113] = ":1009C900503090E679E0F566740E2567F8A666055D";
            cypress_hex_file_lines[114] = ":1009D9006780DC12114012132F501790E678E0441B";
            cypress_hex_file_lines[115] = ":1009E90020F0A3E0FF740C2565F8A6071211401248";
            cypress_hex_file_lines[116] = ":1009F900132F90E678E04440F0A3E0FF740D2565DD";
            cypress_hex_file_lines[117] = ":0F0A0900F8A60790E678E020E6F91211BFAF6675";
            cypress_hex_file_lines[118] = ":010A180022BB";
            cypress_hex_file_lines[119] = ":060C53008F638D648B65C8";
            cypress_hex_file_lines[120] = ":100C5900E4F5581213DB90E679E563F012114012BE";
            cypress_hex_file_lines[121] = ":100C6900132F90E679E564F012114090E679E56575";
            cypress_hex_file_lines[122] = ":100C7900F012114012132F1213DBE563440190E6C1";
            cypress_hex_file_lines[123] = ":100C890079F012114012132F90E679E0F56690E69B";
            cypress_hex_file_lines[124] = ":100C990078E04420F012114090E678E020E2047FE9";
            cypress_hex_file_lines[125] = ":100CA9000180027F00EF700375580112136C121155";
            cypress_hex_file_lines[126] = ":100CB90040121366E558700312120EE558B4010389";
            cypress_hex_file_lines[127] = ":050CC9001211E9AF0D5E";
            cypress_hex_file_lines[128] = ":010CCE002203";
            cypress_hex_file_lines[129] = ":060DC1008F638D648B6559";
            cypress_hex_file_lines[130] = ":100DC700E4F5581213DB90E679E563F0121140124F";
            cypress_hex_file_lines[131] = ":100DD700132F90E679E564F012114090E679E56506";
            cypress_hex_file_lines[132] = ":100DE700F012114012132F1213DBE563440190E652";
            cypress_hex_file_lines[133] = ":100DF70079F012114012132F90E679E0F56690E62C";
            cypress_hex_file_lines[134] = ":100E070078E04420F012114090E678E020E2047F79";
            cypress_hex_file_lines[135] = ":100E17000180027F00EF700375580112136C1211E5";
            cypress_hex_file_lines[136] = ":060E270040121366AF0D3E";
            cypress_hex_file_lines[137] = ":010E2D0022A2";
            cypress_hex_file_lines[138] = ":0E13CA00E508B4FF06050AE4F508220508222E";
            cypress_hex_file_lines[139] = ":10138D00E508D3940040031508227508FF150A22BD";
            cypress_hex_file_lines[140] = ":0F13BB00AB08AD0AAF59120DC11213CAAF0D2204";
            cypress_hex_file_lines[141] = ":060B4C008F708D718B72A9";
            cypress_hex_file_lines[142] = ":100B5200E4F5581213DB90E679E570F012114012B9";
            cypress_hex_file_lines[143] = ":100B6200132F90E679E571F012114090E679E57263";
            cypress_hex_file_lines[144] = ":100B7200F012114012132F1213DBE570440190E6BC";
            cypress_hex_file_lines[145] = ":100B820079F012114012132F90E679E0F5741211E8";
            cypress_hex_file_lines[146] = ":100B920040E4F575F576C3E57695737480F865756E";
            cypress_hex_file_lines[147] = ":100BA20098501C90E679E0FF740E2576F8A607129D";
            cypress_hex_file_lines[148] = ":100BB200114012132F0576E57670DB057580D7900C";
            cypress_hex_file_lines[149] = ":100BC200E679E0FF740E2573F8A60712114012139E";
            cypress_hex_file_lines[150] = ":040BD2002F02136C6F";
            cypress_hex_file_lines[151] = ":1012EC00750F6975106E75117475126575137275BD";
            cypress_hex_file_lines[152] = ":1012FC001472751575751670E490E69CF0A3744025";
            cypress_hex_file_lines[153] = ":02130C00F022CD";
            cypress_hex_file_lines[154] = ":101166001212A2756700756801E56825E0120BD6B4";
            cypress_hex_file_lines[155] = ":10117600E5587006850B0E02127D0568E56870025B";
            cypress_hex_file_lines[156] = ":0E1186000567C39480E5676480948040DC2296";
            cypress_hex_file_lines[157] = ":10103200E4F563F564C3E56495527480F8656398DA";
            cypress_hex_file_lines[158] = ":10104200501F740E2564F8E6120BD6E55870088519";
            cypress_hex_file_lines[159] = ":101052000B0E12127D800A0564E56470D805638068";
            cypress_hex_file_lines[160] = ":09106200D4E558B401031212A2F6";
            cypress_hex_file_lines[161] = ":01106B002262";
            cypress_hex_file_lines[162] = ":1010D600E4F563F564C3E56495527480F865639836";
            cypress_hex_file_lines[163] = ":1010E600501D740E2564F8E6FDAF0B120BDF740E6F";
            cypress_hex_file_lines[164] = ":1010F6002564F8A60D0564E56470DA056380D602FA";
            cypress_hex_file_lines[165] = ":0211060011BF17";
            cypress_hex_file_lines[166] = ":100FF500E4F55FF560C3E56095527480F8655F9828";
            cypress_hex_file_lines[167] = ":101005005023120FB8E55864017010121166E558A7";
            cypress_hex_file_lines[168] = ":10101500B40105121233800D120FB80560E560703A";
            cypress_hex_file_lines[169] = ":0C102500D4055F80D0E55870031212580B";
            cypress_hex_file_lines[170] = ":01103100229C";
            cypress_hex_file_lines[171] = ":041194008F658D6670";
            cypress_hex_file_lines[172] = ":10119800AB66AD65AF0B120FCCE558B40118121150";
            cypress_hex_file_lines[173] = ":1011A80066E558B40103021233E5587009AB66AD21";
            cypress_hex_file_lines[174] = ":0611B80065AF0B120FCC25";
            cypress_hex_file_lines[175] = ":0111BE00220E";
            cypress_hex_file_lines[176] = ":100EDF00E4F563F564C3E56495527480F86563982F";
            cypress_hex_file_lines[177] = ":100EEF005034E56425E0FDE56333FC74022DF58293";
            cypress_hex_file_lines[178] = ":100EFF0074F03CF583E0FF74032DF58274F03CF53C";
            cypress_hex_file_lines[179] = ":100F0F0083E0FD121194E5586401600A0564E564FD";
            cypress_hex_file_lines[180] = ":0D0F1F0070C3056380BFE5587003121258BF";
            cypress_hex_file_lines[181] = ":010F2C0022A2";
            cypress_hex_file_lines[182] = ":1000030090F000E0F551A3E0F552A3E0F553E5517C";
            cypress_hex_file_lines[183] = ":10001300120A9A00820D004A0E00C41E00DA1F0065";
            cypress_hex_file_lines[184] = ":10002300F020010822014025014328017C29020A0E";
            cypress_hex_file_lines[185] = ":100033002A02752B02872C02BF2D03232E03392F8F";
            cypress_hex_file_lines[186] = ":10004300033B300000035E85530E755F007560014E";
            cypress_hex_file_lines[187] = ":10005300C3E56095527480F8655F98501F7402255C";
            cypress_hex_file_lines[188] = ":1000630060F58274F0355FF583E0FF740E2560F868";
            cypress_hex_file_lines[189] = ":10007300A6070560E56070D8055F80D40210D685B9";
            cypress_hex_file_lines[190] = ":10008300530E755F00756001E55275F002A4FFC35E";
            cypress_hex_file_lines[191] = ":10009300E5609FE5F06480F8E55F648098400302C3";
            cypress_hex_file_lines[192] = ":1000A300035E74022560F58274F0355FF583E0FF2B";
            cypress_hex_file_lines[193] = ":1000B300740E2560F8A6070560E56070CB055F80C8";
            cypress_hex_file_lines[194] = ":1000C300C77C0090F003E02400FFEFFEA3E02400D0";
            cypress_hex_file_lines[195] = ":1000D300F55BEC3EF55A227C0090F003E02400FF30";
            cypress_hex_file_lines[196] = ":1000E300EFFEA3E02400F55DEC3EF55C227C00907E";
            cypress_hex_file_lines[197] = ":1000F300F003E02400FFEFFEA3E02400F550EC3E04";
            cypress_hex_file_lines[198] = ":10010300F54F0213AC85530E755F00756001C3E5AF";
            cypress_hex_file_lines[199] = ":100113006095527480F8655F98501F74022560F5EE";
            cypress_hex_file_lines[200] = ":100123008274F0355FF583E0FF740E2560F8A6074F";
            cypress_hex_file_lines[201] = ":100133000560E56070D8055F80D4021032020EDFDF";
            cypress_hex_file_lines[202] = ":10014300E54E428085530EE4F55FF560C3E56095A7";
            cypress_hex_file_lines[203] = ":10015300527480F8655F98501D74022560F58274AF";
            cypress_hex_file_lines[204] = ":10016300F0355FF583E0FDAF0B120BDF0560E56053";
            cypress_hex_file_lines[205] = ":1001730070DA055F80D6020205E54E4280E4F55F42";
            cypress_hex_file_lines[206] = ":10018300F560C3E56095527480F8655F985073908D";
            cypress_hex_file_lines[207] = ":10019300F00275F003E560120A8EE55F75F003A4C3";
            cypress_hex_file_lines[208] = ":1001A3002583F583E0FDAF0B120BDF90F00475F0B0";
            cypress_hex_file_lines[209] = ":1001B30003E560120A8EE55F75F003A42583F583DA";
            cypress_hex_file_lines[210] = ":1001C300E0FF90F00375F003E560120A8EE55F75BA";
            cypress_hex_file_lines[211] = ":1001D300F003A42583F583E05FFF90F00475F0033B";
            cypress_hex_file_lines[212] = ":1001E300E560120A8EE55F75F003A42583F583E0CD";
            cypress_hex_file_lines[213] = ":1001F300550D6F60037558010560E5607084055FF8";
            cypress_hex_file_lines[214] = ":100203008080E554528022E4F5581213DB90E6799E";
            cypress_hex_file_lines[215] = ":10021300E552F012114012132F90E679E553F012D4";
            cypress_hex_file_lines[216] = ":10022300114012132F90F003E012113C12132FE42C";
            cypress_hex_file_lines[217] = ":10023300F55FF56090F004E0FFC3E5609F7480F81C";
            cypress_hex_file_lines[218] = ":10024300655F98501D74052560F58274F0355FF580";
            cypress_hex_file_lines[219] = ":1002530083E012113C12132F0560E56070D6055F31";
            cypress_hex_file_lines[220] = ":1002630080D212136C85580DE558700302125802A0";
            cypress_hex_file_lines[221] = ":10027300123390F003E0FBAD53AF52120C53850DD4";
            cypress_hex_file_lines[222] = ":100283000E02032085530A90F003E0F508855259C6";
            cypress_hex_file_lines[223] = ":10029300E4F55FF56090F004E0FFC3E5609F7480D0";
            cypress_hex_file_lines[224] = ":1002A300F8655F9850141213BB740E2560F8A60707";
            cypress_hex_file_lines[225] = ":1002B3000560E56070DF055F80DB80617561007557";
            cypress_hex_file_lines[226] = ":1002C3006203E4F55FF560C3E56095527480F865F9";
            cypress_hex_file_lines[227] = ":1002D3005F98504974002562F58274F03561F583A7";
            cypress_hex_file_lines[228] = ":1002E300E0FD74012562F58274F03561F583E0FB6E";
            cypress_hex_file_lines[229] = ":1002F300AF0B12107274022562F58274F03561F54A";
            cypress_hex_file_lines[230] = ":1003030083E0FF7E0012130E74032562F562E43569";
            cypress_hex_file_lines[231] = ":1003130061F5610560E56070AE055F80AA0211BFFB";
            cypress_hex_file_lines[232] = ":100323007AF079037566017567F0756803AB53ADB1";
            cypress_hex_file_lines[233] = ":1003330052AF0B020E8F801A90F003E0FD7AF07932";
            cypress_hex_file_lines[234] = ":10034300057566017567F0756805A3E0FBAF0B12D1";
            cypress_hex_file_lines[235] = ":0B0353000E8FAB53AD52AF0B120963CD";
            cypress_hex_file_lines[236] = ":01035E00227C";
            cypress_hex_file_lines[237] = ":1006F900EF24FE605B1470030207A1147003020764";
            cypress_hex_file_lines[238] = ":10070900E92403600302082DEDB408004003020840";
            cypress_hex_file_lines[239] = ":100719002D900721F828287302073902073D02079F";
            cypress_hex_file_lines[240] = ":100729004102074502074902074D020751020755D1";
            cypress_hex_file_lines[241] = ":1007390043B2012243B2022243B2042243B2082245";
            cypress_hex_file_lines[242] = ":1007490043B2102243B2202243B2402243B2802254";
            cypress_hex_file_lines[243] = ":10075900EDB40800400302082D900769F8282873B2";
            cypress_hex_file_lines[244] = ":1007690002078102078502078902078D02079102A4";
            cypress_hex_file_lines[245] = ":10077900079502079902079D43B3012243B3022259";
            cypress_hex_file_lines[246] = ":1007890043B3042243B3082243B3102243B32022C4";
            cypress_hex_file_lines[247] = ":1007990043B3402243B38022EDB40800400302086A";
            cypress_hex_file_lines[248] = ":1007A9002D9007B1F82828730207C90207CD02075F";
            cypress_hex_file_lines[249] = ":1007B900D10207D50207D90207DD0207E10207E5E1";
            cypress_hex_file_lines[250] = ":1007C90043B4012243B4022243B4042243B40822AD";
            cypress_hex_file_lines[251] = ":1007D90043B4102243B4202243B4402243B48022BC";
            cypress_hex_file_lines[252] = ":1007E900EDB40800503E9007F6F828287302080E69";
            cypress_hex_file_lines[253] = ":1007F90002081202081602081A02081E020822023A";
            cypress_hex_file_lines[254] = ":10080900082602082A43B5012243B5022243B5044A";
            cypress_hex_file_lines[255] = ":100819002243B5082243B5102243B5202243B540EF";
            cypress_hex_file_lines[256] = ":050829002243B580220E";
            cypress_hex_file_lines[257] = ":10082E00EF24FE605B1470030208D61470030209F5";
            cypress_hex_file_lines[258] = ":10083E001E24036003020962EDB40800400302099E";
            cypress_hex_file_lines[259] = ":10084E0062900856F828287302086E020872020891";
            cypress_hex_file_lines[260] = ":10085E007602087A02087E02088202088602088A58";
            cypress_hex_file_lines[261] = ":10086E0043800122438002224380042243800822D7";
            cypress_hex_file_lines[262] = ":10087E0043801022438020224380402243808022E6";
            cypress_hex_file_lines[263] = ":10088E00EDB40800400302096290089EF828287310";
            cypress_hex_file_lines[264] = ":10089E000208B60208BA0208BE0208C20208C60260";
            cypress_hex_file_lines[265] = ":1008AE0008CA0208CE0208D24390012243900222C7";
            cypress_hex_file_lines[266] = ":1008BE00439004224390082243901022439020221A";
            cypress_hex_file_lines[267] = ":1008CE004390402243908022EDB408004003020979";
            cypress_hex_file_lines[268] = ":1008DE00629008E6F82828730208FE02090202094F";
            cypress_hex_file_lines[269] = ":1008EE000602090A02090E02091202091602091A63";
            cypress_hex_file_lines[270] = ":1008FE0043A0012243A0022243A0042243A00822C7";
            cypress_hex_file_lines[271] = ":10090E0043A0102243A0202243A0402243A08022D5";
            cypress_hex_file_lines[272] = ":10091E00EDB40800503E90092BF8282873020943C5";
            cypress_hex_file_lines[273] = ":10092E0002094702094B02094F02095302095702F5";
            cypress_hex_file_lines[274] = ":10093E00095B02095F43B0012243B0022243B004B7";
            cypress_hex_file_lines[275] = ":10094E002243B0082243B0102243B0202243B040CD";
            cypress_hex_file_lines[276] = ":05095E002243B08022DD";
            cypress_hex_file_lines[277] = ":0A05BA0012082E12139DAD57AF5624";
            cypress_hex_file_lines[278] = ":1005C400EF24FE605B14700302066C1470030206D1";
            cypress_hex_file_lines[279] = ":1005D400B4240360030206F8EDB4080040030206E5";
            cypress_hex_file_lines[280] = ":1005E400F89005ECF82828730206040206080206AF";
            cypress_hex_file_lines[281] = ":1005F4000C02061002061402061802061C0206204B";
            cypress_hex_file_lines[282] = ":100604005380FE225380FD225380FB225380F72225";
            cypress_hex_file_lines[283] = ":100614005380EF225380DF225380BF2253807F22F6";
            cypress_hex_file_lines[284] = ":10062400EDB4080040030206F8900634F828287355";
            cypress_hex_file_lines[285] = ":1006340002064C02065002065402065802065C02E8";
            cypress_hex_file_lines[286] = ":1006440006600206640206685390FE225390FD225F";
            cypress_hex_file_lines[287] = ":100654005390FB225390F7225390EF225390DF22C2";
            cypress_hex_file_lines[288] = ":100664005390BF2253907F22EDB40800400302064A";
            cypress_hex_file_lines[289] = ":10067400F890067CF828287302069402069802066D";
            cypress_hex_file_lines[290] = ":100684009C0206A00206A40206A80206AC0206B05A";
            cypress_hex_file_lines[291] = ":1006940053A0FE2253A0FD2253A0FB2253A0F72215";
            cypress_hex_file_lines[292] = ":1006A40053A0EF2253A0DF2253A0BF2253A07F22E6";
            cypress_hex_file_lines[293] = ":1006B400EDB40800503E9006C1F82828730206D90C";
            cypress_hex_file_lines[294] = ":1006C4000206DD0206E10206E50206E90206ED0283";
            cypress_hex_file_lines[295] = ":1006D40006F10206F553B0FE2253B0FD2253B0FBDF";
            cypress_hex_file_lines[296] = ":1006E4002253B0F72253B0EF2253B0DF2253B0BFEE";
            cypress_hex_file_lines[297] = ":0506F4002253B07F223B";
            cypress_hex_file_lines[298] = ":040E2E008F5F8D60E5";
            cypress_hex_file_lines[299] = ":100E32007980E4FBFAE55F59AD57AF5660081205B9";
            cypress_hex_file_lines[300] = ":100E4200BA12137E800912137B1205C012139DE998";
            cypress_hex_file_lines[301] = ":100E5200C313F90BBB00010AEB64084A70D779800F";
            cypress_hex_file_lines[302] = ":100E6200E4FAFBE56059AD57AF5660081205BA12B5";
            cypress_hex_file_lines[303] = ":100E7200137E800912137B1205C012139DE9C3135E";
            cypress_hex_file_lines[304] = ":0C0E8200F90BBB00010AEB64084A70D7B2";
            cypress_hex_file_lines[305] = ":010E8E002241";
            cypress_hex_file_lines[306] = ":0210A2008F5F5E";
            cypress_hex_file_lines[307] = ":1010A4007980E4FBFAE55F59AD57AF566008120545";
            cypress_hex_file_lines[308] = ":1010B400BA12137E800C12082E12137E1205C0126F";
            cypress_hex_file_lines[309] = ":1010C400139DE9C313F90BBB00010AEB64084A70D2";
            cypress_hex_file_lines[310] = ":0110D400D447";
            cypress_hex_file_lines[311] = ":0110D50022F8";
            cypress_hex_file_lines[312] = ":10110800EFFE7C00E42DF560EC3EF55FE4FBFAC3EE";
            cypress_hex_file_lines[313] = ":10111800EB9560E55F6480F8EA6480985011AD57FC";
            cypress_hex_file_lines[314] = ":0F112800AF561205BA12137E0BBB00010A80E00E";
            cypress_hex_file_lines[315] = ":011137002295";
            cypress_hex_file_lines[316] = ":040F2D008F5F8D60E5";
            cypress_hex_file_lines[317] = ":100F3100E4F564F565D3E56595607480F8656498BA";
            cypress_hex_file_lines[318] = ":100F41005036E4F561F562F563AB61AD5FAF0B124D";
            cypress_hex_file_lines[319] = ":100F51001072E561C394FF500205610563E563709A";
            cypress_hex_file_lines[320] = ":100F6100020562D394FFE5626480948040DB0565ED";
            cypress_hex_file_lines[321] = ":080F7100E56570C1056480BD57";
            cypress_hex_file_lines[322] = ":010F79002255";
            cypress_hex_file_lines[323] = ":10035F00758EF890E6047480F07402F07408F0E47F";
            cypress_hex_file_lines[324] = ":10036F00F0754E017554FEE554528090E600E0544E";
            cypress_hex_file_lines[325] = ":10037F00E7F0E04408F090E6A6E030E211E50C600B";
            cypress_hex_file_lines[326] = ":10038F00081212ECE4F50C80ED1211BF80E890E634";
            cypress_hex_file_lines[327] = ":10039F00A3E020E2E112000390E69074FFF0A3F0D7";
            cypress_hex_file_lines[328] = ":1003AF00E551120A9A040600040C01041402041AFF";
            cypress_hex_file_lines[329] = ":1003BF0008042409044F0A047A0B04A50C04AB0D9E";
            cypress_hex_file_lines[330] = ":1003CF0004B11004DC1105131205231305291405BC";
            cypress_hex_file_lines[331] = ":1003DF003A15054B16055417055C18056619057077";
            cypress_hex_file_lines[332] = ":1003EF001A057A1B05841D058E2105942405AA374D";
            cypress_hex_file_lines[333] = ":1003FF0005B0FF0000038585520B020385AB531236";
            cypress_hex_file_lines[334] = ":10040F00106E020385120D49020385AD53AF5212D0";
            cypress_hex_file_lines[335] = ":10041F000E2E020385E55224FE601314601614603D";
            cypress_hex_file_lines[336] = ":10042F0019240360030203858553800203858553D6";
            cypress_hex_file_lines[337] = ":10043F00900203858553A00203858553B00203857F";
            cypress_hex_file_lines[338] = ":10044F00E55224FE60131460161460192403600330";
            cypress_hex_file_lines[339] = ":10045F0002038585800E02038585900E0203858534";
            cypress_hex_file_lines[340] = ":10046F00A00E02038585B00E020385E55224FE60BF";
            cypress_hex_file_lines[341] = ":10047F001314601614601924036003020385855357";
            cypress_hex_file_lines[342] = ":10048F00B20203858553B30203858553B4020385F6";
            cypress_hex_file_lines[343] = ":10049F008553B5020385850B0E020385120FF502F6";
            cypress_hex_file_lines[344] = ":1004AF000385E55224FE60131460161460192403AB";
            cypress_hex_file_lines[345] = ":1004BF00600302038585B20E02038585B30E020326";
            cypress_hex_file_lines[346] = ":1004CF008585B40E02038585B50E020385E4F558C4";
            cypress_hex_file_lines[347] = ":1004DF00120D49E553F4F509E50E520912106C128D";
            cypress_hex_file_lines[348] = ":1004EF000D49E553520EE50E6003755801E5534271";
            cypress_hex_file_lines[349] = ":1004FF000912106C120D49E553520E650E600F75FF";
            cypress_hex_file_lines[350] = ":10050F005801800AE4F558AD53AF52120D4D85587E";
            cypress_hex_file_lines[351] = ":10051F000E0203851212C7020385E552FE7C00E42A";
            cypress_hex_file_lines[352] = ":10052F002553F55BEC3EF55A020385E552FE7C0040";
            cypress_hex_file_lines[353] = ":10053F00E42553F55DEC3EF55C0203858552568547";
            cypress_hex_file_lines[354] = ":10054F005357020385AF521210A2020385AD53AF6A";
            cypress_hex_file_lines[355] = ":10055F0052120F2D020385AD53AF521205C4020381";
            cypress_hex_file_lines[356] = ":10056F0085AD53AF5212082E020385AD53AF521211";
            cypress_hex_file_lines[357] = ":10057F0006F9020385AD53AF52121108020385121B";
            cypress_hex_file_lines[358] = ":10058F001166020385E55290E67AB46407E054FEE3";
            cypress_hex_file_lines[359] = ":10059F00F0020385E04401F0020385855255020302";
            cypress_hex_file_lines[360] = ":0B05AF0085AD53AF52120F7A02038596";
            cypress_hex_file_lines[361] = ":100ACC0002035FE493A3F8E493A34003F68001F2DE";
            cypress_hex_file_lines[362] = ":100ADC0008DFF48029E493A3F85407240CC8C3332B";
            cypress_hex_file_lines[363] = ":100AEC00C4540F4420C8834004F456800146F6DFFA";
            cypress_hex_file_lines[364] = ":100AFC00E4800B01020408102040809013E3E47E94";
            cypress_hex_file_lines[365] = ":100B0C00019360BCA3FF543F30E509541FFEE493EE";
            cypress_hex_file_lines[366] = ":100B1C00A360010ECF54C025E060A840B8E493A3B5";
            cypress_hex_file_lines[367] = ":100B2C00FAE493A3F8E493A3C8C582C8CAC583CAE0";
            cypress_hex_file_lines[368] = ":100B3C00F0A3C8C582C8CAC583CADFE9DEE780BE98";
            cypress_hex_file_lines[369] = ":0113E9000003";
            cypress_hex_file_lines[370] = ":100A1900BB010CE58229F582E5833AF583E0225092";
            cypress_hex_file_lines[371] = ":100A290006E92582F8E622BBFE06E92582F8E222DC";
            cypress_hex_file_lines[372] = ":0D0A3900E58229F582E5833AF583E49322F6";
            cypress_hex_file_lines[373] = ":100A4600EF8DF0A4A8F0CF8CF0A428CE8DF0A42EC4";
            cypress_hex_file_lines[374] = ":020A5600FE227E";
            cypress_hex_file_lines[375] = ":100A5800EB9FF5F0EA9E42F0E99D42F0EC6480C815";
            cypress_hex_file_lines[376] = ":060A680064809845F022B5";
            cypress_hex_file_lines[377] = ":100A6E007401FF3395E0FEFDFC080808E62FFFF643";
            cypress_hex_file_lines[378] = ":100A7E0018E63EFEF618E63DFDF618E63CFCF622BC";
            cypress_hex_file_lines[379] = ":0C0A8E00A42582F582E5F03583F5832273";
            cypress_hex_file_lines[380] = ":100A9A00D083D082F8E4937012740193700DA3A3EB";
            cypress_hex_file_lines[381] = ":100AAA0093F8740193F5828883E4737402936860FF";
            cypress_hex_file_lines[382] = ":060ABA00EFA3A3A380DFFF";
            cypress_hex_file_lines[383] = ":00000001FF";
            // Parsing and loading follow the same order as in DownloadInitial.
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            // The parser's start address and length reach LoadFwImageToRAM by position, as its
            // imagelen and FwOffset parameters.
            Util.ParseHexData(cypress_hex_file_lines, FwBuff, ref StartAddressNotif, ref bufferlen);
            // No result is returned to the caller; a missing device only makes LoadFwImageToRAM
            // return false internally.
            LoadFwImageToRAM(FwBuff, StartAddressNotif, bufferlen);

        }
        
        /// <summary>
        /// A further variant with the same build, parse and load structure and its own 384 record
        /// strings.
        /// </summary>
        public void DownloadInitial_before_add_address_scan()
        {
            ArrayList cypress_hex_file_lines = new ArrayList();
            
            // Sized to 384 entries, indices 0 to 383, so each assignment below lands inside the
            // list.
            for (int i = 0; i <= 383; i++)
            {
                cypress_hex_file_lines.Add("");
            }
            // Record strings in the order the parser will read them.
            cypress_hex_file_lines[0] = ":03000000020AB73A";
            cypress_hex_file_lines[1] = ":0C0AB700787FE4F6D8FD758179020AFE14";
            cypress_hex_file_lines[2] = ":0313D9000158A216";
            cypress_hex_file_lines[3] = ":1011DF00750F52751065751161751264751345752C";
            cypress_hex_file_lines[4] = ":1011EF00147275157275166F75177275182075193B";
            cypress_hex_file_lines[5] = ":0511FF0020751A2022FA";
            cypress_hex_file_lines[6] = ":10120400750F5275106575116175126475135375F8";
            cypress_hex_file_lines[7] = ":1012140014757515637516637517657518737519E7";
            cypress_hex_file_lines[8] = ":0512240073751A202281";
            cypress_hex_file_lines[9] = ":10122900750F577510727511697512747513657597";
            cypress_hex_file_lines[10] = ":10123900144575157275167275176F7518727519CB";
            cypress_hex_file_lines[11] = ":0512490020751A2022AF";
            cypress_hex_file_lines[12] = ":10124E00750F577510727511697512747513657572";
            cypress_hex_file_lines[13] = ":10125E0014537515757516637517637518657519BD";
            cypress_hex_file_lines[14] = ":05126E0073751A7322E4";
            cypress_hex_file_lines[15] = ":10127300750F4975103275114375125075136C75DE";
            cypress_hex_file_lines[16] = ":10128300147575156775162075172075182075194F";
            cypress_hex_file_lines[17] = ":0512930020751A202265";
            cypress_hex_file_lines[18] = ":10129800750F4975103275114375125575136E75B2";
            cypress_hex_file_lines[19] = ":1012A800147075156C75167575176775182075198E";
            cypress_hex_file_lines[20] = ":0512B80020751A202240";
            cypress_hex_file_lines[21] = ":1012BD00750F5675103375115F75123175133775BE";
            cypress_hex_file_lines[22] = ":1012CD00142F75153175163275172F75183175194F";
            cypress_hex_file_lines[23] = ":0512DD0030751A20220B";
            cypress_hex_file_lines[24] = ":0A134500EF1FAC0670011E4C600C97";
            cypress_hex_file_lines[25] = ":0C134F00757979AD791579ED60EC80F7C7";
            cypress_hex_file_lines[26] = ":01135B00226F";
            cypress_hex_file_lines[27] = ":10130400D3EF9458EE6480948240047E027F587C2C";
            cypress_hex_file_lines[28] = ":10131400007D32120A3DEF1FAC0670011E4C70F6C0";
            cypress_hex_file_lines[29] = ":0113240022A6";
            cypress_hex_file_lines[30] = ":0E139300AF5CAE5BEF1FAC0670011E4C70F637";
            cypress_hex_file_lines[31] = ":0113A1002229";
            cypress_hex_file_lines[32] = ":031371001208253A";
            cypress_hex_file_lines[33] = ":0E137400AF5AAE59EF1FAC0670011E4C70F65A";
            cypress_hex_file_lines[34] = ":011382002248";
            cypress_hex_file_lines[35] = ":0E13A200AF50AE4FEF1FAC0670011E4C70F640";
            cypress_hex_file_lines[36] = ":0113B000221A";
            cypress_hex_file_lines[37] = ":08112E001213D1EF90E679F0F5";
            cypress_hex_file_lines[38] = ":10113600756E40756D42756C0F756B0090E678E0C4";
            cypress_hex_file_lines[39] = ":1011460020E012786B74FF120A67E4FBFAF9F8C321";
            cypress_hex_file_lines[40] = ":05115600120A4F40E702";
            cypress_hex_file_lines[41] = ":01115B002271";
            cypress_hex_file_lines[42] = ":1013250090E678E020E2047F0180027F00EF700202";
            cypress_hex_file_lines[43] = ":10133500800790E678E020E105755701C322D322A6";
            cypress_hex_file_lines[44] = ":0313CE00E4F557EC";
            cypress_hex_file_lines[45] = ":0813D10090E678E04480F02270";
            cypress_hex_file_lines[46] = ":06135C0090E679E0F50DBA";
            cypress_hex_file_lines[47] = ":0F13620090E678E04440F090E678E020E6F9224B";
            cypress_hex_file_lines[48] = ":1011B500E4FFFE740E2FF8E6FD74002FF58274FC33";
            cypress_hex_file_lines[49] = ":1011C5003EF583EDF00FBF00010EEF64404E70E376";
            cypress_hex_file_lines[50] = ":0911D500E490E69CF0A37440F0E4";
            cypress_hex_file_lines[51] = ":0111DE0022EE";
            cypress_hex_file_lines[52] = ":06106200AB09AD52AF0B1B";
            cypress_hex_file_lines[53] = ":041068008D658B66A1";
            cypress_hex_file_lines[54] = ":10106C0012112E1213255016E5651211321213258A";
            cypress_hex_file_lines[55] = ":10107C00500C90E679E566F0121136121325121316";
            cypress_hex_file_lines[56] = ":0B108C0062E557700302124E12122999";
            cypress_hex_file_lines[57] = ":011097002236";
            cypress_hex_file_lines[58] = ":100FAE00AF5FEF25E0240EF8E6FDEF25E0240FF805";
            cypress_hex_file_lines[59] = ":040FBE00E6FBAF0B94";
            cypress_hex_file_lines[60] = ":040FC2008D668B6746";
            cypress_hex_file_lines[61] = ":100FC60012112E121325501A90E679E566F01211C9";
            cypress_hex_file_lines[62] = ":100FD60036121325500C90E679E567F01211361299";
            cypress_hex_file_lines[63] = ":050FE600132502136257";
            cypress_hex_file_lines[64] = ":040D3F00AD52AF0BF7";
            cypress_hex_file_lines[65] = ":040D43008F678D68C1";
            cypress_hex_file_lines[66] = ":100D47001213CE90E679E567F0121136121325508B";
            cypress_hex_file_lines[67] = ":100D57004D90E679E568F0121136121325503F12CF";
            cypress_hex_file_lines[68] = ":100D670013D1E567440190E679F012113612132585";
            cypress_hex_file_lines[69] = ":100D7700502C90E679E0F56990E678E04420F0128F";
            cypress_hex_file_lines[70] = ":100D8700113690E678E020E2047F0180027F00EFD1";
            cypress_hex_file_lines[71] = ":100D9700700375570112136290E679E0F50E12138E";
            cypress_hex_file_lines[72] = ":0F0DA70062E557700512120480031211DFAF6965";
            cypress_hex_file_lines[73] = ":010DB600221A";
            cypress_hex_file_lines[74] = ":080BCD00F50BE4F557FDAF0B39";
            cypress_hex_file_lines[75] = ":040BD5008F688D692F";
            cypress_hex_file_lines[76] = ":100BD9001213CE90E679E568F012113612132550FA";
            cypress_hex_file_lines[77] = ":100BE9004D90E679E569F0121136121325503F123E";
            cypress_hex_file_lines[78] = ":100BF90013D1E568440190E679F0121136121325F4";
            cypress_hex_file_lines[79] = ":100C0900502C90E679E0F56A90E678E04420F012FD";
            cypress_hex_file_lines[80] = ":100C1900113690E678E020E2047F0180027F00EF40";
            cypress_hex_file_lines[81] = ":100C2900700375570112136290E679E0F50D1213FE";
            cypress_hex_file_lines[82] = ":0F0C390062E557700512120480031211DFAF6AD3";
            cypress_hex_file_lines[83] = ":010C48002289";
            cypress_hex_file_lines[84] = ":040CC5008F768D7722";
            cypress_hex_file_lines[85] = ":100CC900E4F5571213D190E679E576F01211361250";
            cypress_hex_file_lines[86] = ":100CD9001325504D90E679E577F012113612132558";
            cypress_hex_file_lines[87] = ":100CE900503F1213D1E576440190E679F01211369E";
            cypress_hex_file_lines[88] = ":100CF900121325502C90E679E0F57890E678E044D7";
            cypress_hex_file_lines[89] = ":100D090020F012113690E678E020E2047F0180029B";
            cypress_hex_file_lines[90] = ":100D19007F00EF700375570112136290E679E0F5D1";
            cypress_hex_file_lines[91] = ":100D29000E121362E5577003121204E557B401035A";
            cypress_hex_file_lines[92] = ":050D39001211DFAF788C";
            cypress_hex_file_lines[93] = ":010D3E002292";
            cypress_hex_file_lines[94] = ":040E85008D638B648A";
            cypress_hex_file_lines[95] = ":100E890012112E121325504190E679E563F01211E3";
            cypress_hex_file_lines[96] = ":100E9900361213255033E4F568F569C3E56995649D";
            cypress_hex_file_lines[97] = ":100EA9007480F86568985021AB65AA66A967856959";
            cypress_hex_file_lines[98] = ":100EB90082856883120A10121132121325500A050D";
            cypress_hex_file_lines[99] = ":0C0EC90069E56970D6056880D2021362EA";
            cypress_hex_file_lines[100] = ":040F70008F5E8D5FA4";
            cypress_hex_file_lines[101] = ":100F7400E4F560F561C3E561955F7480F865609898";
            cypress_hex_file_lines[102] = ":100F840050271213D190E679E55EF0121136121350";
            cypress_hex_file_lines[103] = ":100F9400627F147E00EF1FAC0670011E4C70F605D4";
            cypress_hex_file_lines[104] = ":090FA40061E56170D0056080CCAC";
            cypress_hex_file_lines[105] = ":010FAD002221";
            cypress_hex_file_lines[106] = ":06095A008F628D638B64C7";
            cypress_hex_file_lines[107] = ":10096000E4F557E564C394025003020D431213D11A";
            cypress_hex_file_lines[108] = ":1009700090E679E562F0121136121325507490E674";
            cypress_hex_file_lines[109] = ":1009800079E563F012113612132550661213D1E582";
            cypress_hex_file_lines[110] = ":1009900062440190E679F0121136121325505390FB";
            cypress_hex_file_lines[111] = ":1009A000E679E0F565E564D394024027E4F566E571";
            cypress_hex_file_lines[112] = ":1009B0006424FEFFE566C39F5019121136121325F9";
            cypress_hex_file_lines[113] = ":1009C000503090E679E0F565740E2566F8A6650569";
            cypress_hex_file_lines[114] = ":1009D0006680DC121136121325501790E678E04439";
            cypress_hex_file_lines[115] = ":1009E00020F0A3E0FF740C2564F8A607121136125C";
            cypress_hex_file_lines[116] = ":1009F000132590E678E04440F0A3E0FF740D2564F1";
            cypress_hex_file_lines[117] = ":0F0A0000F8A60790E678E020E6F91211B5AF6589";
            cypress_hex_file_lines[118] = ":010A0F0022C4";
            cypress_hex_file_lines[119] = ":060C49008F628D638B64D5";
            cypress_hex_file_lines[120] = ":100C4F00E4F5571213D190E679E562F012113612DE";
            cypress_hex_file_lines[121] = ":100C5F00132590E679E563F012113690E679E56495";
            cypress_hex_file_lines[122] = ":100C6F00F01211361213251213D1E562440190E6EA";
            cypress_hex_file_lines[123] = ":100C7F0079F012113612132590E679E0F56590E6BA";
            cypress_hex_file_lines[124] = ":100C8F0078E04420F012113690E678E020E2047FFD";
            cypress_hex_file_lines[125] = ":100C9F000180027F00EF700375570112136212116A";
            cypress_hex_file_lines[126] = ":100CAF003612135CE5577003121204E557B40103B3";
            cypress_hex_file_lines[127] = ":050CBF001211DFAF0D72";
            cypress_hex_file_lines[128] = ":010CC400220D";
            cypress_hex_file_lines[129] = ":060DB7008F628D638B6466";
            cypress_hex_file_lines[130] = ":100DBD00E4F5571213D190E679E562F0121136126F";
            cypress_hex_file_lines[131] = ":100DCD00132590E679E563F012113690E679E56426";
            cypress_hex_file_lines[132] = ":100DDD00F01211361213251213D1E562440190E67B";
            cypress_hex_file_lines[133] = ":100DED0079F012113612132590E679E0F56590E64B";
            cypress_hex_file_lines[134] = ":100DFD0078E04420F012113690E678E020E2047F8E";
            cypress_hex_file_lines[135] = ":100E0D000180027F00EF70037557011213621211FA";
            cypress_hex_file_lines[136] = ":060E1D003612135CAF0D5C";
            cypress_hex_file_lines[137] = ":010E230022AC";
            cypress_hex_file_lines[138] = ":0E13C000E508B4FF06050AE4F5082205082238";
            cypress_hex_file_lines[139] = ":10138300E508D3940040031508227508FF150A22C7";
            cypress_hex_file_lines[140] = ":0F13B100AB08AD0AAF58120DB71213C0AF0D2223";
            cypress_hex_file_lines[141] = ":060B43008F6F8D708B71B5";
            cypress_hex_file_lines[142] = ":100B4900E4F5571213D190E679E56FF012113612D8";
            cypress_hex_file_lines[143] = ":100B5900132590E679E570F012113690E679E57182";
            cypress_hex_file_lines[144] = ":100B6900F01211361213251213D1E56F440190E6E4";
            cypress_hex_file_lines[145] = ":100B790079F012113612132590E679E0F573121106";
            cypress_hex_file_lines[146] = ":100B890036E4F574F575C3E57595727480F8657486";
            cypress_hex_file_lines[147] = ":100B990098501C90E679E0FF740E2575F8A60712A7";
            cypress_hex_file_lines[148] = ":100BA90011361213250575E57570DB057480D7902C";
            cypress_hex_file_lines[149] = ":100BB900E679E0FF740E2572F8A6071211361213B2";
            cypress_hex_file_lines[150] = ":040BC900250213628C";
            cypress_hex_file_lines[151] = ":1012E200750F6975106E75117475126575137275C7";
            cypress_hex_file_lines[152] = ":1012F2001472751575751670E490E69CF0A374402F";
            cypress_hex_file_lines[153] = ":02130200F022D7";
            cypress_hex_file_lines[154] = ":10115C00121298756600756701E56725E0120BCDD4";
            cypress_hex_file_lines[155] = ":10116C00E5577006850B0E0212730567E567700272";
            cypress_hex_file_lines[156] = ":0E117C000566C39480E5666480948040DC22A2";
            cypress_hex_file_lines[157] = ":10102800E4F562F563C3E56395527480F8656298E8";
            cypress_hex_file_lines[158] = ":10103800501F740E2563F8E6120BCDE5577008852E";
            cypress_hex_file_lines[159] = ":101048000B0E121273800A0563E56370D80562807F";
            cypress_hex_file_lines[160] = ":09105800D4E557B401031212980B";
            cypress_hex_file_lines[161] = ":01106100226C";
            cypress_hex_file_lines[162] = ":1010CC00E4F562F563C3E56395527480F865629844";
            cypress_hex_file_lines[163] = ":1010DC00501D740E2563F8E6FDAF0B120BD5740E84";
            cypress_hex_file_lines[164] = ":1010EC002563F8A60D0563E56370DA056280D60208";
            cypress_hex_file_lines[165] = ":0210FC0011B52C";
            cypress_hex_file_lines[166] = ":100FEB00E4F55EF55FC3E55F95527480F8655E9836";
            cypress_hex_file_lines[167] = ":100FFB005023120FAEE5576401701012115CE557C8";
            cypress_hex_file_lines[168] = ":10100B00B40105121229800D120FAE055FE55F705A";
            cypress_hex_file_lines[169] = ":0C101B00D4055E80D0E557700312124E21";
            cypress_hex_file_lines[170] = ":0110270022A6";
            cypress_hex_file_lines[171] = ":04118A008F648D657C";
            cypress_hex_file_lines[172] = ":10118E00AB65AD64AF0B120FC2E557B40118121167";
            cypress_hex_file_lines[173] = ":10119E005CE557B40103021229E5577009AB65AD42";
            cypress_hex_file_lines[174] = ":0611AE0064AF0B120FC23A";
            cypress_hex_file_lines[175] = ":0111B4002218";
            cypress_hex_file_lines[176] = ":100ED500E4F562F563C3E56395527480F86562983D";
            cypress_hex_file_lines[177] = ":100EE5005034E56325E0FDE56233FC74022DF5829F";
            cypress_hex_file_lines[178] = ":100EF50074F03CF583E0FF74032DF58274F03CF546";
            cypress_hex_file_lines[179] = ":100F050083E0FD12118AE5576401600A0563E56314";
            cypress_hex_file_lines[180] = ":0D0F150070C3056280BFE557700312124ED5";
            cypress_hex_file_lines[181] = ":010F220022AC";
            cypress_hex_file_lines[182] = ":1000030090F000E0F551A3E0F552A3E0F553E5517C";
            cypress_hex_file_lines[183] = ":10001300120A9100820D004A0E00C41E00DA1F006E";
            cypress_hex_file_lines[184] = ":10002300F020010822014025014328017C29020A0E";
            cypress_hex_file_lines[185] = ":100033002A02752B02872C02BF2D03232E03392F8F";
            cypress_hex_file_lines[186] = ":10004300033B300000035E85530E755E00755F0150";
            cypress_hex_file_lines[187] = ":10005300C3E55F95527480F8655E98501F7402255E";
            cypress_hex_file_lines[188] = ":100063005FF58274F0355EF583E0FF740E255FF86B";
            cypress_hex_file_lines[189] = ":10007300A607055FE55F70D8055E80D40210CC85C6";
            cypress_hex_file_lines[190] = ":10008300530E755E00755F01E55275F002A4FFC360";
            cypress_hex_file_lines[191] = ":10009300E55F9FE5F06480F8E55E648098400302C5";
            cypress_hex_file_lines[192] = ":1000A300035E7402255FF58274F0355EF583E0FF2D";
            cypress_hex_file_lines[193] = ":1000B300740E255FF8A607055FE55F70CB055E80CC";
            cypress_hex_file_lines[194] = ":1000C300C77C0090F003E02400FFEFFEA3E02400D0";
            cypress_hex_file_lines[195] = ":1000D300F55AEC3EF559227C0090F003E02400FF32";
            cypress_hex_file_lines[196] = ":1000E300EFFEA3E02400F55CEC3EF55B227C009080";
            cypress_hex_file_lines[197] = ":1000F300F003E02400FFEFFEA3E02400F550EC3E04";
            cypress_hex_file_lines[198] = ":10010300F54F0213A285530E755E00755F01C3E5BB";
            cypress_hex_file_lines[199] = ":100113005F95527480F8655E98501F7402255FF5F1";
            cypress_hex_file_lines[200] = ":100123008274F0355EF583E0FF740E255FF8A60751";
            cypress_hex_file_lines[201] = ":10013300055FE55F70D8055E80D4021028020ED5F6";
            cypress_hex_file_lines[202] = ":10014300E54E428085530EE4F55EF55FC3E55F95AA";
            cypress_hex_file_lines[203] = ":10015300527480F8655E98501D7402255FF58274B1";
            cypress_hex_file_lines[204] = ":10016300F0355EF583E0FDAF0B120BD5055FE55F60";
            cypress_hex_file_lines[205] = ":1001730070DA055E80D6020205E54E4280E4F55E44";
            cypress_hex_file_lines[206] = ":10018300F55FC3E55F95527480F8655E9850739090";
            cypress_hex_file_lines[207] = ":10019300F00275F003E55F120A85E55E75F003A4CE";
            cypress_hex_file_lines[208] = ":1001A3002583F583E0FDAF0B120BD590F00475F0BA";
            cypress_hex_file_lines[209] = ":1001B30003E55F120A85E55E75F003A42583F583E5";
            cypress_hex_file_lines[210] = ":1001C300E0FF90F00375F003E55F120A85E55E75C5";
            cypress_hex_file_lines[211] = ":1001D300F003A42583F583E05FFF90F00475F0033B";
            cypress_hex_file_lines[212] = ":1001E300E55F120A85E55E75F003A42583F583E0D8";
            cypress_hex_file_lines[213] = ":1001F300550D6F6003755701055FE55F7084055EFC";
            cypress_hex_file_lines[214] = ":100203008080E554528022E4F5571213D190E679A9";
            cypress_hex_file_lines[215] = ":10021300E552F012113612132590E679E553F012E8";
            cypress_hex_file_lines[216] = ":10022300113612132590F003E0121132121325E454";
            cypress_hex_file_lines[217] = ":10023300F55EF55F90F004E0FFC3E55F9F7480F81F";
            cypress_hex_file_lines[218] = ":10024300655E98501D7405255FF58274F0355EF583";
            cypress_hex_file_lines[219] = ":1002530083E0121132121325055FE55F70D6055E48";
            cypress_hex_file_lines[220] = ":1002630080D212136285570DE557700302124E02B6";
            cypress_hex_file_lines[221] = ":10027300122990F003E0FBAD53AF52120C49850DE8";
            cypress_hex_file_lines[222] = ":100283000E02032085530A90F003E0F508855258C7";
            cypress_hex_file_lines[223] = ":10029300E4F55EF55F90F004E0FFC3E55F9F7480D3";
            cypress_hex_file_lines[224] = ":1002A300F8655E9850141213B1740E255FF8A60713";
            cypress_hex_file_lines[225] = ":1002B300055FE55F70DF055E80DB8061756000755B";
            cypress_hex_file_lines[226] = ":1002C3006103E4F55EF55FC3E55F95527480F865FD";
            cypress_hex_file_lines[227] = ":1002D3005E98504974002561F58274F03560F583AA";
            cypress_hex_file_lines[228] = ":1002E300E0FD74012561F58274F03560F583E0FB70";
            cypress_hex_file_lines[229] = ":1002F300AF0B12106874022561F58274F03560F556";
            cypress_hex_file_lines[230] = ":1003030083E0FF7E0012130474032561F561E43575";
            cypress_hex_file_lines[231] = ":1003130060F560055FE55F70AE055E80AA0211B50A";
            cypress_hex_file_lines[232] = ":100323007AF079037565017566F0756703AB53ADB4";
            cypress_hex_file_lines[233] = ":1003330052AF0B020E85801A90F003E0FD7AF0793C";
            cypress_hex_file_lines[234] = ":10034300057565017566F0756705A3E0FBAF0B12D4";
            cypress_hex_file_lines[235] = ":0B0353000E85AB53AD52AF0B12095AE0";
            cypress_hex_file_lines[236] = ":01035E00227C";
            cypress_hex_file_lines[237] = ":1006F000EF24FE605B147003020798147003020776";
            cypress_hex_file_lines[238] = ":10070000E024036003020824EDB40800400302085B";
            cypress_hex_file_lines[239] = ":1007100024900718F82828730207300207340207CC";
            cypress_hex_file_lines[240] = ":100720003802073C02074002074402074802074C10";
            cypress_hex_file_lines[241] = ":1007300043B2012243B2022243B2042243B208224E";
            cypress_hex_file_lines[242] = ":1007400043B2102243B2202243B2402243B280225D";
            cypress_hex_file_lines[243] = ":10075000EDB408004003020824900760F8282873CD";
            cypress_hex_file_lines[244] = ":1007600002077802077C02078002078402078802DA";
            cypress_hex_file_lines[245] = ":10077000078C02079002079443B3012243B302227D";
            cypress_hex_file_lines[246] = ":1007800043B3042243B3082243B3102243B32022CD";
            cypress_hex_file_lines[247] = ":1007900043B3402243B38022EDB408004003020873";
            cypress_hex_file_lines[248] = ":1007A000249007A8F82828730207C00207C402078C";
            cypress_hex_file_lines[249] = ":1007B000C80207CC0207D00207D40207D80207DC20";
            cypress_hex_file_lines[250] = ":1007C00043B4012243B4022243B4042243B40822B6";
            cypress_hex_file_lines[251] = ":1007D00043B4102243B4202243B4402243B48022C5";
            cypress_hex_file_lines[252] = ":1007E000EDB40800503E9007EDF828287302080584";
            cypress_hex_file_lines[253] = ":1007F00002080902080D0208110208150208190270";
            cypress_hex_file_lines[254] = ":10080000081D02082143B5012243B5022243B50465";
            cypress_hex_file_lines[255] = ":100810002243B5082243B5102243B5202243B540F8";
            cypress_hex_file_lines[256] = ":050820002243B5802217";
            cypress_hex_file_lines[257] = ":10082500EF24FE605B1470030208CD147003020907";
            cypress_hex_file_lines[258] = ":100835001524036003020959EDB4080040030209B9";
            cypress_hex_file_lines[259] = ":100845005990084DF82828730208650208690208BE";
            cypress_hex_file_lines[260] = ":100855006D02087102087502087902087D02088197";
            cypress_hex_file_lines[261] = ":1008650043800122438002224380042243800822E0";
            cypress_hex_file_lines[262] = ":1008750043801022438020224380402243808022EF";
            cypress_hex_file_lines[263] = ":10088500EDB408004003020959900895F82828732B";
            cypress_hex_file_lines[264] = ":100895000208AD0208B10208B50208B90208BD0296";
            cypress_hex_file_lines[265] = ":1008A50008C10208C50208C94390012243900222EB";
            cypress_hex_file_lines[266] = ":1008B5004390042243900822439010224390202223";
            cypress_hex_file_lines[267] = ":1008C5004390402243908022EDB408004003020982";
            cypress_hex_file_lines[268] = ":1008D500599008DDF82828730208F50208F902087E";
            cypress_hex_file_lines[269] = ":1008E500FD02090102090502090902090D020911A2";
            cypress_hex_file_lines[270] = ":1008F50043A0012243A0022243A0042243A00822D0";
            cypress_hex_file_lines[271] = ":1009050043A0102243A0202243A0402243A08022DE";
            cypress_hex_file_lines[272] = ":10091500EDB40800503E900922F828287302093AE0";
            cypress_hex_file_lines[273] = ":1009250002093E02094202094602094A02094E022B";
            cypress_hex_file_lines[274] = ":10093500095202095643B0012243B0022243B004D2";
            cypress_hex_file_lines[275] = ":100945002243B0082243B0102243B0202243B040D6";
            cypress_hex_file_lines[276] = ":050955002243B08022E6";
            cypress_hex_file_lines[277] = ":0A05B100120825121393AD56AF5542";
            cypress_hex_file_lines[278] = ":1005BB00EF24FE605B1470030206631470030206E3";
            cypress_hex_file_lines[279] = ":1005CB00AB240360030206EFEDB408004003020600";
            cypress_hex_file_lines[280] = ":1005DB00EF9005E3F82828730205FB0205FF0206DE";
            cypress_hex_file_lines[281] = ":1005EB000302060702060B02060F0206130206178A";
            cypress_hex_file_lines[282] = ":1005FB005380FE225380FD225380FB225380F7222F";
            cypress_hex_file_lines[283] = ":10060B005380EF225380DF225380BF2253807F22FF";
            cypress_hex_file_lines[284] = ":10061B00EDB4080040030206EF90062BF828287370";
            cypress_hex_file_lines[285] = ":10062B0002064302064702064B02064F020653021E";
            cypress_hex_file_lines[286] = ":10063B00065702065B02065F5390FE225390FD2283";
            cypress_hex_file_lines[287] = ":10064B005390FB225390F7225390EF225390DF22CB";
            cypress_hex_file_lines[288] = ":10065B005390BF2253907F22EDB408004003020653";
            cypress_hex_file_lines[289] = ":10066B00EF900673F828287302068B02068F02069A";
            cypress_hex_file_lines[290] = ":10067B009302069702069B02069F0206A30206A799";
            cypress_hex_file_lines[291] = ":10068B0053A0FE2253A0FD2253A0FB2253A0F7221E";
            cypress_hex_file_lines[292] = ":10069B0053A0EF2253A0DF2253A0BF2253A07F22EF";
            cypress_hex_file_lines[293] = ":1006AB00EDB40800503E9006B8F82828730206D027";
            cypress_hex_file_lines[294] = ":1006BB000206D40206D80206DC0206E00206E402B9";
            cypress_hex_file_lines[295] = ":1006CB0006E80206EC53B0FE2253B0FD2253B0FBFA";
            cypress_hex_file_lines[296] = ":1006DB002253B0F72253B0EF2253B0DF2253B0BFF7";
            cypress_hex_file_lines[297] = ":0506EB002253B07F2244";
            cypress_hex_file_lines[298] = ":040E24008F5E8D5FF1";
            cypress_hex_file_lines[299] = ":100E28007980E4FBFAE55E59AD56AF5560081205C6";
            cypress_hex_file_lines[300] = ":100E3800B112137480091213711205B7121393E9D2";
            cypress_hex_file_lines[301] = ":100E4800C313F90BBB00010AEB64084A70D7798019";
            cypress_hex_file_lines[302] = ":100E5800E4FAFBE55F59AD56AF5560081205B112CB";
            cypress_hex_file_lines[303] = ":100E6800137480091213711205B7121393E9C3138F";
            cypress_hex_file_lines[304] = ":0C0E7800F90BBB00010AEB64084A70D7BC";
            cypress_hex_file_lines[305] = ":010E8400224B";
            cypress_hex_file_lines[306] = ":021098008F5E69";
            cypress_hex_file_lines[307] = ":10109A007980E4FBFAE55E59AD56AF556008120552";
            cypress_hex_file_lines[308] = ":1010AA00B1121374800C1208251213741205B712A8";
            cypress_hex_file_lines[309] = ":1010BA001393E9C313F90BBB00010AEB64084A70E6";
            cypress_hex_file_lines[310] = ":0110CA00D451";
            cypress_hex_file_lines[311] = ":0110CB002202";
            cypress_hex_file_lines[312] = ":1010FE00EFFE7C00E42DF55FEC3EF55EE4FBFAC3FB";
            cypress_hex_file_lines[313] = ":10110E00EB955FE55E6480F8EA6480985011AD5609";
            cypress_hex_file_lines[314] = ":0F111E00AF551205B11213740BBB00010A80E02C";
            cypress_hex_file_lines[315] = ":01112D00229F";
            cypress_hex_file_lines[316] = ":040F23008F5E8D5FF1";
            cypress_hex_file_lines[317] = ":100F2700E4F563F564D3E564955F7480F8656398C9";
            cypress_hex_file_lines[318] = ":100F37005036E4F560F561F562AB60AD5EAF0B125C";
            cypress_hex_file_lines[319] = ":100F47001068E560C394FF500205600562E56270B2";
            cypress_hex_file_lines[320] = ":100F5700020561D394FFE5616480948040DB0564FA";
            cypress_hex_file_lines[321] = ":080F6700E56470C1056380BD63";
            cypress_hex_file_lines[322] = ":010F6F00225F";
            cypress_hex_file_lines[323] = ":10035F00758EF890E6047480F07402F07408F0E47F";
            cypress_hex_file_lines[324] = ":10036F00F0754E017554FEE554528090E600E0544E";
            cypress_hex_file_lines[325] = ":10037F00E7F0E04408F090E6A6E030E211E50C600B";
            cypress_hex_file_lines[326] = ":10038F00081212E2E4F50C80ED1211B580E890E648";
            cypress_hex_file_lines[327] = ":10039F00A3E020E2E112000390E69074FFF0A3F0D7";
            cypress_hex_file_lines[328] = ":1003AF00E551120A91040300040901041102041714";
            cypress_hex_file_lines[329] = ":1003BF0008042109044C0A04770B04A20C04A80DAD";
            cypress_hex_file_lines[330] = ":1003CF0004AE1004D91105101205201305261405CB";
            cypress_hex_file_lines[331] = ":1003DF003715054816055117055918056319056D89";
            cypress_hex_file_lines[332] = ":1003EF001A05771B05811D058B2105912405A7FF94";
            cypress_hex_file_lines[333] = ":1003FF000000038585520B020385AB531210640274";
            cypress_hex_file_lines[334] = ":10040F000385120D3F020385AD53AF52120E240226";
            cypress_hex_file_lines[335] = ":10041F000385E55224FE601314601614601924033B";
            cypress_hex_file_lines[336] = ":10042F006003020385855380020385855390020381";
            cypress_hex_file_lines[337] = ":10043F00858553A00203858553B0020385E55224B9";
            cypress_hex_file_lines[338] = ":10044F00FE60131460161460192403600302038501";
            cypress_hex_file_lines[339] = ":10045F0085800E02038585900E02038585A00E020E";
            cypress_hex_file_lines[340] = ":10046F00038585B00E020385E55224FE60131460E8";
            cypress_hex_file_lines[341] = ":10047F0016146019240360030203858553B2020327";
            cypress_hex_file_lines[342] = ":10048F00858553B30203858553B40203858553B520";
            cypress_hex_file_lines[343] = ":10049F00020385850B0E020385120FEB020385E520";
            cypress_hex_file_lines[344] = ":1004AF005224FE60131460161460192403600302B3";
            cypress_hex_file_lines[345] = ":1004BF00038585B20E02038585B30E02038585B4CD";
            cypress_hex_file_lines[346] = ":1004CF000E02038585B50E020385E4F557120D3F25";
            cypress_hex_file_lines[347] = ":1004DF00E553F4F509E50E5209121062120D3FE5CE";
            cypress_hex_file_lines[348] = ":1004EF0053520EE50E6003755701E5534209121082";
            cypress_hex_file_lines[349] = ":1004FF0062120D3FE553520E650E600F7557018066";
            cypress_hex_file_lines[350] = ":10050F000AE4F557AD53AF52120D4385570E020350";
            cypress_hex_file_lines[351] = ":10051F00851212BD020385E552FE7C00E42553F5DA";
            cypress_hex_file_lines[352] = ":10052F005AEC3EF559020385E552FE7C00E4255353";
            cypress_hex_file_lines[353] = ":10053F00F55CEC3EF55B02038585525585535602FB";
            cypress_hex_file_lines[354] = ":10054F000385AF52121098020385AD53AF52120FAD";
            cypress_hex_file_lines[355] = ":10055F0023020385AD53AF521205BB020385AD5382";
            cypress_hex_file_lines[356] = ":10056F00AF52120825020385AD53AF521206F002A7";
            cypress_hex_file_lines[357] = ":10057F000385AD53AF521210FE02038512115C02B8";
            cypress_hex_file_lines[358] = ":10058F000385E55290E67AB46407E054FEF0020367";
            cypress_hex_file_lines[359] = ":10059F0085E04401F0020385AD53AF52120F700294";
            cypress_hex_file_lines[360] = ":0205AF000385C2";
            cypress_hex_file_lines[361] = ":100AC30002035FE493A3F8E493A34003F68001F2E7";
            cypress_hex_file_lines[362] = ":100AD30008DFF48029E493A3F85407240CC8C33334";
            cypress_hex_file_lines[363] = ":100AE300C4540F4420C8834004F456800146F6DF03";
            cypress_hex_file_lines[364] = ":100AF300E4800B01020408102040809013D9E47EA7";
            cypress_hex_file_lines[365] = ":100B0300019360BCA3FF543F30E509541FFEE493F7";
            cypress_hex_file_lines[366] = ":100B1300A360010ECF54C025E060A840B8E493A3BE";
            cypress_hex_file_lines[367] = ":100B2300FAE493A3F8E493A3C8C582C8CAC583CAE9";
            cypress_hex_file_lines[368] = ":100B3300F0A3C8C582C8CAC583CADFE9DEE780BEA1";
            cypress_hex_file_lines[369] = ":0113DC000010";
            cypress_hex_file_lines[370] = ":100A1000BB010CE58229F582E5833AF583E022509B";
            cypress_hex_file_lines[371] = ":100A200006E92582F8E622BBFE06E92582F8E222E5";
            cypress_hex_file_lines[372] = ":0D0A3000E58229F582E5833AF583E49322FF";
            cypress_hex_file_lines[373] = ":100A3D00EF8DF0A4A8F0CF8CF0A428CE8DF0A42ECD";
            cypress_hex_file_lines[374] = ":020A4D00FE2287";
            cypress_hex_file_lines[375] = ":100A4F00EB9FF5F0EA9E42F0E99D42F0EC6480C81E";
            cypress_hex_file_lines[376] = ":060A5F0064809845F022BE";
            cypress_hex_file_lines[377] = ":100A65007401FF3395E0FEFDFC080808E62FFFF64C";
            cypress_hex_file_lines[378] = ":100A750018E63EFEF618E63DFDF618E63CFCF622C5";
            cypress_hex_file_lines[379] = ":0C0A8500A42582F582E5F03583F583227C";
            cypress_hex_file_lines[380] = ":100A9100D083D082F8E4937012740193700DA3A3F4";
            cypress_hex_file_lines[381] = ":100AA10093F8740193F5828883E473740293686008";
            cypress_hex_file_lines[382] = ":060AB100EFA3A3A380DF08";
            cypress_hex_file_lines[383] = ":00000001FF";
            // Same final steps as the other variants: parse into a MaxFwSize buffer, then load.
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            Util.ParseHexData(cypress_hex_file_lines, FwBuff, ref StartAddressNotif, ref bufferlen);
            // The load result is discarded here as in the other variants.
            LoadFwImageToRAM(FwBuff, StartAddressNotif, bufferlen);

        }

        /// <summary>
        /// A variant with the same structure and a smaller record set of 341 strings.
        /// </summary>
        public void DownloadInitial_before_remote_stop()
        {
            ArrayList cypress_hex_file_lines = new ArrayList();
            
            // 341 placeholders (i from 0 to 340) so that indices 0 to 340 can be assigned.
            for (int i = 0; i <= 340; i++)
            {
                cypress_hex_file_lines.Add("");
            }
            // One record string per index, in parser order.
            cypress_hex_file_lines[0] = ":030000000209DF13";
            cypress_hex_file_lines[1] = ":0C09DF00787FE4F6D8FD75816D020A26D1";
            cypress_hex_file_lines[2] = ":0311BE000158A233";
            cypress_hex_file_lines[3] = ":100F8000750F52751065751161751264751345758D";
            cypress_hex_file_lines[4] = ":100F9000147275157275166F75177275182075199C";
            cypress_hex_file_lines[5] = ":050FA00020751A20225B";
            cypress_hex_file_lines[6] = ":100FA500750F52751065751161751264751353755A";
            cypress_hex_file_lines[7] = ":100FB5001475751563751663751765751873751949";
            cypress_hex_file_lines[8] = ":050FC50073751A2022E3";
            cypress_hex_file_lines[9] = ":100FCA00750F5775107275116975127475136575F9";
            cypress_hex_file_lines[10] = ":100FDA00144575157275167275176F75187275192D";
            cypress_hex_file_lines[11] = ":050FEA0020751A202211";
            cypress_hex_file_lines[12] = ":100FEF00750F5775107275116975127475136575D4";
            cypress_hex_file_lines[13] = ":100FFF00145375157575166375176375186575191F";
            cypress_hex_file_lines[14] = ":05100F0073751A732245";
            cypress_hex_file_lines[15] = ":10101400750F4975103275114375125075136C753F";
            cypress_hex_file_lines[16] = ":1010240014757515677516207517207518207519B0";
            cypress_hex_file_lines[17] = ":0510340020751A2022C6";
            cypress_hex_file_lines[18] = ":10103900750F4975103275114375125575136E7513";
            cypress_hex_file_lines[19] = ":10104900147075156C7516757517677518207519EF";
            cypress_hex_file_lines[20] = ":0510590020751A2022A1";
            cypress_hex_file_lines[21] = ":10105E00750F5675103375115F751231751337751F";
            cypress_hex_file_lines[22] = ":10106E00142F75153175163275172F7518317519B0";
            cypress_hex_file_lines[23] = ":05107E0030751A20226C";
            cypress_hex_file_lines[24] = ":0A112900EF1FAC0670011E4C600CB5";
            cypress_hex_file_lines[25] = ":0C113300756D79AD6D156DED60EC80F709";
            cypress_hex_file_lines[26] = ":01113F00228D";
            cypress_hex_file_lines[27] = ":1010ED00D3EF9458EE6480948240047E027F587C46";
            cypress_hex_file_lines[28] = ":1010FD00007D32120A98EF1FAC0670011E4C70F67F";
            cypress_hex_file_lines[29] = ":01110D0022BF";
            cypress_hex_file_lines[30] = ":0E117600AF5CAE5BEF1FAC0670011E4C70F656";
            cypress_hex_file_lines[31] = ":011184002248";
            cypress_hex_file_lines[32] = ":0311540012081569";
            cypress_hex_file_lines[33] = ":0E115700AF5AAE59EF1FAC0670011E4C70F679";
            cypress_hex_file_lines[34] = ":011165002267";
            cypress_hex_file_lines[35] = ":0E118500AF50AE4FEF1FAC0670011E4C70F65F";
            cypress_hex_file_lines[36] = ":011193002239";
            cypress_hex_file_lines[37] = ":0C11400090E679E0FE90E678E04420F0B4";
            cypress_hex_file_lines[38] = ":08114C0090E678E030E0F922A2";
            cypress_hex_file_lines[39] = ":100B9F00AE07E4F5571211B690E679EEF012114C4C";
            cypress_hex_file_lines[40] = ":100BAF00120BD290E679EDF012114C90E679EBF042";
            cypress_hex_file_lines[41] = ":100BBF0012114C120BD21211B6EE440190E679F0DD";
            cypress_hex_file_lines[42] = ":030BCF0012114CB4";
            cypress_hex_file_lines[43] = ":100BD20090E678E020E2047F0180027F00EF70025D";
            cypress_hex_file_lines[44] = ":100BE200800790E678E020E105755701C322D32201";
            cypress_hex_file_lines[45] = ":0511B100AC07E4F55756";
            cypress_hex_file_lines[46] = ":0811B60090E678E04480F0228D";
            cypress_hex_file_lines[47] = ":0C110E0012111A12114C90E679E0F50D58";
            cypress_hex_file_lines[48] = ":0F111A0090E678E04440F090E678E020E6F92295";
            cypress_hex_file_lines[49] = ":100F0300E4FFFE740E2FF8E6FD74002FF58274FCE7";
            cypress_hex_file_lines[50] = ":100F13003EF583EDF00FBF00010EEF64404E70E32A";
            cypress_hex_file_lines[51] = ":090F2300E490E69CF0A37440F098";
            cypress_hex_file_lines[52] = ":010F2C0022A2";
            cypress_hex_file_lines[53] = ":100F2D001211B690E679EF120BCE501090E679EDD6";
            cypress_hex_file_lines[54] = ":100F3D00120BCE500790E679EB120BCE12111AE57B";
            cypress_hex_file_lines[55] = ":090F4D00577003020FEF120FCAE6";
            cypress_hex_file_lines[56] = ":010F56002278";
            cypress_hex_file_lines[57] = ":100E4300AF5FEF25E0240EF8E6FDEF25E0240FF871";
            cypress_hex_file_lines[58] = ":040E5300E6FBAF0B00";
            cypress_hex_file_lines[59] = ":100E57001211B690E679EF120BCE501090E679EDAD";
            cypress_hex_file_lines[60] = ":0F0E6700120BCE500790E679EB120BCE02111A48";
            cypress_hex_file_lines[61] = ":0D0ADC00AB09AD52AF0B120F2DAD52AF0B99";
            cypress_hex_file_lines[62] = ":100AE9001211B190E679EC120BCE503490E679ED03";
            cypress_hex_file_lines[63] = ":100AF900120BCE502B12111A1211B6EC120BC9504F";
            cypress_hex_file_lines[64] = ":100B09001F12114090E678E020E2047F0180027F05";
            cypress_hex_file_lines[65] = ":100B190000EF700375570112111A90E679E0F50E8E";
            cypress_hex_file_lines[66] = ":100B290012111AE5577003120FA5E557B401031204";
            cypress_hex_file_lines[67] = ":040B39000F80AF0674";
            cypress_hex_file_lines[68] = ":010B3D002295";
            cypress_hex_file_lines[69] = ":020D20008B64E2";
            cypress_hex_file_lines[70] = ":100D22001211B690E679EF120BCE503090E679EDC3";
            cypress_hex_file_lines[71] = ":100D3200120BCE5027E4FDFCC3ED95647480F86C71";
            cypress_hex_file_lines[72] = ":100D4200985019AB65AA66A9678D828C83120A6BCB";
            cypress_hex_file_lines[73] = ":0F0D5200120BCB50070DBD00010C80DC02111AF3";
            cypress_hex_file_lines[74] = ":020DA200AE059C";
            cypress_hex_file_lines[75] = ":100DA400E4FBFAEEF582C3EB95827480F86A9850FE";
            cypress_hex_file_lines[76] = ":100DB400251211B690E679EFF012114C12111A9027";
            cypress_hex_file_lines[77] = ":100DC4000014E5821582AC83700215834C70F30B1A";
            cypress_hex_file_lines[78] = ":060DD400BB00010A80CD06";
            cypress_hex_file_lines[79] = ":010DDA0022F6";
            cypress_hex_file_lines[80] = ":04094A008D62AE0705";
            cypress_hex_file_lines[81] = ":10094E00E4F557EBC394025003020AE91211B69074";
            cypress_hex_file_lines[82] = ":10095E00E679EE120BCE505C90E679E562120BCE84";
            cypress_hex_file_lines[83] = ":10096E00505212111A120BC5504A90E679E0F9EB6B";
            cypress_hex_file_lines[84] = ":10097E00D394024021E4FEEB24FEFFEEC39F5016FB";
            cypress_hex_file_lines[85] = ":10098E0012114C120BD2502C90E679E0F9740E2E07";
            cypress_hex_file_lines[86] = ":10099E00F8A6010E80E112114C120BD2501690E601";
            cypress_hex_file_lines[87] = ":1009AE0078E04420F0A3E0FF740C2BF8A607121198";
            cypress_hex_file_lines[88] = ":1009BE004C120BD290E678E04440F0A3E0FF740DA9";
            cypress_hex_file_lines[89] = ":1009CE002BF8A60790E678E020E6F9120F03AF01A8";
            cypress_hex_file_lines[90] = ":0109DE0022F6";
            cypress_hex_file_lines[91] = ":080BF200F50BE4F557FDAF0B14";
            cypress_hex_file_lines[92] = ":100BFA001211B190E679EC120BCE503490E679EDF1";
            cypress_hex_file_lines[93] = ":100C0A00120BCE502B1211B6EC120BC95022121134";
            cypress_hex_file_lines[94] = ":100C1A004090E678E020E2047F0180027F00EF70D6";
            cypress_hex_file_lines[95] = ":100C2A000375570112111A12114C90E679E0F50D6D";
            cypress_hex_file_lines[96] = ":050C3A0012111AAF06C3";
            cypress_hex_file_lines[97] = ":010C3F002292";
            cypress_hex_file_lines[98] = ":100DDB00120B9F90E679E0F56212114590E678E0F0";
            cypress_hex_file_lines[99] = ":100DEB0020E2047F0180027F00EF70037557011230";
            cypress_hex_file_lines[100] = ":100DFB00110EE5577003120FA5E557B40103120F3F";
            cypress_hex_file_lines[101] = ":030E0B0080AF0DA8";
            cypress_hex_file_lines[102] = ":010E0E0022C1";
            cypress_hex_file_lines[103] = ":10108300120B9F90E679E0F56212114590E678E045";
            cypress_hex_file_lines[104] = ":1010930020E2047F0180027F00EF70037557011285";
            cypress_hex_file_lines[105] = ":0410A300110EAF0D6E";
            cypress_hex_file_lines[106] = ":0110A7002226";
            cypress_hex_file_lines[107] = ":0E11A300E508B4FF06050AE4F5082205082257";
            cypress_hex_file_lines[108] = ":10116600E508D3940040031508227508FF150A22E6";
            cypress_hex_file_lines[109] = ":0F119400AB08AD0AAF581210831211A3AF0D2292";
            cypress_hex_file_lines[110] = ":100CD900120B9F90E679E0F56C12114CE4FDFCC310";
            cypress_hex_file_lines[111] = ":100CE900ED956B7480F86C98501890E679E0FF7474";
            cypress_hex_file_lines[112] = ":100CF9000E2DF8A60712114C120BD20DBD00010CD6";
            cypress_hex_file_lines[113] = ":100D090080DD90E679E0FF740E256BF8A6071211D5";
            cypress_hex_file_lines[114] = ":070D19004C120BD202111A6B";
            cypress_hex_file_lines[115] = ":1010CB00750F6975106E75117475126575137275E0";
            cypress_hex_file_lines[116] = ":1010DB001472751575751670E490E69CF0A3744048";
            cypress_hex_file_lines[117] = ":0210EB00F022F1";
            cypress_hex_file_lines[118] = ":1010A8001210397B017A00EB25E0120BF2E557703C";
            cypress_hex_file_lines[119] = ":1010B80006850B0E0210140BBB00010AEB64804A74";
            cypress_hex_file_lines[120] = ":0310C80070E522AE";
            cypress_hex_file_lines[121] = ":100E7600E4FBFAC3EB95527480F86A98501B740E23";
            cypress_hex_file_lines[122] = ":100E86002BF8E6120BF2E5577008850B0E121014BC";
            cypress_hex_file_lines[123] = ":100E960080070BBB00010A80DAE557B40103121084";
            cypress_hex_file_lines[124] = ":010EA6003912";
            cypress_hex_file_lines[125] = ":010EA7002228";
            cypress_hex_file_lines[126] = ":100F5700E4FBFAC3EB95527480F86A985018740E44";
            cypress_hex_file_lines[127] = ":100F67002BF8E6FDAF0B120BFA740E2BF8A60D0B40";
            cypress_hex_file_lines[128] = ":090F7700BB00010A80DD020F033A";
            cypress_hex_file_lines[129] = ":100D6100E4F55EF55FC3E55F95527480F8655E98C2";
            cypress_hex_file_lines[130] = ":100D71005027120E43E557640170141210A8E5576D";
            cypress_hex_file_lines[131] = ":100D8100B40105120FCA8011E5577003120E430515";
            cypress_hex_file_lines[132] = ":100D91005FE55F70D0055E80CCE5577003120FEF01";
            cypress_hex_file_lines[133] = ":010DA100222F";
            cypress_hex_file_lines[134] = ":040ED8008F64A90575";
            cypress_hex_file_lines[135] = ":100EDC00AB01AD64AF0B120E57E557B401181210ED";
            cypress_hex_file_lines[136] = ":100EEC00A8E557B40103020FCAE5577009AB01AD71";
            cypress_hex_file_lines[137] = ":060EFC0064AF0B120E575B";
            cypress_hex_file_lines[138] = ":010F020022CC";
            cypress_hex_file_lines[139] = ":100C4000E4F562F563C3E56395527480F8656298D4";
            cypress_hex_file_lines[140] = ":100C50005034E56325E0FDE56233FC74022DF58236";
            cypress_hex_file_lines[141] = ":100C600074F03CF583E0FF74032DF58274F03CF5DD";
            cypress_hex_file_lines[142] = ":100C700083E0FD120ED8E5576401600A0563E56361";
            cypress_hex_file_lines[143] = ":0D0C800070C3056280BFE5577003120FEFCF";
            cypress_hex_file_lines[144] = ":010C8D002244";
            cypress_hex_file_lines[145] = ":1000030090F000E0F551A3E0F552A3E0F553E5517C";
            cypress_hex_file_lines[146] = ":10001300120AB600820D004A0E00C41E00DA1F0049";
            cypress_hex_file_lines[147] = ":10002300F020010822014025014328017C29020A0E";
            cypress_hex_file_lines[148] = ":100033002A02672B02792C02B12D03152E032B2FD5";
            cypress_hex_file_lines[149] = ":10004300032D300000035085530E755E00755F016C";
            cypress_hex_file_lines[150] = ":10005300C3E55F95527480F8655E98501F7402255E";
            cypress_hex_file_lines[151] = ":100063005FF58274F0355EF583E0FF740E255FF86B";
            cypress_hex_file_lines[152] = ":10007300A607055FE55F70D8055E80D4020F57853C";
            cypress_hex_file_lines[153] = ":10008300530E755E00755F01E55275F002A4FFC360";
            cypress_hex_file_lines[154] = ":10009300E55F9FE5F06480F8E55E648098400302C5";
            cypress_hex_file_lines[155] = ":1000A30003507402255FF58274F0355EF583E0FF3B";
            cypress_hex_file_lines[156] = ":1000B300740E255FF8A607055FE55F70CB055E80CC";
            cypress_hex_file_lines[157] = ":1000C300C77C0090F003E02400FFEFFEA3E02400D0";
            cypress_hex_file_lines[158] = ":1000D300F55AEC3EF559227C0090F003E02400FF32";
            cypress_hex_file_lines[159] = ":1000E300EFFEA3E02400F55CEC3EF55B227C009080";
            cypress_hex_file_lines[160] = ":1000F300F003E02400FFEFFEA3E02400F550EC3E04";
            cypress_hex_file_lines[161] = ":10010300F54F02118585530E755E00755F01C3E5DA";
            cypress_hex_file_lines[162] = ":100113005F95527480F8655E98501F7402255FF5F1";
            cypress_hex_file_lines[163] = ":100123008274F0355EF583E0FF740E255FF8A60751";
            cypress_hex_file_lines[164] = ":10013300055FE55F70D8055E80D4020E76020C4041";
            cypress_hex_file_lines[165] = ":10014300E54E428085530EE4F55EF55FC3E55F95AA";
            cypress_hex_file_lines[166] = ":10015300527480F8655E98501D7402255FF58274B1";
            cypress_hex_file_lines[167] = ":10016300F0355EF583E0FDAF0B120BFA055FE55F3B";
            cypress_hex_file_lines[168] = ":1001730070DA055E80D6020205E54E4280E4F55E44";
            cypress_hex_file_lines[169] = ":10018300F55FC3E55F95527480F8655E9850739090";
            cypress_hex_file_lines[170] = ":10019300F00275F003E55F120AAAE55E75F003A4A9";
            cypress_hex_file_lines[171] = ":1001A3002583F583E0FDAF0B120BFA90F00475F095";
            cypress_hex_file_lines[172] = ":1001B30003E55F120AAAE55E75F003A42583F583C0";
            cypress_hex_file_lines[173] = ":1001C300E0FF90F00375F003E55F120AAAE55E75A0";
            cypress_hex_file_lines[174] = ":1001D300F003A42583F583E05FFF90F00475F0033B";
            cypress_hex_file_lines[175] = ":1001E300E55F120AAAE55E75F003A42583F583E0B3";
            cypress_hex_file_lines[176] = ":1001F300550D6F6003755701055FE55F7084055EFC";
            cypress_hex_file_lines[177] = ":100203008080E554528022E4F5571211B690E679C6";
            cypress_hex_file_lines[178] = ":10021300E552120BCE90E679E553120BCE90F00324";
            cypress_hex_file_lines[179] = ":10022300E0120BCBE4F55EF55F90F004E0FFC3E56D";
            cypress_hex_file_lines[180] = ":100233005F9F7480F8655E98501A7405255FF58298";
            cypress_hex_file_lines[181] = ":1002430074F0355EF583E0120BCB055FE55F70D983";
            cypress_hex_file_lines[182] = ":10025300055E80D512111A85570DE5577003020FFD";
            cypress_hex_file_lines[183] = ":10026300EF020FCA90F003E0FBAD53AF52120DDB68";
            cypress_hex_file_lines[184] = ":10027300850D0E02031285530A90F003E0F50885FD";
            cypress_hex_file_lines[185] = ":100283005258E4F55EF55F90F004E0FFC3E55F9F2D";
            cypress_hex_file_lines[186] = ":100293007480F8655E985014121194740E255FF8FB";
            cypress_hex_file_lines[187] = ":1002A300A607055FE55F70DF055E80DB8061756033";
            cypress_hex_file_lines[188] = ":1002B30000756103E4F55EF55FC3E55F95527480F5";
            cypress_hex_file_lines[189] = ":1002C300F8655E98504974002561F58274F03560D5";
            cypress_hex_file_lines[190] = ":1002D300F583E0FD74012561F58274F03560F583E3";
            cypress_hex_file_lines[191] = ":1002E300E0FBAF0B120F2D74022561F58274F0351C";
            cypress_hex_file_lines[192] = ":1002F30060F583E0FF7E001210ED74032561F56164";
            cypress_hex_file_lines[193] = ":10030300E43560F560055FE55F70AE055E80AA02C7";
            cypress_hex_file_lines[194] = ":100313000F037AF079037565017566F0756703ABB2";
            cypress_hex_file_lines[195] = ":1003230053AD52AF0B020D20801A90F003E0FD7A1B";
            cypress_hex_file_lines[196] = ":10033300F079057565017566F0756705A3E0FBAF98";
            cypress_hex_file_lines[197] = ":0D0343000B120D20AB53AD52AF0B12094A47";
            cypress_hex_file_lines[198] = ":01035000228A";
            cypress_hex_file_lines[199] = ":1006E000EF24FE605B147003020788147003020796";
            cypress_hex_file_lines[200] = ":1006F000D024036003020814EDB40800400302088C";
            cypress_hex_file_lines[201] = ":1007000014900708F828287302072002072402071C";
            cypress_hex_file_lines[202] = ":100710002802072C02073002073402073802073C80";
            cypress_hex_file_lines[203] = ":1007200043B2012243B2022243B2042243B208225E";
            cypress_hex_file_lines[204] = ":1007300043B2102243B2202243B2402243B280226D";
            cypress_hex_file_lines[205] = ":10074000EDB408004003020814900750F8282873FD";
            cypress_hex_file_lines[206] = ":1007500002076802076C020770020774020778023A";
            cypress_hex_file_lines[207] = ":10076000077C02078002078443B3012243B30222BD";
            cypress_hex_file_lines[208] = ":1007700043B3042243B3082243B3102243B32022DD";
            cypress_hex_file_lines[209] = ":1007800043B3402243B38022EDB408004003020883";
            cypress_hex_file_lines[210] = ":1007900014900798F82828730207B00207B40207DC";
            cypress_hex_file_lines[211] = ":1007A000B80207BC0207C00207C40207C80207CC90";
            cypress_hex_file_lines[212] = ":1007B00043B4012243B4022243B4042243B40822C6";
            cypress_hex_file_lines[213] = ":1007C00043B4102243B4202243B4402243B48022D5";
            cypress_hex_file_lines[214] = ":1007D000EDB40800503E9007DDF82828730207F5B5";
            cypress_hex_file_lines[215] = ":1007E0000207F90207FD02080102080502080902D2";
            cypress_hex_file_lines[216] = ":1007F000080D02081143B5012243B5022243B50496";
            cypress_hex_file_lines[217] = ":100800002243B5082243B5102243B5202243B54008";
            cypress_hex_file_lines[218] = ":050810002243B5802227";
            cypress_hex_file_lines[219] = ":10081500EF24FE605B1470030208BD147003020927";
            cypress_hex_file_lines[220] = ":100825000524036003020949EDB4080040030209E9";
            cypress_hex_file_lines[221] = ":100835004990083DF828287302085502085902080E";
            cypress_hex_file_lines[222] = ":100845005D02086102086502086902086D02087107";
            cypress_hex_file_lines[223] = ":1008550043800122438002224380042243800822F0";
            cypress_hex_file_lines[224] = ":1008650043801022438020224380402243808022FF";
            cypress_hex_file_lines[225] = ":10087500EDB408004003020949900885F82828735B";
            cypress_hex_file_lines[226] = ":1008850002089D0208A10208A50208A90208AD02F6";
            cypress_hex_file_lines[227] = ":1008950008B10208B50208B943900122439002222B";
            cypress_hex_file_lines[228] = ":1008A5004390042243900822439010224390202233";
            cypress_hex_file_lines[229] = ":1008B5004390402243908022EDB408004003020992";
            cypress_hex_file_lines[230] = ":1008C500499008CDF82828730208E50208E90208CE";
            cypress_hex_file_lines[231] = ":1008D500ED0208F10208F50208F90208FD02090116";
            cypress_hex_file_lines[232] = ":1008E50043A0012243A0022243A0042243A00822E0";
            cypress_hex_file_lines[233] = ":1008F50043A0102243A0202243A0402243A08022EF";
            cypress_hex_file_lines[234] = ":10090500EDB40800503E900912F828287302092A10";
            cypress_hex_file_lines[235] = ":1009150002092E02093202093602093A02093E028B";
            cypress_hex_file_lines[236] = ":10092500094202094643B0012243B0022243B00402";
            cypress_hex_file_lines[237] = ":100935002243B0082243B0102243B0202243B040E6";
            cypress_hex_file_lines[238] = ":050945002243B08022F6";
            cypress_hex_file_lines[239] = ":0A05A100120815121176AD56AF5581";
            cypress_hex_file_lines[240] = ":1005AB00EF24FE605B147003020653147003020603";
            cypress_hex_file_lines[241] = ":1005BB009B240360030206DFEDB408004003020630";
            cypress_hex_file_lines[242] = ":1005CB00DF9005D3F82828730205EB0205EF02052F";
            cypress_hex_file_lines[243] = ":1005DB00F30205F70205FB0205FF020603020607FD";
            cypress_hex_file_lines[244] = ":1005EB005380FE225380FD225380FB225380F7223F";
            cypress_hex_file_lines[245] = ":1005FB005380EF225380DF225380BF2253807F2210";
            cypress_hex_file_lines[246] = ":10060B00EDB4080040030206DF90061BF8282873A0";
            cypress_hex_file_lines[247] = ":10061B0002063302063702063B02063F020643027E";
            cypress_hex_file_lines[248] = ":10062B00064702064B02064F5390FE225390FD22C3";
            cypress_hex_file_lines[249] = ":10063B005390FB225390F7225390EF225390DF22DB";
            cypress_hex_file_lines[250] = ":10064B005390BF2253907F22EDB408004003020663";
            cypress_hex_file_lines[251] = ":10065B00DF900663F828287302067B02067F0206EA";
            cypress_hex_file_lines[252] = ":10066B008302068702068B02068F02069302069709";
            cypress_hex_file_lines[253] = ":10067B0053A0FE2253A0FD2253A0FB2253A0F7222E";
            cypress_hex_file_lines[254] = ":10068B0053A0EF2253A0DF2253A0BF2253A07F22FF";
            cypress_hex_file_lines[255] = ":10069B00EDB40800503E9006A8F82828730206C057";
            cypress_hex_file_lines[256] = ":1006AB000206C40206C80206CC0206D00206D40219";
            cypress_hex_file_lines[257] = ":1006BB0006D80206DC53B0FE2253B0FD2253B0FB2A";
            cypress_hex_file_lines[258] = ":1006CB002253B0F72253B0EF2253B0DF2253B0BF07";
            cypress_hex_file_lines[259] = ":0506DB002253B07F2254";
            cypress_hex_file_lines[260] = ":040B3E008F5E8D5FDA";
            cypress_hex_file_lines[261] = ":100B42007980E4FBFAE55E59AD56AF5560081205AF";
            cypress_hex_file_lines[262] = ":100B5200A112115780091211541205A7121176E938";
            cypress_hex_file_lines[263] = ":100B6200C313F90BBB00010AEB64084A70D7798002";
            cypress_hex_file_lines[264] = ":100B7200E4FAFBE55F59AD56AF5560081205A112C4";
            cypress_hex_file_lines[265] = ":100B8200115780091211541205A7121176E9C313E5";
            cypress_hex_file_lines[266] = ":0C0B9200F90BBB00010AEB64084A70D7A5";
            cypress_hex_file_lines[267] = ":010B9E002234";
            cypress_hex_file_lines[268] = ":020E0F008F5EF4";
            cypress_hex_file_lines[269] = ":100E11007980E4FBFAE55E59AD56AF5560081205DD";
            cypress_hex_file_lines[270] = ":100E2100A1121157800C1208151211571205A712A1";
            cypress_hex_file_lines[271] = ":100E31001176E9C313F90BBB00010AEB64084A7090";
            cypress_hex_file_lines[272] = ":010E4100D4DC";
            cypress_hex_file_lines[273] = ":010E4200228D";
            cypress_hex_file_lines[274] = ":100EA800EFFE7C00E42DF55FEC3EF55EE4FBFAC353";
            cypress_hex_file_lines[275] = ":100EB800EB955FE55E6480F8EA6480985011AD5662";
            cypress_hex_file_lines[276] = ":0F0EC800AF551205A11211570BBB00010A80E0B4";
            cypress_hex_file_lines[277] = ":010ED70022F8";
            cypress_hex_file_lines[278] = ":040C8E00AE05AC07FC";
            cypress_hex_file_lines[279] = ":100C9200E4F560F561EEFBD3E5619B7480F8656075";
            cypress_hex_file_lines[280] = ":100CA200985033E4FAF55EF55FAD04AB02AF0B1278";
            cypress_hex_file_lines[281] = ":100CB2000F2DEAC394FF50010A055FE55F7002053C";
            cypress_hex_file_lines[282] = ":100CC2005ED394FFE55E6480948040DD0561E5615A";
            cypress_hex_file_lines[283] = ":060CD20070C3056080BF45";
            cypress_hex_file_lines[284] = ":010CD80022F9";
            cypress_hex_file_lines[285] = ":10035100758EF890E6047480F07402F07408F0E48D";
            cypress_hex_file_lines[286] = ":10036100F0754E017554FEE554528090E600E0545C";
            cypress_hex_file_lines[287] = ":10037100E7F0E04408F090E6A6E030E211E50C6019";
            cypress_hex_file_lines[288] = ":10038100081210CBE4F50C80ED120F0380E890E623";
            cypress_hex_file_lines[289] = ":10039100A3E020E2E112000390E69074FFF0A3F0E5";
            cypress_hex_file_lines[290] = ":1003A100E551120AB603F50003FB01040702040D2F";
            cypress_hex_file_lines[291] = ":1003B1000804170904420A046D0B04980C049E0DED";
            cypress_hex_file_lines[292] = ":1003C10004A41004CF11050012051013051614051D";
            cypress_hex_file_lines[293] = ":1003D1002715053816054117054918055319055DF7";
            cypress_hex_file_lines[294] = ":1003E1001A05671B05711D057B210581240597FFF2";
            cypress_hex_file_lines[295] = ":1003F1000000037785520B020377AB53AD52AF0B6D";
            cypress_hex_file_lines[296] = ":10040100120F2D020377120AE5020377AD53AF52A3";
            cypress_hex_file_lines[297] = ":10041100120B3E020377E55224FE6013146016149A";
            cypress_hex_file_lines[298] = ":1004210060192403600302037785538002037785F3";
            cypress_hex_file_lines[299] = ":1004310053900203778553A00203778553B00203DB";
            cypress_hex_file_lines[300] = ":1004410077E55224FE6013146016146019240360CA";
            cypress_hex_file_lines[301] = ":100451000302037785800E02037785900E020377EE";
            cypress_hex_file_lines[302] = ":1004610085A00E02037785B00E020377E55224FEC4";
            cypress_hex_file_lines[303] = ":100471006013146016146019240360030203778566";
            cypress_hex_file_lines[304] = ":1004810053B20203778553B30203778553B4020352";
            cypress_hex_file_lines[305] = ":10049100778553B5020377850B0E020377120D6141";
            cypress_hex_file_lines[306] = ":1004A100020377E55224FE601314601614601924C8";
            cypress_hex_file_lines[307] = ":1004B10003600302037785B20E02037785B30E0250";
            cypress_hex_file_lines[308] = ":1004C100037785B40E02037785B50E020377E4F551";
            cypress_hex_file_lines[309] = ":1004D10057120AE5E553F4F509E50E5209120ADC53";
            cypress_hex_file_lines[310] = ":1004E100E553520EE50E6003755701E553420912BB";
            cypress_hex_file_lines[311] = ":1004F1000ADCE553520E650E600F755701800AE460";
            cypress_hex_file_lines[312] = ":10050100F557AD53AF52120AE985570E0203771220";
            cypress_hex_file_lines[313] = ":10051100105E020377E552FE7C00E42553F55AECA8";
            cypress_hex_file_lines[314] = ":100521003EF559020377E552FE7C00E42553F55C64";
            cypress_hex_file_lines[315] = ":10053100EC3EF55B020377855255855356020377EE";
            cypress_hex_file_lines[316] = ":10054100AF52120E0F020377AD53AF52120C8E024F";
            cypress_hex_file_lines[317] = ":100551000377AD53AF521205AB020377AD53AF52E0";
            cypress_hex_file_lines[318] = ":10056100120815020377AD53AF521206E00203776A";
            cypress_hex_file_lines[319] = ":10057100AD53AF52120EA80203771210A8020377EF";
            cypress_hex_file_lines[320] = ":10058100E55290E67AB46407E054FEF0020377E0A6";
            cypress_hex_file_lines[321] = ":100591004401F0020377AD53AF52120DA20203776B";
            cypress_hex_file_lines[322] = ":1009EB00020351E493A3F8E493A34003F68001F2CE";
            cypress_hex_file_lines[323] = ":1009FB0008DFF48029E493A3F85407240CC8C3330D";
            cypress_hex_file_lines[324] = ":100A0B00C4540F4420C8834004F456800146F6DFDB";
            cypress_hex_file_lines[325] = ":100A1B00E4800B01020408102040809011BEE47E9C";
            cypress_hex_file_lines[326] = ":100A2B00019360BCA3FF543F30E509541FFEE493D0";
            cypress_hex_file_lines[327] = ":100A3B00A360010ECF54C025E060A840B8E493A397";
            cypress_hex_file_lines[328] = ":100A4B00FAE493A3F8E493A3C8C582C8CAC583CAC2";
            cypress_hex_file_lines[329] = ":100A5B00F0A3C8C582C8CAC583CADFE9DEE780BE7A";
            cypress_hex_file_lines[330] = ":0111C100002D";
            cypress_hex_file_lines[331] = ":100A6B00BB010CE58229F582E5833AF583E0225040";
            cypress_hex_file_lines[332] = ":100A7B0006E92582F8E622BBFE06E92582F8E2228A";
            cypress_hex_file_lines[333] = ":0D0A8B00E58229F582E5833AF583E49322A4";
            cypress_hex_file_lines[334] = ":100A9800EF8DF0A4A8F0CF8CF0A428CE8DF0A42E72";
            cypress_hex_file_lines[335] = ":020AA800FE222C";
            cypress_hex_file_lines[336] = ":0C0AAA00A42582F582E5F03583F5832257";
            cypress_hex_file_lines[337] = ":100AB600D083D082F8E4937012740193700DA3A3CF";
            cypress_hex_file_lines[338] = ":100AC60093F8740193F5828883E4737402936860E3";
            cypress_hex_file_lines[339] = ":060AD600EFA3A3A380DFE3";
            cypress_hex_file_lines[340] = ":00000001FF";
            // Parsing and loading match the other variants.
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            Util.ParseHexData(cypress_hex_file_lines, FwBuff, ref StartAddressNotif, ref bufferlen);
            // LoadFwImageToRAM's boolean result is not passed on.
            LoadFwImageToRAM(FwBuff, StartAddressNotif, bufferlen);

        }

        /// <summary>
        /// A variant with the same structure and a record set of 335 strings.
        /// </summary>
        public void DownloadInitial_before_scan()
        {
            ArrayList cypress_hex_file_lines = new ArrayList();
            
            // 335 placeholders (i from 0 to 334), matching the last index assigned below.
            for (int i = 0; i <= 334; i++)
            {
                cypress_hex_file_lines.Add("");
            }
            // Record strings for this variant, assigned by index so the parser reads them in this
            // order.
            cypress_hex_file_lines[0] = ":030000000209D41E";
            cypress_hex_file_lines[1] = ":0C09D400787FE4F6D8FD75816D020A1BE7";
            cypress_hex_file_lines[2] = ":03117A000158A277";
            cypress_hex_file_lines[3] = ":100F3C00750F5275106575116175126475134575D1";
            cypress_hex_file_lines[4] = ":100F4C00147275157275166F7517727518207519E0";
            cypress_hex_file_lines[5] = ":050F5C0020751A20229F";
            cypress_hex_file_lines[6] = ":100F6100750F52751065751161751264751353759E";
            cypress_hex_file_lines[7] = ":100F7100147575156375166375176575187375198D";
            cypress_hex_file_lines[8] = ":050F810073751A202227";
            cypress_hex_file_lines[9] = ":100F8600750F57751072751169751274751365753D";
            cypress_hex_file_lines[10] = ":100F9600144575157275167275176F751872751971";
            cypress_hex_file_lines[11] = ":050FA60020751A202255";
            cypress_hex_file_lines[12] = ":100FAB00750F577510727511697512747513657518";
            cypress_hex_file_lines[13] = ":100FBB001453751575751663751763751865751963";
            cypress_hex_file_lines[14] = ":050FCB0073751A73228A";
            cypress_hex_file_lines[15] = ":100FD000750F4975103275114375125075136C7584";
            cypress_hex_file_lines[16] = ":100FE00014757515677516207517207518207519F5";
            cypress_hex_file_lines[17] = ":050FF00020751A20220B";
            cypress_hex_file_lines[18] = ":100FF500750F4975103275114375125575136E7558";
            cypress_hex_file_lines[19] = ":10100500147075156C751675751767751820751933";
            cypress_hex_file_lines[20] = ":0510150020751A2022E5";
            cypress_hex_file_lines[21] = ":10101A00750F5675103375115F7512317513377563";
            cypress_hex_file_lines[22] = ":10102A00142F75153175163275172F7518317519F4";
            cypress_hex_file_lines[23] = ":05103A0030751A2022B0";
            cypress_hex_file_lines[24] = ":0A10E500EF1FAC0670011E4C600CFA";
            cypress_hex_file_lines[25] = ":0C10EF00756D79AD6D156DED60EC80F74E";
            cypress_hex_file_lines[26] = ":0110FB0022D2";
            cypress_hex_file_lines[27] = ":1010A900D3EF9458EE6480948240047E027F587C8A";
            cypress_hex_file_lines[28] = ":1010B900007D32120A8DEF1FAC0670011E4C70F6CE";
            cypress_hex_file_lines[29] = ":0110C9002204";
            cypress_hex_file_lines[30] = ":0E113200AF5CAE5BEF1FAC0670011E4C70F69A";
            cypress_hex_file_lines[31] = ":01114000228C";
            cypress_hex_file_lines[32] = ":0311100012080AB8";
            cypress_hex_file_lines[33] = ":0E111300AF5AAE59EF1FAC0670011E4C70F6BD";
            cypress_hex_file_lines[34] = ":0111210022AB";
            cypress_hex_file_lines[35] = ":0E114100AF50AE4FEF1FAC0670011E4C70F6A3";
            cypress_hex_file_lines[36] = ":01114F00227D";
            cypress_hex_file_lines[37] = ":0C10FC0090E679E0FE90E678E04420F0F9";
            cypress_hex_file_lines[38] = ":0811080090E678E030E0F922E6";
            cypress_hex_file_lines[39] = ":100B9400AE07E4F55712117290E679EEF0121108DF";
            cypress_hex_file_lines[40] = ":100BA400120BC790E679EDF012110890E679EBF09C";
            cypress_hex_file_lines[41] = ":100BB400121108120BC7121172EE440190E679F07B";
            cypress_hex_file_lines[42] = ":030BC40012110803";
            cypress_hex_file_lines[43] = ":100BC70090E678E020E2047F0180027F00EF700268";
            cypress_hex_file_lines[44] = ":100BD700800790E678E020E105755701C322D3220C";
            cypress_hex_file_lines[45] = ":05116D00AC07E4F5579A";
            cypress_hex_file_lines[46] = ":0811720090E678E04480F022D1";
            cypress_hex_file_lines[47] = ":0C10CA001210D612110890E679E0F50D26";
            cypress_hex_file_lines[48] = ":0F10D60090E678E04440F090E678E020E6F922DA";
            cypress_hex_file_lines[49] = ":100EBF00E4FFFE740E2FF8E6FD74002FF58274FC2C";
            cypress_hex_file_lines[50] = ":100ECF003EF583EDF00FBF00010EEF64404E70E36F";
            cypress_hex_file_lines[51] = ":090EDF00E490E69CF0A37440F0DD";
            cypress_hex_file_lines[52] = ":010EE80022E7";
            cypress_hex_file_lines[53] = ":100EE90012117290E679EF120BC3501090E679ED6A";
            cypress_hex_file_lines[54] = ":100EF900120BC3500790E679EB120BC31210D6E51B";
            cypress_hex_file_lines[55] = ":090F0900577003020FAB120F86B2";
            cypress_hex_file_lines[56] = ":010F120022BC";
            cypress_hex_file_lines[57] = ":100DFF00AF5FEF25E0240EF8E6FDEF25E0240FF8B6";
            cypress_hex_file_lines[58] = ":040E0F00E6FBAF0B44";
            cypress_hex_file_lines[59] = ":100E130012117290E679EF120BC3501090E679ED40";
            cypress_hex_file_lines[60] = ":0F0E2300120BC3500790E679EB120BC30210D6E7";
            cypress_hex_file_lines[61] = ":0D0AD100AB09AD52AF0B120EE9AD52AF0BE9";
            cypress_hex_file_lines[62] = ":100ADE0012116D90E679EC120BC3503490E679ED5D";
            cypress_hex_file_lines[63] = ":100AEE00120BC3502B1210D6121172EC120BBE50F9";
            cypress_hex_file_lines[64] = ":100AFE001F1210FC90E678E020E2047F0180027F56";
            cypress_hex_file_lines[65] = ":100B0E0000EF70037557011210D690E679E0F50EDE";
            cypress_hex_file_lines[66] = ":100B1E001210D6E5577003120F61E557B401031298";
            cypress_hex_file_lines[67] = ":040B2E000F3CAF06C3";
            cypress_hex_file_lines[68] = ":010B320022A0";
            cypress_hex_file_lines[69] = ":020D15008B64ED";
            cypress_hex_file_lines[70] = ":100D170012117290E679EF120BC3503090E679ED1D";
            cypress_hex_file_lines[71] = ":100D2700120BC35027E4FDFCC3ED95647480F86C87";
            cypress_hex_file_lines[72] = ":100D3700985019AB65AA66A9678D828C83120A60E1";
            cypress_hex_file_lines[73] = ":0F0D4700120BC050070DBD00010C80DC0210D64E";
            cypress_hex_file_lines[74] = ":04093F008D62AE0710";
            cypress_hex_file_lines[75] = ":10094300E4F557EBC394025003020ADE12117290CE";
            cypress_hex_file_lines[76] = ":10095300E679EE120BC3505C90E679E562120BC3A5";
            cypress_hex_file_lines[77] = ":1009630050521210D6120BBA504A90E679E0F9EBC6";
            cypress_hex_file_lines[78] = ":10097300D394024021E4FEEB24FEFFEEC39F501606";
            cypress_hex_file_lines[79] = ":10098300121108120BC7502C90E679E0F9740E2E61";
            cypress_hex_file_lines[80] = ":10099300F8A6010E80E1121108120BC7501690E65B";
            cypress_hex_file_lines[81] = ":1009A30078E04420F0A3E0FF740C2BF8A6071211A3";
            cypress_hex_file_lines[82] = ":1009B30008120BC790E678E04440F0A3E0FF740D03";
            cypress_hex_file_lines[83] = ":1009C3002BF8A60790E678E020E6F9120EBFAF01F8";
            cypress_hex_file_lines[84] = ":0109D3002201";
            cypress_hex_file_lines[85] = ":080BE700F50BE4F557FDAF0B1F";
            cypress_hex_file_lines[86] = ":100BEF0012116D90E679EC120BC3503490E679ED4B";
            cypress_hex_file_lines[87] = ":100BFF00120BC3502B121172EC120BBE502212109B";
            cypress_hex_file_lines[88] = ":100C0F00FC90E678E020E2047F0180027F00EF7025";
            cypress_hex_file_lines[89] = ":100C1F00037557011210D612110890E679E0F50D01";
            cypress_hex_file_lines[90] = ":050C2F001210D6AF0613";
            cypress_hex_file_lines[91] = ":010C3400229D";
            cypress_hex_file_lines[92] = ":100D9700120B9490E679E0F56212110190E678E083";
            cypress_hex_file_lines[93] = ":100DA70020E2047F0180027F00EF70037557011274";
            cypress_hex_file_lines[94] = ":100DB70010CAE5577003120F61E557B40103120F0C";
            cypress_hex_file_lines[95] = ":030DC7003CAF0D31";
            cypress_hex_file_lines[96] = ":010DCA002206";
            cypress_hex_file_lines[97] = ":10103F00120B9490E679E0F56212110190E678E0D8";
            cypress_hex_file_lines[98] = ":10104F0020E2047F0180027F00EF700375570112C9";
            cypress_hex_file_lines[99] = ":04105F0010CAAF0DF7";
            cypress_hex_file_lines[100] = ":01106300226A";
            cypress_hex_file_lines[101] = ":0E115F00E508B4FF06050AE4F508220508229B";
            cypress_hex_file_lines[102] = ":10112200E508D3940040031508227508FF150A222A";
            cypress_hex_file_lines[103] = ":0F115000AB08AD0AAF5812103F12115FAF0D225E";
            cypress_hex_file_lines[104] = ":100CCE00120B9490E679E0F56C121108E4FDFCC36A";
            cypress_hex_file_lines[105] = ":100CDE00ED956B7480F86C98501890E679E0FF747F";
            cypress_hex_file_lines[106] = ":100CEE000E2DF8A607121108120BC70DBD00010C30";
            cypress_hex_file_lines[107] = ":100CFE0080DD90E679E0FF740E256BF8A6071211E1";
            cypress_hex_file_lines[108] = ":070D0E0008120BC70210D60A";
            cypress_hex_file_lines[109] = ":10108700750F6975106E7511747512657513727524";
            cypress_hex_file_lines[110] = ":101097001472751575751670E490E69CF0A374408C";
            cypress_hex_file_lines[111] = ":0210A700F02235";
            cypress_hex_file_lines[112] = ":10106400120FF57B017A00EB25E0120BE7E55770D0";
            cypress_hex_file_lines[113] = ":1010740006850B0E020FD00BBB00010AEB64804AFD";
            cypress_hex_file_lines[114] = ":0310840070E522F2";
            cypress_hex_file_lines[115] = ":100E3200E4FBFAC3EB95527480F86A98501B740E67";
            cypress_hex_file_lines[116] = ":100E42002BF8E6120BE7E5577008850B0E120FD050";
            cypress_hex_file_lines[117] = ":100E520080070BBB00010A80DAE557B40103120FC9";
            cypress_hex_file_lines[118] = ":010E6200F59A";
            cypress_hex_file_lines[119] = ":010E6300226C";
            cypress_hex_file_lines[120] = ":100F1300E4FBFAC3EB95527480F86A985018740E88";
            cypress_hex_file_lines[121] = ":100F23002BF8E6FDAF0B120BEF740E2BF8A60D0B8F";
            cypress_hex_file_lines[122] = ":090F3300BB00010A80DD020EBFC3";
            cypress_hex_file_lines[123] = ":100D5600E4F55EF55FC3E55F95527480F8655E98CD";
            cypress_hex_file_lines[124] = ":100D66005027120DFFE55764017014121064E55701";
            cypress_hex_file_lines[125] = ":100D7600B40105120F868011E5577003120DFF05A9";
            cypress_hex_file_lines[126] = ":100D86005FE55F70D0055E80CCE5577003120FAB50";
            cypress_hex_file_lines[127] = ":010D9600223A";
            cypress_hex_file_lines[128] = ":040E94008F64A905B9";
            cypress_hex_file_lines[129] = ":100E9800AB01AD64AF0B120E13E557B40118121075";
            cypress_hex_file_lines[130] = ":100EA80064E557B40103020F86E5577009AB01AD3D";
            cypress_hex_file_lines[131] = ":060EB80064AF0B120E13E3";
            cypress_hex_file_lines[132] = ":010EBE002211";
            cypress_hex_file_lines[133] = ":100C3500E4F562F563C3E56395527480F8656298DF";
            cypress_hex_file_lines[134] = ":100C45005034E56325E0FDE56233FC74022DF58241";
            cypress_hex_file_lines[135] = ":100C550074F03CF583E0FF74032DF58274F03CF5E8";
            cypress_hex_file_lines[136] = ":100C650083E0FD120E94E5576401600A0563E563B0";
            cypress_hex_file_lines[137] = ":0D0C750070C3056280BFE5577003120FAB1E";
            cypress_hex_file_lines[138] = ":010C8200224F";
            cypress_hex_file_lines[139] = ":1000030090F000E0F551A3E0F552A3E0F553E5517C";
            cypress_hex_file_lines[140] = ":10001300120AAB00820D004A0E00C41E00DA1F0054";
            cypress_hex_file_lines[141] = ":10002300F020010822014025014328017C29020A0E";
            cypress_hex_file_lines[142] = ":100033002A02672B02792C02B12D03152E032B2FD5";
            cypress_hex_file_lines[143] = ":10004300032D300000035085530E755E00755F016C";
            cypress_hex_file_lines[144] = ":10005300C3E55F95527480F8655E98501F7402255E";
            cypress_hex_file_lines[145] = ":100063005FF58274F0355EF583E0FF740E255FF86B";
            cypress_hex_file_lines[146] = ":10007300A607055FE55F70D8055E80D4020F138580";
            cypress_hex_file_lines[147] = ":10008300530E755E00755F01E55275F002A4FFC360";
            cypress_hex_file_lines[148] = ":10009300E55F9FE5F06480F8E55E648098400302C5";
            cypress_hex_file_lines[149] = ":1000A30003507402255FF58274F0355EF583E0FF3B";
            cypress_hex_file_lines[150] = ":1000B300740E255FF8A607055FE55F70CB055E80CC";
            cypress_hex_file_lines[151] = ":1000C300C77C0090F003E02400FFEFFEA3E02400D0";
            cypress_hex_file_lines[152] = ":1000D300F55AEC3EF559227C0090F003E02400FF32";
            cypress_hex_file_lines[153] = ":1000E300EFFEA3E02400F55CEC3EF55B227C009080";
            cypress_hex_file_lines[154] = ":1000F300F003E02400FFEFFEA3E02400F550EC3E04";
            cypress_hex_file_lines[155] = ":10010300F54F02114185530E755E00755F01C3E51E";
            cypress_hex_file_lines[156] = ":100113005F95527480F8655E98501F7402255FF5F1";
            cypress_hex_file_lines[157] = ":100123008274F0355EF583E0FF740E255FF8A60751";
            cypress_hex_file_lines[158] = ":10013300055FE55F70D8055E80D4020E32020C3590";
            cypress_hex_file_lines[159] = ":10014300E54E428085530EE4F55EF55FC3E55F95AA";
            cypress_hex_file_lines[160] = ":10015300527480F8655E98501D7402255FF58274B1";
            cypress_hex_file_lines[161] = ":10016300F0355EF583E0FDAF0B120BEF055FE55F46";
            cypress_hex_file_lines[162] = ":1001730070DA055E80D6020205E54E4280E4F55E44";
            cypress_hex_file_lines[163] = ":10018300F55FC3E55F95527480F8655E9850739090";
            cypress_hex_file_lines[164] = ":10019300F00275F003E55F120A9FE55E75F003A4B4";
            cypress_hex_file_lines[165] = ":1001A3002583F583E0FDAF0B120BEF90F00475F0A0";
            cypress_hex_file_lines[166] = ":1001B30003E55F120A9FE55E75F003A42583F583CB";
            cypress_hex_file_lines[167] = ":1001C300E0FF90F00375F003E55F120A9FE55E75AB";
            cypress_hex_file_lines[168] = ":1001D300F003A42583F583E05FFF90F00475F0033B";
            cypress_hex_file_lines[169] = ":1001E300E55F120A9FE55E75F003A42583F583E0BE";
            cypress_hex_file_lines[170] = ":1001F300550D6F6003755701055FE55F7084055EFC";
            cypress_hex_file_lines[171] = ":100203008080E554528022E4F55712117290E6790A";
            cypress_hex_file_lines[172] = ":10021300E552120BC390E679E553120BC390F0033A";
            cypress_hex_file_lines[173] = ":10022300E0120BC0E4F55EF55F90F004E0FFC3E578";
            cypress_hex_file_lines[174] = ":100233005F9F7480F8655E98501A7405255FF58298";
            cypress_hex_file_lines[175] = ":1002430074F0355EF583E0120BC0055FE55F70D98E";
            cypress_hex_file_lines[176] = ":10025300055E80D51210D685570DE5577003020F42";
            cypress_hex_file_lines[177] = ":10026300AB020F8690F003E0FBAD53AF52120D9734";
            cypress_hex_file_lines[178] = ":10027300850D0E02031285530A90F003E0F50885FD";
            cypress_hex_file_lines[179] = ":100283005258E4F55EF55F90F004E0FFC3E55F9F2D";
            cypress_hex_file_lines[180] = ":100293007480F8655E985014121150740E255FF83F";
            cypress_hex_file_lines[181] = ":1002A300A607055FE55F70DF055E80DB8061756033";
            cypress_hex_file_lines[182] = ":1002B30000756103E4F55EF55FC3E55F95527480F5";
            cypress_hex_file_lines[183] = ":1002C300F8655E98504974002561F58274F03560D5";
            cypress_hex_file_lines[184] = ":1002D300F583E0FD74012561F58274F03560F583E3";
            cypress_hex_file_lines[185] = ":1002E300E0FBAF0B120EE974022561F58274F03561";
            cypress_hex_file_lines[186] = ":1002F30060F583E0FF7E001210A974032561F561A8";
            cypress_hex_file_lines[187] = ":10030300E43560F560055FE55F70AE055E80AA02C7";
            cypress_hex_file_lines[188] = ":100313000EBF7AF079037565017566F0756703ABF7";
            cypress_hex_file_lines[189] = ":1003230053AD52AF0B020D15801A90F003E0FD7A26";
            cypress_hex_file_lines[190] = ":10033300F079057565017566F0756705A3E0FBAF98";
            cypress_hex_file_lines[191] = ":0D0343000B120D15AB53AD52AF0B12093F5D";
            cypress_hex_file_lines[192] = ":01035000228A";
            cypress_hex_file_lines[193] = ":1006D500EF24FE605B14700302077D1470030207AC";
            cypress_hex_file_lines[194] = ":1006E500C524036003020809EDB4080040030208AD";
            cypress_hex_file_lines[195] = ":1006F500099006FDF8282873020715020719020755";
            cypress_hex_file_lines[196] = ":100705001D02072102072502072902072D020731CD";
            cypress_hex_file_lines[197] = ":1007150043B2012243B2022243B2042243B2082269";
            cypress_hex_file_lines[198] = ":1007250043B2102243B2202243B2402243B2802278";
            cypress_hex_file_lines[199] = ":10073500EDB408004003020809900745F82828731E";
            cypress_hex_file_lines[200] = ":1007450002075D02076102076502076902076D027C";
            cypress_hex_file_lines[201] = ":10075500077102077502077943B3012243B30222E9";
            cypress_hex_file_lines[202] = ":1007650043B3042243B3082243B3102243B32022E8";
            cypress_hex_file_lines[203] = ":1007750043B3402243B38022EDB40800400302088E";
            cypress_hex_file_lines[204] = ":100785000990078DF82828730207A50207A9020713";
            cypress_hex_file_lines[205] = ":10079500AD0207B10207B50207B90207BD0207C1DD";
            cypress_hex_file_lines[206] = ":1007A50043B4012243B4022243B4042243B40822D1";
            cypress_hex_file_lines[207] = ":1007B50043B4102243B4202243B4402243B48022E0";
            cypress_hex_file_lines[208] = ":1007C500EDB40800503E9007D2F82828730207EAD6";
            cypress_hex_file_lines[209] = ":1007D5000207EE0207F20207F60207FA0207FE0217";
            cypress_hex_file_lines[210] = ":1007E500080202080643B5012243B5022243B504B7";
            cypress_hex_file_lines[211] = ":1007F5002243B5082243B5102243B5202243B54014";
            cypress_hex_file_lines[212] = ":050805002243B5802232";
            cypress_hex_file_lines[213] = ":10080A00EF24FE605B1470030208B214700302083E";
            cypress_hex_file_lines[214] = ":10081A00FA2403600302093EEDB40800400302090A";
            cypress_hex_file_lines[215] = ":10082A003E900832F828287302084A02084E020845";
            cypress_hex_file_lines[216] = ":10083A005202085602085A02085E02086202086654";
            cypress_hex_file_lines[217] = ":10084A0043800122438002224380042243800822FB";
            cypress_hex_file_lines[218] = ":10085A00438010224380202243804022438080220A";
            cypress_hex_file_lines[219] = ":10086A00EDB40800400302093E90087AF82828737C";
            cypress_hex_file_lines[220] = ":10087A0002089202089602089A02089E0208A20238";
            cypress_hex_file_lines[221] = ":10088A0008A60208AA0208AE439001224390022257";
            cypress_hex_file_lines[222] = ":10089A00439004224390082243901022439020223E";
            cypress_hex_file_lines[223] = ":1008AA004390402243908022EDB40800400302099D";
            cypress_hex_file_lines[224] = ":1008BA003E9008C2F82828730208DA0208DE020805";
            cypress_hex_file_lines[225] = ":1008CA00E20208E60208EA0208EE0208F20208F664";
            cypress_hex_file_lines[226] = ":1008DA0043A0012243A0022243A0042243A00822EB";
            cypress_hex_file_lines[227] = ":1008EA0043A0102243A0202243A0402243A08022FA";
            cypress_hex_file_lines[228] = ":1008FA00EDB40800503E900907F828287302091F32";
            cypress_hex_file_lines[229] = ":10090A0002092302092702092B02092F02093302CD";
            cypress_hex_file_lines[230] = ":10091A00093702093B43B0012243B0022243B00423";
            cypress_hex_file_lines[231] = ":10092A002243B0082243B0102243B0202243B040F1";
            cypress_hex_file_lines[232] = ":05093A002243B0802201";
            cypress_hex_file_lines[233] = ":0A05960012080A121132AD56AF55DB";
            cypress_hex_file_lines[234] = ":1005A000EF24FE605B147003020648147003020619";
            cypress_hex_file_lines[235] = ":1005B00090240360030206D4EDB408004003020651";
            cypress_hex_file_lines[236] = ":1005C000D49005C8F82828730205E00205E4020566";
            cypress_hex_file_lines[237] = ":1005D000E80205EC0205F00205F40205F80205FC4C";
            cypress_hex_file_lines[238] = ":1005E0005380FE225380FD225380FB225380F7224A";
            cypress_hex_file_lines[239] = ":1005F0005380EF225380DF225380BF2253807F221B";
            cypress_hex_file_lines[240] = ":10060000EDB4080040030206D4900610F8282873C1";
            cypress_hex_file_lines[241] = ":1006100002062802062C02063002063402063802C0";
            cypress_hex_file_lines[242] = ":10062000063C0206400206445390FE225390FD22EF";
            cypress_hex_file_lines[243] = ":100630005390FB225390F7225390EF225390DF22E6";
            cypress_hex_file_lines[244] = ":100640005390BF2253907F22EDB40800400302066E";
            cypress_hex_file_lines[245] = ":10065000D4900658F8282873020670020674020621";
            cypress_hex_file_lines[246] = ":100660007802067C02068002068402068802068C56";
            cypress_hex_file_lines[247] = ":1006700053A0FE2253A0FD2253A0FB2253A0F72239";
            cypress_hex_file_lines[248] = ":1006800053A0EF2253A0DF2253A0BF2253A07F220A";
            cypress_hex_file_lines[249] = ":10069000EDB40800503E90069DF82828730206B578";
            cypress_hex_file_lines[250] = ":1006A0000206B90206BD0206C10206C50206C9025B";
            cypress_hex_file_lines[251] = ":1006B00006CD0206D153B0FE2253B0FD2253B0FB4B";
            cypress_hex_file_lines[252] = ":1006C0002253B0F72253B0EF2253B0DF2253B0BF12";
            cypress_hex_file_lines[253] = ":0506D0002253B07F225F";
            cypress_hex_file_lines[254] = ":040B33008F5E8D5FE5";
            cypress_hex_file_lines[255] = ":100B37007980E4FBFAE55E59AD56AF5560081205BA";
            cypress_hex_file_lines[256] = ":100B470096121113800912111012059C121132E925";
            cypress_hex_file_lines[257] = ":100B5700C313F90BBB00010AEB64084A70D779800D";
            cypress_hex_file_lines[258] = ":100B6700E4FAFBE55F59AD56AF55600812059612DA";
            cypress_hex_file_lines[259] = ":100B77001113800912111012059C121132E9C313C7";
            cypress_hex_file_lines[260] = ":0C0B8700F90BBB00010AEB64084A70D7B0";
            cypress_hex_file_lines[261] = ":010B9300223F";
            cypress_hex_file_lines[262] = ":020DCB008F5E39";
            cypress_hex_file_lines[263] = ":100DCD007980E4FBFAE55E59AD56AF556008120522";
            cypress_hex_file_lines[264] = ":100DDD0096121113800C12080A12111312059C128F";
            cypress_hex_file_lines[265] = ":100DED001132E9C313F90BBB00010AEB64084A7019";
            cypress_hex_file_lines[266] = ":010DFD00D421";
            cypress_hex_file_lines[267] = ":010DFE0022D2";
            cypress_hex_file_lines[268] = ":100E6400EFFE7C00E42DF55FEC3EF55EE4FBFAC397";
            cypress_hex_file_lines[269] = ":100E7400EB955FE55E6480F8EA6480985011AD56A6";
            cypress_hex_file_lines[270] = ":0F0E8400AF551205961211130BBB00010A80E047";
            cypress_hex_file_lines[271] = ":010E9300223C";
            cypress_hex_file_lines[272] = ":040C8300AE05AC0707";
            cypress_hex_file_lines[273] = ":100C8700E4F560F561EEFBD3E5619B7480F8656080";
            cypress_hex_file_lines[274] = ":100C9700985033E4FAF55EF55FAD04AB02AF0B1283";
            cypress_hex_file_lines[275] = ":100CA7000EE9EAC394FF50010A055FE55F7002058C";
            cypress_hex_file_lines[276] = ":100CB7005ED394FFE55E6480948040DD0561E56165";
            cypress_hex_file_lines[277] = ":060CC70070C3056080BF50";
            cypress_hex_file_lines[278] = ":010CCD002204";
            cypress_hex_file_lines[279] = ":10035100758EF890E6047480F07402F07408F0E48D";
            cypress_hex_file_lines[280] = ":10036100F0754E017554FEE554528090E600E0545C";
            cypress_hex_file_lines[281] = ":10037100E7F0E04408F090E6A6E030E211E50C6019";
            cypress_hex_file_lines[282] = ":1003810008121087E4F50C80ED120EBF80E890E6AC";
            cypress_hex_file_lines[283] = ":10039100A3E020E2E112000390E69074FFF0A3F0E5";
            cypress_hex_file_lines[284] = ":1003A100E551120AAB03F20003F701040302040949";
            cypress_hex_file_lines[285] = ":1003B10008041309043E0A04690B04940C049A0D01";
            cypress_hex_file_lines[286] = ":1003C10004A01004CB1104FC12050C130512140532";
            cypress_hex_file_lines[287] = ":1003D1002315053416053D17054518054F1905590F";
            cypress_hex_file_lines[288] = ":1003E1001A05631B056D1D057721057D240000039A";
            cypress_hex_file_lines[289] = ":1003F1007785520B8080AB53AD52AF0B120EE902E1";
            cypress_hex_file_lines[290] = ":100401000377120ADA020377AD53AF52120B3302AC";
            cypress_hex_file_lines[291] = ":100411000377E55224FE6013146016146019240357";
            cypress_hex_file_lines[292] = ":1004210060030203778553800203778553900203AB";
            cypress_hex_file_lines[293] = ":10043100778553A00203778553B0020377E55224F1";
            cypress_hex_file_lines[294] = ":10044100FE6013146016146019240360030203771D";
            cypress_hex_file_lines[295] = ":1004510085800E02037785900E02037785A00E0238";
            cypress_hex_file_lines[296] = ":10046100037785B00E020377E55224FE6013146012";
            cypress_hex_file_lines[297] = ":1004710016146019240360030203778553B2020343";
            cypress_hex_file_lines[298] = ":10048100778553B30203778553B40203778553B558";
            cypress_hex_file_lines[299] = ":10049100020377850B0E020377120D56020377E5EF";
            cypress_hex_file_lines[300] = ":1004A1005224FE60131460161460192403600302C1";
            cypress_hex_file_lines[301] = ":1004B100037785B20E02037785B30E02037785B405";
            cypress_hex_file_lines[302] = ":1004C1000E02037785B50E020377E4F557120ADAB7";
            cypress_hex_file_lines[303] = ":1004D100E553F4F509E50E5209120AD1E553520E1E";
            cypress_hex_file_lines[304] = ":1004E100E50E6003755701E5534209120AD1E55340";
            cypress_hex_file_lines[305] = ":1004F100520E650E600F755701800AE4F557AD5332";
            cypress_hex_file_lines[306] = ":10050100AF52120ADE85570E02037712101A020348";
            cypress_hex_file_lines[307] = ":1005110077E552FE7C00E42553F55AEC3EF559028D";
            cypress_hex_file_lines[308] = ":100521000377E552FE7C00E42553F55CEC3EF55B78";
            cypress_hex_file_lines[309] = ":10053100020377855255855356020377AF52120D48";
            cypress_hex_file_lines[310] = ":10054100CB020377AD53AF52120C83020377AD5345";
            cypress_hex_file_lines[311] = ":10055100AF521205A0020377AD53AF5212080A023F";
            cypress_hex_file_lines[312] = ":100561000377AD53AF521206D5020377AD53AF52A5";
            cypress_hex_file_lines[313] = ":10057100120E64020377121064020377E552B46429";
            cypress_hex_file_lines[314] = ":100581000A90E67AE054FEF002037790E67AE044BE";
            cypress_hex_file_lines[315] = ":0505910001F0020377F8";
            cypress_hex_file_lines[316] = ":1009E000020351E493A3F8E493A34003F68001F2D9";
            cypress_hex_file_lines[317] = ":1009F00008DFF48029E493A3F85407240CC8C33318";
            cypress_hex_file_lines[318] = ":100A0000C4540F4420C8834004F456800146F6DFE6";
            cypress_hex_file_lines[319] = ":100A1000E4800B010204081020408090117AE47EEB";
            cypress_hex_file_lines[320] = ":100A2000019360BCA3FF543F30E509541FFEE493DB";
            cypress_hex_file_lines[321] = ":100A3000A360010ECF54C025E060A840B8E493A3A2";
            cypress_hex_file_lines[322] = ":100A4000FAE493A3F8E493A3C8C582C8CAC583CACD";
            cypress_hex_file_lines[323] = ":100A5000F0A3C8C582C8CAC583CADFE9DEE780BE85";
            cypress_hex_file_lines[324] = ":01117D000071";
            cypress_hex_file_lines[325] = ":100A6000BB010CE58229F582E5833AF583E022504B";
            cypress_hex_file_lines[326] = ":100A700006E92582F8E622BBFE06E92582F8E22295";
            cypress_hex_file_lines[327] = ":0D0A8000E58229F582E5833AF583E49322AF";
            cypress_hex_file_lines[328] = ":100A8D00EF8DF0A4A8F0CF8CF0A428CE8DF0A42E7D";
            cypress_hex_file_lines[329] = ":020A9D00FE2237";
            cypress_hex_file_lines[330] = ":0C0A9F00A42582F582E5F03583F5832262";
            cypress_hex_file_lines[331] = ":100AAB00D083D082F8E4937012740193700DA3A3DA";
            cypress_hex_file_lines[332] = ":100ABB0093F8740193F5828883E4737402936860EE";
            cypress_hex_file_lines[333] = ":060ACB00EFA3A3A380DFEE";
            cypress_hex_file_lines[334] = ":00000001FF";
            // Same closing sequence as the other variants.
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            Util.ParseHexData(cypress_hex_file_lines, FwBuff, ref StartAddressNotif, ref bufferlen);
            // The load result is discarded here as well.
            LoadFwImageToRAM(FwBuff, StartAddressNotif, bufferlen);
        }
        /// <summary>
        /// Parses record strings supplied by the caller and loads them into the device. The list
        /// goes straight to Util.ParseHexData, so its entries and order must be what the parser
        /// accepts. Like the DownloadInitial variants, it returns nothing, so a failed load is not
        /// reported.
        /// </summary>
        public void LoadBuffARRAYLIST(ArrayList buff)
        {
            // A fresh MaxFwSize buffer per call, so no bytes from an earlier load are carried
            // over.
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            // StartAddressNotif and bufferlen come back from the parser through ref.
            Util.ParseHexData(buff, FwBuff, ref StartAddressNotif, ref bufferlen);
            // These values reach LoadFwImageToRAM by position, as its imagelen and FwOffset
            // parameters.
            LoadFwImageToRAM(FwBuff, StartAddressNotif, bufferlen);


        }
        /// <summary>
        /// Array version of LoadBuffARRAYLIST. It copies the strings into an ArrayList in order
        /// because ParseHexData takes one, then parses and loads them. A zero-length array gives an
        /// empty list; a null array throws when buff.Length is read.
        /// </summary>
        public void LoadBuff(string[] buff)
        {
            ArrayList arlist = new ArrayList();
            // i runs from 0 to Length - 1, so every element is copied exactly once and in order,
            // null entries included.
            for (int i = 0; i <= buff.Length - 1; i++)
            {
                arlist.Add(buff[i]);   
            }

            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            // Parsing happens only after the whole array has been copied, so the parser sees the
            // complete record sequence.
            Util.ParseHexData(arlist, FwBuff, ref StartAddressNotif, ref bufferlen);
            // The load result is not returned to the caller.
            LoadFwImageToRAM(FwBuff, StartAddressNotif, bufferlen);

            
        }


        //method that loads the firmware image to RAM
        private bool LoadHexFileToRam(string FwFile)
        {
            // A missing file returns false before anything is sent to the device. myDevice is not
            // checked here; LoadFwImageToRAM checks it.
            if (!System.IO.File.Exists(FwFile))
            {
                return false;
            }
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            // The parser reads the file itself and fills FwBuff, the start address and the length.
            Util.ParseHexFile(FwFile, FwBuff, ref StartAddressNotif, ref bufferlen);
            // Unlike the in-memory variants, this method returns the load result, so false can
            // mean either no device or a failed load path.
            return LoadFwImageToRAM(FwBuff, StartAddressNotif, bufferlen);
        }


        //method that loads the firmware image to RAM
        private bool LoadFwImageToRAM(byte[] FwImage, ushort imagelen, ushort FwOffset)
        {
            // Writes FwImage to the device over the control endpoint in chunks of at most 2048
            // bytes, starting at FwOffset and ending with the chunk that reaches imagelen, between
            // ResetFX2(1) and ResetFX2(0). With no device it returns false before sending
            // anything. Otherwise it returns true whatever the individual writes reported.
            if (myDevice == null)
            {
                return false;
            }


            //reset the FX2 back to its default state
            ResetFX2(1);

            //can't download more than 2048 bytes at once
            ushort bufMax = 2048;
            // Reused for every chunk. A short final chunk overwrites only its first len bytes, and
            // only len bytes are sent, so leftover bytes from the previous chunk are not
            // transmitted.
            byte[] buf = new byte[bufMax];

            /******** boot into internal RAM ***********************/
            CyControlEndPoint endPoint = myDevice.ControlEndPt;
            // Addr serves both as the index into FwImage and as the value sent with each request,
            // so each chunk goes to the device address equal to its offset in the image.
            ushort Addr = FwOffset;
            // The loop condition compares against this bound inclusively, so a chunk is also sent
            // when Addr equals it.
            ushort EndAddr = imagelen;
            ushort DeltaAddr = bufMax;

            // Worked example with FwOffset 0 and imagelen 5000: chunks start at 0 (2048 bytes),
            // 2048 (2048 bytes) and 4096 (904 bytes). Addr then becomes 6144, which exceeds 5000,
            // and the loop stops. If FwOffset equals imagelen, a single zero-length write is sent.
            while (Addr <= EndAddr)
            {
                // Value carries this chunk's start address. Target, ReqType, ReqCode and Index are
                // not assigned in this method, so the request uses the values last set on
                // ControlEndPt, which the ResetFX2(1) call above has just set.
                endPoint.Value = Addr;
                int len;
                // A full 2048-byte chunk is taken here only when it ends strictly before imagelen.
                // When Addr + 2048 equals imagelen exactly, the else branch still yields 2048.
                if (((Addr + bufMax) < imagelen))
                {
                    len = bufMax;
                }
                else
                {
                    // Takes the bytes remaining up to imagelen; with Addr 4096 and imagelen 5000
                    // this gives 904.
                    len = (ushort)(imagelen - Addr);
                }
                //copy the required data
                Array.Copy(FwImage, Addr, buf, 0, len);
                // The result of Write and the updated len are ignored, so a failed chunk neither
                // stops the loop nor changes the return value.
                endPoint.Write(ref buf, ref len);
                // Advances by the full 2048 even after a short chunk. The next loop test against
                // EndAddr then ends the loop.
                Addr = (ushort)(Addr + DeltaAddr);
            }
            // Sends the same control request as at the start, but with a payload byte of 0, and
            // waits another 500 ms before returning.
            ResetFX2(0);
            return true;
        }
        /// <summary>
        /// Calls the library's Reset on the current device; does nothing when no device is found.
        /// This public overload uses the myDevice field, unlike the private reset(int), which looks
        /// the device up by name.
        /// </summary>
        public void reset()
        {
            if (myDevice == null)
            {
                return;
            }
            myDevice.Reset();
        }


        /// <summary>
        /// Sends vendor request 0xC0 with Value 5 and Index 0 on the control endpoint to read up to
        /// size bytes. Returns the byte count the library reports, or 0 when there is no device, no
        /// control endpoint or a failed read; a successful read of zero bytes also returns 0.
        /// </summary>
        private int Read(ref byte[] buf, int size)
        {
            // Allocated before the null checks, so even the early returns give the caller a new
            // zeroed buffer of size bytes. A negative size throws here.
            buf = new byte[size];

            if (myDevice == null)
            {
                return 0;
            }
            CyControlEndPoint endpoint = myDevice.ControlEndPt;
            // Guards the property reads and writes below against a device without a control
            // endpoint.
            if (endpoint == null)
            {
                return 0;
            }
            // ept1 is a second reference to the same endpoint object, so these settings stay on
            // ControlEndPt after the call. Later requests that set only some fields inherit the
            // rest from here.
            CyControlEndPoint ept1 = endpoint;
            // The request is aimed at the device as a whole and uses the vendor request type, as
            // the other control requests in this class do.
            ept1.Target = CyConst.TGT_DEVICE;
            ept1.ReqType = CyConst.REQ_VENDOR;
            ept1.ReqCode = 0xC0;
            ept1.Value = 5;
            ept1.Index = 0;
            // bytelen goes in as the requested size and comes back through ref as the number of
            // bytes read.
            int bytelen = size;
            if (!ept1.Read(ref buf, ref bytelen))
            {
                return 0;
            }
            // The returned count may be lower than size; the rest of buf stays zero.
            return bytelen;
        }

        /// <summary>
        /// Sends buf as vendor request 0xC2 with Value 2 and Index 0 on the control endpoint.
        /// Returns true only when the library reports success and the whole buffer was written. buf
        /// must not be null, because its Length is read once the device checks pass.
        /// </summary>
        private bool Write(ref byte[] buf)
        {
            if (myDevice == null)
            {
                return false;
            }
            CyControlEndPoint endpoint = myDevice.ControlEndPt;
            if (endpoint == null)
            {
                return false;
            }
            // As in Read, these assignments change the shared control endpoint object, not a copy.
            CyControlEndPoint ept1 = endpoint;
            ept1.Target = CyConst.TGT_DEVICE;
            ept1.ReqType = CyConst.REQ_VENDOR;
            ept1.ReqCode = 0xC2;
            ept1.Value = 2;
            ept1.Index = 0;
            // The full array length is requested; the comparison below uses the count the library
            // writes back.
            int bytelen = buf.Length;
            if (!ept1.Write(ref buf, ref bytelen))
            {
                return false;
            }
            // A short write counts as failure even though the library call itself succeeded.
            if (bytelen != buf.Length)
            {
                // Clearing ept1 only drops the local reference; the endpoint object and its
                // settings are unaffected.
                ept1 = null;
                return false;
            }
            return true;
        }


        /**
         * This method is used to load the firmware image into the external EEPROM.
         */
        private bool LoadFirmwareToEEPROM(string path)
        {
            // Looks the device up by the name string instead of by vendor and product ID. The
            // result goes into a local variable that hides the myDevice field, so this method
            // neither reads nor changes the field.
            CyUSB.CyFX2Device myDevice = (CyUSB.CyFX2Device)(usbDevices["Cy Stream Device"]);

            if (myDevice != null)
            {
                // The CyFX2Device loads the file at path into EEPROM itself; none of the Util
                // parsing in this class is involved.
                return myDevice.LoadEEPROM(path);
            }

            // No device with that name was found, so nothing was written.
            return false;
        }


        /**
         * This method is used to load the firmware image into RAM.
         */
        private bool LoadFirmwareToRAM(string path)
        {
          

            // Same name-based lookup into a local variable as LoadFirmwareToEEPROM; the myDevice
            // field is left untouched.
            CyUSB.CyFX2Device myDevice = (CyUSB.CyFX2Device)(usbDevices["Cy Stream Device"]);

            if (myDevice != null)
            {
                // The library reads and loads the file itself. This path bypasses Util parsing,
                // LoadFwImageToRAM and ResetFX2.
                return myDevice.LoadRAM(path);
            }

            return false;
        }

        /// <summary>
        /// Private overload that resets the device found by name, passing hold through to the
        /// library. The public reset() instead uses the myDevice field and takes no argument.
        /// </summary>
        private void reset(int hold)
        {
            CyUSB.CyFX2Device myDevice = (CyUSB.CyFX2Device)(usbDevices["Cy Stream Device"]);

            if (myDevice != null)
            {
                // When no device has that name, this call is skipped and nothing reports it.
                myDevice.Reset(hold);
            }
        }

        /**
         * This method is used to dispose all the opened USB devices.
         */
        public void Dispose()
        {
            // Only the device list is disposed. myDevice and Connected keep their values, and no
            // ChangeStatus is raised.
            if (usbDevices != null)
            {
                usbDevices.Dispose();
            }
        }

        /// <summary>
        /// Parses record strings into a fresh MaxFwSize buffer and returns the whole buffer. The
        /// start address and length reported by the parser are dropped, so the caller cannot tell
        /// from the result which bytes the records covered.
        /// </summary>
        private byte[] GetFWImageFromHexArrayListString(ArrayList codelines)
        {
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            // StartAddressNotif and bufferlen are filled here but are not used after this call.
            Util.ParseHexData(codelines, FwBuff, ref StartAddressNotif, ref bufferlen);
            return FwBuff;
        }

         /// <summary>
         /// Parses a file with Util.ParseHexFile and returns the full MaxFwSize buffer, or null
         /// when the file does not exist. Like the ArrayList version, it drops the parsed start
         /// address and length.
         /// </summary>
         private byte[] GetFWImageFromHexFile(string FwFile)
        
        {
           
            //file id doesn't exist return null
            if (!System.IO.File.Exists(FwFile))
            {
                // A missing file returns null rather than an empty buffer, so callers must check
                // for null before indexing.
                return null;
            }
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            //hopefully parse the hex file into the fwbuffer
            Util.ParseHexFile(FwFile, FwBuff, ref StartAddressNotif, ref bufferlen);
            // The buffer is always Util.MaxFwSize long, however much the file contained.
            return FwBuff;

        }
        
        /// <summary>
        /// Same shape as GetFWImageFromHexFile, but the file is read with Util.ParseIICFile.
        /// Returns null for a missing file; otherwise returns the whole MaxFwSize buffer without
        /// the parsed start address or length.
        /// </summary>
        private byte[] GetFwImageFromIIC(string IICFile)
        {
            

            //file id doesn't exist return null
            if (!System.IO.File.Exists(IICFile))
            {
                // Checked before allocation, so no buffer is created for a missing file.
                return null;
            }
            byte[] FwBuff = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            //hopefully parse the iic file into the fwbuffer
            Util.ParseIICFile(IICFile, FwBuff, ref StartAddressNotif, ref bufferlen);
            // The caller receives only the buffer; the parsed address range stays local.
            return FwBuff;

        }
        
        /// <summary>
        /// Treats FwBuf as in-memory input for Util.ParseIICData. The parser converts it into a
        /// separate MaxFwSize image, which is then written with LoadFwImageToRAM. Returns that
        /// method's result, which is false when no device is present.
        /// </summary>
        private bool LoadFX2FWToRAM(byte[] FwBuf)
        {
            byte[] FirmwareImage = new byte[Util.MaxFwSize];
            ushort StartAddressNotif = 0;
            ushort bufferlen = 0;
            // FwBuf is only read; the parsed image goes into FirmwareImage.
            Util.ParseIICData(FwBuf, FirmwareImage, ref StartAddressNotif, ref bufferlen);
            // As elsewhere, the parsed start address and length are passed by position as
            // LoadFwImageToRAM's imagelen and FwOffset.
            bool FwLoadOk = LoadFwImageToRAM(FirmwareImage, StartAddressNotif, bufferlen);

            return FwLoadOk;
        }


        private bool LoadHexFileToExternalRAM(string FwFile)
        {
             // Looks the device up by literal vendor and product IDs rather than the vendorID and
             // ProductID fields, so changing those fields does not affect this method. The result
             // is a local variable that hides the myDevice field.
             CyFX2Device myDevice = (CyFX2Device)(usbDevices[0x04B4, 0x6473]);
             if (myDevice == null)
             {
                 // No device with those IDs was found, so nothing is loaded.
                 return false;
             }

            //load the firmware into the RAM
            return myDevice.LoadExternalRam(FwFile);
        }

        /// <summary>
        /// Sends vendor request 0xA0 with Value 0xE600, Index 0 and the one-byte payload hold on
        /// the control endpoint, then blocks the calling thread for 500 ms. LoadFwImageToRAM calls
        /// it with 1 before writing chunks and with 0 after them.
        /// </summary>
        private void ResetFX2(byte hold)
        {
            if (myDevice == null)
            {
                return;
            }
            // The buffer has eight bytes, but nBytes limits the write to the first one, which
            // carries hold.
            byte[] buf = new byte[8];
            CyControlEndPoint endpoint = myDevice.ControlEndPt;
            CyControlEndPoint ept1 = endpoint;
            ept1.Target = CyConst.TGT_DEVICE;
            ept1.ReqType = CyConst.REQ_VENDOR;
            // These assignments leave the endpoint configured for this request, and
            // LoadFwImageToRAM's chunk writes reuse every field except Value.
            ept1.Value = 0xE600;
            ept1.Index = 0;
            ept1.ReqCode = 0xA0;
            buf[0] = hold;
            int nBytes = 1;
            // The result of Write is not checked, so a failed request still leads to the 500 ms
            // wait and the normal return.
            endpoint.Write(ref buf, ref nBytes);
            // The pause runs on the caller's thread, which can be the constructor or the
            // device-event handler through the Connected setter. Each firmware load therefore
            // blocks for at least one second in total.
            System.Threading.Thread.Sleep(500);
            // Clearing ept1 only drops the local reference; the settings stay on the endpoint.
            ept1 = null;
        }

        /// <summary>
        /// Sends the same request as ResetFX2 but with Value 0x7F92, followed by the same 500 ms
        /// wait. It is public; LoadFwImageToRAM calls ResetFX2, not this method.
        /// </summary>
        public void ResetFX(byte hold)
        {
            if (myDevice == null)
            {
                return;
            }
            byte[] buf = new byte[8];
            CyControlEndPoint endpoint = myDevice.ControlEndPt;
            CyControlEndPoint ept1 = endpoint;
            ept1.Target = CyConst.TGT_DEVICE;
            ept1.ReqType = CyConst.REQ_VENDOR;
            // The only difference from ResetFX2 is this Value; the other request fields and the
            // one-byte payload are the same.
            ept1.Value = 0x7F92;
            ept1.Index = 0;
            ept1.ReqCode = 0xA0;
            buf[0] = hold;
            int nBytes = 1;
            // As in ResetFX2, the write result is not checked.
            endpoint.Write(ref buf, ref nBytes);
            System.Threading.Thread.Sleep(500);
            ept1 = null;
        }


        //holds the status of the device - so the form can be updated
        public bool Connected
        {
            // Returns the cached state without querying the device, so it reflects the last
            // lookup, not the current bus.
            get { return _Connected; }
            set
            {

                // Only a real change takes effect. Setting the current value again neither
                // downloads firmware nor raises ChangeStatus.
                if (value != _Connected)
                {
                    // Stored before DownloadHex runs, so code that reads Connected during the
                    // download already sees true.
                    _Connected = value;
                    // On a change from false to true, the firmware download runs synchronously
                    // here, so ChangeStatus(true) is raised only after it finishes.
                    if (value == true)
                    {
                        //if its connected download the hex file
                        DownloadHex();
                    }

                    // The delegate is copied to a local before the null check, so a subscriber
                    // that detaches between the check and the call cannot cause a null invocation.
                    ChangeStatusEventHandler handler = ChangeStatus;
                    if (handler != null)
                    {
                        // Handlers run synchronously on the thread that set Connected, and they
                        // receive the new value.
                        handler(value);
                    }
                }
            }


        }


        /// <summary>
        /// Selects alternate interface 1 on the current device and then runs DownloadInitial; with
        /// no device it returns without doing anything. The Connected setter is its only caller,
        /// and only on a change to true.
        /// </summary>
        void DownloadHex()
        {
            //check if the device exists or not, if its null you are out of here
            if (myDevice == null)
            {
                // Returning here also skips the interface change, so AltIntfc is set only when a
                // device object exists.
                return;
            }
            //change to alternate intf 1
            myDevice.AltIntfc = 1;

            // Runs after the interface switch. LoadFwImageToRAM then sends the image through the
            // control endpoint of the same myDevice.
            DownloadInitial();

        }
        
    }
    
}
