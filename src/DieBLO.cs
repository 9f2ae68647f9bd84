using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    #region "Die"
    public class DieBLO
    {
        public string name;
        public string LbProductName;
        public string I2CConfig;
        public byte ByteBandAdd = 0xFF;
        public byte ByteBandVal;
        public int ReadFactory;
        public int TypeSaveIACT;
        public int Maxlevel;
        public TileInstancesBLO instances;
        public devicegroups DeviceGroups;
        public stdGlobalBuses stdBuses;
        public dfSettings dfSettings;

        public DieBLO()
        {
            instances = new TileInstancesBLO();
            DeviceGroups = new devicegroups();
            stdBuses = new stdGlobalBuses();
        }

        public void NewDie(string dieName)
        {
            throw new NotImplementedException("#3");
        }

        public void AddToCodingMatrix()
        {
            throw new NotImplementedException("#3");
        }

        public void AddTemplateToCodingMatrix()
        {
            throw new NotImplementedException("#3");
        }

        public void SetCoding()
        {
            throw new NotImplementedException("#3");
        }

        public devicegroup GetDeviceGroupByGroupID(byte groupID)
        {
            if (DeviceGroups.Item == null) return null;
            foreach (devicegroup g in DeviceGroups.Item)
            {
                if (g.GroupID == groupID) return g;
            }
            return null;
        }

        public TileInstanceBLO GetTileInstanceByName(string tileName)
        {
            for (int i = 0; i <= instances.count - 1; i++)
            {
                if (Mfunction.Compare(instances.Item[i].name, tileName)) return instances.Item[i];
            }
            return null;
        }
    }

    public class TileInstancesBLO
    {
        public TileInstanceBLO[] Item;
        public int count;

        [System.Runtime.CompilerServices.IndexerName("Instance")]
        public TileInstanceBLO this[int index]
        {
            get { return Item[index]; }
        }
    }
    #endregion

    #region "Device group"
    public class devicegroup
    {
        public byte GroupID;
        public byte ScanAddress;
        public List<byte> I2CAddresses;
    }

    public class devicegroups
    {
        public devicegroup[] Item;
        public int count;

        [System.Runtime.CompilerServices.IndexerName("Group")]
        public devicegroup this[int index]
        {
            get { return Item[index]; }
        }
    }
    #endregion
}
