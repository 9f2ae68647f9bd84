/*
 * Tests the bus tab, the sequence graph and branch levels. Sig, Out, Tile and Bus build model
 * objects in memory. WithDie installs them in the program's globals and restores the old globals
 * afterwards. Unlocked drives the running program, and both UI facts end with the state they
 * changed put back. The graph facts compare each curve's X points, rounded by Curves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARVOVAN;
using Xunit;
using ZedGraph;

namespace GARVOVAN.Tests
{
	public class BusGraphTests
	{
		static Signal Sig(string name, Signal.type_signal type, string bus)
		{
			var s = new Signal { Name = name, Type = type, Visible = "1" };
			// Inputs name the bus they read (fromBusname); every other signal type names the bus
			// it drives (toBusname).
			if (type == Signal.type_signal.main_input) s.fromBusname = bus; else s.toBusname = bus;
			return s;
		}

		static Signal Out(string name, string bus, string result, string delayOn, string pulseOn = "")
		{
			var s = Sig(name, Signal.type_signal.main_output, bus);
			s.Result = result;
			s.DelayOn = delayOn;
			s.PulseOn = pulseOn;
			return s;
		}

		static TileBLO Tile(string name, params Signal[] signals)
		{
			var t = new TileBLO { name = name };
			t.signals.items.AddRange(signals);
			return t;
		}

		static clsStandardBus Bus(string name, clsStandardBus.type_bus type)
		{
			return new clsStandardBus { name = name, type = type };
		}

		/// <summary>Runs body on Globals.Die and Globals.TileBuf made of these buses and tiles.</summary>
		static void WithDie(clsStandardBus[] buses, TileBLO[] tiles, Action body)
		{
			DieBLO die = Globals.DieTemp;
			TilesBLO buf = Globals.TileBuf;
			// The finally puts the saved die and tile buffer back even when an assertion throws,
			// so later tests see the program's own data.
			try
			{
				Globals.DieTemp = new DieBLO { name = "T" };
				Globals.DieTemp.stdBuses.Item = buses;
				Globals.TileBuf = new TilesBLO();
				Globals.TileBuf.Item.AddRange(tiles);
				body();
			}
			finally
			{
				Globals.DieTemp = die;
				Globals.TileBuf = buf;
			}
		}

		/// <summary>
		/// Runs body on the started program in the unlocked state, with the screens that unlocking
		/// shows (the program's setGUIdisplay(0)), and locks it again after.
		/// </summary>
		static void Unlocked(Action<Frmmain> body)
		{
			Ui.Run(() =>
			{
				Frmmain main = Ui.Program();
				try { Ui.Unlocked(main, () => body(main)); }
				finally { main.Tabmain.SelectedIndex = 0; }
			});
		}

		static string[] Texts(Control c)
		{
			// Reads the captions of the children of the control's first child, which holds the
			// tab's layout.
			return c.Controls[0].Controls.Cast<Control>().Select(x => x.Text).ToArray();
		}

		[Fact]
		public void J22_BusTabShowsTheBusConnectionsAndFollowsAnInputDropDown()
		{
			Unlocked(main =>
			{
				Globals.TileBuf[0].Summary.UpdateAllCombo();
				main.Tabmain.SelectedIndex = 3;
				Assert.Equal(new[] { "Inputs", "Bus", "Outputs", "PG_B1", "BUCK1(PG)", "LDO1(EN)" }, Texts(Globals.BusesConfig));
				ComboBox enable = Globals.TileBuf[1].Summary.comboInput[0].lx[0].combo;
				// Picking the first entry of tile 1's enable drop-down adds an "NC" column.
				// Switching tabs away and back makes the tab redraw it.
				enable.SelectedIndex = 0;
				main.Tabmain.SelectedIndex = 0;
				main.Tabmain.SelectedIndex = 3;
				Assert.Equal(new[] { "Inputs", "Bus", "Outputs", "PG_B1", "BUCK1(PG)", "NC", "LDO1(EN)" }, Texts(Globals.BusesConfig));
				// Index 1 is selected again so the shared program is left as it was found.
				enable.SelectedIndex = 1;
			});
		}

		static double[][] Curves(GraphPane pane)
		{
			// Rounding to three places lets sums such as 1.8 match exact literals.
			return pane.CurveList.Select(c => Enumerable.Range(0, c.Points.Count).Select(i => Math.Round(c.Points[i].X, 3)).ToArray()).ToArray();
		}

		[Fact]
		public void J26_UpdateGraphDrawsTheSequenceAsksForTheDefaultSettingAndExportsAPdf()
		{
			Ui.Cips(() =>
			{
				string pdf = Path.Combine(Path.GetTempPath(), "garvovan_graph.pdf");
				File.Delete(pdf);
				Ui.Run(() =>
				{
					Frmmain main = Ui.Program();
					Assert.False(Globals.glb_stt_unlock);
					Assert.True(main.Tsupdategraph.Available);
					Assert.True(main.tsbtnGraphtoPDF.Available);
					main.Tsupdategraph.PerformClick();
					var graph = (ZedGraphControl)frmPlotGraph.GetInstance().Controls[0];
					Assert.Equal(new[] { "BUCK1.PG", "LDO1.OUT" }, graph.GraphPane.CurveList.Select(c => c.Label.Text));
					Assert.Equal(new[] { new[] { 0, 1, 1.8 }, new[] { 0, 1.5, 1.8 } }, Curves(graph.GraphPane));
					Globals.TileBuf[0].Summary.ComboSetting[0].lx[2].combo.SelectedIndex = 1;
					Globals.TileBuf[0].Summary.ComboOptions[0].items[0].ucOptionCtr.cbxValues.SelectedIndex = 1;
					main.Tsupdategraph.PerformClick();
					// Changing the default setting and option makes the update ask a question.
					// Ui.Dialogs captures its text, and the curves then stretch from 1, 1.5, 1.8
					// to 4, 4.5, 5.4.
					Assert.Equal("Default setting: Forced PWM is on: pick its phase. PWM phase 0 deg OK Cancel", Ui.Dialogs.Single());
					Assert.Equal(new[] { new[] { 0, 4, 5.4 }, new[] { 0, 4.5, 5.4 } }, Curves(graph.GraphPane));
					// The queued path is the file name the save dialog returns.
					Ui.Files.Enqueue(pdf);
					main.tsbtnGraphtoPDF.PerformClick();
				});
				// The file is read as ASCII only to find the PDF header and an embedded image
				// object.
				string text = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
				Assert.StartsWith("%PDF-", text);
				Assert.Contains("/Subtype/Image", text);
			});
		}

		[Fact]
		public void BranchesTakeOneLevelMoreThanTheirDataAndResetDriversOnly()
		{
			var buses = new[] { Bus("PG1", clsStandardBus.type_bus.None), Bus("RST", clsStandardBus.type_bus.Rsto), Bus("SLP", clsStandardBus.type_bus.Poweroff_sleep), Bus("L1", clsStandardBus.type_bus.None), Bus("L2", clsStandardBus.type_bus.None) };
			var tiles = new[]
			{
				Tile("C", Sig("EN", Signal.type_signal.main_input, "RST")),
				Tile("B", Sig("EN", Signal.type_signal.main_input, "PG1"), Sig("PG", Signal.type_signal.main_output, "RST")),
				Tile("A", Sig("PG", Signal.type_signal.main_output, "PG1")),
				Tile("D", Sig("EN", Signal.type_signal.main_input, "SLP")),
				Tile("E", Sig("EN", Signal.type_signal.main_input, "L1"), Sig("PG", Signal.type_signal.main_output, "L2")),
				Tile("F", Sig("EN", Signal.type_signal.main_input, "L2"), Sig("PG", Signal.type_signal.main_output, "L1")),
			};
			WithDie(buses, tiles, () =>
			{
				// An unknown bus name gives -1.
				Assert.Equal(-1, Globals.Die.stdBuses.GetItemTypebyname("nobus"));
				var branches = new clsBranches();
				branches.Build_Branches();
				var levels = branches.lstBranch.ToDictionary(b => b.TileName, b => b.Level);
				// A drives PG1 and reads nothing, so it gets level 0. B reads PG1 and gets 1; C
				// reads RST, which B drives, and gets 2. D reads SLP, which nothing drives, and
				// gets 0. E and F feed each other through L1 and L2, so neither gets a level and
				// both get -1.
				Assert.Equal(2, levels["C"]);
				Assert.Equal(1, levels["B"]);
				Assert.Equal(0, levels["A"]);
				Assert.Equal(0, levels["D"]);
				Assert.Equal(-1, levels["E"]);
				Assert.Equal(-1, levels["F"]);
				// Branch 0 is tile C, whose RST bus has type Rsto and maps to GB_RSTO. Branch 3 is
				// D, on the Poweroff_sleep bus.
				Assert.Equal(bus.Type_Bus.GB_RSTO, branches.lstBranch[0].LstBus[0].TypeBus);
				Assert.Equal(bus.Type_Bus.GB_SLEEP, branches.lstBranch[3].LstBus[0].TypeBus);
			});
		}
	
		[Fact]
		public void OutputsRiseTheirDelayAfterTheirLastInputBusPulsesFallAndOffOutputsHoldTheirBusDown()
		{
			var buses = new[] { Bus("B1", clsStandardBus.type_bus.None), Bus("B2", clsStandardBus.type_bus.None) };
			var aux = Tile("E", Out("X", "B1", "1", "0"));
			// The hidden output of E drives B1 but gets no curve.
			aux.signals.items[0].Visible = "0";
			var tiles = new[]
			{
				Tile("A", Out("PG", "B1", "1", "2", "3")),
				Tile("B", Sig("EN", Signal.type_signal.main_input, "B1"), Out("PG", "B2", "1", "1")),
				Tile("C", Out("PG", "B2", "0", "1")),
				Tile("D", Sig("EN", Signal.type_signal.main_input, "B2"), Out("OUT", "", "1", "1")),
				aux,
			};
			WithDie(buses, tiles, () => Ui.Run(() =>
			{
				var branches = new clsBranches();
				branches.Build_Branches();
				SequenceGraphView.GetInstance().Refresh(branches);
				var pane = ((ZedGraphControl)SequenceGraphView.GetInstance().GetControl()).GraphPane;
				Assert.Equal(new[] { "A.PG", "C.PG", "B.PG", "D.OUT" }, pane.CurveList.Select(c => c.Label.Text));
				// A.PG rises at its delay 2 and falls after pulse 3, at 5. B reads B1, so it rises
				// 1 later, at 3. C's output is off, so C.PG stays low and holds B2 down, which
				// leaves D.OUT flat. Every curve ends at 6.
				Assert.Equal(new[] { new[] { 0, 2, 5, 6.0 }, new[] { 0, 6.0 }, new[] { 0, 3, 6.0 }, new[] { 0, 6.0 } }, Curves(pane));
			}));
		}
	}
}
