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

        public void addnode(XmlNode node)
        {
            foreach (XmlNode n in node.SelectNodes("./Signal"))
            {
                Signal s = new Signal();
                s.addnode(n);
                items.Add(s);
            }
        }

        /// <summary>
        /// The signal of that name, or null.
        /// </summary>
        public Signal getVarial(string signalName)
        {
            return items.Find(s => Mfunction.Compare(s.Name, signalName));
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
        public string Result;
        public string DelayOn;
        public string DelayOff;
        public string PulseOn;
        public string PulseOff;

        /// <summary>
        /// Type is the position in type_signal (0 input, 1 output). Result and the four timings
        /// are expressions.
        /// </summary>
        public void addnode(XmlNode node)
        {
            Name = FEGlobal.GetNodeString(node, "Name");
            Type = (type_signal)(int)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "Type")));
            fromBusname = FEGlobal.GetNodeString(node, "fromBusname");
            toBusname = FEGlobal.GetNodeString(node, "toBusname");
            Visible = FEGlobal.GetNodeString(node, "Visible");
            isGpio = FEGlobal.GetNodeString(node, "isGpio");
            SignalDisplayText = FEGlobal.GetNodeString(node, "SignalDisplayText");
            StateBeforeTrigger = FEGlobal.GetNodeString(node, "StateBeforeTrigger");
            Result = FEGlobal.GetNodeString(node, "Result");
            DelayOn = FEGlobal.GetNodeString(node, "DelayOn");
            DelayOff = FEGlobal.GetNodeString(node, "DelayOff");
            PulseOn = FEGlobal.GetNodeString(node, "PulseOn");
            PulseOff = FEGlobal.GetNodeString(node, "PulseOff");
        }

        /// <summary>
        /// "tile.signal", or "tile.subtile.signal" for a signal of a sub-tile.
        /// </summary>
        public string GetFullName(TileBLO tile)
        {
            int i = getSubTileIndexbySignalName(tile);
            return tile.name + (i < 0 ? "" : "." + tile.subTiles[i].name) + "." + Name;
        }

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
            if (index == 0) return busconnected;
            string modname = Strings.Mid(busconnected, 1, index - 1);
            string portname = Strings.Mid(busconnected, index + 1);
            foreach (ModuleBLO modobj in tile.modules.Item)
            {
                if (!Mfunction.Compare(modobj.name, modname)) continue;
                foreach (inputsBLO ports in new inputsBLO[] { modobj.inputs, modobj.outputs })
                {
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

        /// <summary>
        /// Moves this source signal of the tile from the bus it drove to the given bus. False
        /// when there is no such bus.
        /// </summary>
        public bool buildSourceSignaltoBus(ref TileBLO tile, clsStandardBus bus)
        {
            if (bus == null) return false;
            clsStandardBus old = Globals.Die.stdBuses.GetItembyName(toBusname);
            if (old != null) old.RemoveInputSignalList(GetFullName(tile));
            toBusname = bus.name;
            bus.AddInputSignalList(GetFullName(tile));
            return true;
        }

        /// <summary>
        /// Moves this destination signal of the tile from the bus it read to the given bus.
        /// </summary>
        public bool buildLineBusToDesSignal(ref TileBLO tile, clsStandardBus bus)
        {
            if (bus == null) return false;
            clsStandardBus old = Globals.Die.stdBuses.GetItembyName(fromBusname);
            if (old != null) old.RemoveOutputSignalList(GetFullName(tile));
            fromBusname = bus.name;
            bus.AddOutputSignalList(GetFullName(tile));
            return true;
        }

        /// <summary>
        /// The index of the tile's sub-tile that holds a signal of this name, or -1.
        /// </summary>
        public int getSubTileIndexbySignalName(TileBLO tile)
        {
            return tile.subTiles.FindIndex(st => st.signals.getVarial(Name) != null);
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
