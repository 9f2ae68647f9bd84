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

        /// <summary>
        /// Reads both layouts through Files.openiact. A file of an unknown version leaves GrpID
        /// null: nothing to apply.
        /// </summary>
        public void Open(string path)
        {
            Files.openiact(path, this);
        }

        /// <summary>
        /// The records Files.openiact read, and the name when the file's trailer follows it.
        /// </summary>
        public void Take(string name, List<byte> address, List<byte> value, List<byte> grpID, List<byte> expansion)
        {
            Name = name;
            Address = address;
            Value = value;
            GrpID = grpID;
            Expansion = expansion;
        }

        /// <summary>
        /// "" when the file fits the current die: it names that die (or none) and every record
        /// matches a register by address, group and expansion. Otherwise the reason, ending with a
        /// line break.
        /// </summary>
        public string Check()
        {
            if (!IsOwner())
            {
                return "The file is made for " + Name + ", not " + Globals.Die.name + ".\r\n";
            }
            string str = "";
            if (Address != null)
            {
                for (int i = 0; i <= Address.Count - 1; i++)
                {
                    if (!Files.RegisterExists(Address[i], GrpID[i], Expansion[i]))
                    {
                        str = str + "Register(" + Mfunction.Hexval(Address[i]) + "H)\t";
                    }
                }
            }
            if (Operators.CompareString(str, "", false) != 0)
            {
                str = str + "\r\nare not in " + Globals.Die.name + "\r\n";
            }
            return str;
        }

        /// <summary>
        /// True when the current die owns the file: it names that die, compared after trimv, or
        /// names none.
        /// </summary>
        public bool IsOwner()
        {
            return (Operators.CompareString(Name, "", false) == 0) || (Operators.CompareString(Mfunction.trimv(Name), Mfunction.trimv(Globals.Die.name), false) == 0);
        }
    }
}
