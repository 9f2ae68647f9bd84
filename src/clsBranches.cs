using System.Collections.Generic;

namespace GARVOVAN
{
	/// <summary>
	/// The tile tree of the die for the sequence graph: one clsTilesBranch per tile, or per
	/// sub-tile where a tile has them, with the buses its signals are wired to and its level in
	/// the power-on sequence.
	/// </summary>
	public class clsBranches
	{
		public List<clsTilesBranch> lstBranch = new List<clsTilesBranch>();

		public void Clear()
		{
			lstBranch.Clear();
		}

		/// <summary>
		/// Branches follow Globals.TileBuf order. A branch with no Db or GB_RSTO input is level 0
		/// (DetectLv0_PowerON); any other takes one level more than the highest branch whose output
		/// drives one of those inputs. An input that no branch drives counts as ready from the
		/// start, and branches that drive each other in a loop keep level -1.
		/// </summary>
		public void Build_Branches()
		{
			foreach (TileBLO tile in Globals.TileBuf.Item)
			{
				if (tile.subTiles.Count > 0)
				{
					foreach (SubTile subtile in tile.subTiles)
					{
						AddBranch(subtile.name, subtile.signals);
					}
				}
				else
				{
					AddBranch(tile.name, tile.signals);
				}
			}
			bool changed = true;
			while (changed)
			{
				changed = false;
				foreach (clsTilesBranch branch in lstBranch)
				{
					if (branch.Level >= 0) continue;
					int level = DriverLevel(branch);
					if (level > -2)
					{
						branch.Level = level + 1;
						changed = true;
					}
				}
			}
		}

		private void AddBranch(string name, signals signals)
		{
			clsTilesBranch branch = new clsTilesBranch(name, -1);
			branch.info();
			branch.AuxTile(signals);
			branch.DetectLv0_PowerON();
			lstBranch.Add(branch);
		}

		/// <summary>
		/// The highest level among the branches that drive the Db and GB_RSTO inputs of branch,
		/// -1 when none does, or -2 while one of them has no level yet.
		/// </summary>
		private int DriverLevel(clsTilesBranch branch)
		{
			int level = -1;
			foreach (bus input in branch.LstBus)
			{
				if (input.DirectionBus != bus.Direction_Bus.Input || (input.TypeBus != bus.Type_Bus.Db && input.TypeBus != bus.Type_Bus.GB_RSTO)) continue;
				foreach (clsTilesBranch driver in lstBranch)
				{
					if (driver == branch) continue;
					foreach (bus output in driver.LstBus)
					{
						if (output.DirectionBus != bus.Direction_Bus.Output || !Mfunction.Compare(output.BusName, input.BusName)) continue;
						if (driver.Level < 0) return -2;
						if (driver.Level > level) level = driver.Level;
					}
				}
			}
			return level;
		}
	}
}
