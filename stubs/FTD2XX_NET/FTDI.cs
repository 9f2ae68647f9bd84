// Stand-in for FTDI's FTD2XX_NET wrapper (FTD2XX_NET.dll over the native D2XX driver), which can't
// be had here. Only the members src/FT232.cs calls.
using System;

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
            public const ushort FT_FLOW_NONE = 0x0000;
            public const ushort FT_FLOW_RTS_CTS = 0x0100;
        }

        public FT_STATUS OpenByDescription(string description) { throw new NotImplementedException("#4"); }
        public FT_STATUS OpenByIndex(uint index) { throw new NotImplementedException("#4"); }
        public FT_STATUS Close() { throw new NotImplementedException("#4"); }
        public FT_STATUS SetTimeouts(uint readTimeout, uint writeTimeout) { throw new NotImplementedException("#4"); }
        public FT_STATUS SetLatency(byte latency) { throw new NotImplementedException("#4"); }
        public FT_STATUS SetFlowControl(ushort flowControl, byte xon, byte xoff) { throw new NotImplementedException("#4"); }
        public FT_STATUS SetBitMode(byte mask, byte bitMode) { throw new NotImplementedException("#4"); }
        public FT_STATUS GetRxBytesAvailable(ref uint rxQueue) { throw new NotImplementedException("#4"); }
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead) { throw new NotImplementedException("#4"); }
        public FT_STATUS Write(byte[] dataBuffer, uint numBytesToWrite, ref uint numBytesWritten) { throw new NotImplementedException("#4"); }
    }
}
