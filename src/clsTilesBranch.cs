/*
 * Models one tile or subtile of a level-ordered tree and works on the shared tables
 * `Globals.TileBuf` and `Globals.Die.stdBuses`. `info()` first runs `address()`, which resolves
 * `TileName` to `TileIndex` and `subtileIndex` in `TileBuf`. It then runs `getBusName()`, which
 * reads those indices to build `LstBus` from the tile's main input and output signals and ends by
 * calling `isGPIO_RST()`. `isGPIO_RST()` rewrites the "-RST" suffix on output display texts. The
 * `DetectLv0` methods then use `LstBus` to decide whether `Level` becomes 0.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace GARVOVAN
{
	public class clsTilesBranch
	{
    #region "properties"
		/// <summary>
		/// -1 in both constructors until a level is given; the `DetectLv0` methods set it to 0.
		/// </summary>
		private int _level;
		public int Level
		{
			get
			{
				int Level = _level;
				return Level;
			}
			set
			{
				_level = value;
			}
		}
		private string _tilename;
		public string TileName
		{
			get
			{
				string TileName = _tilename;
				return TileName;
			}
			set
			{
				_tilename = value;
			}
		}
		/// <summary>
		/// `getBusName` and `coppyto` only append to this list and never clear it, so calling
		/// either twice leaves duplicate entries.
		/// </summary>
		public List<bus> LstBus;
		/// <summary>
		/// Both indices stay -1 until `address` finds a match. `subtileIndex &gt;= 0` means the
		/// tile is `TileBuf.Item[TileIndex].subTiles[subtileIndex]`; otherwise it is
		/// `TileBuf.Item[TileIndex]` itself.
		/// </summary>
		public int TileIndex;
		public int subtileIndex;
		/// <summary>
		/// Starts true and is only ever cleared by `AuxTile`; nothing in this class sets it back to
		/// true.
		/// </summary>
		public bool isAuxTile;
    #endregion
	
    #region "methods"
		public clsTilesBranch()
		{
			_level = -1;
			LstBus = new List<bus>();
			TileIndex = -1;
			subtileIndex = -1;
			
			isAuxTile = true;
		}
		/// <summary>
		/// Clears `isAuxTile` if any signal's `Visible` is neither "" nor "0". For example, values
		/// "", "0", "1" give false, while "", "0" leave the flag unchanged.
		/// </summary>
		public void AuxTile(signals signals) // check visible property
		{
			int i = 0;
			
			for (i = 0; i <= (signals.items.Count - 1); i++) {
				if ( signals.items[i].Visible != "" & signals.items[i].Visible != "0") {
					isAuxTile = false;
				}
				
			}
		}
		
		public clsTilesBranch(string tilename, int level)
		{
			_level = -1;
			LstBus = new List<bus>();
			TileIndex = -1;
			subtileIndex = -1;
			
			isAuxTile = true;
			

			this.Level = level;
			this.TileName = tilename;
		}
		
		/// <summary>
		/// Appends this tile's buses to `temp.LstBus` after whatever it already holds, but
		/// overwrites the name, level, indices and aux flag.
		/// </summary>
		public void coppyto(ref clsTilesBranch temp)
		{
			for (int i = 0; i <= (this.LstBus.Count - 1); i++) {
				temp.LstBus.Add(this.LstBus[i]);
			}
			temp.TileName = this.TileName;
			temp.Level = this.Level;
			temp.TileIndex = this.TileIndex;
			temp.subtileIndex = this.subtileIndex;
			temp.isAuxTile = this.isAuxTile;
		}
		
		/// <summary>
		/// Only the first signal's `isGpio` is checked, and it must equal "1" exactly. A tile or
		/// subtile with no signals gives false.
		/// </summary>
		public bool isGPIO()
		{
			bool _is = false;
			if (this.subtileIndex >= 0) {
				if (Globals.TileBuf.Item[this.TileIndex].subTiles[this.subtileIndex].signals.items.Count > 0) {
					if (Globals.TileBuf.Item[this.TileIndex].subTiles[this.subtileIndex].signals.items[0].isGpio == "1") {
						_is = true;
					}
				}
			} else {
				if (Globals.TileBuf.Item[this.TileIndex].signals.items.Count > 0) {
					if (Globals.TileBuf.Item[this.TileIndex].signals.items[0].isGpio == "1") {
						_is = true;
					}
				}
			}
			return _is;
		}
		public void isGPIO_RST()
		{
			int baseinec_index = 0;
			// Defaults to "gb_rsto". The loop does not stop at a match, so if several standard
			// buses have type `Rsto`, the last one's name wins.
			string GB_RST = "gb_rsto";
			for (baseinec_index = 0; baseinec_index <= (Globals.Die.stdBuses.Item.Length - 1); baseinec_index++) {
				if (Globals.Die.stdBuses.Item[baseinec_index].type == clsStandardBus.type_bus.Rsto) {
					clsStandardBus busobj = new clsStandardBus();
					busobj = Globals.Die.stdBuses.GetItembyName(Globals.Die.stdBuses.Item[baseinec_index].name);
					GB_RST = busobj.name;
				}
			}
			// First strips any "-RST" from main output texts, then re-adds it once per matching
			// input bus. Because of this, repeating the call with one matching bus leaves the text
			// the same rather than stacking suffixes.
			if (isGPIO()) {
				// bo du ra mot chut : "-RST"
				int i = 0;
				if (this.subtileIndex < 0) {
					signals signalss = (Globals.TileBuf.Item[this.TileIndex].signals);
					for (i = 0; i <= signalss.items.Count - 1; i++) {
						if (signalss.items[i].Type == Signal.type_signal.main_output) {
							// `InStr` is 1-based and `Mid` keeps the text before the first "-RST".
							// For "OUT1-RST", `tmp` is 5, so the text becomes "OUT1".
							int tmp = Strings.InStr(signalss.items[i].SignalDisplayText, "-RST", CompareMethod.Binary);
							if (tmp != 0) {
								signalss.items[i].SignalDisplayText = Strings.Mid(signalss.items[i].SignalDisplayText, 1, tmp - 1); // signal huong rst, bo -rst di.
							}
						}
					}
				} else {
					signals signalss = (Globals.TileBuf.Item[this.TileIndex].subTiles[this.subtileIndex].signals);
					for (i = 0; i <= signalss.items.Count - 1; i++) {
						if (signalss.items[i].Type == Signal.type_signal.main_output) {
							int tmp = Strings.InStr(signalss.items[i].SignalDisplayText, "-RST", CompareMethod.Binary);
							if (tmp != 0) {
								signalss.items[i].SignalDisplayText = Strings.Mid(signalss.items[i].SignalDisplayText, 1, tmp - 1); // signal huong rst, bo -rst di.
							}
						}
					}
				}
				// A bus matches when it is an input whose name contains `GB_RST`, compared
				// case-sensitively. Each matching bus appends "-RST" to every main output again,
				// so two matches give "-RST-RST".
				for (i = 0; i <= (LstBus.Count - 1); i++) {
					if (LstBus[i].DirectionBus == bus.Direction_Bus.Input & Strings.InStr(LstBus[i].BusName, GB_RST, CompareMethod.Binary) != 0) {
						if (this.subtileIndex >= 0) {
							signals signalss = (Globals.TileBuf.Item[this.TileIndex].subTiles[this.subtileIndex].signals);
							for (int k = 0; k <= signalss.items.Count - 1; k++) {
								if (signalss.items[k].Type == Signal.type_signal.main_output) {
									signalss.items[k].SignalDisplayText = signalss.items[k].SignalDisplayText + "-RST";
								}
							}
						} else {
							signals signalss = (Globals.TileBuf.Item[this.TileIndex].signals);
							for (int k = 0; k <= signalss.items.Count - 1; k++) {
								if (signalss.items[k].Type == Signal.type_signal.main_output) {
									signalss.items[k].SignalDisplayText = signalss.items[k].SignalDisplayText + "-RST";
								}
							}
						}
					}
				}
			}
		}
		/// <summary>Tìm vị trí mã tile</summary>
		public void address()
		{
			// Scans every tile without breaking, so the last match wins. A tile that has subtiles
			// is matched only through its subtile names, never its own name. Matching a plain tile
			// does not reset `subtileIndex`, and finding no match leaves both indices unchanged.
			int i = 0;
			for (i = 0; i <= (Globals.TileBuf.Item.Count - 1); i++) {
				TileBLO TileTag = Globals.TileBuf.Item[i];
				if (TileTag.subTiles != null && TileTag.subTiles.Count > 0) {
					int j = 0;
					for (j = 0; j <= (TileTag.subTiles.Count - 1); j++) {
						if (Strings.StrComp(this.TileName, TileTag.subTiles[j].name, CompareMethod.Binary) == 0) {
							TileIndex = i;
							subtileIndex = j;
						}
					}
				} else {
					if (Strings.StrComp(TileName, TileTag.name, CompareMethod.Binary) == 0) {
						TileIndex = i;
					}
				}
				TileTag = null;
			}
		}
		
		/// <summary>
		/// Expects "module.port" and splits at the first dot. For "ALU.in1", `busname` is "ALU" and
		/// `busname_separator` is "in1". It returns true if a module of that name in the tile has
		/// an input or output named "in1", comparing both sides lowercased so case does not matter.
		/// Text without a dot, or with no matching module or port, gives false.
		/// </summary>
		public bool checkformat_tobus_frombus(string busconnected, int tileindex)
		{
			if (Strings.InStr(busconnected, ".", CompareMethod.Binary) != 0) {
				int index = Strings.InStr(busconnected, ".", CompareMethod.Binary);
				string busname = Strings.Mid(busconnected, 1, index - 1);
				string busname_separator = Strings.Mid(busconnected, index + 1);
				ModulesBLO modobj = Globals.TileBuf.Item[tileindex].modules;
				for (int mod_i = 0; mod_i <= (modobj.Item.Length - 1); mod_i++) {
					if (Strings.StrComp(Strings.LCase(busname), Strings.LCase(modobj.Item[mod_i].name), CompareMethod.Binary) == 0) {
						for (int k = 0; k <= (modobj.Item[mod_i].inputs.Item.Length - 1); k++) {
							if (Strings.StrComp(Strings.LCase(busname_separator), Strings.LCase(modobj.Item[mod_i].inputs.Item[k].name), CompareMethod.Binary) == 0) {
								return true;
							}
						}
						for (int k = 0; k <= (modobj.Item[mod_i].outputs.Item.Length - 1); k++) {
							if (Strings.StrComp(Strings.LCase(busname_separator), Strings.LCase(modobj.Item[mod_i].outputs.Item[k].name), CompareMethod.Binary) == 0) {
								return true;
							}
						}
					}
				}
				modobj = null;
			} else {
				return false;
			}
			return false;
		}
		/// <summary>
		/// Needs `address` to have run, since every lookup indexes `TileBuf` with `TileIndex` and
		/// `subtileIndex`. A main input with a non-null `fromBusname` adds an Input bus, and a main
		/// output with a non-null `toBusname` adds an Output bus. The subtile and plain-tile
		/// branches differ only in where the signals come from and in the message boxes.
		/// </summary>
		public void getBusName()
		{
			int j = 0;
			
			if (this.subtileIndex >= 0) {
				signals signalss = (Globals.TileBuf.Item[this.TileIndex].subTiles[this.subtileIndex].signals);
				for (j = 0; j <= (signalss.items.Count - 1); j++) {
					if (signalss.items[j].fromBusname != null & signalss.items[j].Type == Signal.type_signal.main_input) {
						bus busobj = new bus();
						busobj.BusName = signalss.items[j].GetBusNameIn(Globals.TileBuf.Item[this.TileIndex]);
						// An empty resolved name becomes "NC". NC buses are still added to
						// `LstBus`, but with no direction or type set.
						if (busobj.BusName == "") {
							busobj.BusName = "NC";
						}
						if (busobj.BusName != "NC") {
							busobj.DirectionBus = bus.Direction_Bus.Input;
							// The index maps to a type as 0 GB_SUVLO, 2 GB_SLEEP, 3 GB_DPSL, 4 Db,
							// 5 GB_AUXIN, 6 GB_PBIN, 7 GB_RSTO. Index 1 or any other value leaves
							// `TypeBus` at its default. In this subtile branch, -1 is ignored
							// without a message.
							int type_bus_index = Globals.Die.stdBuses.GetItemTypebyname(busobj.BusName);
							if (type_bus_index == -1) {
							} else {
								if (type_bus_index == 4) {
									busobj.TypeBus = bus.Type_Bus.Db;
								} else if (type_bus_index == 0) {
									busobj.TypeBus = bus.Type_Bus.GB_SUVLO;
								} else if (type_bus_index == 2) {
									busobj.TypeBus = bus.Type_Bus.GB_SLEEP;
								} else if (type_bus_index == 3) {
									busobj.TypeBus = bus.Type_Bus.GB_DPSL;
								} else if (type_bus_index == 5) {
									busobj.TypeBus = bus.Type_Bus.GB_AUXIN;
								} else if (type_bus_index == 6) {
									busobj.TypeBus = bus.Type_Bus.GB_PBIN;
								} else if (type_bus_index == 7) {
									busobj.TypeBus = bus.Type_Bus.GB_RSTO;
								}
							}
						}
						
						this.LstBus.Add(busobj);
					}
					if (signalss.items[j].toBusname != null & signalss.items[j].Type == Signal.type_signal.main_output) {
						bus busobj = new bus();
						busobj.BusName = signalss.items[j].GetBusNameOut(Globals.TileBuf.Item[this.TileIndex]);
						if (busobj.BusName == "") {
							busobj.BusName = "NC";
						}
						if (busobj.BusName != "NC") {
							busobj.DirectionBus = bus.Direction_Bus.Output;
							int type_bus_index = Globals.Die.stdBuses.GetItemTypebyname(busobj.BusName);
							if (type_bus_index == -1) {
							} else {
								if (type_bus_index == 4) {
									busobj.TypeBus = bus.Type_Bus.Db;
								} else if (type_bus_index == 0) {
									busobj.TypeBus = bus.Type_Bus.GB_SUVLO;
								} else if (type_bus_index == 2) {
									busobj.TypeBus = bus.Type_Bus.GB_SLEEP;
								} else if (type_bus_index == 3) {
									busobj.TypeBus = bus.Type_Bus.GB_DPSL;
								} else if (type_bus_index == 5) {
									busobj.TypeBus = bus.Type_Bus.GB_AUXIN;
								} else if (type_bus_index == 6) {
									busobj.TypeBus = bus.Type_Bus.GB_PBIN;
								} else if (type_bus_index == 7) {
									busobj.TypeBus = bus.Type_Bus.GB_RSTO;
								}
							}
						}
						this.LstBus.Add(busobj);
					}
				}
			} else {
				signals signalss = (Globals.TileBuf.Item[this.TileIndex].signals);
				for (j = 0; j <= (signalss.items.Count - 1); j++) {
                        
					if (Globals.TileBuf.Item[this.TileIndex].signals.items[j].fromBusname != null & signalss.items[j].Type == Signal.type_signal.main_input) {
						bus busobj = new bus();
						busobj.BusName = signalss.items[j].GetBusNameIn(Globals.TileBuf.Item[this.TileIndex]);
						if (busobj.BusName == "") {
							busobj.BusName = "NC";
						}
						if (busobj.BusName != "NC") {
							busobj.DirectionBus = bus.Direction_Bus.Input;
							int type_bus_index = Globals.Die.stdBuses.GetItemTypebyname(busobj.BusName);
							// Unlike the subtile branch, an unknown bus name here shows a message
							// box; the bus is still added, with no type set.
							if (type_bus_index == -1) {
								Interaction.MsgBox("Erorr K225: GetBusName!", MsgBoxStyle.OkOnly, null);
							} else {
								if (type_bus_index == 4) {
									busobj.TypeBus = bus.Type_Bus.Db;
								} else if (type_bus_index == 0) {
									busobj.TypeBus = bus.Type_Bus.GB_SUVLO;
								} else if (type_bus_index == 2) {
									busobj.TypeBus = bus.Type_Bus.GB_SLEEP;
								} else if (type_bus_index == 3) {
									busobj.TypeBus = bus.Type_Bus.GB_DPSL;
								} else if (type_bus_index == 5) {
									busobj.TypeBus = bus.Type_Bus.GB_AUXIN;
								} else if (type_bus_index == 6) {
									busobj.TypeBus = bus.Type_Bus.GB_PBIN;
								} else if (type_bus_index == 7) {
									busobj.TypeBus = bus.Type_Bus.GB_RSTO;
								}
							}
						}
						this.LstBus.Add(busobj);
					}
					if (Globals.TileBuf.Item[this.TileIndex].signals.items[j].toBusname != null & signalss.items[j].Type == Signal.type_signal.main_output) {
						bus busobj = new bus();
						busobj.BusName = signalss.items[j].GetBusNameOut(Globals.TileBuf.Item[this.TileIndex]);
						if (busobj.BusName == "") {
							busobj.BusName = "NC";
						}
						if (busobj.BusName != "NC") {
							busobj.DirectionBus = bus.Direction_Bus.Output;
							int type_bus_index = Globals.Die.stdBuses.GetItemTypebyname(busobj.BusName);
							if (type_bus_index == -1) {
								Interaction.MsgBox("Erorr K256: GetBusName!", MsgBoxStyle.OkOnly, null);
							} else {
								if (type_bus_index == 4) {
									busobj.TypeBus = bus.Type_Bus.Db;
								} else if (type_bus_index == 0) {
									busobj.TypeBus = bus.Type_Bus.GB_SUVLO;
								} else if (type_bus_index == 2) {
									busobj.TypeBus = bus.Type_Bus.GB_SLEEP;
								} else if (type_bus_index == 3) {
									busobj.TypeBus = bus.Type_Bus.GB_DPSL;
								} else if (type_bus_index == 5) {
									busobj.TypeBus = bus.Type_Bus.GB_AUXIN;
								} else if (type_bus_index == 6) {
									busobj.TypeBus = bus.Type_Bus.GB_PBIN;
								} else if (type_bus_index == 7) {
									busobj.TypeBus = bus.Type_Bus.GB_RSTO;
								}
							}
						}
						this.LstBus.Add(busobj);
					}
				}
			}
			// Runs after `LstBus` is complete, because the RST suffix depends on the input buses
			// found above.
			isGPIO_RST();
		}
		
		/// <summary>
		/// The order matters: `getBusName` reads the indices that `address` fills in.
		/// </summary>
		public void info()
		{
			this.address();
			this.getBusName();
		}
		
		/// <summary>
		/// `Level` becomes 0 only when no non-NC input bus has type Db or GB_RSTO; otherwise
		/// `Level` is left as it was. An empty `LstBus` therefore gives 0.
		/// </summary>
		public void DetectLv0_EnterSleep()
		{
			for (int i = 0; i <= (this.LstBus.Count - 1); i++) {
				if (this.LstBus[i].BusName != "NC" & (this.LstBus[i].TypeBus == bus.Type_Bus.Db | this.LstBus[i].TypeBus == bus.Type_Bus.GB_RSTO) & this.LstBus[i].DirectionBus == bus.Direction_Bus.Input) {
					return;
				}
			}
			this.Level = 0;
		}
		
		/// <summary>
		/// Same test and result as `DetectLv0_EnterSleep`.
		/// </summary>
		public void DetectLv0_PowerON()
		{
			for (int i = 0; i <= (this.LstBus.Count - 1); i++) {
				if (this.LstBus[i].BusName != "NC" & (this.LstBus[i].TypeBus == bus.Type_Bus.Db | this.LstBus[i].TypeBus == bus.Type_Bus.GB_RSTO) & this.LstBus[i].DirectionBus == bus.Direction_Bus.Input) {
					return;
				}
			}
			this.Level = 0;
		}
    #endregion
	
	}
}
