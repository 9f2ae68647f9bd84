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
            throw new NotImplementedException("#8");
        }

        public string GetBusNameOut(TileBLO tile)
        {
            throw new NotImplementedException("#8");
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

        public int GetItemTypebyname(string busName)
        {
            throw new NotImplementedException("#8");
        }
    }

    public class clsBranches
    {
        public List<clsTilesBranch> lstBranch = new List<clsTilesBranch>();

        public void Clear()
        {
            throw new NotImplementedException("#8");
        }

        public void Build_Branches()
        {
            throw new NotImplementedException("#8");
        }
    }
    #endregion
}
