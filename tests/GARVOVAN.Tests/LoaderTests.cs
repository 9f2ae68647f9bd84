/*
 * Checks the die loader on a small die library written to a scratch folder: the die text, a full
 * tile A and an empty tile B, with tile C named but never written. WithDieX points the program's
 * library folders at that scratch folder, loads die X into Globals.DieTemp, runs one test's
 * checks, and puts the folders and DEMO1 back in its finally block. The checks then read what
 * loading left in the die, in Globals.TileBuf and in the buses, and call the option, signal and
 * bus methods on it. Two tests need no die: one covers unit prefixes, the other covers the
 * start-up folder fallbacks and the graph setting.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    /// <summary>
    /// The die loader's rules and error paths, the option and signal rules it feeds, and the
    /// start-up steps, on a small die written for the test (reloading DEMO1 afterwards).
    /// </summary>
    public class LoaderTests
    {
        /// <summary>
        /// Two device groups: one without a ScanAddress, and one whose addresses are written as
        /// "92" and "0x94", which the test expects both to read as hex. Instance A names group 2
        /// while B names none, and C has no tile file.
        /// </summary>
        const string Die = @"<Die><TypeSaveIACT>1</TypeSaveIACT>
  <DeviceGroups><devicegroup><I2CAddresses><Item>0x90</Item></I2CAddresses></devicegroup>
    <devicegroup><ScanAddress>05</ScanAddress><I2CAddresses><Item>92</Item><Item>0x94</Item></I2CAddresses></devicegroup></DeviceGroups>
  <instances><TileInstance><tile_name>A</tile_name><groupID>2</groupID></TileInstance>
    <TileInstance><tile_name>B</tile_name></TileInstance><TileInstance><tile_name>C</tile_name></TileInstance></instances>
  <stdBuses><Bus><name>BUS1</name></Bus><Bus><name>BUS2</name></Bus></stdBuses></Die>";

        /// <summary>
        /// Builds one register byte in the tile's XML. The address and access are kept as text so
        /// that a bad pair such as "zz" and "x" can be fed to the loader.
        /// </summary>
        static string Byte(string name, string address, string access, string bits)
        {
            return "<Byte><name>" + name + "</name><address>" + address + "</address><access>" + access + "</access>" + bits + "</Byte>";
        }

        /// <summary>
        /// An entry "name:setting" names its bit. A bare entry is named "X" plus its position and
        /// is used whole as the setting, so "5" at index 1 becomes bit X1 with setting 5. Every bit
        /// gets the default value 1.
        /// </summary>
        static string Bits(params string[] b)
        {
            return string.Concat(b.Select((s, i) => "<Bit><name>" + (s.Contains(":") ? s.Split(':')[0] : "X" + i) + "</name><setting>" + s.Split(':').Last() + "</setting><defaultValue>1</defaultValue></Bit>"));
        }

        /// <summary>
        /// R0 sets the expected masks. Its settings are 2,5,6,7,0,1,4,0 for bits 0 to 7, so the
        /// expected value 0x6F has every bit set except bits 4 and 7, the two with setting 0. The
        /// bits with settings 5, 6 and 7 give the mark 0x02, trim 0x04 and volatile 0x08 masks. In
        /// R1 only V[1] has a non-zero setting, which gives the expected 0x02.
        /// </summary>
        static readonly string TileA = "<Tile><registers><Register><name>R</name>"
            + Byte("R0", "0x10", "2", Bits("EN:2", "5", "6", "7", "0", "1", "4", "0"))
            + Byte("R1", "zz", "x", Bits("V[0]:0", "V[1]:1", "0", "0", "0", "0", "0", "0")) + "</Register></registers>"
            + "<modules><Module><name>M</name><settings><Setting><name>S</name><data_select>V[1:0]</data_select>"
            + "<data_value><Item>a</Item><Item>b</Item></data_value></Setting>"
            + "<Setting><name>T</name><data_select>EN</data_select><visible>EN</visible></Setting></settings>"
            + "<options><Option><Name>Mode</Name><values>"
            + "<Value><Caption>Off</Caption><data_select>EN</data_select><data_value>0</data_value></Value>"
            + "<Value><Caption>On</Caption><data_select>EN</data_select><data_value>1</data_value><connect_signal>A.S_IN</connect_signal><connect_bus>BUS2</connect_bus>"
            + "<subOptions><Option><Name>A.M.Mode</Name></Option><Option><Name>A.M</Name></Option><Option><Name>Z.M</Name></Option></subOptions></Value>"
            + "<Value><Caption>Any</Caption></Value></values></Option>"
            + "<Option><Name>Pair</Name><DisplayLevel>3</DisplayLevel><values><Value><Caption>3</Caption><data_select>V[1:0]</data_select><data_value>3</data_value></Value></values></Option></options>"
            + "</Module></modules>"
            + "<signals><Signal><Name>S_OUT</Name><Type>1</Type><toBusname>BUS1</toBusname></Signal><Signal><Name>S_IN</Name><fromBusname>BUS1</fromBusname></Signal></signals>"
            + "<subTiles><SubTile><name>SUB</name><signals><Signal><Name>S2</Name><Type>1</Type></Signal></signals></SubTile></subTiles></Tile>";

        /// <summary>
        /// Loads die X from a scratch library as the die switch does, runs the check, then
        /// loads the sample library again.
        /// </summary>
        static void WithDieX(System.Action<DieBLO> check)
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                // The same scratch folder is overwritten on every call, so each test starts from
                // these exact files.
                string dir = Path.Combine(Path.GetTempPath(), "garvovan-loader");
                Directory.CreateDirectory(Path.Combine(dir, "DieLib"));
                Directory.CreateDirectory(Path.Combine(dir, "TileLib"));
                File.WriteAllText(Path.Combine(dir, "DieLib", "X_1.xml"), Die);
                File.WriteAllText(Path.Combine(dir, "TileLib", "A.xml"), TileA);
                File.WriteAllText(Path.Combine(dir, "TileLib", "B.xml"), "<Tile/>");
                try
                {
                    // The trailing backslash is written by hand because the program joins these
                    // folder values to file names directly.
                    Globals.DieDir = Path.Combine(dir, "DieLib") + "\\";
                    Globals.TileDir = Path.Combine(dir, "TileLib") + "\\";
                    Globals.DieTemp = new DieBLO();
                    Globals.DieTemp.NewDie("X");
                    check(Globals.DieTemp);
                }
                finally
                {
                    // GetStartupPath runs before the die switch, so that DEMO1 is read from the
                    // sample library again and not from the scratch folder.
                    main.GetStartupPath();
                    // Clearing the selection first makes choosing DEMO1 a real change of index, so
                    // the die switch runs even when DEMO1 is already selected.
                    main.LstDie.SelectedIndex = -1;
                    main.LstDie.SelectedIndex = main.LstDie.Items.IndexOf("DEMO1");
                }
            });
        }

        [Fact]
        public void NewDieReadsGroupsInstancesTilesAndMasksAndReportsAMissingTile()
        {
            // Dialogs is cleared so that the missing-tile message checked below can only come from
            // this load.
            Ui.Dialogs.Clear();
            WithDieX(die =>
            {
                Assert.Equal("X", die.name);
                // The die text gives no byte band, so 0xFF is the value the test expects when none
                // is set.
                Assert.Equal(0xFF, die.ByteBandAdd);
                Assert.Equal(new byte[] { 1, 2 }, die.DeviceGroups.Item.Select(g => g.GroupID));
                Assert.Equal(new byte[] { 0x92, 0x94 }, die.DeviceGroups[1].I2CAddresses);
                Assert.Equal(5, die.DeviceGroups[1].ScanAddress);
                Assert.Equal(new[] { "A", "B", "C" }, Globals.TileBuf.Item.Select(t => t.name));
                // A takes the group its groupID names, and B, with no groupID, is expected to fall
                // to group 1.
                Assert.Equal(2, Globals.TileBuf[0].tileDeviceGroup.GroupID);
                Assert.Equal(1, Globals.TileBuf[1].tileDeviceGroup.GroupID);
                // The missing C.xml is reported in a dialog, which Ui answers with OK. C still
                // gets an entry in TileBuf, but with no registers.
                Assert.Contains(Ui.Dialogs, d => d.Contains("C.xml - tile does not exist!"));
                Assert.Equal(0, Globals.TileBuf[2].registers.Count);
                TileInstanceBLO a = die.instances[0];
                Assert.Equal(new byte[] { 0x10, 0 }, a.ByteAddress);
                Assert.Equal(new byte[] { 0x6F, 0x02 }, a.ByteValue);
                Assert.Equal(new byte[] { 0x02, 0 }, a.ByteMark);
                Assert.Equal(new byte[] { 0x04, 0 }, a.ByteTrim);
                Assert.Equal(new byte[] { 0x08, 0 }, a.ByteVolatile);
                Assert.Equal(2, die.Maxlevel);
                Assert.Equal(2, Globals.TileBuf[0].Summary[1]);
                SettingBLO[] s = Globals.TileBuf[0].modules.Item[0].settings.Item;
                Assert.Null(s[0].visible);
                Assert.Equal("EN", s[1].visible);
                // A missing description is expected to read as an empty string, while a missing
                // visible stays null.
                Assert.Equal("", s[0].description);
                Assert.Equal(new[] { "a", "b" }, s[0].data_value);
            });
        }

        [Fact]
        public void OptionValuesFollowTheBitsPreferTheSelectedOneAndWriteTheirBits()
        {
            WithDieX(die =>
            {
                TileBLO a = Globals.TileBuf[0];
                Optionc mode = a.modules.Item[0].options.items[0];
                // With the preferred index -1, the value whose bits match is picked: EN is 1 after
                // loading, so that is On at index 1. When index 2 is preferred, Any is picked,
                // since it selects no bits.
                Assert.Equal(1, mode.values.GetIndexValidOptionValue(a, Globals.TileBuf, -1));
                Assert.Equal(2, mode.values.GetIndexValidOptionValue(a, Globals.TileBuf, 2));
                Assert.True(mode.values.items[0].setBitArr(ref a));
                // Writing Off clears EN, which is bit 0, so 0x6F becomes 0x6E. The next line then
                // finds Off at index 0 as the matching value.
                Assert.Equal(0x6E, a.Summary[0]);
                Assert.Equal(0, mode.values.CtrbyteChangeGetIndexValidOptionValue(a, Globals.TileBuf));
                Optionc pair = a.modules.Item[0].options.items[1];
                Assert.Equal(1, pair.values.GetIndexValidOptionValue(a, Globals.TileBuf, 0));
                // Any has no data_select, so it has no bits to write and false is expected.
                Assert.False(mode.values.items[2].setBitArr(ref a));
                mode.SelectedItem = "Any";
                Assert.Equal(2, mode.SelectedIndexItem());
                mode.SelectedItem = "";
                Assert.Equal(0, mode.SelectedIndexItem());
                // Mode has no DisplayLevel and is shown at level 1. Pair has DisplayLevel 3 and is
                // expected to be hidden at level 1 but shown at level 0, the level that unlocking
                // sets.
                Assert.Equal(1, mode.Get_Display_Level_Option(1));
                Assert.Equal(0, pair.Get_Display_Level_Option(1));
                Assert.Equal(1, pair.Get_Display_Level_Option(0));
                // The names are read as tile, module and option. "A.M.Mode" resolves fully to
                // 0,0,0, "A.M" stops at the module with option -1, and "Z.M" names no loaded tile,
                // so all three indexes are -1.
                var subs = mode.values.items[1].subOptions.items.Select(o => o.Get_extOptionCIndex(Globals.TileBuf)).ToArray();
                Assert.Equal(new[] { 0, 0, 0 }, new[] { subs[0].TileIndex, subs[0].OptionsIndex, subs[0].OptionCIndex });
                Assert.Equal(new[] { 0, 0, -1 }, new[] { subs[1].TileIndex, subs[1].OptionsIndex, subs[1].OptionCIndex });
                Assert.Equal(new[] { -1, -1, -1 }, new[] { subs[2].TileIndex, subs[2].OptionsIndex, subs[2].OptionCIndex });
            });
        }

        [Fact]
        public void SignalsAreFoundInTilesAndSubTilesAndMoveBetweenBuses()
        {
            WithDieX(die =>
            {
                TileBLO a = Globals.TileBuf[0];
                // The name lookup ignores case. S2 lives only in subtile SUB, so the tile-level
                // lookup does not find it.
                Assert.Equal(1, a.existSignal("s_in"));
                Assert.Equal(-1, a.existSignal("S2"));
                Assert.Equal(0, a.getSubTileIndexbyName("SUB"));
                Signal s2 = a.subTiles[0].signals.getVarial("S2");
                Assert.Equal(0, a.existSignalinSubtile("S2", a.subTiles[0]));
                Assert.Equal("A.SUB.S2", s2.GetFullName(a));
                Assert.Equal(-1, a.signals.items[0].getSubTileIndexbySignalName(a));
                clsStandardBus bus1 = die.stdBuses.GetItembyName("BUS1"), bus2 = die.stdBuses.GetItembyName("BUS2");
                // S_OUT is put on BUS1 by hand first, so that the move to BUS2 can be seen
                // emptying the old list.
                bus1.AddInputSignalList("A.S_OUT");
                Assert.True(a.signals.items[0].buildSourceSignaltoBus(ref a, bus2));
                Assert.Empty(bus1.signalInputName);
                Assert.Equal(new[] { "A.S_OUT" }, bus2.signalInputName);
                Assert.Equal("BUS2", a.signals.items[0].toBusname);
                // A null target bus is refused and changes nothing.
                Assert.False(a.signals.items[0].buildSourceSignaltoBus(ref a, null));
                TilesBLO tiles = Globals.TileBuf;
                // On carries connect_signal A.S_IN and connect_bus BUS2, so it adds A.S_IN to
                // BUS2's output list. Off carries no connection, so it is expected to return
                // false.
                Assert.True(a.modules.Item[0].options.items[0].values.items[1].makeConnectionInBusRange(ref tiles, ref die.stdBuses));
                Assert.Equal(new[] { "A.S_IN" }, bus2.signalOutputName);
                Assert.False(a.modules.Item[0].options.items[0].values.items[0].makeConnectionInBusRange(ref tiles, ref die.stdBuses));
                // OpenGlobalBus is expected to fill Mfunction.STDBUS with the die's bus names in
                // their order.
                GlobalBus.OpenGlobalBus();
                Assert.Equal(new[] { "BUS1", "BUS2" }, Mfunction.STDBUS);

                // Freeing a bus moves each of its signals; a name whose tile is not loaded stays.
                a = Globals.TileBuf[0];
                // Both source signals point at BUS1 and UpdateSignalsBus rebuilds the bus lists
                // from the tiles. The freeing step then moves S_OUT and SUB's S2, giving two names
                // on BUS2 in tile order.
                a.signals.items[0].toBusname = a.subTiles[0].signals.items[0].toBusname = "BUS1";
                Globals.TileBuf.UpdateSignalsBus(ref die.stdBuses);
                // Z.S names a tile that is not loaded, so no signal in TileBuf matches it.
                bus1.signalInputName.Insert(0, "Z.S");
                Assert.True(bus1.FreedupInTiles(ref tiles, ref die.stdBuses, "BUS2"));
                Assert.Empty(bus1.signalInputName);
                Assert.Equal(new[] { "A.S_OUT", "A.SUB.S2" }, bus2.signalInputName);
                a.signals.items[1].fromBusname = "BUS1";
                Globals.TileBuf.UpdateSignalsBus(ref die.stdBuses);
                bus1.signalOutputName.Insert(0, "Z.S");
                Assert.True(bus1.FreedupInTiles(ref tiles, ref die.stdBuses, "BUS2"));
                Assert.Empty(bus1.signalOutputName);
                Assert.Equal(new[] { "A.S_IN" }, bus2.signalOutputName);
            });
        }

        [Fact]
        public void BaseUnitsDropTheUnitPrefix()
        {
            // The prefix scales the value to the base unit: 5 mV is 0.005. The last argument is
            // the number of decimal places that Assert.Equal compares.
            Assert.Equal(0.005, Mfunction.GetBaseUnit("mV", 5), 9);
            Assert.Equal(2000, Mfunction.GetBaseUnit("kHz", 2));
            // A leading space before the prefix is expected to be ignored, and a null unit returns
            // the value unchanged.
            Assert.Equal(1e-6, Mfunction.GetBaseUnit(" uA", 1), 12);
            Assert.Equal(3, Mfunction.GetBaseUnit("V", 3));
            Assert.Equal(4, Mfunction.GetBaseUnit("Hz", 4));
            Assert.Equal(7, Mfunction.GetBaseUnit(null, 7));
        }

        [Fact]
        public void StartUpStepsFallBackToTheSharedFoldersAndReadTheGraphSetting()
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                string scriptDir = Globals.ScriptDir, cips = Globals.CipsScriptDir;
                string dir = Path.Combine(Path.GetTempPath(), "garvovan-cips");
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "Config.xml"), "<Config><Graph>1</Graph></Config>");
                try
                {
                    // With no script folder set, ScriptPath is expected to fall back to the Script
                    // folder beside the program.
                    Globals.ScriptDir = null;
                    Assert.Equal(Application.StartupPath + "\\Script", FEGlobal.ScriptPath());
                    FEGlobal.FEProcesses.OpenLibrary();
                    // OpenLibrary is expected to point the tile folder at OldTileDir.
                    Assert.Equal(Globals.OldTileDir, Globals.TileDir);
                    // LoadSetting reads Config.xml from CipsScriptDir, so the scratch file with
                    // Graph 1 sets GraphSignal.
                    Globals.CipsScriptDir = dir;
                    GlobalSetting.LoadSetting();
                    Assert.Equal(1, Globals.GraphSignal);
                }
                finally
                {
                    // These are globals shared by later tests on the same UI thread, so they are
                    // put back even when an assertion fails.
                    Globals.ScriptDir = scriptDir;
                    Globals.CipsScriptDir = cips;
                    Globals.GraphSignal = 0;
                }
            });
        }
    }
}
