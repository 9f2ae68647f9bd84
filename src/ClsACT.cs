using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    /// <summary>
    /// One .iact register file: the die it names and its register records.
    /// </summary>
    public class ClsACT
    {
        public string Name;
        public List<byte> Address;
        public List<byte> Value;
        public List<byte> GrpID;
        public List<byte> Expansion;

        public void Open(string path)
        {
            throw new NotImplementedException("#5");
        }

        public string Check()
        {
            throw new NotImplementedException("#5");
        }

        public bool IsOwner()
        {
            throw new NotImplementedException("#5");
        }
    }
}
