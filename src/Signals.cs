using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    #region "Signals"
    public class signals
    {
        public List<Signal> items = new List<Signal>();

        public Signal getVarial(string signalName)
        {
            throw new NotImplementedException("#3");
        }
    }

    public class Signal
    {
        public enum type_signal
        {
            main_input,
            main_output
        }

        public string Name;
        public type_signal Type;
        public string fromBusname;
        public string toBusname;
        public string Visible;
        public string isGpio;
        public string SignalDisplayText;
        public string StateBeforeTrigger;
        public string currentState;
        public bool stateUpdateFlg;

        public string GetBusNameIn(TileBLO tile)
        {
            return GetBusName(fromBusname, tile);
        }

        public string GetBusNameOut(TileBLO tile)
        {
            return GetBusName(toBusname, tile);
        }

        /// <summary>
        /// A "module.port" text names an input or output of a module of the tile: the bus is the
        /// one of its buses that the port's bus_select bits pick, or its first bus when it has no
        /// select bits; past the end of its buses it is "". Any other text is the bus name itself.
        /// </summary>
        private string GetBusName(string busconnected, TileBLO tile)
        {
            int index = Strings.InStr(busconnected, ".", CompareMethod.Binary);
            if (index == 0 || tile.modules.Item == null) return busconnected;
            string modname = Strings.Mid(busconnected, 1, index - 1);
            string portname = Strings.Mid(busconnected, index + 1);
            foreach (ModuleBLO modobj in tile.modules.Item)
            {
                if (!Mfunction.Compare(modobj.name, modname)) continue;
                foreach (inputsBLO ports in new inputsBLO[] { modobj.inputs, modobj.outputs })
                {
                    if (ports == null || ports.Item == null) continue;
                    foreach (inputBLO port in ports.Item)
                    {
                        if (!Mfunction.Compare(port.name, portname)) continue;
                        Sbits sbits = new Sbits();
                        int num = 0;
                        if (tile.Summary.getbit(port.bus_select, ref sbits)) num = Modules.GetBitsvalue(sbits);
                        return num < port.buses.Count ? port.buses[num] : "";
                    }
                }
            }
            return busconnected;
        }

        public bool buildSourceSignaltoBus(ref TileBLO tile, clsStandardBus bus)
        {
            throw new NotImplementedException("#3");
        }

        public bool buildLineBusToDesSignal(ref TileBLO tile, clsStandardBus bus)
        {
            throw new NotImplementedException("#3");
        }

        public int getSubTileIndexbySignalName(TileBLO tile)
        {
            throw new NotImplementedException("#3");
        }
    }

    public class SubTile
    {
        public string name;
        public signals signals = new signals();
    }
    #endregion

    #region "Standard buses"
    public class stdGlobalBuses
    {
        public clsStandardBus[] Item = new clsStandardBus[0];

        public clsStandardBus GetItembyName(string busName)
        {
            foreach (clsStandardBus b in Item)
            {
                if (Mfunction.Compare(b.name, busName)) return b;
            }
            return null;
        }

        /// <summary>
        /// The position of the named bus's type in clsStandardBus.type_bus, or -1 for a name no
        /// standard bus has.
        /// </summary>
        public int GetItemTypebyname(string busName)
        {
            clsStandardBus b = GetItembyName(busName);
            return b == null ? -1 : (int)b.type;
        }
    }

    #endregion
}
