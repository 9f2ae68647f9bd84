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

    /// <summary>
    /// Collects a hold time with addvalue; SetDelay then waits it out.
    /// </summary>
    public class ClsDelayObject
    {
        private int Delay;

        public void addvalue(int ms)
        {
            Delay += ms;
        }

        public void SetDelay()
        {
            script_modul.delayms(Delay);
        }
    }
}
