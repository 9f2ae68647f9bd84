/*
 * Describes one standard bus that is loaded from an XML node and used to work out its level and
 * on/off delays from tile signals. Addnode fills the fields from child elements, including
 * optional fromBus and toBus lists. When a from-bus selector is set, the level and delay
 * calculations read bits in the current tile's summary to pick one listed bus, then hand the
 * question to that bus through the die's bus collection. Otherwise they combine the input signals
 * registered through AddInputSignalList. FreedupInTiles moves the bus's registered inputs or
 * outputs onto a free bus in a tile buffer. SetAllBusInputLevel writes a level into the input
 * signals of the global tile buffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace GARVOVAN
{
	public class clsStandardBus
	{
		public string name;
		/// <summary>
		/// Text shown for the bus; read through TextOnGUI, which falls back to name while this is
		/// empty.
		/// </summary>
		private string _textOnGUI;
		public string description;
		/// <summary>
		/// Name of the summary bits whose value picks an entry of from_buses; a null or empty value
		/// means the bus has no from-bus selection.
		/// </summary>
		public string from_bus_select;
		public List<string> from_buses;
		public string to_bus_select;
		public List<string> to_buses;
		/// <summary>
		/// Level returned by CalculateBusLevel when the bus has neither a from-bus selection nor
		/// input signals; -1 until the XML sets it.
		/// </summary>
		public int level;
		public int EnableFreeBus;
		/// <summary>
		/// Entries are "tile.signal" or "tile.subtile.signal"; the add methods keep each name at
		/// most once.
		/// </summary>
		public List<string> signalInputName = new List<string>();
		public List<string> signalOutputName = new List<string>();

		public string Value_default_active;
		public type_bus type;
		public type_bus_access bus_access;

		public string TextOnGUI
		{
			get
			{
				// Operators.CompareString treats null as an empty string, so a null text and an
				// empty text both show the bus name instead.
				return (Operators.CompareString(_textOnGUI, "", false) == 0) ? name : _textOnGUI;
			}
			set
			{
				_textOnGUI = value;
			}
		}

		/// <summary>
		/// These defaults stay in force for every element that Addnode does not find in the XML.
		/// </summary>
		public clsStandardBus()
		{
			_textOnGUI = "";
			from_buses = new List<string> { };
			to_buses = new List<string> { };
			level = -1;
			EnableFreeBus = 0;
			Value_default_active = "1";
			type = type_bus.None;
			bus_access = type_bus_access.Unique_input;
		}

		/// <summary>
		/// Reads the child elements of one bus node; each is optional, and an absent element leaves
		/// the current value unchanged.
		/// </summary>
		public void Addnode(XmlNode node)
		{
			XmlNode xmlNode = node.SelectSingleNode("./name");
			if (xmlNode != null)
			{
				name = xmlNode.InnerText;
			}
			xmlNode = node.SelectSingleNode("./text");
			if (xmlNode != null)
			{
				_textOnGUI = xmlNode.InnerText;
			}
			xmlNode = node.SelectSingleNode("./activestatedefault");
			if (xmlNode != null)
			{
				Value_default_active = xmlNode.InnerText;
			}
			xmlNode = node.SelectSingleNode("./type");
			if (xmlNode != null)
			{
				// A non-numeric type falls back to None; a number outside the enum is still cast
				// and kept.
				try
				{
					type = (type_bus)Conversions.ToInteger(xmlNode.InnerText);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					type = type_bus.None;
					ProjectData.ClearProjectError();
				}
			}
			xmlNode = node.SelectSingleNode("./bus_access");
			if (xmlNode != null)
			{
				try
				{
					bus_access = (type_bus_access)Conversions.ToInteger(xmlNode.InnerText);
				}
				catch (Exception ex3)
				{
					ProjectData.SetProjectError(ex3);
					Exception ex4 = ex3;
					bus_access = type_bus_access.Unique_input;
					ProjectData.ClearProjectError();
				}
			}
			xmlNode = node.SelectSingleNode("./description");
			if (xmlNode != null)
			{
				description = xmlNode.InnerText;
			}
			// fromBus and toBus each carry a bus_select name and a buses list of Item elements.
			xmlNode = node.SelectSingleNode("./fromBus");
			if (xmlNode != null)
			{
				addbusfrom(xmlNode);
			}
			xmlNode = node.SelectSingleNode("./toBus");
			if (xmlNode != null)
			{
				addbusto(xmlNode);
			}
			xmlNode = node.SelectSingleNode("./level");
			// Unlike type and bus_access, level and EnableFree have no fallback, so non-numeric
			// text throws out of Addnode.
			if (xmlNode != null)
			{
				level = Conversions.ToInteger(xmlNode.InnerText);
			}
			xmlNode = node.SelectSingleNode("./EnableFree");
			if (xmlNode != null)
			{
				EnableFreeBus = Conversions.ToInteger(xmlNode.InnerText);
			}
		}

		private void addbusfrom(XmlNode node)
		{
			XmlNode xmlNode = node.SelectSingleNode("./bus_select");
			if (xmlNode != null)
			{
				from_bus_select = xmlNode.InnerText;
			}
			xmlNode = node.SelectSingleNode("./buses");
			if (xmlNode != null)
			{
				addbusesfrom(xmlNode);
			}
		}

		/// <summary>
		/// Replaces from_buses with the InnerText of each Item child in document order, so a list
		/// index matches the selector value used by GetSelectedBusesIn.
		/// </summary>
		private void addbusesfrom(XmlNode node)
		{
			XmlNodeList xmlNodeList = node.SelectNodes("./Item");
			from_buses = new List<string>();
			IEnumerator enumerator = default(IEnumerator);
			try
			{
				enumerator = xmlNodeList.GetEnumerator();
				while (enumerator.MoveNext())
				{
					object objectValue = RuntimeHelpers.GetObjectValue(enumerator.Current);
					from_buses.Add(Conversions.ToString(NewLateBinding.LateGet(objectValue, null, "InnerText", new object[0], null, null, null)));
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
		}

		private void addbusto(XmlNode node)
		{
			XmlNode xmlNode = node.SelectSingleNode("./bus_select");
			if (xmlNode != null)
			{
				to_bus_select = xmlNode.InnerText;
			}
			xmlNode = node.SelectSingleNode("./buses");
			if (xmlNode != null)
			{
				addbusesto(xmlNode);
			}
		}

		private void addbusesto(XmlNode node)
		{
			XmlNodeList xmlNodeList = node.SelectNodes("./Item");
			to_buses = new List<string>();
			IEnumerator enumerator = default(IEnumerator);
			try
			{
				enumerator = xmlNodeList.GetEnumerator();
				while (enumerator.MoveNext())
				{
					object objectValue = RuntimeHelpers.GetObjectValue(enumerator.Current);
					to_buses.Add(Conversions.ToString(NewLateBinding.LateGet(objectValue, null, "InnerText", new object[0], null, null, null)));
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
		}

		/// <summary>
		/// Reads the bits named strSelect from the tile's summary and uses their value as an index
		/// into singlebus.from_buses; with buses [A, B, C], a value of 1 returns B, while a value
		/// of 3, or no bits at all, returns strSelect itself.
		/// </summary>
		private string GetSelectedBusesIn(string strSelect, TileBLO tile, clsStandardBus singlebus)
		{
			Sbits sbits = new Sbits();
			tile.Summary.getbit(strSelect, ref sbits);
			int num;
			if (sbits != null && sbits.Count > 0)
			{
				num = Modules.GetBitsvalue(sbits);
				if (num <= singlebus.from_buses.Count - 1)
				{
					return singlebus.from_buses[num];
				}
			}
			return strSelect;
		}

		/// <summary>
		/// Same lookup as GetSelectedBusesIn, but indexing to_buses.
		/// </summary>
		private string GetSelectedBusesOut(string strSelect, TileBLO tile, clsStandardBus singlebus)
		{
			Sbits sbits = new Sbits();
			tile.Summary.getbit(strSelect, ref sbits);
			int num;
			if (sbits != null && sbits.Count > 0)
			{
				num = Modules.GetBitsvalue(sbits);
				if (num <= singlebus.to_buses.Count - 1)
				{
					return singlebus.to_buses[num];
				}
			}
			return strSelect;
		}

		/// <summary>
		/// Returns the bus level as a string, resolved in priority order: through the selected
		/// from-bus, then from the input signals, then from the level field.
		/// </summary>
		public string CalculateBusLevel(TilesBLO tiles)
		{
			string result;
			if (ExistFromBus())
			{
				// The selection is read from Globals.TileCurrent, not from tiles; the resolved
				// name, or the selector itself when no index fits, is looked up in
				// Globals.Die.stdBuses and that bus is asked in turn.
				string busName = GetSelectedBusesIn(from_bus_select, Globals.TileCurrent, this);
				result = Globals.Die.stdBuses.GetItembyName(busName).CalculateBusLevel(tiles);
			}
			else if (signalInputName != null && signalInputName.Count > 0)
			{
				int num = 1;
				int num2 = signalInputName.Count - 1;
				int num3 = 0;
				while (num3 <= num2)
				{
					string text = "";
					string signalname;
					// The name is split at the first dot into tile and signal; a name with no dot
					// passes an empty tile name.
					if (Strings.InStr(signalInputName[num3], ".", CompareMethod.Binary) != 0)
					{
						int num4 = Strings.InStr(signalInputName[num3], ".", CompareMethod.Binary);
						text = Strings.Mid(signalInputName[num3], 1, num4 - 1);
						signalname = Strings.Mid(signalInputName[num3], num4 + 1);
					}
					else
					{
						signalname = signalInputName[num3];
					}
					try
					{
						// The AND starts from 1 and stops at the first zero: results 1, 1, 0 give
						// "0" after the third signal.
						num = num & Conversions.ToInteger(tiles.GetTilebyName(text).GetSignalResult(signalname));
						if (num == 0)
						{
							result = Conversions.ToString(0);
							return result;
						}
					}
					catch (Exception ex)
					{
						// A signal whose tile or result cannot be read is skipped and does not
						// change the level.
						ProjectData.SetProjectError(ex);
						Exception ex2 = ex;
						ProjectData.ClearProjectError();
					}
					num3 += 1;
				}
				result = Conversions.ToString(num);
			}
			else
			{
				result = Conversions.ToString(level);
			}
			return result;
		}

		/// <summary>
		/// Returns the smallest delay-on of the input signals, the selected from-bus's value, or
		/// 0.0 when there are no inputs; delays 5, 3, 8 give 5, then 3, then 3.
		/// </summary>
		public double CalculateBusDelayOn(TilesBLO tiles)
		{
			if (ExistFromBus())
			{
				string busName = GetSelectedBusesIn(from_bus_select, Globals.TileCurrent, this);
				return Globals.Die.stdBuses.GetItembyName(busName).CalculateBusDelayOn(tiles);
			}
			if (signalInputName == null || signalInputName.Count <= 0)
			{
				return 0.0;
			}
			double num = 0.0;
			double result = 0.0;
			int num2 = signalInputName.Count - 1;
			int num3 = 0;
			while (num3 <= num2)
			{
				string text = "";
				string signalname;
				if (Strings.InStr(signalInputName[num3], ".", CompareMethod.Binary) != 0)
				{
					int num4 = Strings.InStr(signalInputName[num3], ".", CompareMethod.Binary);
					text = Strings.Mid(signalInputName[num3], 1, num4 - 1);
					signalname = Strings.Mid(signalInputName[num3], num4 + 1);
				}
				else
				{
					signalname = signalInputName[num3];
				}
				try
				{
					num = tiles.GetTilebyName(text).GetSignalDelayOn(signalname);
					// The first signal seeds the minimum so the 0.0 start value does not win the
					// comparison.
					if (num3 == 0)
					{
						result = num;
					}
					else
					{
						result = Math.Min(result, num);
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					ProjectData.ClearProjectError();
				}
				num3 += 1;
			}
			return result;
		}

		/// <summary>
		/// Mirrors CalculateBusDelayOn using each signal's delay-off.
		/// </summary>
		public double CalculateBusDelayOff(TilesBLO tiles)
		{
			if (ExistFromBus())
			{
				string busName = GetSelectedBusesIn(from_bus_select, Globals.TileCurrent, this);
				return Globals.Die.stdBuses.GetItembyName(busName).CalculateBusDelayOff(tiles);
			}
			if (signalInputName == null || signalInputName.Count <= 0)
			{
				return 0.0;
			}
			double num = 0.0;
			double result = 0.0;
			int num2 = signalInputName.Count - 1;
			int num3 = 0;
			while (num3 <= num2)
			{
				string text = "";
				string signalname;
				if (Strings.InStr(signalInputName[num3], ".", CompareMethod.Binary) != 0)
				{
					int num4 = Strings.InStr(signalInputName[num3], ".", CompareMethod.Binary);
					text = Strings.Mid(signalInputName[num3], 1, num4 - 1);
					signalname = Strings.Mid(signalInputName[num3], num4 + 1);
				}
				else
				{
					signalname = signalInputName[num3];
				}
				try
				{
					num = tiles.GetTilebyName(text).GetSignalDelayOff(signalname);
					if (num3 == 0)
					{
						result = num;
					}
					else
					{
						result = Math.Min(result, num);
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					ProjectData.ClearProjectError();
				}
				num3 += 1;
			}
			return result;
		}

		/// <summary>
		/// True when a selector is set, even if from_buses is empty; the lookup then falls back to
		/// using the selector text as the bus name.
		/// </summary>
		private bool ExistFromBus()
		{
			return from_buses != null && from_bus_select != null && !from_bus_select.Equals("");
		}

		/// <summary>
		/// Same test for the to-bus side.
		/// </summary>
		private bool ExistToBus()
		{
			return to_buses != null && to_bus_select != null && !to_bus_select.Equals("");
		}

		/// <summary>
		/// Adds the name only if it is not already listed, so a name is never stored twice.
		/// </summary>
		public void AddOutputSignalList(string signalName)
		{
			if (signalOutputName == null)
			{
				string item = signalName;
				signalOutputName.Add(item);
			}
			else if (signalOutputName.Contains(signalName))
			{
			}
			else
			{
				signalOutputName.Add(signalName);
			}
		}

		public void AddInputSignalList(string signalName)
		{
			if (signalInputName == null)
			{
				signalInputName.Add(signalName);
			}
			else if (signalInputName.Contains(signalName))
			{
			}
			else
			{
				signalInputName.Add(signalName);
			}
		}

		/// <summary>
		/// With names added only through the add methods, one Remove call takes the name off the
		/// list completely.
		/// </summary>
		public void RemoveOutputSignalList(string signalName)
		{
			if (signalOutputName != null && signalOutputName.Contains(signalName))
			{
				signalOutputName.Remove(signalName);
			}
		}

		public void RemoveInputSignalList(string signalName)
		{
			if (signalInputName != null && signalInputName.Contains(signalName))
			{
				signalInputName.Remove(signalName);
			}
		}

		/// <summary>
		/// Moves every signal on this bus to the bus named freebusName. Returns false when the bus
		/// has both inputs and outputs, or as soon as a single move fails; moves done before a
		/// failure stay in tilesBuff. A bus with no signals returns true at once.
		/// </summary>
		public bool FreedupInTiles(ref TilesBLO tilesBuff, ref stdGlobalBuses busesglobal, string freebusName = "NC")
		{
			int inputIndex = 0;
			int outputIndex = 0;

			// A bus with signals on both sides is left alone.
			if (signalInputName.Count > 0 && signalOutputName.Count > 0)
			{
				return false;
			}

			if (signalInputName.Count > 0)
			{
				while (signalInputName.Count > inputIndex)
				{
					// A move takes the entry off this bus's list (and the tiles' refresh rebuilds
					// the list), so the pass starts again; an entry that stays is stepped over.
					int count = signalInputName.Count;
					if (!FreedupInputSignal_Single(ref tilesBuff, busesglobal, freebusName, inputIndex))
					{
						return false;
					}
					inputIndex = signalInputName.Count == count ? inputIndex + 1 : 0;
				}
			}
			else
			{
				while (signalOutputName.Count > outputIndex)
				{
					int count = signalOutputName.Count;
					if (!FreedupOutputSignal_Single(ref tilesBuff, busesglobal, freebusName, outputIndex))
					{
						return false;
					}
					outputIndex = signalOutputName.Count == count ? outputIndex + 1 : 0;
				}
			}

			return true;
		}

		/// <summary>
		/// Names are "tile.signal" or "tile.subtile.signal". A name without a dot fails. A name whose
		/// tile is not in the buffer, or a two-part name whose signal is not in the tile, returns
		/// true with nothing changed.
		/// </summary>
		private bool FreedupInputSignal_Single(ref TilesBLO tilesBuff, stdGlobalBuses busesglobal, string freebusName, int signalIdx)
		{
			string tileBriefName = "";
			string subTileName = "";

			if (Strings.InStr(signalInputName[signalIdx], ".", CompareMethod.Binary) != 0)
			{
				int num = Strings.InStr(signalInputName[signalIdx], ".", CompareMethod.Binary);
				tileBriefName = Strings.Mid(signalInputName[signalIdx], 1, num - 1);
				string text = Strings.Mid(signalInputName[signalIdx], num + 1);
				int tileIndex = tilesBuff.exits(tileBriefName);

				if (tileIndex < 0)
				{
					return true;
				}

				// For "T1.SUB.EN" the tile part is "T1", then the text "SUB.EN" splits into
				// subtile "SUB" and signal "EN"; anything after a further dot stays in the signal
				// name.
				if (Strings.InStr(text, ".", CompareMethod.Binary) != 0)
				{
					SubTile subtile = new SubTile();
					clsStandardBus singlebus = new clsStandardBus();
					num = Strings.InStr(text, ".", CompareMethod.Binary);
					subTileName = Strings.Mid(text, 1, num - 1);
					text = Strings.Mid(text, num + 1);

					int i = tilesBuff.Item[tileIndex].getSubTileIndexbyName(subTileName);
					// Unlike a missing tile, a missing subtile or subtile signal fails the whole
					// pass.
					if (i < 0)
					{
						return false;
					}
					subtile = tilesBuff.Item[tileIndex].subTiles[i];

					int signalEx = tilesBuff.Item[tileIndex].existSignalinSubtile(text, subtile);
					if (signalEx < 0)
					{
						return false;
					}

					singlebus = busesglobal.GetItembyName(freebusName);
					Signal signal = tilesBuff.Item[tileIndex].subTiles[i].signals.items[signalEx];
					// The tile is copied out, passed by reference and stored back, so a tile
					// replaced by the build call reaches the buffer.
					TileBLO tile = tilesBuff.Item[tileIndex];
					bool built = signal.buildSourceSignaltoBus(ref tile, singlebus);
					tilesBuff.Item[tileIndex] = tile;
					if (!built)
					{
						return false;
					}
					// The summary of the first buffered tile is refreshed after each successful
					// move, not once at the end.
					Globals.TileBuf.Item[0].Summary.UpdateAllCombo();
				}
				else
				{
					clsStandardBus singlebus2 = new clsStandardBus();
					int signalEx2 = tilesBuff.Item[tileIndex].existSignal(text);
					if (signalEx2 >= 0)
					{
						singlebus2 = busesglobal.GetItembyName(freebusName);
						Signal signal2 = tilesBuff.Item[tileIndex].signals.items[signalEx2];
						TileBLO tile2 = tilesBuff.Item[tileIndex];
						bool built2 = signal2.buildSourceSignaltoBus(ref tile2, singlebus2);
						tilesBuff.Item[tileIndex] = tile2;
						if (!built2)
						{
							return false;
						}
						Globals.TileBuf.Item[0].Summary.UpdateAllCombo();
					}
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Parses and resolves names exactly as FreedupInputSignal_Single and returns the same
		/// results, but links the bus to the signal as a destination through
		/// buildLineBusToDesSignal.
		/// </summary>
		private bool FreedupOutputSignal_Single(ref TilesBLO tilesBuff, stdGlobalBuses busesglobal, string freebusName, int signalIdx)
		{
			string tileBriefName = "";
			string subTileName = "";

			if (Strings.InStr(signalOutputName[signalIdx], ".", CompareMethod.Binary) != 0)
			{
				int num = Strings.InStr(signalOutputName[signalIdx], ".", CompareMethod.Binary);
				tileBriefName = Strings.Mid(signalOutputName[signalIdx], 1, num - 1);
				string text = Strings.Mid(signalOutputName[signalIdx], num + 1);
				int tileIndex = tilesBuff.exits(tileBriefName);

				if (tileIndex < 0)
				{
					return true;
				}

				if (Strings.InStr(text, ".", CompareMethod.Binary) != 0)
				{
					SubTile subtile = new SubTile();
					clsStandardBus singlebus = new clsStandardBus();
					num = Strings.InStr(text, ".", CompareMethod.Binary);
					subTileName = Strings.Mid(text, 1, num - 1);
					text = Strings.Mid(text, num + 1);

					int i = tilesBuff.Item[tileIndex].getSubTileIndexbyName(subTileName);
					if (i < 0)
					{
						return false;
					}
					subtile = tilesBuff.Item[tileIndex].subTiles[i];

					int signalEx = tilesBuff.Item[tileIndex].existSignalinSubtile(text, subtile);
					if (signalEx < 0)
					{
						return false;
					}

					singlebus = busesglobal.GetItembyName(freebusName);
					Signal signal = tilesBuff.Item[tileIndex].subTiles[i].signals.items[signalEx];
					TileBLO tile = tilesBuff.Item[tileIndex];
					bool built = signal.buildLineBusToDesSignal(ref tile, singlebus);
					tilesBuff.Item[tileIndex] = tile;
					if (!built)
					{
						return false;
					}
					Globals.TileBuf.Item[0].Summary.UpdateAllCombo();
				}
				else
				{
					clsStandardBus singlebus2 = new clsStandardBus();
					int signalEx2 = tilesBuff.Item[tileIndex].existSignal(text);
					if (signalEx2 >= 0)
					{
						singlebus2 = busesglobal.GetItembyName(freebusName);
						Signal signal2 = tilesBuff.Item[tileIndex].signals.items[signalEx2];
						TileBLO tile2 = tilesBuff.Item[tileIndex];
						bool built2 = signal2.buildLineBusToDesSignal(ref tile2, singlebus2);
						tilesBuff.Item[tileIndex] = tile2;
						if (!built2)
						{
							return false;
						}
						Globals.TileBuf.Item[0].Summary.UpdateAllCombo();
					}
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// False only when the bus takes a unique input and has more than one: two inputs on a
		/// Unique_input bus fail, and any count on Multi_input passes.
		/// </summary>
		public bool check_bus_valid_input()
		{
			return !(bus_access == type_bus_access.Unique_input && signalInputName.Count > 1);
		}

		/// <summary>
		/// Writes level as the current state of each input signal found in Globals.TileBuf and
		/// flags that signal for update.
		/// </summary>
		public void SetAllBusInputLevel(int level)
		{
			foreach (string item in signalInputName)
			{
				// Split breaks at every dot, so only two-part names (tile.signal) and three-part
				// names (tile.subtile.signal) are used; all others are skipped.
				string[] array = item.Split('.');
				if (array.Length < 2)
				{
					continue;
				}
				TileBLO tilebyName = Globals.TileBuf.GetTilebyName(array[0]);
				if (tilebyName == null)
				{
					continue;
				}
				// When no signal matches, the state is written to this new Signal, so no tile
				// changes.
				Signal signal = new Signal();
				if (array.Length == 2)
				{
					int num = tilebyName.existSignal(array[1]);
					if (num > -1)
					{
						signal = tilebyName.signals.items[num];
					}
				}
				else
				{
					if (array.Length != 3)
					{
						continue;
					}
					List<SubTile>.Enumerator enumerator2 = tilebyName.subTiles.GetEnumerator();
					while (enumerator2.MoveNext())
					{
						SubTile current = enumerator2.Current;
						// The first subtile with that name that holds the signal wins, and the
						// loop stops there.
						if (Operators.CompareString(current.name, array[1], false) == 0)
						{
							int num2 = tilebyName.existSignalinSubtile(array[2], current);
							if (num2 > -1)
							{
								signal = current.signals.items[num2];
								break;
							}
						}
					}
					enumerator2.Dispose();
				}
				if (signal != null)
				{
					signal.currentState = level.ToString();
					signal.stateUpdateFlg = true;
				}
			}
		}

		/// <summary>
		/// Addnode casts the XML integer straight to this enum, so the order sets the values: 0 is
		/// Autosequence and 4 is None.
		/// </summary>
		public enum type_bus
		{
			Autosequence,
			Independent,
			Poweroff_sleep,
			Poweroff_deepsleep,
			None,
			Auxin,
			Pbin,
			Rsto
		}

		/// <summary>
		/// 0 is Unique_input and 1 is Multi_input in the XML; check_bus_valid_input limits
		/// Unique_input buses to one input.
		/// </summary>
		public enum type_bus_access
		{
			Unique_input,
			Multi_input
		}
	}
}
