using System;
using System.Threading;

namespace GARVOVAN
{
    /// <summary>
    /// One register write or read of a script or a write list.
    /// </summary>
    public class BRegister
    {
        public byte Address;
        public byte Value;
        public byte Mark;
        public byte GroupID;
        public byte I2CAdr;

        public BRegister(byte address, byte value, byte mark)
        {
            Address = address;
            Value = value;
            Mark = mark;
        }
    }

    public class ClsDelayObject
    {
        public void addvalue(int ms)
        {
            throw new NotImplementedException("#4");
        }

        public void SetDelay()
        {
            throw new NotImplementedException("#4");
        }
    }
}
