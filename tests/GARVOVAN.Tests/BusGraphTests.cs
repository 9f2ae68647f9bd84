using System;
using System.Collections.Generic;
using System.Linq;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
	public class BusGraphTests
	{
		static Signal Sig(string name, Signal.type_signal type, string bus)
		{
			var s = new Signal { Name = name, Type = type, Visible = "1" };
			if (type == Signal.type_signal.main_input) s.fromBusname = bus; else s.toBusname = bus;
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
				Assert.Equal(-1, Globals.Die.stdBuses.GetItemTypebyname("nobus"));
				var branches = new clsBranches();
				branches.Build_Branches();
				var levels = branches.lstBranch.ToDictionary(b => b.TileName, b => b.Level);
				Assert.Equal(2, levels["C"]);
				Assert.Equal(1, levels["B"]);
				Assert.Equal(0, levels["A"]);
				Assert.Equal(0, levels["D"]);
				Assert.Equal(-1, levels["E"]);
				Assert.Equal(-1, levels["F"]);
				Assert.Equal(bus.Type_Bus.GB_RSTO, branches.lstBranch[0].LstBus[0].TypeBus);
				Assert.Equal(bus.Type_Bus.GB_SLEEP, branches.lstBranch[3].LstBus[0].TypeBus);
			});
		}
	}
}
