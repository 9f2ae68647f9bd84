/*
 * Builds the in-memory model of a die from its XML library file and loads each instance's tile
 * file into Globals.TileBuf. The die element supplies the name, band byte, device groups, tile
 * instances, standard buses and default settings. NewDie drives the load, and addnode must read
 * the device groups before the instances, because each instance looks up its group by ID. The
 * coding-matrix methods walk instances and their bytes in the same nested order, so one row number
 * stands for one instance byte in AddToCodingMatrix, AddTemplateToCodingMatrix and SetCoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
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
        /// <summary>
        /// Holds 0xFF until addnode replaces it with the file's value through Hex2Byte_BandAdd.
        /// </summary>
        public byte ByteBandAdd = 0xFF;
        public byte ByteBandVal;
        public int ReadFactory;
        public int TypeSaveIACT;
        /// <summary>
        /// NewDie raises this to the highest MaxLevel of any instance, taking the maximum with the
        /// value already held.
        /// </summary>
        public int Maxlevel;
        public TileInstancesBLO instances;
        public devicegroups DeviceGroups;
        public stdGlobalBuses stdBuses;
        /// <summary>
        /// Stays null when the die element has no dfSettings child.
        /// </summary>
        public dfSettings dfSettings;

        public DieBLO()
        {
            instances = new TileInstancesBLO();
            DeviceGroups = new devicegroups();
            stdBuses = new stdGlobalBuses();
        }

        /// <summary>
        /// Loads the die listed as dieName (the first DieLib file whose name CutDieName gives
        /// dieName) and the tile file of each instance from TileDir, fills Globals.TileBuf in
        /// instance order and sets up every tile summary and instance. A missing tile file is
        /// reported and its tile stays empty.
        /// </summary>
        public void NewDie(string dieName)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser fetches no external DTD or entity while it loads the
            // die file or the tile files.
            doc.XmlResolver = null;
            doc.LoadXml(moduns.GetFileContent(GetDieFile(dieName)));
            addnode(doc.SelectSingleNode("/Die"));
            // addnode reads the name with a null default, so a die element without a name keeps
            // the name it was listed under.
            if (name == null) name = dieName;
            // Cleared so that TileBuf holds one tile per instance, at the same index as its
            // instance.
            Globals.TileBuf.Item.Clear();
            for (int i = 0; i <= instances.count - 1; i++)
            {
                TileBLO tile = new TileBLO();
                tile.name = instances.Item[i].name;
                tile.tileDeviceGroup = instances.Item[i].tileDeviceGroup;
                string file = Globals.TileDir + tile.name + ".xml";
                if (File.Exists(file))
                {
                    // The same document is reused; LoadXml discards the die content, which addnode
                    // has already copied out.
                    doc.LoadXml(moduns.GetFileContent(file));
                    tile.addnode(doc.SelectSingleNode("/Tile"));
                }
                else
                {
                    MessageBox.Show(file + " - tile does not exist!");
                }
                // The summary is built even when the tile file is missing, so the setup passes
                // below run on an empty tile.
                tile.Summary = new ClsTilesummary(tile);
                Globals.TileBuf.Item.Add(tile);
            }
            // Settings mark bits of other tiles too, so every tile is set up before any setting
            // list is built.
            foreach (TileBLO tile in Globals.TileBuf.Item)
            {
                tile.Summary.setup();
                tile.Summary.SetRegisterDefaultValues();
            }
            foreach (TileBLO tile in Globals.TileBuf.Item)
            {
                tile.Summary.SetSetting();
                tile.Summary.Setinput();
                tile.Summary.SetOutput();
                tile.Summary.SetSettingOptions();
            }
            for (int i = 0; i <= instances.count - 1; i++)
            {
                instances.Item[i].SetByteDefault();
                // MaxLevel is read only after SetByteDefault has run for that instance.
                Maxlevel = Math.Max(Maxlevel, instances.Item[i].MaxLevel);
            }
        }

        /// <summary>
        /// The first file in DieDir whose name matches dieName after CutDieName, using a
        /// case-sensitive compare, is chosen. With no match the plain DieDir + dieName + ".xml"
        /// path is returned, and File.ReadAllText throws FileNotFoundException if it does not
        /// exist.
        /// </summary>
        private static string GetDieFile(string dieName)
        {
            foreach (string f in Directory.GetFiles(Globals.DieDir, "*.xml"))
            {
                string s = Path.GetFileNameWithoutExtension(f);
                My.MyProject.Forms.Frmmain.CutDieName(ref s);
                if (Operators.CompareString(s, dieName, false) == 0) return f;
            }
            return Globals.DieDir + dieName + ".xml";
        }

        /// <summary>
        /// Reads the &lt;Die&gt; element. ByteBandAdd, ByteBandVal and the addresses are hex,
        /// the rest decimal. An instance without groupID is in group 1.
        /// </summary>
        public void addnode(XmlNode node)
        {
            name = FEGlobal.GetNodeString(node, "name", null);
            LbProductName = FEGlobal.GetNodeString(node, "LbProductName");
            I2CConfig = FEGlobal.GetNodeString(node, "I2CConfig");
            ByteBandAdd = Globals.Hex2Byte_BandAdd(FEGlobal.GetNodeString(node, "ByteBandAdd"));
            ByteBandVal = Globals.Hex2Byte(FEGlobal.GetNodeString(node, "ByteBandVal"));
            // Conversion.Val reads the leading number of the text and gives 0 when there is none.
            // Math.Round then removes any fraction before the cast.
            ReadFactory = (int)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "ReadFactory")));
            TypeSaveIACT = (int)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "TypeSaveIACT")));
            // Groups are read first because each instance below resolves its groupID against them.
            DeviceGroups.addnode(node);
            XmlNodeList nodes = node.SelectNodes("./instances/TileInstance");
            instances.Item = new TileInstanceBLO[nodes.Count];
            // instances.count serves as the loop variable, so it ends equal to the number of
            // TileInstance nodes.
            for (instances.count = 0; instances.count <= nodes.Count - 1; instances.count++)
            {
                TileInstanceBLO t = new TileInstanceBLO();
                t.addnode(nodes[instances.count]);
                // An unmatched groupID, such as 3 when only two groups exist, yields a fresh
                // devicegroup with GroupID 0 and no addresses rather than null.
                t.tileDeviceGroup = GetDeviceGroupByGroupID((byte)Math.Round(Conversion.Val(FEGlobal.GetNodeString(nodes[instances.count], "groupID", "1")))) ?? new devicegroup();
                instances.Item[instances.count] = t;
            }
            nodes = node.SelectNodes("./stdBuses/Bus");
            stdBuses.Item = new clsStandardBus[nodes.Count];
            for (int i = 0; i <= nodes.Count - 1; i++)
            {
                stdBuses.Item[i] = new clsStandardBus();
                stdBuses.Item[i].Addnode(nodes[i]);
            }
            XmlNode n = node.SelectSingleNode("./dfSettings");
            if (n != null)
            {
                dfSettings = new dfSettings();
                dfSettings.addnode(n, "Setting");
            }
        }

        /// <summary>
        /// One coding-matrix row per instance byte, in instance order: tile, byte name with its
        /// mask, address, bits 7 to 0, value, group and expansion.
        /// </summary>
        public void AddToCodingMatrix()
        {
            // Rows are rebuilt from scratch, so row r is the r-th byte counted through the
            // instances in order. SetCoding and AddTemplateToCodingMatrix depend on this
            // numbering.
            Globals.CodingMatrix.Rows.Clear();
            for (int i = 0; i <= instances.count - 1; i++)
            {
                TileInstanceBLO t = instances.Item[i];
                for (int j = 0; j <= t.ByteAddress.Count - 1; j++)
                {
                    int row = Globals.CodingMatrix.Rows.Add();
                    Globals.CodingMatrix[0, row].Value = t.name;
                    // The instance's indexer value t[j] is cast to RW_TYPE, and its short text is
                    // appended to the byte name.
                    Globals.CodingMatrix[1, row].Value = t.ByteName[j] + Globals.GetByteRWTypeStringShort((Globals.RW_TYPE)t[j]);
                    Globals.CodingMatrix[2, row].Value = Mfunction.Hexval(t.ByteAddress[j]);
                    Globals.CodingMatrix[12, row].Value = t.ByteDeviceGroup[j].GroupID;
                    Globals.CodingMatrix[13, row].Value = t.expansion[j];
                    Globals.SetCodingRow(row, t.ByteValue[j]);
                }
            }
        }

        /// <summary>
        /// Shows in the bit cells the setting letter of each bit (BitBLO.GetSetting).
        /// </summary>
        public void AddTemplateToCodingMatrix()
        {
            // The counter starts at -1 and is raised before each use, so the first byte lands in
            // row 0. Rows line up with AddToCodingMatrix only while BitSetting has one entry per
            // instance byte.
            int row = -1;
            for (int i = 0; i <= instances.count - 1; i++)
            {
                for (int j = 0; j <= instances.Item[i].BitSetting.Count - 1; j++)
                {
                    string template = "";
                    for (int b = 7; b >= 0; b--)
                    {
                        // Characters run from bit 7 down to bit 0, and bits with no setting entry
                        // become spaces. For example, a byte with four bit settings gives four
                        // spaces followed by the letters of bits 3, 2, 1 and 0.
                        template += b < instances.Item[i].BitSetting[j].Count ? BitBLO.BitSettingToString(instances.Item[i].BitSetting[j][b]) : " ";
                    }
                    row++;
                    Globals.SetCodingRowString(row, template);
                }
            }
        }

        /// <summary>
        /// Puts each instance byte value into its coding-matrix row.
        /// </summary>
        public void SetCoding()
        {
            int row = -1;
            for (int i = 0; i <= instances.count - 1; i++)
            {
                // ByteValue is counted here while AddToCodingMatrix counts ByteAddress, so the
                // rows stay aligned only while both lists have the same length.
                for (int j = 0; j <= instances.Item[i].ByteValue.Count - 1; j++)
                {
                    row++;
                    Globals.SetCodingRow(row, instances.Item[i].ByteValue[j]);
                }
            }
        }

        /// <summary>
        /// A linear search returns the first group with that ID, or null when none matches or no
        /// groups have been read.
        /// </summary>
        public devicegroup GetDeviceGroupByGroupID(byte groupID)
        {
            if (DeviceGroups.Item == null) return null;
            foreach (devicegroup g in DeviceGroups.Item)
            {
                if (g.GroupID == groupID) return g;
            }
            return null;
        }

        /// <summary>
        /// Returns the first instance whose name Mfunction.Compare accepts, or null when there is
        /// none.
        /// </summary>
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
        /// <summary>
        /// DieBLO.addnode sets this to the length of Item, and the loops use it as their bound.
        /// </summary>
        public int count;

        /// <summary>
        /// Indexes Item directly from 0; IndexerName only renames the indexer property to Instance
        /// for other .NET languages.
        /// </summary>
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
        /// <summary>
        /// Starts empty, so a group with no listed addresses has an empty list, never null.
        /// </summary>
        public List<byte> I2CAddresses = new List<byte>();
    }

    public class devicegroups
    {
        public devicegroup[] Item;
        public int count;

        /// <summary>
        /// The groups are numbered from 1 in file order (the code indexes GroupID - 1); the
        /// addresses are 8-bit I2C addresses in hex.
        /// </summary>
        public void addnode(XmlNode node)
        {
            // Each call replaces Item. A die without DeviceGroups gives an empty array, and then
            // GetDeviceGroupByGroupID finds nothing.
            XmlNodeList nodes = node.SelectNodes("./DeviceGroups/devicegroup");
            Item = new devicegroup[nodes.Count];
            for (count = 0; count <= nodes.Count - 1; count++)
            {
                Item[count] = new devicegroup();
                // GroupID comes from the element's position, not from the file: the third
                // devicegroup element gets GroupID 3 and sits at Item[2].
                Item[count].GroupID = (byte)(count + 1);
                Item[count].ScanAddress = Globals.Hex2Byte(FEGlobal.GetNodeString(nodes[count], "ScanAddress"));
                // Each item from GetNodeItems is parsed as hex into one address.
                foreach (string a in FEGlobal.GetNodeItems(nodes[count], "I2CAddresses")) Item[count].I2CAddresses.Add(Globals.Hex2Byte(a));
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Group")]
        public devicegroup this[int index]
        {
            get { return Item[index]; }
        }
    }
    #endregion
}
