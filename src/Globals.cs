/*
 * Shared static state and helpers for the configuration UI. It holds the working directories, the
 * current tile, the die, the tile buffer, the display and product levels, and singleton controls,
 * chief among them the CodingMatrix grid. The grid helpers write a byte into one row as a hex
 * value and single bit cells. They also colour each bit yellow or white by comparing a read value
 * with a written value under a mask. Other helpers escape text for XML, parse hex bytes and save
 * or read text files. The setSettings methods rebuild a panel from groups of combo rows and
 * options, in one column or two, using glbDisplayLevel, Instrument, TileCurrent and TileBuf.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using FtpCMI;

namespace GARVOVAN
{
public sealed class Globals
{
	/// <summary>
	/// GetByteRWTypeString and its short form map these values to mask text.
	/// SetCodingRowRWTypeByAddress casts a raw byte to this type, so nRW and any value above it
	/// fall to the default "RW" text.
	/// </summary>
	public enum RW_TYPE
	{
		RW,
		nR,
		nW,
		nRW
	}

	/// <summary>
	/// Bit types in the order of the bit setting codes (BitBLO.GetSetting): 0, 1, A, P, S, R, T.
	/// </summary>
	public enum Bittype
	{
		ReadWrite,
		Read,
		Authorized,
		Profil,
		Settings,
		Reference,
		Input
	}

	/// <summary>
	/// Instrument kinds of other versions, compared with Instrument (0 = PMU, 1 = CIPS here); no
	/// setting of this version gives these values.
	/// </summary>
	public sealed class InstrumentType
	{
		public const int FrontEnd = 2;
		public const int Network5G = 3;
	}

	public sealed class Enum_INSTRUMENT
	{
		public const int FUSION = 4;
	}

	/// <summary>
	/// Compared with GraphSignal, which is 1 when Config.xml asks for the signal graph.
	/// </summary>
	public sealed class DiagramType
	{
		public const int Signals = 1;
	}

	public static string BitnameChange;

	public static string OldTileDir;

	public static string TileDir;

	public static string ConfigDir;

	public static string CodingMatrixDir;

	public static string FtpCmiDir;

	public static string CipsScriptDir;

	public static string ScriptDir;

	public static string OldScriptDir;

	public static string DieDir;

	/// <summary>
	/// May be null. ProductLevel checks for that, and the setSettings methods pass it to
	/// Modules.Calculate_cips when they evaluate visibility expressions.
	/// </summary>
	public static TileBLO TileCurrent;

	public static TileInstanceBLO TileInstanceCurrent;

	public static Thread thScanIO;

	public static bool glb_stt_unlock = false;

	public static bool EnEventIndexChange = false;

	public static bool CtrByteChange = false;

	public static bool BeforeTrigger = true;

	public static bool PowerOn = false;

	/// <summary>
	/// Returned by the Die property, which reads this field on each call, so assigning a new DieBLO
	/// here changes what Die returns.
	/// </summary>
	public static DieBLO DieTemp = new DieBLO();

	/// <summary>
	/// Searched in list order by GetTileBLOByModuleName and passed with TileCurrent to
	/// Modules.Calculate_cips.
	/// </summary>
	public static TilesBLO TileBuf = new TilesBLO();

	public static frmMenuOptionEntry frmsubOpt = new frmMenuOptionEntry();

	public static devicegroups DeviceGroupsTemplate = new devicegroups();

	/// <summary>
	/// Grid columns used here: 1 byte name, 2 hex address, 3 to 10 the bits with bit index 7 in
	/// column 3 and index 0 in column 10, 11 the hex value, 12 group ID, 13 expansion.
	/// </summary>
	public static MyDataGridView CodingMatrix = new MyDataGridView();

	public static UCAccesscontrol AccessControl = new UCAccesscontrol();

	public static UCddBusConfig BusesConfig = new UCddBusConfig();

	public static List<string> CipsPoweron = new List<string>();

	public static List<string> CipsPoweroff = new List<string>();

	/// <summary>
	/// Compared with 1 in the first setSettings_2Col overload; option rows are laid out there only
	/// when this is 1 or glbDisplayLevel is 0.
	/// </summary>
	public static int Instrument = 0;

	public static int GraphSignal = 0;

	public static bool CipsVinSettingOK = false;

	public static AccessControlStorage ACStorage = new AccessControlStorage();

	public static ProductStorage ProductStore = new ProductStorage();

	public static TileOffStorage TileOff = new TileOffStorage();

	public static clsFTP ftpServer = new clsFTP();

	/// <summary>
	/// Backing field of ProductLevel; writing it directly skips the TileCurrent.Summary.SetLevel
	/// refresh.
	/// </summary>
	public static int _ProductLevel = 0;

	public static int ProductMaxLevel = 0;

	/// <summary>
	/// Passed to Get_Display_Level and Get_Display_Level_Option; a nonzero result means the row or
	/// option is placed on the panel.
	/// </summary>
	public static byte glbDisplayLevel = 1;
    public static clsBranches temp = new clsBranches();

	public static string gTitleFrm = "";

	public static ToolTip ToolTip1ForCtrByte = new ToolTip();

	/// <summary>
	/// The setter refreshes the current tile's summary only when the level really changes and a
	/// tile is loaded, so setting the same value again does nothing.
	/// </summary>
	public static int ProductLevel
	{
		get
		{
			int result = _ProductLevel;
			return result;
		}
		set
		{
			checked
			{
				if (value != _ProductLevel)
				{
					_ProductLevel = value;
					if (TileCurrent != null)
					{
						TileCurrent.Summary.SetLevel();
					}
				}
			}
		}
	}

	public static DieBLO Die
	{
		get
		{
			DieBLO dieTemp = DieTemp;
			return dieTemp;
		}
	}

	/// <summary>
	/// This and the next three properties look up a panel on the main form on each read instead of
	/// caching it.
	/// </summary>
	public static Panel pansetting
	{
		get
		{
			Panel plnSetting = GARVOVAN.My.MyProject.Forms.Frmmain.plnSetting;
			return plnSetting;
		}
	}

	public static Panel PanOutput
	{
		get
		{
			Panel plnOutput = GARVOVAN.My.MyProject.Forms.Frmmain.plnOutput;
			return plnOutput;
		}
	}

	public static Panel PanInput
	{
		get
		{
			Panel pnlInput = GARVOVAN.My.MyProject.Forms.Frmmain.pnlInput;
			return pnlInput;
		}
	}

	public static Panel BitMappan
	{
		get
		{
			Panel plnBitmap = GARVOVAN.My.MyProject.Forms.Frmmain.plnBitmap;
			return plnBitmap;
		}
	}

	/// <summary>
	/// Only RW gives an empty string; every value other than RW, nR or nW gives "| Mask RW".
	/// </summary>
	public static string GetByteRWTypeString(RW_TYPE v)
	{
		switch (v)
		{
		case RW_TYPE.RW:
			return "";
		case RW_TYPE.nR:
			return "| Mask Read";
		case RW_TYPE.nW:
			return "| Mask Write";
		default:
			return "| Mask RW";
		}
	}

	/// <summary>
	/// Short suffix that SetCodingRowRWTypeByAddress appends to the byte name in column 1, e.g.
	/// "(R)" for nR.
	/// </summary>
	public static string GetByteRWTypeStringShort(RW_TYPE v)
	{
		switch (v)
		{
		case RW_TYPE.RW:
			return "";
		case RW_TYPE.nR:
			return "(R)";
		case RW_TYPE.nW:
			return "(W)";
		default:
			return "(RW)";
		}
	}

	/// <summary>
	/// Writes value into the row and then checks each bit index from 0 to 7 with ConfirmBit,
	/// painting failing bit cells yellow and passing ones white. Returns false when the row is out
	/// of range or any bit fails. Volatile bits are merged into mark first, so they are never
	/// flagged.
	/// </summary>
	public static bool SetCodingRowupdate(int row, byte value, byte valuewrite, byte mark, byte @volatile)
	{
		bool result;
		checked
		{
			if (row >= CodingMatrix.RowCount)
			{
				result = false;
			}
			else
			{
				bool flag = true;
				mark |= @volatile;
				// Column 11 holds the whole byte as hex; the loop below fills the single bit cells
				// from column 10 down to column 3.
				CodingMatrix[11, row].Value = Mfunction.Hexval(value);
				int num = 0;
				do
				{
					if ((value & Mfunction.Pow2[num]) != 0)
					{
						CodingMatrix[10 - num, row].Value = 1;
					}
					else
					{
						CodingMatrix[10 - num, row].Value = 0;
					}
					// The colour reflects the comparison with valuewrite, not the bit just
					// written, so a cell showing 1 can still be yellow.
					if (!ConfirmBit(value, valuewrite, mark, num))
					{
						CodingMatrix[10 - num, row].Style.BackColor = Color.Yellow;
						flag = false;
					}
					else
					{
						CodingMatrix[10 - num, row].Style.BackColor = Color.White;
					}
					num++;
				}
				while (num <= 7);
				result = flag;
			}
		}
		return result;
	}

	/// <summary>
	/// Same check and colouring as SetCodingRowupdate, but the row's value cells are left
	/// unchanged, so the shown bits may come from an earlier write.
	/// </summary>
	public static bool CodingMatrixConfirmIACT(int row, byte value, byte valuewrite, byte mark, byte @volatile)
	{
		bool result;
		checked
		{
			if (row >= CodingMatrix.RowCount)
			{
				result = false;
			}
			else
			{
				bool flag = true;
				mark |= @volatile;
				int num = 0;
				do
				{
					if (!ConfirmBit(value, valuewrite, mark, num))
					{
						CodingMatrix[10 - num, row].Style.BackColor = Color.Yellow;
						flag = false;
					}
					else
					{
						CodingMatrix[10 - num, row].Style.BackColor = Color.White;
					}
					num++;
				}
				while (num <= 7);
				result = flag;
			}
		}
		return result;
	}

	/// <summary>
	/// Same check as CodingMatrixConfirmIACT, but with no volatile mask; only the bits set in mark
	/// are exempt.
	/// </summary>
	public static bool ConfirmAllBitsInByte(int row, byte value, byte valuewrite, byte mark)
	{
		bool result;
		checked
		{
			if (row >= CodingMatrix.RowCount)
			{
				result = false;
			}
			else
			{
				bool flag = true;
				int num = 0;
				do
				{
					if (!ConfirmBit(value, valuewrite, mark, num))
					{
						CodingMatrix[10 - num, row].Style.BackColor = Color.Yellow;
						flag = false;
					}
					else
					{
						CodingMatrix[10 - num, row].Style.BackColor = Color.White;
					}
					num++;
				}
				while (num <= 7);
				result = flag;
			}
		}
		return result;
	}

	/// <summary>
	/// Writes value into column 11 and the bit cells and resets their fore colour to black. The
	/// back colour is left as it was. Rows at or past RowCount are ignored without error.
	/// </summary>
	public static void SetCodingRow(int row, byte value)
	{
		checked
		{
			if (row < CodingMatrix.RowCount)
			{
				CodingMatrix[11, row].Value = Mfunction.Hexval(value);
				int num = 0;
				do
				{
					CodingMatrix[10 - num, row].Style.ForeColor = Color.Black;
					if ((value & Mfunction.Pow2[num]) != 0)
					{
						CodingMatrix[10 - num, row].Value = 1;
					}
					else
					{
						CodingMatrix[10 - num, row].Value = 0;
					}
					num++;
				}
				while (num <= 7);
			}
		}
	}

	/// <summary>
	/// Puts characters 1 to 8 of value into columns 3 to 10, one per cell. Strings.Mid returns an
	/// empty string past the end, so a shorter string leaves the trailing cells blank.
	/// </summary>
	public static void SetCodingRowString(int row, string value)
	{
		checked
		{
			if (row < CodingMatrix.RowCount)
			{
				int num = 0;
				do
				{
					CodingMatrix[3 + num, row].Style.ForeColor = Color.Black;
					CodingMatrix[3 + num, row].Value = Strings.Mid(value, num + 1, 1);
					num++;
				}
				while (num <= 7);
			}
		}
	}

	/// <summary>
	/// Scans rows from the top and writes Bytevalue into the first row whose column 2 parses to
	/// ByteAddress and whose columns 12 and 13 equal the group ID and expansion. If no row matches,
	/// nothing changes. Operators.AndObject does not short-circuit, so column 2 is parsed on every
	/// row visited.
	/// </summary>
	public static void SetCodingRowByAddress(int ByteAddress, byte Bytevalue, byte BytegrpID, byte Byteexpansion)
	{
		int num = checked(CodingMatrix.RowCount - 1);
		int num2 = 0;
		while (true)
		{
			int num3 = num;
			int num4 = num2;
			if (num3 < num4)
			{
				break;
			}
			int arg = num2;
			if (Conversions.ToBoolean(Operators.AndObject(Operators.AndObject(checked(Mfunction.HEX_TO_DEC(Conversions.ToString(CodingMatrix[2, num2].Value)) == ByteAddress), Operators.CompareObjectEqual(CodingMatrix[12, num2].Value, BytegrpID, false)), Operators.CompareObjectEqual(CodingMatrix[13, num2].Value, Byteexpansion, false))))
			{
				SetCodingRow(arg, Bytevalue);
				break;
			}
			checked
			{
				num2++;
			}
		}
	}

	/// <summary>
	/// Matches on address and group only, ignoring the expansion column, and stops at the first
	/// match. A non-empty name replaces column 1, e.g. "CTRL" with rwtype 1 gives "CTRL(R)". An
	/// empty name appends the suffix to the current text, so each such call adds another suffix.
	/// </summary>
	public static void SetCodingRowRWTypeByAddress(byte groupID, int ByteAddress, string ByteName, byte rwtype)
	{
		int num = checked(CodingMatrix.RowCount - 1);
		int num2 = 0;
		while (true)
		{
			int num3 = num;
			int num4 = num2;
			if (num3 < num4)
			{
				break;
			}
			if (Conversions.ToBoolean(Operators.AndObject(checked(Mfunction.HEX_TO_DEC(Conversions.ToString(CodingMatrix[2, num2].Value)) == ByteAddress), Operators.CompareObjectEqual(CodingMatrix[12, num2].Value, groupID, false))))
			{
				if (Operators.CompareString(ByteName, "", false) != 0)
				{
					CodingMatrix[1, num2].Value = ByteName + Conversions.ToString(GetByteRWTypeStringShort((RW_TYPE)rwtype));
				}
				else
				{
					CodingMatrix[1, num2].Value = Operators.ConcatenateObject(CodingMatrix[1, num2].Value, GetByteRWTypeStringShort((RW_TYPE)rwtype));
				}
				break;
			}
			checked
			{
				num2++;
			}
		}
	}

	/// <summary>
	/// A bit set in mark always passes. Otherwise the bit chosen by Mfunction.Pow2[bitindex] must
	/// be equal in NewValue and Oldvalue.
	/// </summary>
	public static bool ConfirmBit(byte NewValue, byte Oldvalue, byte mark, int bitindex)
	{
		bool result;
		if ((mark & Mfunction.Pow2[bitindex]) != 0)
		{
			result = true;
		}
		else if ((NewValue & Mfunction.Pow2[bitindex]) != (Oldvalue & Mfunction.Pow2[bitindex]))
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Any string that Mfunction.Compare does not find equal to "False" reads as true.
	/// </summary>
	public static bool GetBoolean(string s)
	{
		bool result = (!Mfunction.Compare(s, "False"));
		return result;
	}

	/// <summary>
	/// Writes the text that GetBoolean reads back as the same value.
	/// </summary>
	public static string BooleanToString(bool value)
	{
		string result;
		if (value)
		{
			result = "True";
		}
		else
		{
			result = "False";
		}
		return result;
	}

	public static string XMLHeader()
	{
		string result = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
		return result;
	}

	/// <summary>
	/// Replaces the five entity names that ConvertToStore writes with their characters, "&amp;amp;"
	/// first.
	/// </summary>
	public static string ConvertToData(string v)
	{
		string result;
		checked
		{
			v = Strings.Replace(v, "&amp;", "&", 1, -1, CompareMethod.Binary);
			v = Strings.Replace(v, "&lt;", "<", 1, -1, CompareMethod.Binary);
			v = Strings.Replace(v, "&gt;", ">", 1, -1, CompareMethod.Binary);
			v = Strings.Replace(v, "&apos;", "'", 1, -1, CompareMethod.Binary);
			result = Strings.Replace(v, "&quot;", "\"", 1, -1, CompareMethod.Binary);
		}
		return result;
	}

	/// <summary>
	/// "&amp;" is escaped first; done later, it would also rewrite the "&amp;" of the entities just
	/// added, turning "&lt;" into "&amp;amp;lt;". For example, a&lt;b becomes a&amp;lt;b. The
	/// caller's string is changed through ref.
	/// </summary>
	public static void ConvertToStore(ref string v)
	{
		checked
		{
			v = Strings.Replace(v, "&", "&amp;", 1, -1, CompareMethod.Binary);
			v = Strings.Replace(v, "<", "&lt;", 1, -1, CompareMethod.Binary);
			v = Strings.Replace(v, ">", "&gt;", 1, -1, CompareMethod.Binary);
			v = Strings.Replace(v, "'", "&apos;", 1, -1, CompareMethod.Binary);
			v = Strings.Replace(v, "\"", "&quot;", 1, -1, CompareMethod.Binary);
		}
	}

	/// <summary>
	/// Lower-cases the text, removes every "0x" and parses the rest as hex, so "0x1F" gives 31. Any
	/// parse failure gives 0, such as a value over FF like "0x100" or a non-hex character.
	/// </summary>
	public static byte Hex2Byte(string value)
	{
		byte b;
		try
		{
			value = Strings.LCase(value);
			value = Strings.Replace(value, "0x", "", 1, -1, CompareMethod.Binary);
			b = byte.Parse(value, NumberStyles.HexNumber);
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			Exception ex2 = ex;
			b = 0;
			ProjectData.ClearProjectError();
		}
		return b;
	}

	/// <summary>
	/// Same parse as Hex2Byte, but a failure returns 255, so callers can tell it apart from a valid
	/// 0x00. A real "FF" also returns 255.
	/// </summary>
	public static byte Hex2Byte_BandAdd(string value)
	{
		byte b;
		try
		{
			value = Strings.LCase(value);
			value = Strings.Replace(value, "0x", "", 1, -1, CompareMethod.Binary);
			b = byte.Parse(value, NumberStyles.HexNumber);
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			Exception ex2 = ex;
			b = 255;
			ProjectData.ClearProjectError();
		}
		return b;
	}

	/// <summary>
	/// Deletes any existing file and then writes Content followed by a line terminator. Failures in
	/// either step are swallowed, so the caller gets no sign that the file was not written.
	/// </summary>
	public static void SaveText(string path, string Content)
	{
		try
		{
			if (File.Exists(path))
			{
				File.Delete(path);
			}
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			Exception ex2 = ex;
			ProjectData.ClearProjectError();
		}
		try
		{
			StreamWriter streamWriter = File.CreateText(path);
			streamWriter.WriteLine(Content);
			streamWriter.Close();
		}
		catch (Exception ex3)
		{
			ProjectData.SetProjectError(ex3);
			Exception ex4 = ex3;
			ProjectData.ClearProjectError();
		}
	}

	/// <summary>
	/// Returns the whole file, or an empty string when the file does not exist or the read throws.
	/// </summary>
	public static string ReadText(string path)
	{
		string result = "";
		if (!File.Exists(path))
		{
			return result;
		}
		try
		{
			StreamReader streamReader = File.OpenText(path);
			result = streamReader.ReadToEnd();
			streamReader.Close();
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			Exception ex2 = ex;
			ProjectData.ClearProjectError();
		}
		return result;
	}

	/// <summary>
	/// Returns the first tile, in TileBuf order, that has a module whose name Mfunction.Compare
	/// matches; returns null if none matches.
	/// </summary>
	public static TileBLO GetTileBLOByModuleName(string temp)
	{
		int num = TileBuf.Item.Count - 1;
		TileBLO result;
		for (int i = 0; i <= num; i++)
		{
			int count = TileBuf.Item[i].modules.count;
			checked
			{
				int num2 = count - 1;
				for (int j = 0; j <= num2; j++)
				{
					if (Mfunction.Compare(temp, TileBuf.Item[i].modules.Item[j].name))
					{
						result = TileBuf.Item[i];
						return result;
					}
				}
			}
		}
		result = null;
		return result;
	}

	public static bool UpdateSignalsBuses(TilesBLO tiles, ref stdGlobalBuses stdbuses)
	{
		if (tiles != null && tiles.Item.Count > 0)
		{
			int count = tiles.Item.Count;
			checked
			{
				int num = count - 1;
				for (int i = 0; i <= num; i++)
				{
					int count2 = tiles.Item[i].signals.items.Count;
					int num2 = count2 - 1;
					for (int j = 0; j <= num2; j++)
					{
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Clears pan and lays out each group in one column. For each group it adds a bold title, then
	/// its visible combo rows, then its visible options and their sub-options. Row y is c3 + mx *
	/// spacevertical. AutoScroll is off while controls are added and is turned back on at the end.
	/// A null combo array leaves the panel empty. comboOpions needs an entry for every group.
	/// </summary>
	public static void setSettings_1Col(ref Combos[] combo, ref options[] comboOpions, ref Panel pan)
	{
		int timton = 2;
		int c3 = 3;
		int spacevertical = 30;
		int c3option = 185;
		int maxIndex = 0;
		pan.AutoScroll = false;
		Application.DoEvents();
		pan.Controls.Clear();
		if (combo == null)
		{
			return;
		}
		checked
		{
			// Starts at -1 so the first increment gives row 0; e.g. a first visible index-0 entry
			// moves mx to 0, the title goes at y 3, mx becomes 1 and the entry sits at y 33.
			int mx = -1;
			int last = combo.Length - 1;
			for (int i = 0; i <= last; i++)
			{
				// The title is added once per group and only when something in the group is shown,
				// so groups with nothing to show leave no gap.
				int titleAdded = 0;
				int size = combo[i].size;
				// size is the last index, not a count, so lx must hold size + 1 entries.
				for (int j = 0; j <= size; j++)
				{
					// Rows described as "status" are read-only whatever the display level.
					if (Operators.CompareString(combo[i].lx[j].description.ToLower(), "status", false) == 0)
					{
						combo[i].lx[j].combo.Enabled = false;
					}
					if (combo[i].lx[j].Get_Display_Level(glbDisplayLevel) != 0)
					{
						// Only index-0 entries start a new row; entries with a nonzero index take
						// the same position as the row before them.
						if (combo[i].lx[j].index == 0)
						{
							mx++;
						}
						if (titleAdded == 0)
						{
							titleAdded = 1;
							Label label = new Label();
							label.Size = new Size(c3option, 24);
							label.Text = combo[i].name;
							label.Font = new Font("arial", 10f, FontStyle.Bold);
							pan.Controls.Add(label);
							label.Location = new Point(2, c3 + mx * spacevertical);
							mx++;
						}
						pan.Controls.Add(combo[i].lx[j].label);
						pan.Controls.Add(combo[i].lx[j].combo);
						if (combo[i].lx[j].visible != null)
						{
							// A visibility expression that evaluates to 0 disables the label and
							// combo without hiding them; any other result enables them and brings
							// them to the front.
							if (Modules.Calculate_cips(combo[i].lx[j].visible, TileCurrent, TileBuf) == 0.0)
							{
								combo[i].lx[j].combo.Enabled = false;
								combo[i].lx[j].label.Enabled = false;
							}
							else
							{
								combo[i].lx[j].combo.BringToFront();
								combo[i].lx[j].label.BringToFront();
								combo[i].lx[j].combo.Enabled = true;
								combo[i].lx[j].label.Enabled = true;
							}
						}
						combo[i].lx[j].label.Location = new Point(timton, c3 + mx * spacevertical);
						MyComboBox box = combo[i].lx[j].combo;
						Point location = combo[i].lx[j].label.Location;
						// The combo sits c3option pixels right of its label and 3 pixels higher,
						// to line up with the label text.
						box.Location = new Point(location.X + c3option, location.Y - 3);
					}
				}
				int lastOption = comboOpions[i].items.Count - 1;
				for (int k = 0; k <= lastOption; k++)
				{
					Optionc option = comboOpions[i].items[k];
					if (option.Get_Display_Level_Option(glbDisplayLevel) != 0)
					{
						// If no combo row put the title, mx moves down once for the title and once
						// more below for the option itself.
						if (titleAdded == 0)
						{
							mx++;
							titleAdded = 1;
							Label label = new Label();
							label.Size = new Size(c3option, 24);
							label.Text = combo[i].name;
							label.Font = new Font("arial", 10f, FontStyle.Bold);
							pan.Controls.Add(label);
							label.Location = new Point(2, c3 + mx * spacevertical);
						}
						mx++;
						pan.Controls.Add(option.ucOptionCtr);
						option.ucOptionCtr.btnUcOptionEntry.Visible = false;
						option.ucOptionCtr.Location = new Point(0, c3 + mx * spacevertical);
						// This requires the option to have at least one value. maxIndex is
						// reset to the first value for each option.
						int maxSub = option.values.items[0].subOptions.items.Count;
						maxIndex = 0;
						int shown = 0;
						List<int> mxs = new List<int>();
						int lastValue = option.values.items.Count - 1;
						for (int v = 0; v <= lastValue; v++)
						{
							int subCount = option.values.items[v].subOptions.items.Count;
							if (subCount > 0 && maxSub < subCount)
							{
								maxSub = subCount;
								maxIndex = v;
							}
						}
						// mxs lists the values with the most sub-options. E.g. counts [1,3,3]: the
						// first loop sets maxSub 3 and maxIndex 1, and the next loop adds 2,
						// giving {1,2}. With counts [2,2], maxIndex stays 0 and value 1 is added.
						mxs.Add(maxIndex);
						if (maxSub > 1)
						{
							for (int v = 0; v <= lastValue; v++)
							{
								if (option.values.items[v].subOptions.items.Count == maxSub && !mxs.Contains(v))
								{
									maxSub = option.values.items[v].subOptions.items.Count;
									mxs.Add(v);
								}
							}
						}
						// Sub-option 0 of each value in mxs is placed; mx moves down only for the
						// first one, so all of them share one row.
						for (int v = 0; v <= lastValue; v++)
						{
							if (mxs.Contains(v))
							{
								int lastSub = option.values.items[v].subOptions.items.Count - 1;
								for (int s = 0; s <= lastSub; s++)
								{
									var subOption = option.values.items[v].subOptions.items[s];
									if (subOption.values.items.Count > 0 && s == 0)
									{
										shown++;
										subOption.ucOptionCtr.lblCaption.Text = subOption.Description;
										subOption.ucOptionCtr.cbxValues.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
										subOption.ucOptionCtr.btnUcOptionEntry.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
										subOption.ucOptionCtr.btnUcOptionEntry.Visible = false;
										pan.Controls.Add(subOption.ucOptionCtr);
										if (shown == 1)
										{
											mx++;
										}
										subOption.ucOptionCtr.Location = new Point(0, c3 + mx * spacevertical);
									}
								}
							}
						}
						// Sub-options of the other values go at the current row without moving mx,
						// so they sit over the rows placed above.
						for (int v = 0; v <= lastValue; v++)
						{
							if (!mxs.Contains(v))
							{
								int lastSub = option.values.items[v].subOptions.items.Count - 1;
								for (int s = 0; s <= lastSub; s++)
								{
									var subOption = option.values.items[v].subOptions.items[s];
									if (subOption.values.items.Count > 0)
									{
										subOption.ucOptionCtr.lblCaption.Text = subOption.Description;
										subOption.ucOptionCtr.cbxValues.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
										subOption.ucOptionCtr.btnUcOptionEntry.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
										subOption.ucOptionCtr.btnUcOptionEntry.Visible = false;
										pan.Controls.Add(subOption.ucOptionCtr);
										subOption.ucOptionCtr.Location = new Point(0, c3 + mx * spacevertical);
									}
								}
							}
						}
						// A second row is used for sub-option 1 of the values in mxs; these passes
						// place only sub-options 0 and 1 of those values.
						shown = 0;
						for (int v = 0; v <= lastValue; v++)
						{
							if (mxs.Contains(v))
							{
								int lastSub = option.values.items[v].subOptions.items.Count - 1;
								for (int s = 0; s <= lastSub; s++)
								{
									var subOption = option.values.items[v].subOptions.items[s];
									if (subOption.values.items.Count > 0 && s == 1)
									{
										shown++;
										subOption.ucOptionCtr.lblCaption.Text = subOption.Description;
										subOption.ucOptionCtr.cbxValues.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
										subOption.ucOptionCtr.btnUcOptionEntry.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
										subOption.ucOptionCtr.btnUcOptionEntry.Visible = false;
										pan.Controls.Add(subOption.ucOptionCtr);
										if (shown == 1)
										{
											mx++;
										}
										subOption.ucOptionCtr.Location = new Point(0, c3 + mx * spacevertical);
									}
								}
							}
						}
						// Pumps the message loop after each option so the panel can repaint during
						// a long layout.
						Application.DoEvents();
					}
				}
			}
		}
		Application.DoEvents();
		pan.AutoScroll = true;
	}

	/// <summary>
	/// Two-column form of setSettings_1Col. The visible index-0 rows of each group are split so the
	/// left column gets half, rounded up, at x 2. The rest go in the right column at x 2 + 430.
	/// Options follow below at full width. toppoint is the running row counter shared by the
	/// titles, rows and options.
	/// </summary>
	public static void setSettings_2Col(ref Combos[] combo, ref options[] comboOpions, ref Panel pan)
	{
		int x = 2;
		int y = 430;
		int basicpoint = 3;
		int spacevertical = 30;
		int c3option = 185;
		int maxIndex = 0;
		pan.AutoScroll = false;
		Application.DoEvents();
		pan.Controls.Clear();
		if (combo == null)
		{
			return;
		}
		checked
		{
			int column = 0;
			int toppoint = -1;
			int last = combo.Length - 1;
			for (int i = 0; i <= last; i++)
			{
				int cotpoint;
				int rowCount = 0;
				int optionCount = 0;
				int size = combo[i].size;
				for (int j = 0; j <= size; j++)
				{
					if ((combo[i].lx[j].Get_Display_Level(glbDisplayLevel) != 0) & (combo[i].lx[j].index == 0))
					{
						rowCount++;
					}
				}
				// Options are only counted, and so only laid out, for Instrument 1 or display
				// level 0.
				if (Instrument == 1 | glbDisplayLevel == 0)
				{
					int lastOption = comboOpions[i].items.Count - 1;
					for (int k = 0; k <= lastOption; k++)
					{
						if (comboOpions[i].items[k].Get_Display_Level_Option(glbDisplayLevel) != 0)
						{
							optionCount++;
						}
					}
				}
				if (rowCount > 0 | optionCount > 0)
				{
					column = 0;
					toppoint++;
					Label label = new Label();
					label.Size = new Size(c3option, 24);
					label.Text = combo[i].name;
					label.Font = new Font("arial", 10f, FontStyle.Bold);
					pan.Controls.Add(label);
					label.Location = new Point(2, basicpoint + toppoint * spacevertical);
				}
				// Half the row count, rounded up. E.g. 5 rows gives cotpoint 3, so rows 1 to 3 go
				// left and rows 4 and 5 go right; 4 rows gives 2 on each side.
				if (rowCount % 2 != 0)
				{
					cotpoint = (int)Math.Round((rowCount + 1) / 2.0);
				}
				else
				{
					cotpoint = (int)Math.Round((double)rowCount / 2.0);
				}
				int cot = 0;
				for (int j = 0; j <= size; j++)
				{
					if (Operators.CompareString(combo[i].lx[j].description.ToLower(), "status", false) == 0)
					{
						combo[i].lx[j].combo.Enabled = false;
					}
					if (combo[i].lx[j].Get_Display_Level(glbDisplayLevel) != 0)
					{
						pan.Controls.Add(combo[i].lx[j].label);
						pan.Controls.Add(combo[i].lx[j].combo);
						if (combo[i].lx[j].visible != null)
						{
							if (Modules.Calculate_cips(combo[i].lx[j].visible, TileCurrent, TileBuf) == 0.0)
							{
								combo[i].lx[j].combo.Enabled = false;
								combo[i].lx[j].label.Enabled = false;
							}
							else
							{
								combo[i].lx[j].combo.BringToFront();
								combo[i].lx[j].label.BringToFront();
								combo[i].lx[j].combo.Enabled = true;
								combo[i].lx[j].label.Enabled = true;
							}
						}
						if (combo[i].lx[j].index == 0)
						{
							cot++;
						}
						// cot is raised before placing, so the first row sits one line below the
						// group title.
						combo[i].lx[j].label.Location = new Point(x + column * y, basicpoint + (toppoint + cot) * spacevertical);
						MyComboBox box = combo[i].lx[j].combo;
						Point location = combo[i].lx[j].label.Location;
						box.Location = new Point(location.X + c3option, location.Y - 3);
						// Switches to the right column only after cotpoint rows and only when the
						// next entry starts a new row, so nonzero-index entries stay with their
						// row. The j < size test keeps lx[j + 1] in range.
						if (j < combo[i].size && combo[i].lx[j + 1].index == 0 && cotpoint == cot)
						{
							column = 1;
							cot = 0;
						}
					}
				}
				// The group's height is that of the left column, which is never shorter than the
				// right.
				toppoint += cotpoint;
				if (optionCount > 0)
				{
					int lastOption = comboOpions[i].items.Count - 1;
					for (int k = 0; k <= lastOption; k++)
					{
						Optionc option = comboOpions[i].items[k];
						if (option.Get_Display_Level_Option(glbDisplayLevel) != 0)
						{
							if (optionCount > 0)
							{
								toppoint++;
							}
							optionCount--;
							pan.Controls.Add(option.ucOptionCtr);
							option.ucOptionCtr.btnUcOptionEntry.Visible = false;
							option.ucOptionCtr.Location = new Point(0, basicpoint + toppoint * spacevertical);
							// Sub-option placement below follows the same three passes as in
							// setSettings_1Col, with toppoint in place of mx.
							int maxSub = option.values.items[0].subOptions.items.Count;
							int shown = 0;
							List<int> list = new List<int>();
							int lastValue = option.values.items.Count - 1;
							for (int v = 0; v <= lastValue; v++)
							{
								int subCount = option.values.items[v].subOptions.items.Count;
								if (subCount > 0 && maxSub < subCount)
								{
									maxSub = subCount;
									maxIndex = v;
								}
							}
							list.Add(maxIndex);
							if (maxSub > 1)
							{
								for (int v = 0; v <= lastValue; v++)
								{
									if (option.values.items[v].subOptions.items.Count == maxSub && !list.Contains(v))
									{
										maxSub = option.values.items[v].subOptions.items.Count;
										list.Add(v);
									}
								}
							}
							for (int v = 0; v <= lastValue; v++)
							{
								if (list.Contains(v))
								{
									int lastSub = option.values.items[v].subOptions.items.Count - 1;
									for (int s = 0; s <= lastSub; s++)
									{
										var subOption = option.values.items[v].subOptions.items[s];
										if (subOption.values.items.Count > 0 && s == 0)
										{
											shown++;
											subOption.ucOptionCtr.lblCaption.Text = subOption.Description;
											subOption.ucOptionCtr.cbxValues.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
											subOption.ucOptionCtr.btnUcOptionEntry.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
											subOption.ucOptionCtr.btnUcOptionEntry.Visible = false;
											pan.Controls.Add(subOption.ucOptionCtr);
											if (shown == 1)
											{
												toppoint++;
											}
											subOption.ucOptionCtr.Location = new Point(0, basicpoint + toppoint * spacevertical);
										}
									}
								}
							}
							for (int v = 0; v <= lastValue; v++)
							{
								if (!list.Contains(v))
								{
									int lastSub = option.values.items[v].subOptions.items.Count - 1;
									for (int s = 0; s <= lastSub; s++)
									{
										var subOption = option.values.items[v].subOptions.items[s];
										if (subOption.values.items.Count > 0)
										{
											subOption.ucOptionCtr.lblCaption.Text = subOption.Description;
											subOption.ucOptionCtr.cbxValues.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
											subOption.ucOptionCtr.btnUcOptionEntry.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
											subOption.ucOptionCtr.btnUcOptionEntry.Visible = false;
											pan.Controls.Add(subOption.ucOptionCtr);
											subOption.ucOptionCtr.Location = new Point(0, basicpoint + toppoint * spacevertical);
										}
									}
								}
							}
							shown = 0;
							for (int v = 0; v <= lastValue; v++)
							{
								if (list.Contains(v))
								{
									int lastSub = option.values.items[v].subOptions.items.Count - 1;
									for (int s = 0; s <= lastSub; s++)
									{
										var subOption = option.values.items[v].subOptions.items[s];
										if (subOption.values.items.Count > 0 && s == 1)
										{
											shown++;
											subOption.ucOptionCtr.lblCaption.Text = subOption.Description;
											subOption.ucOptionCtr.cbxValues.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
											subOption.ucOptionCtr.btnUcOptionEntry.Name = i + "_" + k + "_" + v + "_" + s + "_optionc";
											subOption.ucOptionCtr.btnUcOptionEntry.Visible = false;
											pan.Controls.Add(subOption.ucOptionCtr);
											if (shown == 1)
											{
												toppoint++;
											}
											subOption.ucOptionCtr.Location = new Point(0, basicpoint + toppoint * spacevertical);
										}
									}
								}
							}
							Application.DoEvents();
						}
					}
				}
			}
		}
		Application.DoEvents();
		pan.AutoScroll = true;
	}

	/// <summary>
	/// Two-column layout of combo rows only, with no options. When isInOutput is true, every entry
	/// is counted and placed whatever its display level. Otherwise only entries with displaylevel 2
	/// are used. Column split and row positions follow the other setSettings_2Col overload.
	/// </summary>
	public static void setSettings_2Col(ref Combos[] combo, ref Panel pan, bool isInOutput = true)
	{
		int basicpoint = 3;
		int spacevertical = 30;
		int x = 2;
		int y = 430;
        var c3option= 185;
		pan.AutoScroll = false;
		Application.DoEvents();
		pan.Controls.Clear();
		if (combo == null)
		{
			return;
		}
        checked
		{
			int column = 0;
			int toppoint = -1;
			int num = combo.Length - 1;
			for (int i = 0; i <= num; i++)
			{
				int rowCount = 0;
				int cotpoint;
				int size = combo[i].size;
				for (int j = 0; j <= size; j++)
				{
					// Parsed as (displaylevel == 2 & index == 0) | isInOutput, so with isInOutput
					// true, entries with a nonzero index also count toward cotpoint.
					if (combo[i].lx[j].displaylevel == 2 & combo[i].lx[j].index == 0 | isInOutput)
					{
						rowCount++;
					}
				}
				if (rowCount > 0)
				{
					column = 0;
					toppoint++;

                    Label label = new Label();
					label.Size = new Size(c3option, 24);
					label.Text = combo[i].name;
					label.Font = new Font("arial", 10f, FontStyle.Bold);
					pan.Controls.Add(label);
					label.Location = new Point(2, basicpoint + toppoint * spacevertical);
				}

                if (rowCount % 2 != 0)
				{
                    cotpoint = (int)Math.Round((rowCount + 1) / 2.0);
                }
				else
				{
                    cotpoint = (int)Math.Round((double)rowCount / 2.0);
                }
                int cot = 0;
				int size2 = combo[i].size;
				for (int j = 0; j <= size2; j++)
				{
					if (combo[i].lx[j].displaylevel == 2 | isInOutput)
					{
						pan.Controls.Add(combo[i].lx[j].label);
						pan.Controls.Add(combo[i].lx[j].combo);
						if (combo[i].lx[j].index == 0)
						{
							cot++;
						}
						combo[i].lx[j].label.Location = new Point(x + column * y, basicpoint + (toppoint + cot) * spacevertical);
						MyComboBox combo2 = combo[i].lx[j].combo;
						Point point = combo[i].lx[j].label.Location;
						int x1 = point.X + c3option;
						point = combo[i].lx[j].label.Location;
						int y1 = point.Y - 3;
						Point point1 = new Point(x1, y1);
						combo2.Location = point1;
						try
						{
							// Both sides of & are evaluated, so lx[j + 1] is read even when the
							// count test fails. An exception from that read, as on the last entry,
							// is swallowed so the layout goes on.
							if (cotpoint == cot & combo[i].lx[j + 1].index == 0)
							{
								column = 1;
								cot = 0;
							}
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							Exception ex2 = ex;
							ProjectData.ClearProjectError();
						}
					}
				}
				// Moves past the left column so the next group's title starts below it.
				toppoint += cotpoint;
			}
			Application.DoEvents();
			pan.AutoScroll = true;
		}
	}
}
}
