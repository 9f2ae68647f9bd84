using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    #region "Tile"
    public class TilesBLO
    {
        public List<TileBLO> Item = new List<TileBLO>();

        [System.Runtime.CompilerServices.IndexerName("Tile")]
        public TileBLO this[int index]
        {
            get { return Item[index]; }
        }

        public TileBLO GetTilebyName(string tileName)
        {
            int i = exits(tileName);
            return i < 0 ? null : Item[i];
        }

        public int exits(string tileName)
        {
            for (int i = 0; i <= Item.Count - 1; i++)
            {
                if (Mfunction.Compare(Item[i].name, tileName)) return i;
            }
            return -1;
        }

        public void UpdateSignalsBus(ref stdGlobalBuses buses)
        {
            throw new NotImplementedException("#3");
        }
    }

    public class TileBLO
    {
        public string name;
        public ClsTilesummary Summary;
        public RegistersBLO registers = new RegistersBLO();
        public ModulesBLO modules = new ModulesBLO();
        public signals signals = new signals();
        public List<SubTile> subTiles = new List<SubTile>();
        public devicegroup tileDeviceGroup;

        public int existSignal(string signalName)
        {
            throw new NotImplementedException("#3");
        }

        public int existSignalinSubtile(string signalName, SubTile subtile)
        {
            throw new NotImplementedException("#3");
        }

        public int getSubTileIndexbyName(string subTileName)
        {
            throw new NotImplementedException("#3");
        }

        public string GetSignalResult(string signalName)
        {
            throw new NotImplementedException("#3");
        }

        public double GetSignalDelayOn(string signalName)
        {
            throw new NotImplementedException("#3");
        }

        public double GetSignalDelayOff(string signalName)
        {
            throw new NotImplementedException("#3");
        }

        public double GetSignalPulseOn(string signalName)
        {
            throw new NotImplementedException("#3");
        }

        public double GetSignalPulseOff(string signalName)
        {
            throw new NotImplementedException("#3");
        }
    }
    #endregion

    #region "Register"
    public class RegistersBLO
    {
        public RegisterBLO[] Item;
        public int Count;
    }

    public class RegisterBLO
    {
        public string name;
        public BytesBLO Bytes = new BytesBLO();
    }

    public class BytesBLO
    {
        public ByteBLO[] Item;
        public int count;
    }

    public class ByteBLO
    {
        public string name;
        public int address;
        public int access;
        public byte expansion;
        public byte displaylevel;
        public BitsBLO bits = new BitsBLO();

        public byte GetDefault()
        {
            throw new NotImplementedException("#3");
        }

        public byte GetMark()
        {
            throw new NotImplementedException("#3");
        }

        public byte GetVolatile()
        {
            throw new NotImplementedException("#3");
        }

        public byte GetTrim()
        {
            throw new NotImplementedException("#3");
        }
    }
    #endregion

    #region "Module"
    public class ModulesBLO
    {
        public ModuleBLO[] Item;
        public int count;
    }

    public class ModuleBLO
    {
        public string name;
        public inputsBLO inputs;
        public inputsBLO outputs;
        public SettingsBLO settings;
        public options options;
    }

    public class inputsBLO
    {
        public inputBLO[] Item;
        public int count;
    }

    public class inputBLO
    {
        public string name;
        public string bus_select;
        public List<string> buses = new List<string>();
    }

    public class SettingsBLO
    {
        public SettingBLO[] Item;
        public int count;
    }

    public class SettingBLO
    {
        public string name;
        public string data_select;
        public List<string> data_value = new List<string>();
        public string units;
        public string description;
        public byte Type;
        public byte displayLevel;
        public string visible;
        public byte index;
        public string onlySetting;
    }
    #endregion

    #region "Bits"
    public class Sbits
    {
        public Sbit[] Item;
        public int Count;

        public void Copyto(ref Sbits target)
        {
            throw new NotImplementedException("#3");
        }
    }

    public class Sbit
    {
        public int TileIndex;
        public int RegisterIndex;
        public int BitIndex;
    }

    public enum TypeControl
    {
        ComboSetting,
        ComboInput,
        ComboOutput
    }
    #endregion
}
