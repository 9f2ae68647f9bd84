/*
 * Loads a factory script from XML and runs it against the programming hardware, one named command
 * at a time. LoadFile reads a ScriptToFactory element into a list of named Basic blocks and four
 * entry blocks (Expert, FlashEnable, Factory, ResetFactory). Each of the four public *Exec methods
 * hands one entry block to Exec together with the Basic list. Exec walks that block's items in
 * order and stops at the first one ExecItem rejects; ExecItem repeats an item CountLoop times,
 * checks its Condition, and dispatches on the lowercased item name. Each command parses its
 * comma-separated Value into BRegister records or pin numbers and forwards them to the main form,
 * the USB adapter or the FT232 device, and several commands also update the shared
 * Mfunction.I2C_Address_Sel. The execitem and loop commands call back into Exec, so a block can
 * run other Basic blocks, including blocks from another script file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	/// <summary>
	/// Holds one parsed script. LoadFile or addnode must run before the *Exec methods have anything
	/// to execute, and every run reads the fields as they stand at that moment.
	/// </summary>
	public class ExecProgram
	{
		/// <summary>
		/// Named sub-blocks from the Basic element. These are never run directly; they serve as the
		/// lookup table for the execitem and loop commands.
		/// </summary>
		public List<ExecItems> BasicItem;
		/// <summary>
		/// The four entry blocks below are each run by the matching *Exec method, always with
		/// BasicItem as the lookup list.
		/// </summary>
		public ExecItems Expert;
		public ExecItems FlashEnable;
		public ExecItems Factory;
		public ExecItems ResetFactory;
		/// <summary>
		/// Number of Factory passes made by FactoryExec; addnode sets it to 1 when the script has
		/// no Loop element.
		/// </summary>
		public int CountLoop;

		public ExecProgram()
		{
			BasicItem = new List<ExecItems>();
			Expert = new ExecItems();
			FlashEnable = new ExecItems();
			Factory = new ExecItems();
			ResetFactory = new ExecItems();
		}

		/// <summary>
		/// Returns false only when the file is missing. Only the first ScriptToFactory element is
		/// read. Every block starts empty, so nothing carries over from an earlier load.
		/// </summary>
		public bool LoadFile(string path)
		{
			BasicItem = new List<ExecItems>();
			Expert = new ExecItems();
			FlashEnable = new ExecItems();
			Factory = new ExecItems();
			ResetFactory = new ExecItems();
			if (!System.IO.File.Exists(path)) {
				return false;
			}
			XmlDocument Oxml = new XmlDocument();
			// Any read or parse error is swallowed here. The empty document then matches no
			// ScriptToFactory element, so the blocks stay empty and the method still returns true.
			try {
				string content = "";
				content = moduns.GetFileContent(path);
				Oxml.LoadXml(content);
			}
			catch (Exception ex) {
			}

			// The tag is matched anywhere in the document, not only at the root.
			XmlNodeList Onodelist = Oxml.GetElementsByTagName("ScriptToFactory");
			if (Onodelist != null)
			{
				foreach(XmlNode child in Onodelist)
				{
				  this.addnode(child);
				  break;
				}
			}
			return true;
		}

		/// <summary>
		/// Replaces the block list. Loop defaults to 1 when absent. The entry blocks are added to,
		/// not replaced; LoadFile empties them first.
		/// </summary>
		public void addnode(XmlNode nodeb)
		{
			BasicItem = new List<ExecItems>();
			// Only a direct child named Loop is read; the same variable is reused below for each
			// section lookup.
			XmlNode xmlcount = nodeb.SelectSingleNode("./Loop");
			if (xmlcount != null)
			{
				// Conversions.ToInteger converts the text, so text it cannot convert throws here,
				// and LoadFile does not catch that.
				CountLoop = Conversions.ToInteger(xmlcount.InnerText);
			}
			else
			{
				this.CountLoop = 1;
			}
			xmlcount = nodeb.SelectSingleNode("./Basic");
			if (xmlcount != null)
			{
				// Each ExecItem child of Basic becomes its own block, so a Basic section with
				// three ExecItem children yields three entries in BasicItem, in document order.
				XmlNodeList basicsonde = xmlcount.SelectNodes("./ExecItem");
				foreach(XmlNode node in basicsonde)
				{
					ExecItems item = new ExecItems();
					item.addnodeInlist(node);
					BasicItem.Add(item);
				}
			}
			xmlcount = nodeb.SelectSingleNode("./Expert");
			if (xmlcount != null)
			{
				// Entry sections are appended to the existing block and not rebuilt, which is why
				// LoadFile must reset them before calling this method.
				this.Expert.addnodeInlist(xmlcount);
			}
			xmlcount = nodeb.SelectSingleNode("./FlashEnable");
			if (xmlcount != null)
			{
				this.FlashEnable.addnodeInlist(xmlcount);
			}
			xmlcount = nodeb.SelectSingleNode("./Factory");
			if (xmlcount != null)
			{
				this.Factory.addnodeInlist(xmlcount);
			}
			xmlcount = nodeb.SelectSingleNode("./ResetFactory");
			if (xmlcount != null)
			{
				this.ResetFactory.addnodeInlist(xmlcount);
			}
		}

		/// <summary>
		/// Exec's success flag is dropped by these wrappers; a failure surfaces only through the
		/// status line that Exec posts.
		/// </summary>
		public void ExpertExec()
		{
			Exec(Expert, BasicItem);
		}

		public void FlashEnableExec()
		{
			Exec(FlashEnable, BasicItem);
		}

		/// <summary>
		/// Runs the Factory block CountLoop times and offers the operator a dialog that can stop
		/// the run between passes.
		/// </summary>
		public void FactoryExec()
		{
			bool stop = false;
			// The dialog runs on its own thread so the passes keep going while it is open.
			// Pressing OK sets the captured flag, which the loop reads only after a pass has
			// finished.
			System.Threading.Thread oinfo = new System.Threading.Thread(delegate()
			{
				if (MessageBox.Show("Click OK to stop immediately!", "Note", MessageBoxButtons.OK) == DialogResult.OK) {
					stop = true;
				}
			});
			// For a single pass the dialog is never shown, because there is nothing to stop
			// between passes.
			if (CountLoop > 1) {
				oinfo.Start ();
			}
			// Passes run for i = 0 up to CountLoop - 1; with CountLoop = 3, cici = 2 and the block
			// runs three times, while CountLoop of 0 or less runs it zero times.
			int cici = checked(CountLoop - 1);
			int i = 0;
			while (i <= cici)
			{
				// The result of Exec is not checked, so a pass that fails still leads to the next
				// pass; only the stop flag ends the loop early.
				Exec(Factory, BasicItem);
				if (stop) {
					oinfo.Abort();
					return;
				} 
				i = checked(i + 1);
			}
			oinfo.Abort ();
		}

		public void ResetFactoryExec()
		{
			Exec(ResetFactory, BasicItem);
		}

		/// <summary>
		/// Runs every item of value in order and returns false at the first item ExecItem rejects.
		/// The items list is passed on so execitem and loop can find named blocks.
		/// </summary>
		bool Exec(ExecItems value, List<ExecItems> items)
		{
			// With no items, ci is -1, the loop body never runs, and the result is true.
			int ci = checked(value.items.Count - 1);
			int i = 0;
			while (i <= ci)
			{
				if (!ExecItem(value.items[i], items)) {
					// Commands that stop on purpose (break, a No answer in message, a failed
					// confirmwriting) also reach this line, so they too are reported as invalid.
					GARVOVAN.My.MyProject.Forms.Frmmain.UpdateStatus(value.items[i].Name + "(" + value.items[i].Value + ") is invalid");
					return false;
				}
				i = checked(i + 1);
			}
			return true;
		}

		/// <summary>
		/// Runs one script item and returns false to stop the enclosing block. Unknown names match
		/// no case, do nothing and count as success.
		/// </summary>
		bool ExecItem(ExecItem item, List<ExecItems> items)
		{
			// The item repeats CountLoop times, but any return inside the switch ends all
			// remaining repetitions. This means the toggle, pulse, iodelayus and loop commands run
			// once whatever CountLoop says.
			int loopcount = checked(item.CountLoop - 1);
			int k = 0;
			while (k <= loopcount)
			{
				// The condition is evaluated again on each repetition; a zero result skips the
				// command for that pass without failing the item.
				if (Modules.Calculate_cips_Varial(item.Condition) != 0) {
					// Names are lowercased but not trimmed, so surrounding spaces in a name stop
					// it from matching any case.
					switch (Strings.LCase(item.Name)) {
						// Value is address,value,delay triples; the record count is len/3 - 1
						// rounded, so six tokens give two records and a seventh, trailing token is
						// ignored.
						case "writedelay":
							string[] strwrtdly = item.Value.Split(',');
							List<BRegister> oitemsWrtdley = new List<BRegister>();
							int Iii1 = checked((int)Math.Round(strwrtdly.Length / (double)3 - 1));
							int ii = 0;
							while (ii <= Iii1)
							{
								BRegister bregister = new BRegister(0, 0, 0);
								bregister.Address = Globals.Hex2Byte(strwrtdly[checked(3 * ii)]);
								bregister.Value = Globals.Hex2Byte(strwrtdly[checked(3 * ii + 1)]);
								// The delay is multiplied by 10 and taken modulo 256 before
								// rounding: "2.5" gives Mark 25, and "30" gives 300 % 256 = 44.
								bregister.Mark = checked((byte)Math.Round(Conversion.Val(strwrtdly[checked(3 * ii + 2)]) * 10 % 256));
								oitemsWrtdley.Add(bregister);
								ii = checked(ii + 1);
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.WriteDelay(oitemsWrtdley);
							break;
						// Same as writedelay but with an I2C address first in each group, so the
						// tokens come in fours: i2c,address,value,delay.
						case "writedelayex":
							string[] strwrtdlyex = item.Value.Split(',');
							List<BRegister> oitemsWrtdlyex = new List<BRegister>();
							int Iii1x = checked((int)Math.Round(strwrtdlyex.Length / (double)4 - 1));
							int iix = 0;
							while (iix <= Iii1x)
							{
								BRegister bregister = new BRegister(0, 0, 0);
								// The selected I2C address is overwritten for each record, so
								// after the loop it holds the address of the last group.
								Mfunction.I2C_Address_Sel = Globals.Hex2Byte(strwrtdlyex[checked(4 * iix)]);
								bregister.I2CAdr = Globals.Hex2Byte(strwrtdlyex[checked(4 * iix)]);
								bregister.Address = Globals.Hex2Byte(strwrtdlyex[checked(4 * iix + 1)]);
								bregister.Value = Globals.Hex2Byte(strwrtdlyex[checked(4 * iix + 2)]);
								bregister.Mark = checked((byte)Math.Round(Conversion.Val(strwrtdlyex[checked(4 * iix + 3)]) * 10 % 256L));
								oitemsWrtdlyex.Add(bregister);
								iix = checked(iix + 1);
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.WriteDelayEx(oitemsWrtdlyex);
							break;
						// Triples like writedelay, but the delay is not multiplied by 10, so "30"
						// gives Mark 30 and "300" gives 44.
						case "writedelayus":
							string[] strwrtdlyus = item.Value.Split(',');
							List<BRegister> oitemsWrtdleyus = new List<BRegister>();
							int Iii1u = checked((int)Math.Round(strwrtdlyus.Length / (double)3 - 1));
							int iiu = 0;
							while (iiu <= Iii1u)
							{
								BRegister bregister = new BRegister(0, 0, 0);
								bregister.Address = Globals.Hex2Byte(strwrtdlyus[checked(3 * iiu)]);
								bregister.Value = Globals.Hex2Byte(strwrtdlyus[checked(3 * iiu + 1)]);
								bregister.Mark = checked((byte)Math.Round(Conversion.Val(strwrtdlyus[checked(3 * iiu + 2)]) % 256d));
								oitemsWrtdleyus.Add(bregister);
								iiu = checked(iiu + 1);
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.WriteDelayus(oitemsWrtdleyus);
							break;
						case "writedelayusex":
							string[] strwrtdlyusex = item.Value.Split(',');
							List<BRegister> oitemsWrtdlyusex = new List<BRegister>();
							int Iii1ux = checked((int)Math.Round(strwrtdlyusex.Length / (double)4 - 1));
							int iiux = 0;
							while (iiux <= Iii1ux)
							{
								BRegister bregister = new BRegister(0, 0, 0);
								Mfunction.I2C_Address_Sel = Globals.Hex2Byte(strwrtdlyusex[checked(4 * iiux)]);
								bregister.I2CAdr = Globals.Hex2Byte(strwrtdlyusex[checked(4 * iiux)]);
								bregister.Address = Globals.Hex2Byte(strwrtdlyusex[checked(4 * iiux + 1)]);
								bregister.Value = Globals.Hex2Byte(strwrtdlyusex[checked(4 * iiux + 2)]);
								// As in writedelayus, the delay here is used unscaled, modulo 256.
								bregister.Mark = checked((byte)Math.Round(Conversion.Val(strwrtdlyusex[checked(4 * iiux + 3)]) % 256d));
								oitemsWrtdlyusex.Add(bregister);
								iiux = checked(iiux + 1);
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.WriteDelayUsEx(oitemsWrtdlyusex);
							break;
						// Groups of four: address, value, delay (scaled by 10 as in writedelay),
						// and a group id.
						case "writedelayid":
							string[] strwrtdlyid = item.Value.Split(',');
							List<BRegister> oitemsWrtdlyid = new List<BRegister>();
							int Iii1id = checked((int)Math.Round(strwrtdlyid.Length / (double)4 - 1));
							int iiid = 0;
							while (iiid <= Iii1id)
							{
								BRegister bregister = new BRegister(0, 0, 0);
								bregister.Address = Globals.Hex2Byte(strwrtdlyid[checked(4 * iiid)]);
								bregister.Value = Globals.Hex2Byte(strwrtdlyid[checked(4 * iiid + 1)]);
								bregister.Mark = checked((byte)Math.Round(Conversion.Val(strwrtdlyid[checked(4 * iiid + 2)]) * 10 % 256));
								// The group id is converted with Conversions.ToByte rather than
								// Hex2Byte, so it is read as a decimal number.
								bregister.GroupID = Conversions.ToByte(strwrtdlyid[checked(4 * iiid + 3)]);
								oitemsWrtdlyid.Add(bregister);
								iiid = checked(iiid + 1);
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.WriteDelayid(oitemsWrtdlyid);
							break;
						// Groups of four in the order address, mark, value, group id; unlike the
						// delay commands, the second token here is the mark.
						case "writemarkid":
							string[] strwrtmid = item.Value.Split(',');
							List<BRegister> oitemswrtmid = new List<BRegister>();
							int Iii1mid = checked((int)Math.Round(strwrtmid.Length / (double)4 - 1));
							int iimid = 0;
							while (iimid <= Iii1mid)
							{
								BRegister bregister = new BRegister(0, 0, 0);
								bregister.Address = Globals.Hex2Byte(strwrtmid[checked(4 * iimid)]);
								bregister.Mark = Globals.Hex2Byte(strwrtmid[checked(4 * iimid + 1)]);
								bregister.Value = Globals.Hex2Byte(strwrtmid[checked(4 * iimid + 2)]);
								bregister.GroupID = Conversions.ToByte(strwrtmid[checked(4 * iimid + 3)]);
								oitemswrtmid.Add(bregister);
								iimid = checked(iimid + 1);
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.WriteMarkID(oitemswrtmid, false);
							break;
						// Exactly four tokens (i2c, address, mark, value) form a single record;
						// any further tokens are ignored.
						case "writebitex":
							string[] strwritebex = item.Value.Split(',');
							List<BRegister> olistwritebex = new List<BRegister>();
							byte i2cbitex = Globals.Hex2Byte(strwritebex[0]);
							BRegister bitrecord = new BRegister(0, 0, 0);
							bitrecord.Address = Globals.Hex2Byte(strwritebex[1]);
							bitrecord.Mark = Globals.Hex2Byte(strwritebex[2]);
							bitrecord.Value = Globals.Hex2Byte(strwritebex[3]);
							olistwritebex.Add(bitrecord);
							GARVOVAN.My.MyProject.Forms.Frmmain.WriteBitEX(i2cbitex, olistwritebex, false);
							// The selected I2C address is updated only after the write call has
							// returned.
							Mfunction.I2C_Address_Sel = i2cbitex;
							break;
						// Value is i2c,address with an optional third token that is evaluated as
						// an expression; a result above zero turns on the noise flag for the read.
						case "readbyteex":
							string[] stredbex = item.Value.Split(',');
							List<BRegister> olistebex = new List<BRegister>();
							byte i2creadex = Globals.Hex2Byte(stredbex[0]);
							BRegister readrecord = new BRegister(0, 0, 0);
							bool isNoise = false;
							readrecord.Address = Globals.Hex2Byte(stredbex[1]);
							olistebex.Add(readrecord);
							if (stredbex.Length > 2) {
								double tempD = Modules.Calculate_cips_Varial(stredbex[2]);
								if (tempD > 0) { isNoise = true; } else { isNoise = false; }
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.ReadByteEx(i2creadex, olistebex, isNoise);
							Mfunction.I2C_Address_Sel = i2creadex;
							break;
						// Groups of four in the order address, mark, value and decimal group id,
						// all sent in one WriteBitID call.
						case "writebitid":
							string[] strwribid = item.Value.Split(',');
							List<BRegister> olistwribid = new List<BRegister>();
							int Iii1bid = checked((int)Math.Round(strwribid.Length / (double)4 - 1));
							int iibid = 0;
							while (iibid <= Iii1bid)
							{
								BRegister GRrecord = new BRegister(0, 0, 0);
								GRrecord.Address = Globals.Hex2Byte(strwribid[checked(4 * iibid)]);
								GRrecord.Mark = Globals.Hex2Byte(strwribid[checked(4 * iibid + 1)]);
								GRrecord.Value = Globals.Hex2Byte(strwribid[checked(4 * iibid + 2)]);
								GRrecord.GroupID = Conversions.ToByte(strwribid[checked(4 * iibid + 3)]);
								olistwribid.Add(GRrecord);
								iibid = checked(iibid + 1);
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.WriteBitID(olistwribid, false);
							break;
						// The first token is the I2C address and the rest come in triples; only
						// the first two tokens of each triple (address, value) are read. For
						// example, seven tokens give (7 - 1)/3 - 1 = 1, so two records.
						case "writeex":
							string[] strwrite = item.Value.Split(',');
							List<BRegister> olist = new List<BRegister>();
							byte i2c = Globals.Hex2Byte(strwrite[0]);
							int Iii1w = checked((int)Math.Round((strwrite.Length - 1) / (double)3 - 1));
							int iiw = 0;
							while (iiw <= Iii1w)
							{
								BRegister GRrecord = new BRegister(0, 0, 0);
								GRrecord.Address = Globals.Hex2Byte(strwrite[checked(3 * iiw + 1)]);								
								// A value token that names a script variable takes that variable's
								// value, rounded and converted to a byte with a checked cast; any
								// other token is parsed as hex.
								if (Varies.Existed(strwrite[checked(3 * iiw + 2)]) >= 0)
								{
									GRrecord.Value = checked((byte)Math.Round(Varies.GetValueByName(strwrite[checked(3 * iiw + 2)])));
								}
								else
								{
									GRrecord.Value = Globals.Hex2Byte(strwrite[checked(3 * iiw + 2)]);
								}
								olist.Add(GRrecord);
								iiw = checked(iiw + 1);
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.WriteEx(i2c, olist, false);
							Mfunction.I2C_Address_Sel = i2c;
							break;
						// The first token is the I2C address and every following token is a
						// register address; only the addresses are filled into the records.
						case "guiwritebytes":
							string[] strgui = item.Value.Split(',');
							List<BRegister> olistgui = new List<BRegister>();
							byte i2cgui = Globals.Hex2Byte(strgui[0]);
							int value_guiwrt = checked(strgui.Length - 1);
							for (int ic = 1; ic <= value_guiwrt; ic++) {
								BRegister GRrecord = new BRegister(0, 0, 0);
								GRrecord.Address = Globals.Hex2Byte(strgui[ic]);
								olistgui.Add(GRrecord);
							}
							GARVOVAN.My.MyProject.Forms.Frmmain.GuiWriteBytes(i2cgui, olistgui);
							break;
						case "writecoding": 
							GARVOVAN.My.MyProject.Forms.Frmmain.Write();
							break;
						// An empty Value falls back to the form's default filter write. Otherwise
						// the first token is the group address, followed by register tokens that
						// may carry a mark.
						case "writefiltercoding": 
							if (Operators.CompareString(item.Value, "", false) != 0)
							{
								string[] strfilter = item.Value.Split(',');
								List<BRegister> olistfilter = new List<BRegister>();
								byte i2cGroup = Globals.Hex2Byte(strfilter[0]);
								int value_filter = checked(strfilter.Length - 1);
								for (int ic = 1; ic <= value_filter; ic++) {
									BRegister GRrecord = new BRegister(0, 0, 0);
									// A bracketed token is read by position: Strings.Mid is
									// 1-based, so characters 1-4 are the address and characters
									// 6-9, just past the bracket, are the mark.
									if (strfilter[ic].Contains("[")) {
										GRrecord.Address = Globals.Hex2Byte(Strings.Mid(strfilter[ic], 1, 4));
										GRrecord.Mark = Globals.Hex2Byte(Strings.Mid(strfilter[ic], 6, 4));
									} else {
										// A token without a bracket gets mark 255 and is used
										// whole as the address.
										GRrecord.Mark = 255;
										GRrecord.Address = Globals.Hex2Byte(strfilter[ic]);
									}
									
									olistfilter.Add(GRrecord);
								}
								GARVOVAN.My.MyProject.Forms.Frmmain.WriteFilter_Program(i2cGroup, olistfilter);
							} else {
								GARVOVAN.My.MyProject.Forms.Frmmain.WriteFilter();
							}
							break;
						case "readback": 
							GARVOVAN.My.MyProject.Forms.Frmmain.Readback();
							break;
						case "codingverifyiact": 
							GARVOVAN.My.MyProject.Forms.Frmmain.Confirm(false);
							break;
						// The first token is the group; its confirmation report is appended to
						// Temp\ConfirmAllBits.txt under the application folder, and an empty
						// report writes nothing.
						case "codingverifyallbits": 
							string[] strexbtall = item.Value.Split(',');
							List<BRegister> listbtall = new List<BRegister>();
							byte stradall = Globals.Hex2Byte(strexbtall[0]);
							string currconfirmbtall = Usbs.GroupIDConfirmAllBit(stradall);
							string stratQResultall = Application.StartupPath + "\\Temp\\ConfirmAllBits.txt";
							if (Operators.CompareString(currconfirmbtall, "", false) != 0)
							{
								// The header row is written only when the file is first created;
								// each later report is placed on a new line below it.
								if (!File.Exists(stratQResultall)) {
									File.Create(stratQResultall).Dispose();
									My.MyProject.Computer.FileSystem.WriteAllText(stratQResultall, "Num   GroupID   Exp   RegAddr   IC_Value   IACT_Value", true);
								}
								My.MyProject.Computer.FileSystem.WriteAllText(stratQResultall, "\r\n", true);
								My.MyProject.Computer.FileSystem.WriteAllText(stratQResultall, currconfirmbtall, true);
							}
							break;
						// Same flow as codingverifyallbits, using the except-trim check and its
						// own report file.
						case "codingverifyallbitsntrim": 
							string[] strexbtallNT = item.Value.Split(',');
							List<BRegister> listbtallNoTrim = new List<BRegister>();
							byte stradallNT = Globals.Hex2Byte(strexbtallNT[0]);
							string currconfirmbtallNT = Usbs.GroupIDConfirmAllBitExceptTrim(stradallNT);
							string stratQResultallNT = Application.StartupPath + "\\Temp\\ConfirmAllBitsNoTrim.txt";
							if (Operators.CompareString(currconfirmbtallNT, "", false) != 0)
							{
								if (!File.Exists(stratQResultallNT)) {
									File.Create(stratQResultallNT).Dispose();
									My.MyProject.Computer.FileSystem.WriteAllText(stratQResultallNT, "Num   GroupID   Exp   RegAddr   IC_Value   IACT_Value", true);
								}
								My.MyProject.Computer.FileSystem.WriteAllText(stratQResultallNT, "\r\n", true);
								My.MyProject.Computer.FileSystem.WriteAllText(stratQResultallNT, currconfirmbtallNT, true);
							}
							break;
						case "codingverifycmi": 
							GARVOVAN.My.MyProject.Forms.Frmmain.Confirm(true);
							break;
						// Value has up to two ';'-separated sections, each written as
						// i2c,address,address…; every address is recorded together with its
						// section's I2C address.
						case "confirmwriting": 
							string[] strspC = item.Value.Split(';');
							string[] strScri = strspC[0].Split(',');
							string[] strSecblk;
							List<BRegister> listconfirm = new List<BRegister>();
							// The first section may be empty, which leaves only the second
							// section's addresses to confirm.
							if (Operators.CompareString(strspC[0], "", false) != 0) {
								strScri = strspC[0].Split(',');
								byte scri_i2c = Globals.Hex2Byte(strScri[0]);
								int value_length = checked(strScri.Length - 1);
								for (int ic = 1; ic <= value_length; ic++) {
									BRegister GRrecord = new BRegister(0, 0, 0);
									GRrecord.I2CAdr = scri_i2c;
									GRrecord.Address = Globals.Hex2Byte(strScri[ic]);
									listconfirm.Add(GRrecord);
								}
							}
							// A second section is read only when there are exactly two sections;
							// any further sections are ignored.
							if (strspC.Length == 2) {
								strSecblk = strspC[1].Split(',');
								byte scri_i2c = Globals.Hex2Byte(strSecblk[0]);
								int value_length = checked(strSecblk.Length - 1);
								for (int ic = 1; ic <= value_length; ic++) {
									BRegister GRrecord = new BRegister(0, 0, 0);
									GRrecord.I2CAdr = scri_i2c;
									GRrecord.Address = Globals.Hex2Byte(strSecblk[ic]);
									listconfirm.Add(GRrecord);
								}
							} 
							// A failed confirmation stops the enclosing block.
							if (!GARVOVAN.My.MyProject.Forms.Frmmain.ConfirmWriting(listconfirm)) {
								return false;
							}
							break;
						// Stops the enclosing block on purpose; Exec still posts its invalid-item
						// status for it.
						case "break": 
							return false;
						case "aa83_codingverifycmi": 
							GARVOVAN.My.MyProject.Forms.Frmmain.AA83_Confirm();
							break;
						// Each token is one register address, read back one at a time in order.
						case "readbackbyte": 
							string[] arbyte = item.Value.Split(',');
							int arbytelength = checked(arbyte.Length - 1);
							int ar = 0;
							while (ar <= arbytelength)
							{
								Usbs.ReadbackByte(Globals.Hex2Byte(arbyte[ar]));
								ar = checked(ar + 1);
							}
							break;
						// "file.block" runs a block from another script file; a plain name runs
						// blocks from the current Basic list.
						case "execitem": 
							if (item.Value.Contains(".")) {
								// A value with more than one dot splits into more than two parts;
								// nothing runs then, and the not-found message below is shown.
								string[] str_single = Strings.Split(item.Value, ".");
								bool isnoExec = false;
								if (str_single.Length == 2) {
									ExecProgram execprogram = new ExecProgram();
									// The script file is looked up in the scripts folder with .xml
									// appended, and loaded into a separate ExecProgram so this
									// instance's blocks stay as they are.
									string oexecstr = FEGlobal.ScriptPath() + "\\" + str_single[0] + ".xml";
									if (System.IO.File.Exists(oexecstr)) {
										execprogram.LoadFile(oexecstr);
										int countitems = checked(execprogram.BasicItem.Count - 1);
										// Every block whose name matches is run, not only the
										// first; the first one that fails stops this item.
										for (int i = 0; i <= countitems; i++) {
											if (Mfunction.Compare(execprogram.BasicItem[i].Name, str_single[1])) {
												if (!Exec(execprogram.BasicItem[i], execprogram.BasicItem)) {
													return false;
												} else {
													isnoExec = true; 
												}
											}
										}
									}
								}
								// The flag stays false when the file is missing or no block
								// matched, so either case is reported as not found.
								if (!isnoExec) {
									GARVOVAN.My.MyProject.Forms.Frmmain.UpdateStatus(item.Value + " doesn't exist in Basic");
									return false;
								}
							} else {
								// With the plain form, names are compared after trimall and
								// lowercasing. All matching blocks run, and finding no match is
								// not an error.
								int iicount2 = checked(items.Count - 1);
								for (int ii2 = 0; ii2 <= iicount2; ii2++)
								{
									if (Operators.CompareString(Strings.LCase(Mfunction.trimall(items[ii2].Name)), Strings.LCase(Mfunction.trimall(item.Value)), false) == 0)
									{
										if (!Exec(items[ii2], items))
											return false;
									}
								}
							}
							break;
						// Value is a number of milliseconds, read with Conversion.Val so text that
						// is not a number gives 0; any exception from the delay is swallowed.
						case "delay": 
							try {
								script_modul.delayms(checked((int)Math.Round(Conversion.Val(item.Value))));
							} catch (Exception ex) {								
							}						
							break;
						case "writecontrol": 
							string[] str_writeC = Strings.Split(item.Value, ",");
							// Tokens are parsed as decimal with byte.Parse, so a hex token or one
							// above 255 throws out of this method.
							byte[] byt_writeC = Array.ConvertAll(str_writeC, str => byte.Parse(str));
							Usbs.Usb.WriteControl(byt_writeC);
							break;
						case "ac5toggleus": 
							string[] strwrtac5tgyus;
							int[] intac5 = new int[]{0, 0, 0}; 
							try
							{
								strwrtac5tgyus = item.Value.Split(',');
								intac5 = Array.ConvertAll(strwrtac5tgyus, (string str) => int.Parse(str));
								// The device result is returned directly, which ends this item and
								// decides whether the block continues; any parse error returns
								// false instead.
								return Mfunction.FT232DEVICE.ACBUSToggleDelay(intac5, 5);
							}
							catch (Exception)
							{
								return false;
							}
						case "ac6toggleus": 
							string[] strwrtac6tgyus;
							int[] intac6 = new int[]{0, 0, 0};
							try
							{
								strwrtac6tgyus = item.Value.Split(',');
								intac6 = Array.ConvertAll(strwrtac6tgyus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ACBUSToggleDelay(intac6, 6);
							}
							catch (Exception)
							{
								return false;
							}
						case "ac7toggleus": 
							string[] strwrtac7tgyus;
							int[] intac7 = new int[]{0, 0, 0};
							try
							{
								strwrtac7tgyus = item.Value.Split(',');
								intac7 = Array.ConvertAll(strwrtac7tgyus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ACBUSToggleDelay(intac7, 7);
							}
							catch (Exception)
							{
								return false;
							}
						case "ad7toggleus": 
							string[] strwrtad7tgyus;
							int[] intad7 = new int[]{0, 0, 0};
							try
							{
								strwrtad7tgyus = item.Value.Split(',');
								intad7 = Array.ConvertAll(strwrtad7tgyus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ADBUSToggleDelay(intad7, 7);
							}
							catch (Exception)
							{
								return false;
							}
						case "ad6toggleus": 
							string[] strwrtad6tgyus;
							int[] intad6 = new int[]{0, 0, 0};
							try
							{
								strwrtad6tgyus = item.Value.Split(',');
								intad6 = Array.ConvertAll(strwrtad6tgyus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ADBUSToggleDelay(intad6, 6);
							}
							catch (Exception)
							{
								return false;
							}
						case "ad5toggleus": 
							string[] strwrtad5tgyus;
							int[] intad5 = new int[]{0, 0, 0};
							try
							{
								strwrtad5tgyus = item.Value.Split(',');
								intad5 = Array.ConvertAll(strwrtad5tgyus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ADBUSToggleDelay(intad5, 5);
							}
							catch (Exception)
							{
								return false;
							}
						case "ad4toggleus": 
							string[] strwrtad4tgyus;
							int[] intad4 = new int[]{0, 0, 0};
							try
							{
								strwrtad4tgyus = item.Value.Split(',');
								intad4 = Array.ConvertAll(strwrtad4tgyus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ADBUSToggleDelay(intad4, 4);
							}
							catch (Exception)
							{
								return false;
							}
						case "ad7pulseus": 
							string[] strwrtad7pusus;
							int[] intad7p = new int[]{0, 0, 0};
							try
							{
								strwrtad7pusus = item.Value.Split(',');
								intad7p = Array.ConvertAll(strwrtad7pusus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ADBUSPulseDelay(intad7p, 7);
							}
							catch (Exception)
							{
								return false;
							}
						case "ad6pulseus": 
							string[] strwrtad6pusus;
							int[] intad6p = new int[]{0, 0, 0};
							try
							{
								strwrtad6pusus = item.Value.Split(',');
								intad6p = Array.ConvertAll(strwrtad6pusus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ADBUSPulseDelay(intad6p, 6);
							}
							catch (Exception)
							{
								return false;
							}
						case "ad5pulseus": 
							string[] strwrtad5pusus;
							int[] intad5p = new int[]{0, 0, 0};
							try
							{
								strwrtad5pusus = item.Value.Split(',');
								intad5p = Array.ConvertAll(strwrtad5pusus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ADBUSPulseDelay(intad5p, 5);
							}
							catch (Exception)
							{
								return false;
							}
						case "ad4pulseus": 
							string[] strwrtad4pusus;
							int[] intad4p = new int[]{0, 0, 0};
							try
							{
								strwrtad4pusus = item.Value.Split(',');
								intad4p = Array.ConvertAll(strwrtad4pusus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ADBUSPulseDelay(intad4p, 4);
							}
							catch (Exception)
							{
								return false;
							}
						case "ac5pulseus": 
							string[] strwrtac5pusus;
							int[] intac5p = new int[]{0, 0, 0};
							try
							{
								strwrtac5pusus = item.Value.Split(',');
								intac5p = Array.ConvertAll(strwrtac5pusus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ACBUSPulseDelay(intac5p, 5);
							}
							catch (Exception)
							{
								return false;
							}
						case "ac6pulseus": 
							string[] strwrtac6pusus;
							int[] intac6p = new int[]{0, 0, 0};
							try
							{
								strwrtac6pusus = item.Value.Split(',');
								intac6p = Array.ConvertAll(strwrtac6pusus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ACBUSPulseDelay(intac6p, 6);
							}
							catch (Exception)
							{
								return false;
							}
						case "ac7pulseus": 
							string[] strwrtac7pusus;
							int[] intac7p = new int[]{0, 0, 0};
							try
							{
								strwrtac7pusus = item.Value.Split(',');
								intac7p = Array.ConvertAll(strwrtac7pusus, (string str) => int.Parse(str));
								return Mfunction.FT232DEVICE.ACBUSPulseDelay(intac7p, 7);
							}
							catch (Exception)
							{
								return false;
							}
						// The raw tokens go to GPIODelay unparsed, and its result is converted to
						// a boolean that decides whether the block goes on.
						case "iodelayus": 
							string[] strwrtiodlyus;
							try
							{
								strwrtiodlyus = item.Value.Split(',');
								return Conversions.ToBoolean(Mfunction.FT232DEVICE.GPIODelay(strwrtiodlyus));
							}
							catch (Exception)
							{
								return false;
							}
						// In the ad3–ad7, ac0–ac7 and id0–id5 commands, a trimmed value of exactly
						// "1" drives the pin high and any other value drives it low.
						case "ad3": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE[3] = true;
							} else {
								Mfunction.FT232DEVICE[3] = false;
							}
							break;
						case "ad4": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE[4] = true;
							} else {
								Mfunction.FT232DEVICE[4] = false;
							}
							break;
						case "ad5": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE[5] = true;
							} else {
								Mfunction.FT232DEVICE[5] = false;
							}
							break;
						case "ad6": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE[6] = true;
							} else {
								Mfunction.FT232DEVICE[6] = false;
							}
							break;
						case "ad7": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE[7] = true;
							} else {
								Mfunction.FT232DEVICE[7] = false;
							}
							break;
						case "ac0": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE.set_ACBUS(0, true);
							} else {
								Mfunction.FT232DEVICE.set_ACBUS(0, false);
							}
							break;
						case "ac1": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE.set_ACBUS(1, true);
							} else {
								Mfunction.FT232DEVICE.set_ACBUS(1, false);
							}
							break;
						case "ac2": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE.set_ACBUS(2, true);
							} else {
								Mfunction.FT232DEVICE.set_ACBUS(2, false);
							}
							break;
						case "ac3": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE.set_ACBUS(3, true);
							} else {
								Mfunction.FT232DEVICE.set_ACBUS(3, false);
							}
							break;
						case "ac4": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE.set_ACBUS(4, true);
							} else {
								Mfunction.FT232DEVICE.set_ACBUS(4, false);
							}
							break;
						case "ac5": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE.set_ACBUS(5, true);
							} else {
								Mfunction.FT232DEVICE.set_ACBUS(5, false);
							}
							break;
						case "ac6": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE.set_ACBUS(6, true);
							} else {
								Mfunction.FT232DEVICE.set_ACBUS(6, false);
							}
							break;
						case "ac7": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Mfunction.FT232DEVICE.set_ACBUS(7, true);
							} else {
								Mfunction.FT232DEVICE.set_ACBUS(7, false);
							}
							break;
						case "id0": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Usbs.Usb.set_ID(0, true);
							} else {
								Usbs.Usb.set_ID(0, false);
							}
							break;
						case "id1": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Usbs.Usb.set_ID(1, true);
							} else {
								Usbs.Usb.set_ID(1, false);
							}
							break;
						case "id2": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Usbs.Usb.set_ID(2, true);
							} else {
								Usbs.Usb.set_ID(2, false);
							}
							break;
						case "id3": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Usbs.Usb.set_ID(3, true);
							} else {
								Usbs.Usb.set_ID(3, false);
							}
							break;
						case "id4": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Usbs.Usb.set_ID(4, true);
							} else {
								Usbs.Usb.set_ID(4, false);
							}
							break;
						case "id5": 
							if (Operators.CompareString(Mfunction.trimall(item.Value), "1", false) == 0) {
								Usbs.Usb.set_ID(5, true);
							} else {
								Usbs.Usb.set_ID(5, false);
							}
							break;
						// Value format is "title#text;var1;var2…". Without a '#' the whole first
						// section is the text and the title is empty.
						case "message": 
							string[] stropupmes = Strings.Split(item.Value, ";");
							string[] strtitlemess = Strings.Split(stropupmes[0], "#");
							string titlemess;
							string messinfo;
							if (strtitlemess.Length > 1) {
								titlemess = strtitlemess[0];
								messinfo = strtitlemess[1];
							} else {
								titlemess = "";
								messinfo = strtitlemess[0];
							}
							if (stropupmes.Length > 1) {								
								int valuempmess = checked(stropupmes.Length - 1);
								for (int nnn = 1; nnn <= valuempmess; nnn++)
								{
									// Each pass replaces only the first remaining %v, so the
									// variables fill the placeholders in order. For example,
									// "Check#Gain %v;gain" shows "Gain " followed by the value of
									// gain.
									messinfo = Strings.Replace(messinfo, "%v", Varies.GetValueByName(stropupmes[nnn]).ToString(), 1, 1);
								}							
							}
							// Answering No posts "Abort!" and stops the enclosing block.
							if (MessageBox.Show(messinfo, titlemess, MessageBoxButtons.YesNo) == DialogResult.Yes) {
								
							} else {
								GARVOVAN.My.MyProject.Forms.Frmmain.UpdateStatus("Abort!");
								return false;
							}
							break;
						// Same format and %v filling as message, but shown with an OK button only,
						// so this command never stops the block.
						case "messageok":
							string[] stropupmesok = Strings.Split(item.Value, ";");
							string[] strtitlemessok = Strings.Split(stropupmesok[0], "#");
							string titlemessok;
							string messinfook;
							if (strtitlemessok.Length > 1) {
								titlemessok = strtitlemessok[0];
								messinfook = strtitlemessok[1];
							} else {
								titlemessok = "";
								messinfook = strtitlemessok[0];
							}
							if (stropupmesok.Length > 1) {
								int valuempmessok = checked(stropupmesok.Length - 1);
								for (int nnn = 1; nnn <= valuempmessok; nnn++)
								{
									messinfook = Strings.Replace(messinfook, "%v", Varies.GetValueByName(stropupmesok[nnn]).ToString(), 1, 1);
								}
							}
							MessageBox.Show(messinfook, titlemessok);
							break;
						// Value is "blockname,times". The first Basic block with that name runs
						// that many times, and each run's result is ignored.
						case "loop":
							string[] str_loop = Strings.Split(item.Value, ",");
							if (str_loop.Length > 1) {
								int loopcici = checked(items.Count - 1);
								for (int ii22 = 0; ii22 <= loopcici; ii22++) {
									if (Operators.CompareString(Strings.LCase(Mfunction.trimall(items[ii22].Name)), Strings.LCase(Mfunction.trimall(str_loop[0])), false) == 0) {
										// The count goes through Conversion.Val, so a count of 0
										// or text that is not a number runs the block zero times
										// and still returns true.
										int times_loop = checked((int)Math.Round(Conversion.Val(str_loop[1])));
										for (int jj1 = 1; jj1 <= times_loop; jj1++) {
											Exec(items[ii22], items);
										}
										return true;
									}
								}
							}
							// Reached when the count is missing or no block has the name; the
							// false result stops the enclosing block.
							return false;						
						// ToPortPin parses Value into a pin and a port. Mode 0 configures the pin
						// as input and mode 1 (iooutput) as output; if the value cannot be parsed,
						// nothing happens.
						case "ioinput": 
							int pin22 = 0, port22 = 0;
							if (Mfunction.ToPortPin(item.Value, ref pin22, ref port22))
							{
								Usbs.Usb.SetPinConfig(checked((byte)pin22), checked((byte)port22), 0);
							}
							break;
						case "iooutput": 
							int pin23 = 0, port23 = 0;
							if (Mfunction.ToPortPin(item.Value, ref pin23, ref port23))
							{
								Usbs.Usb.SetPinConfig(checked((byte)pin23), checked((byte)port23), 1);
							}
							break;
						// ioset and ioclear use the same pin parsing, driving the pin high or low.
						case "ioset": 
							int pin2 = 0, port2 = 0;
							if (Mfunction.ToPortPin(item.Value, ref pin2, ref port2))
							{
								Usbs.Usb.SetPin(checked((byte)pin2), checked((byte)port2), true);
							}
							break;
						case "scanio": 
							string strlogio = item.Value;
							Globals.AccessControl.StartScanIO(strlogio);
							break;
						case "ioclear": 
							int pin3 = 0, port3 = 0;
							if (Mfunction.ToPortPin(item.Value, ref pin3, ref port3))
							{
								Usbs.Usb.SetPin(checked((byte)pin3), checked((byte)port3), false);
							}
							break;
						case "resetusb": 
							Usbs.Usb.DownLoad();
							break;
						// Closes the FT232 device, marks it disconnected and updates the form's
						// USB indicator, so later FT232 commands in the script run against a
						// closed device.
						case "disft232": 
							Mfunction.FT232DEVICE.FT232_Close();
							Mfunction.FT232DEVICE.Connected = false;
							GARVOVAN.My.MyProject.Forms.Frmmain.USB_ChangeStatus(false);
							break;
						// Value is "file,text,var…". A new line is appended to Temp\file, and
						// every %v in the text is filled in order from the variables named after
						// it.
						case "logfile": 
							string[] strlogfile = Strings.Split(item.Value, ",");
							string filepathlog = Application.StartupPath + "\\Temp\\" + strlogfile[0];
							if (!File.Exists(filepathlog)) {
								File.Create(filepathlog).Dispose();
							}
							My.MyProject.Computer.FileSystem.WriteAllText(filepathlog, "\r\n", true);
							if (strlogfile.Length > 2) {								
								int valuemp = checked(strlogfile.Length - 1);
								for (int nnn = 2; nnn <= valuemp; nnn++)
								{
									// Because Value is split on commas, the logged text itself
									// cannot contain a comma.
									strlogfile[1] = Strings.Replace(strlogfile[1], "%v", Varies.GetValueByName(strlogfile[nnn]).ToString(), 1, 1);
								}							
							}
							My.MyProject.Computer.FileSystem.WriteAllText(filepathlog, strlogfile[1], true);
							break;
						case "open": 
							Files.OpenInScript(item.Value);
							break;
						// Value is "name=value", split on '=' and passed to the script variable
						// store.
						case "variable": 
							string[] strvarie = Strings.Split(item.Value, "=");
							Varies.UpdateFromScript(strvarie[0], strvarie[1]);
							break;
					}
				}
				checked {
					k++;
				}
			}	
			return true;
		}
	}
}
