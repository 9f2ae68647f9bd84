/*
 * Tests the script engine by writing small XML scripts to disk, loading them through ExecProgram
 * and running their Factory block, then checking variables, log files, chip registers, ACBUS/ADBUS
 * bits, status text and dialogs. The helpers build the XML text so each test states its items in
 * one expression. Several tests click the main form's buttons inside Ui.Run and read chips through
 * FTDI.Chip, so the Ui and FTDI state is shared from one test to the next. Tests that change
 * shared state, such as the product level, moved files or ADBUS inputs, restore it in finally
 * blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FTD2XX_NET;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    /// <summary>
    /// Scripts (ExecProgram and its items), the Tool tab's levels and Run, CIPS power and
    /// programming, and the scan-chain test, on the sample library and the FT232 stand-in.
    /// </summary>
    public class ScriptTests
    {
        static string Dir(string name)
        {
            // Resolves names against the application's startup folder, where the Temp, Script,
            // CipsScript and DieLib folders used below are found.
            return Path.Combine(Application.StartupPath, name);
        }

        static string Blocks(string factory, string basic = "")
        {
            // Builds a whole script whose Basic block holds named sub-blocks that execitem and
            // loop items can call, and whose Factory block holds the items that FactoryExec runs.
            return "<ScriptToFactory><Basic>" + basic + "</Basic><Factory>" + factory + "</Factory></ScriptToFactory>";
        }

        static string Item(string name, string value, string more = "")
        {
            // The extra text is placed after Value inside the item, so callers can add Loop or
            // Condition elements.
            return "<ExecItem><Name>" + name + "</Name><Value>" + value + "</Value>" + more + "</ExecItem>";
        }

        static ExecProgram Load(string path, string xml)
        {
            // Writes the script and fails the test at once if LoadFile rejects it, so later
            // asserts never run on a half-loaded program.
            File.WriteAllText(path, xml);
            var p = new ExecProgram();
            Assert.True(p.LoadFile(path));
            return p;
        }

        [Fact]
        public void ItemsFollowConditionsLoopsAndVariables()
        {
            string log = Dir("Temp/rules.txt");
            Directory.CreateDirectory(Dir("Temp"));
            File.Delete(log);
            // Trace: cnt=0, the loop calls Count three times (3), the Loop 2 item adds 10 twice
            // (23), the doubling is skipped because 23 is not below 20, and the execitem runs
            // Count once more (24). The Loop 0 item never runs, and the log item writes 24.
            var p = Load(Path.GetTempFileName(), Blocks(
                Item("variable", "cnt=0") +
                Item("loop", "Count,3") +
                Item("variable", "cnt=cnt+10", "<Loop>2</Loop>") +
                Item("variable", "cnt=cnt*2", "<Condition>cnt&lt;20</Condition>") +
                Item("execitem", "count", "<Condition>cnt=23</Condition>") +
                Item("variable", "hits=1", "<Loop>0</Loop>") +
                Item("logfile", "rules.txt,cnt=%v,cnt"),
                "<ExecItem><Name>Count</Name>" + Item("variable", "cnt=cnt+1") + "</ExecItem>"));
            // Items left without Condition or Loop load with Condition "1" and CountLoop 1.
            Assert.Equal(7, p.Factory.items.Count);
            Assert.Equal("1", p.Factory.items[0].Condition);
            Assert.Equal(1, p.Factory.items[0].CountLoop);
            p.FactoryExec();
            // The lowercase execitem name "count" still reaches the Count block, which the
            // expected 24 rather than 23 requires.
            Assert.Equal(24, Varies.GetValueByName("cnt"));
            // Existed returns -1 because a Loop 0 item never creates its variable.
            Assert.Equal(-1, Varies.Existed("hits"));
            // The logfile item writes into Temp with a leading line break and %v replaced by the
            // value of cnt.
            Assert.Equal("\r\ncnt=24", File.ReadAllText(log));
        }

        [Fact]
        public void LoadingAScriptAgainStartsEveryBlockEmpty()
        {
            string path = Path.GetTempFileName();
            var p = Load(path, "<ScriptToFactory><ResetFactory>" + Item("variable", "r=1") + "</ResetFactory></ScriptToFactory>");
            // Loading the same file a second time must clear ResetFactory first, otherwise it
            // would hold two items.
            Assert.True(p.LoadFile(path));
            Assert.Single(p.ResetFactory.items);
        }

        [Fact]
        public void ExecitemRunsABlockOfAnotherScriptAndAMissingBlockStopsWithItsItem()
        {
            Frmmain main = Ui.Program();
            string lib = FEGlobal.ScriptPath() + "/Lib7.xml";
            try
            {
                Ui.Run(() =>
                {
                    // The library is written into the script folder because execitem resolves
                    // "Lib7.SetTen" as block SetTen of script Lib7 there.
                    File.WriteAllText(lib, Blocks("", "<ExecItem><Name>SetTen</Name>" + Item("variable", "ten=10") + "</ExecItem>"));
                    var p = Load(Path.GetTempFileName(), Blocks(Item("execitem", "Lib7.SetTen") + Item("execitem", "Lib7.Nope") + Item("variable", "ten=0")));
                    p.FactoryExec();
                    // ten stays 10 because the missing block halts the run before the final ten=0
                    // item.
                    Assert.Equal(10, Varies.GetValueByName("ten"));
                    Assert.Equal("execitem(Lib7.Nope) is invalid", main.Tsstatus.Text);
                    int port = 0, pin = 0;
                    // E is not an accepted port letter and 8 is not an accepted pin, while a
                    // leading space and lowercase are accepted; PC7 gives port 3, pin 7.
                    Assert.False(Mfunction.ToPortPin("E1", ref port, ref pin));
                    Assert.False(Mfunction.ToPortPin("A8", ref port, ref pin));
                    Assert.True(Mfunction.ToPortPin(" pc7", ref port, ref pin));
                    Assert.Equal(new[] { 3, 7 }, new[] { port, pin });
                });
            }
            finally
            {
                File.Delete(lib);
            }
        }

        [Fact]
        public void J16_RunOnTheToolTabRunsTheSampleScript()
        {
            Frmmain main = Ui.Program();
            File.Delete(Dir("Temp/Sample.txt"));
            // The register is cleared first so that the 5 read afterwards can only come from the
            // Sample script.
            FTDI.Chip(0x48)[0x10] = 0;
            Ui.Run(() =>
            {
                // Tab index 2 is the tab that holds the access control with the script box and Run
                // button.
                main.Tabmain.SelectedIndex = 2;
                UCAccesscontrol ac = Globals.AccessControl;
                ac.cbxScript.SelectedItem = "Sample";
                ac.btnRunScript.PerformClick();
            });
            Assert.Equal(5, FTDI.Chip(0x48)[0x10]);
            Assert.Equal(1, FTDI.Chip(0x48)[0x11]);
            // The Sample script appends its blink count to Temp/Sample.txt and reports it in a
            // dialog.
            Assert.EndsWith("Blinks: 3", File.ReadAllText(Dir("Temp/Sample.txt")));
            Assert.Contains("Sample: Done after 3 blinks", Ui.Dialogs.Last());
        }

        [Fact]
        public void J15_LevelsStepWithTheirScriptsAndOpenTheRegisterBoxes()
        {
            // A Factory block whose item lacks its delay throws.
            string bad = FEGlobal.ScriptPath() + "/Bad.xml";
            // writedelay is given two values where the engine expects more, and running it throws
            // IndexOutOfRange.
            File.WriteAllText(bad, Blocks(Item("writedelay", "10,20")));
            Frmmain main = Ui.Program();
            Ui.Run(() =>
            {
                UCAccesscontrol ac = Globals.AccessControl;
                main.Tabmain.SelectedIndex = 2;
                main.LstTile.SelectedIndex = 0;
                CtrByte box = Globals.TileCurrent.Summary.CtrBytes[1];
                try
                {
                    Ui.Unlocked(main, () =>
                    {
                        // The register box needs level 2 before it is enabled; the asserts below
                        // show it enabled only at Flash Enable.
                        box.Level = 2;
                        ac.cbxScript.SelectedItem = "Sample";
                        // With the checkbox on, each level step runs the chosen script's level
                        // block, which writes 0xAA or 0x55 to register 0x0A of chip 0x48.
                        ac.chkUseScript.Checked = true;
                        ac.BtnNextLevel.PerformClick();
                        Assert.Equal("Expert", ac.txtlevel.Text);
                        Assert.Equal(0xAA, FTDI.Chip(0x48)[0x0A]);
                        Assert.False(box.Gregister.Enabled);
                        ac.BtnNextLevel.PerformClick();
                        Assert.Equal("Flash Enable", ac.txtlevel.Text);
                        Assert.Equal(0x55, FTDI.Chip(0x48)[0x0A]);
                        Assert.True(box.Gregister.Enabled);
                        ac.BtnNextLevel.PerformClick();
                        Assert.Equal("Factory", ac.txtlevel.Text);
                        Assert.False(ac.BtnNextLevel.Enabled);
                        // Reset returns to Basic, clears the register and disables the box again.
                        ac.btnResetLevel.PerformClick();
                        Assert.Equal("Basic", ac.txtlevel.Text);
                        Assert.Equal(0, FTDI.Chip(0x48)[0x0A]);
                        Assert.False(box.Gregister.Enabled);

                        // A Factory script that fails is shown and leaves the level where it was.
                        ac.cbxScript.SelectedItem = "Bad";
                        // The first two clicks reach Flash Enable, and the third runs the Factory
                        // block of Bad.xml, which fails.
                        ac.BtnNextLevel.PerformClick();
                        ac.BtnNextLevel.PerformClick();
                        ac.BtnNextLevel.PerformClick();
                        Assert.Contains("IndexOutOfRange", Ui.Dialogs.Last());
                        Assert.Equal("Flash Enable", ac.txtlevel.Text);
                        Assert.True(ac.BtnNextLevel.Enabled);
                        Assert.True(ac.BtnToFactory.Visible);
                        // Clicking To Factory runs the same failing block, so the level still does
                        // not move.
                        ac.BtnToFactory.PerformClick();
                        Assert.Equal("Flash Enable", ac.txtlevel.Text);
                    });
                }
                finally
                {
                    File.Delete(bad);
                    // Level, checkbox and box level are reset so that later tests start at Basic
                    // with scripts off.
                    Globals.ProductLevel = 0;
                    ac.chkUseScript.Checked = false;
                    box.Level = 0;
                    box.SetLevel(0);
                }
            });
        }

        [Fact]
        public void J23_PowerRunsTheChosenPowerScriptAndRefusesThePlainDongle()
        {
            Ui.Cips(() => Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                Assert.True(main.Tspower.Available);
                Assert.Equal(new[] { "5V" }, Globals.CipsPoweron.ToArray());
                // The power script name and the VIN flag are set before each click, because the
                // click runs whatever script is chosen and depends on that flag.
                Globals.ACStorage.CipsPoweronScript = "5V";
                Globals.CipsVinSettingOK = true;
                main.Tspower.PerformClick();
                Assert.Contains("OK 5V VIN", Ui.Dialogs.Last());
                // Bit 0x20 of ACBUS follows the power state: set after the 5V script and cleared
                // after the OFF script.
                Assert.Equal(0x20, FTDI.AcbusValue & 0x20);
                Assert.Equal("Power OFF", main.Tspower.Text);
                Assert.Equal("Power ON", main.Tsstatus.Text);
                Globals.ACStorage.CipsPoweronScript = "OFF";
                Globals.CipsVinSettingOK = true;
                main.Tspower.PerformClick();
                Assert.Equal(0, FTDI.AcbusValue & 0x20);
                Assert.Equal("Power ON", main.Tspower.Text);
                FTDI.AcbusInputs = 0;
                // With no ACBUS inputs, the renewed detection makes the dongle a plain one, and
                // the power button refuses it.
                Mfunction.FT232DEVICE.DongleDetection();
                main.Tspower.PerformClick();
                Assert.Contains("does not compatible", Ui.Dialogs.Last());
            }));
        }

        [Fact]
        public void J24_ProgramWritesEitherDieThenPowersOffAndAMissingFileIsReported()
        {
            Ui.Cips(() => Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                Assert.True(main.Tsprogram.Available);
                FTDI.Chip(0x48)[0x10] = 0;
                main.Tsprogram.PerformClick();
                // Programming writes the die's first byte value to register 0x10, then switches
                // the power bit off, stops the blink timer and turns off the program LED.
                Assert.Equal(Globals.Die.instances[0].ByteValue[0], FTDI.Chip(0x48)[0x10]);
                Assert.Equal(0, FTDI.AcbusValue & 0x20);
                Assert.False(main.TimerBlinkLed.Enabled);
                Assert.False(Mfunction.FT232DEVICE.GetStatusLed_Program());
                main.LstDie.SelectedItem = "ACT27110";
                // Chip 0x46 is preset to 0xFF, so an equal read afterwards shows that the ACT27110
                // script wrote it.
                FTDI.Chip(0x46)[0] = 0xFF;
                main.Tsprogram.PerformClick();
                Assert.Equal(Globals.Die.instances[0].ByteValue[0], FTDI.Chip(0x46)[0]);
                string program = Dir("CipsScript/ACT27110_Program.xml");
                // The per-die program script is moved aside to check how a missing file is
                // reported, and the finally block moves it back.
                File.Move(program, program + ".off");
                try
                {
                    main.Tsprogram.PerformClick();
                    Assert.Contains("ACT27110_Program.xml\r\nThe specified path does not exist.", Ui.Dialogs.Last());
                }
                finally
                {
                    File.Move(program + ".off", program);
                }
            }));
        }

        [Fact]
        public void J21_ScanioDrivesTheGpioAndWritesTheOutputAndFailFiles()
        {
            Frmmain main = Ui.Program();
            string dir = Path.Combine(Path.GetTempPath(), "garvovan_scan");
            // A fresh folder is used so that each Single() below finds exactly one output file and
            // one fail file.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            File.Copy(Dir("Script/ScanIO.txt"), Path.Combine(dir, "ScanIO.txt"));
            // ADBUS bit 0x20 reads as 1, so every step expecting a low level, such as the shift
            // line, counts as a fail.
            FTDI.AdbusInputs = 0x20;
            try
            {
                Ui.Run(() =>
                {
                    main.Tabmain.SelectedIndex = 2;
                    Load(Path.Combine(dir, "scan.xml"), Blocks(Item("scanio", Path.Combine(dir, "ScanIO.txt")))).FactoryExec();
                });
                // The scan runs on its own thread, so the files exist only after it is joined.
                Globals.thScanIO.Join();
                string output = File.ReadAllText(Directory.GetFiles(dir, "SCAN_OUTPUT_*.txt").Single());
                Assert.Contains("0011X cycle 1>> 1 >> T", output);
                Assert.Contains("1011L shift>> 1 >> F", output);
                Assert.Contains("1011L shift\tExpect=0, Actual=1", File.ReadAllText(Directory.GetFiles(dir, "SCAN_FAIL_*.txt").Single()));
                // The status text is read through Ui.Run because the label belongs to the UI
                // thread.
                Assert.Equal("5 Fail Found", Ui.Run(() => main.Tsstatus.Text));
            }
            finally
            {
                FTDI.AdbusInputs = 0;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void J33_DroppedEncryptTriggerLeavesTheLibraryAsItIs()
        {
            Frmmain main = Ui.Program();
            string trigger = Path.Combine(Path.GetTempPath(), "encrypt");
            // The dropped file is named encrypt and holds a passphrase tag; the asserts require a
            // refusal dialog and no change to the library.
            File.WriteAllText(trigger, "<ENCRYPT_PASSPHRASE>");
            string die = File.ReadAllText(Dir("DieLib/DEMO1_v1.xml"));
            Ui.Run(() => Ui.Drop(main, trigger));
            File.Delete(trigger);
            Assert.Contains("no library encryption", Ui.Dialogs.Last());
            Assert.Equal(die, File.ReadAllText(Dir("DieLib/DEMO1_v1.xml")));
        }
    }
}
