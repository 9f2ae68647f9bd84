// Stand-in for Cypress's CyUSB.dll (the FX2 USB device library), which can't be had here.
// Only the members src/CUSB.cs calls.
using System;
using System.Collections;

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

        public USBDeviceList(byte deviceMask) { throw new NotImplementedException("#4"); }
        public USBDevice this[int vendorId, int productId] { get { throw new NotImplementedException("#4"); } }
        public USBDevice this[string friendlyName] { get { throw new NotImplementedException("#4"); } }
        public void Dispose() { throw new NotImplementedException("#4"); }
    }

    public class USBDevice
    {
    }

    public class CyUSBDevice : USBDevice
    {
        public CyUSBEndPoint[] EndPoints;
        public CyControlEndPoint ControlEndPt;
        public byte AltIntfc { set { throw new NotImplementedException("#4"); } }
        public bool Reset() { throw new NotImplementedException("#4"); }
    }

    public class CyFX2Device : CyUSBDevice
    {
        public bool LoadEEPROM(string fname) { throw new NotImplementedException("#4"); }
        public bool LoadRAM(string fname) { throw new NotImplementedException("#4"); }
        public bool LoadExternalRam(string fname) { throw new NotImplementedException("#4"); }
        public bool Reset(int hold) { throw new NotImplementedException("#4"); }
    }

    public class CyUSBEndPoint
    {
        public bool bIn;
        public byte Address;
        public uint TimeOut;
        public bool XferData(ref byte[] buf, ref int len, bool packetMode) { throw new NotImplementedException("#4"); }
    }

    public class CyControlEndPoint : CyUSBEndPoint
    {
        public byte Target;
        public byte ReqType;
        public byte ReqCode;
        public ushort Value;
        public ushort Index;
        public bool Read(ref byte[] buf, ref int len) { throw new NotImplementedException("#4"); }
        public bool Write(ref byte[] buf, ref int len) { throw new NotImplementedException("#4"); }
    }

    public static class Util
    {
        public const int MaxFwSize = 0x10000;
        public static bool ParseHexData(ArrayList rawList, byte[] fwImage, ref ushort imageLen, ref ushort fwOffset) { throw new NotImplementedException("#4"); }
        public static bool ParseHexFile(string fileName, byte[] fwImage, ref ushort imageLen, ref ushort fwOffset) { throw new NotImplementedException("#4"); }
        public static bool ParseIICFile(string fileName, byte[] fwImage, ref ushort imageLen, ref ushort fwOffset) { throw new NotImplementedException("#4"); }
        public static bool ParseIICData(byte[] data, byte[] fwImage, ref ushort imageLen, ref ushort fwOffset) { throw new NotImplementedException("#4"); }
    }
}
