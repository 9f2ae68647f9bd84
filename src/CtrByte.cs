/*
 * Shows one byte as eight bit buttons with 0/1 boxes, a binary box and a hex box, and keeps the
 * three views in step with the stored byte. A bit click, or a complete 8-character binary or
 * 2-character hex entry, passes through the conversion helpers into the value property, whose
 * setter redraws the other views, and then raises Data_changed. Romark disables the buttons of its
 * set bits, and ValueToStatus overwrites only those bits from an outside byte. Tooltips, right
 * clicks and deselection go through Globals.ToolTip1ForCtrByte and the RightClick and UnSelecteted
 * events, with Index locating this byte within Globals.TileCurrent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	public partial class CtrByte : UserControl
	{
		
		/// <summary>
		/// Read through Level by UpdateLevelCapture and compared directly by SetLevel.
		/// </summary>
		private int _level;
		private byte _address;
		private string _Bytename;
		private Globals.RW_TYPE _byteRWType;
		/// <summary>
		/// Backing store of value; write through the property so the bit, binary and hex boxes are
		/// redrawn.
		/// </summary>
		private byte _value;
		/// <summary>
		/// Bit mask: a 1 bit disables that bit's button and marks the bits ValueToStatus takes from
		/// its argument.
		/// </summary>
		private byte _RoMark;
		
		private devicegroup _deviceGroup;
		private byte _expansion;
		private byte _displaylevel;
		
		public List<string> lstSubBitName;

		/// <summary>
		/// Raised after a bit click, a complete binary entry or a complete hex entry; neither the
		/// value property nor ValueToStatus raises it.
		/// </summary>
		public delegate void Data_changedEventHandler();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Data_changedEventHandler Data_changedEvent;

		/// <summary>
		/// Adds and removes handlers without a lock: each pass combines with the delegate just read
		/// and retries if CompareExchange finds that another thread changed the field meanwhile.
		/// </summary>
		public event Data_changedEventHandler Data_changed {
			add {
				Data_changedEventHandler data_changedEventHandler = Data_changedEvent;
				Data_changedEventHandler previous;
				do {
					previous = data_changedEventHandler;
					Data_changedEventHandler value2 = (Data_changedEventHandler)Delegate.Combine(previous, value);
					data_changedEventHandler = Interlocked.CompareExchange(ref Data_changedEvent, value2, previous);
				} while (data_changedEventHandler != previous);
			}
			remove {
				Data_changedEventHandler data_changedEventHandler = Data_changedEvent;
				Data_changedEventHandler previous;
				do {
					previous = data_changedEventHandler;
					Data_changedEventHandler value2 = (Data_changedEventHandler)Delegate.Remove(previous, value);
					data_changedEventHandler = Interlocked.CompareExchange(ref Data_changedEvent, value2, previous);
				} while (data_changedEventHandler != previous);
			}
		}
		
		/// <summary>
		/// Raised on a right click in the group box with Index and the click position in group box
		/// coordinates.
		/// </summary>
		public delegate void RightClickEventHandler(int Index,int x,int y);
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RightClickEventHandler RightClickEvent;

		/// <summary>
		/// Same lock-free add and remove loop as Data_changed.
		/// </summary>
		public event RightClickEventHandler RightClick {
			add {
				RightClickEventHandler rightClickEventHandler = RightClickEvent;
				RightClickEventHandler previous;
				do {
					previous = rightClickEventHandler;
					RightClickEventHandler value2 = (RightClickEventHandler)Delegate.Combine(previous, value);
                    rightClickEventHandler = Interlocked.CompareExchange(ref RightClickEvent, value2, previous);
				} while (rightClickEventHandler != previous);
			}
			remove {
				RightClickEventHandler rightClickEventHandler = RightClickEvent;
				RightClickEventHandler previous;
				do {
					previous = rightClickEventHandler;
					RightClickEventHandler value2 = (RightClickEventHandler)Delegate.Remove(previous, value);
                    rightClickEventHandler = Interlocked.CompareExchange(ref RightClickEvent, value2, previous);
				} while (rightClickEventHandler != previous);
			}
		}

		/// <summary>
		/// Raised when the group box loses focus and after every click on it that is not a right
		/// click.
		/// </summary>
		public delegate void UnSelectetedEventHandler();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private UnSelectetedEventHandler UnSelectetedEvent;

		/// <summary>
		/// Same lock-free add and remove loop as Data_changed.
		/// </summary>
		public event UnSelectetedEventHandler UnSelecteted {
			add {
				UnSelectetedEventHandler unSelectetedEventHandler = UnSelectetedEvent;
				UnSelectetedEventHandler previous;
				do {
					previous = unSelectetedEventHandler;
					UnSelectetedEventHandler value2 = (UnSelectetedEventHandler)Delegate.Combine(previous, value);
					unSelectetedEventHandler = Interlocked.CompareExchange(ref UnSelectetedEvent, value2, previous);
				} while (unSelectetedEventHandler != previous);
			}
			remove {
				UnSelectetedEventHandler unSelectetedEventHandler = UnSelectetedEvent;
				UnSelectetedEventHandler previous;
				do {
					previous = unSelectetedEventHandler;
					UnSelectetedEventHandler value2 = (UnSelectetedEventHandler)Delegate.Remove(previous, value);
					unSelectetedEventHandler = Interlocked.CompareExchange(ref UnSelectetedEvent, value2, previous);
				} while (unSelectetedEventHandler != previous);
			}
		}
		
		/// <summary>
		/// Position of this byte when all bytes of all registers in Globals.TileCurrent are counted
		/// in order; e.g. with registers of 2 and 3 bytes, Index 3 is the second byte of the second
		/// register.
		/// </summary>
		public int Index;
		public CtrByte()
		{
			// Clicks on the control's own surface, not on the group box, clear open tooltips.
			MouseClick += Ctrbyte_MouseClick;
			lstSubBitName = new List<string>();
			InitializeComponent();
			 var _with1 = this;
			// The level label is shown only if Globals.glb_stt_unlock is set when the control is
			// built; later changes to the flag are not read here.
			if (Globals.glb_stt_unlock) {
				_with1.lbtype.Visible = true;
			} else {
				_with1.lbtype.Visible = false;
			}
		}

		/// <summary>
		/// Looks buttons up by the designer names Bt0 to Bt7, so index n gives the button for bit
		/// n; a name that is not found gives null.
		/// </summary>
		[IndexerName("Btn")]
		private Button this[int index] {
			get { return (Button)Gregister.Controls["Bt" + Conversions.ToString(index)]; }
		}
		
		/// <summary>
		/// Same lookup for the 0/1 boxes named Txt0 to Txt7.
		/// </summary>
		private TextBox Txt(int index) { return (TextBox)Gregister.Controls["Txt" + Conversions.ToString(index)]; }

		public byte Romark {
			get { return _RoMark; }
			set {
				_RoMark = value;
                // Bit n of the mask controls button n; e.g. Romark 0x81 disables Bt0 and Bt7 and
                // enables the other six.
                int index = 0;
                do
                {
                    if (((long)Romark & (long)Math.Round(Math.Pow(2, index))) != 0)
                    {
                        this[index].Enabled = false;
                    }
                    else
                    {
                        this[index].Enabled = true;
                    }

                    index = checked(index + 1);
                } while (index <= 7);
			}
		}

		public byte displaylevel {
			get { return _displaylevel; }
			set {
				_displaylevel = value;
			}
		}
		public byte expansion {
			get { return _expansion; }
			set {
				_expansion = value;
			}
		}

		public string get_Bitname(int index) {
			// Out-of-range indexes return an empty string without touching the button lookup.
			if (index <= 7 & index >= 0) {
				return this[index].Text;
			} else {
				return "";
			}
		}

		public void set_Bitname(int index, string value) {
			if (index <= 7 & index >= 0) {
				this[index].Text = value;
			}
		}

		public string Bytename {
			get { return _Bytename; }
			set {
				_Bytename = value;
				// Both this setter and address rebuild the group caption from the current pair of
				// values.
				UpdateByName();
			}
		}
		public byte Level {
			get { return (byte)_level; }
			set {
				// The label is refreshed only on a real change; _level starts at 0, so setting 0
				// first leaves the design-time text "Basic" in place.
				if (_level != value) {
					_level = value;
					UpdateLevelCapture();
				}
			}
		}
		
		public Globals.RW_TYPE RWType {
			get { return _byteRWType; }
			set {
				if (value != _byteRWType) {
					_byteRWType = value;
					UpdateLevelCapture();
				}
			}
		}
		
		/// <summary>
		/// Prefixes the read/write type text with a name for levels 0 to 3; any other level leaves
		/// the label as it was.
		/// </summary>
		public void UpdateLevelCapture() {
			switch (Level) {
				case 0:
					lbtype.Text = "Basic " + Globals.GetByteRWTypeString(RWType);
					break;
				case 1:
					lbtype.Text = "Expert " + Globals.GetByteRWTypeString(RWType);
					break;
				case 2:
					lbtype.Text = "Flash Enable " + Globals.GetByteRWTypeString(RWType);
					break;
				case 3:
					lbtype.Text = "Factory " + Globals.GetByteRWTypeString(RWType);
					break;
			}
		}

		public byte address {
			get { return _address; }
			set {
				_address = value;
				UpdateByName();
			}
		}
		
		public devicegroup deviceGroup {
			get {
				return _deviceGroup;
			}
			set {
				_deviceGroup = value;
			}
		}
		
		public void UpdateByName() {
			// InStr is 1-based and returns 0 when not found, so the address is appended only if
			// the name lacks it as two upper-case hex digits. Example: "Reg 1A" at 0x1A stays as
			// is; "Ctrl" at 0x05 becomes "Ctrl (0x05)".
			if (Strings.InStr(Bytename, address.ToString("X2"), CompareMethod.Binary) > 0) {
				Gregister.Text = Bytename;
			} else {
				Gregister.Text = Bytename + " (0x" + address.ToString("X2") + ")";
			}

		}
		
		
		
		public byte value {
			get { return _value; }
			set {
				// Inside this setter value is the incoming byte and this.value the property, so
				// writing the same byte skips the redraw entirely.
				if (value != this.value) {
					_value = value;
					// Binary text is written first because BinToText splits that same string into
					// the eight bit boxes.
					Txtbin.Text = Mfunction.ByteTobinary(_value);
					BinToText(Txtbin.Text);
					ValuetoHex();
				}
			}
		}
		
		/// <summary>
		/// The group is enabled only when the given level is at least this byte's level; e.g. level
		/// 1 against _level 2 disables it.
		/// </summary>
		public void SetLevel(int level) {
			if (level >= _level) {
				Gregister.Enabled = true;
			} else {
				Gregister.Enabled = false;
			}
		}
		
		public byte Get_Display_Level(byte highestLevel) {
			// Yields 0 only when bit 0 is set in both highestLevel and displaylevel, otherwise 1;
			// e.g. 3 and 1 give 1 - 1 = 0, while 2 and 1 give 1 - 0 = 1.
			byte result = (byte)(1 - (highestLevel & displaylevel & 1));

			return result;
		}

		/// <summary>
		/// Shared Click handler for all eight bit buttons; a button disabled through Romark raises
		/// no Click, so only its enabled bits toggle here.
		/// </summary>
		private void Bt0_Click(object sender, EventArgs e) {
			Globals.ToolTip1ForCtrByte.RemoveAll();
			Button _bt = default(Button);
			_bt = (Button)sender;
			// Records the last changed bit as tile name plus button text, cut before the first
			// "["; e.g. text "EN[3]" on tile "T" gives "T.EN".
			Globals.BitnameChange = Globals.TileCurrent.name + "." + _bt.Text;
			int idx = Strings.InStr(Globals.BitnameChange, "[", CompareMethod.Binary);
			if (idx != 0) {
				Globals.BitnameChange = Strings.Mid(Globals.BitnameChange, 1, idx - 1);
			}
			// The bit number is the third character of the button name, so "Bt5" gives 5; this
			// depends on the names Bt0 to Bt7.
			int _n = (int)Math.Round(Conversion.Val(Strings.Mid(_bt.Name, 3, 1)));
			if (Txt(_n).Text == "0") {
				Txt(_n).Text = "1";
			} else {
				Txt(_n).Text = "0";
			}
			// Rebuilds binary, value and hex from the toggled boxes before listeners hear of the
			// change.
			TextTo();

			var Data_changedEvent = this.Data_changedEvent;
			if (Data_changedEvent != null)
				Data_changedEvent();
		}
		
		public void Bt0_MouseHover(object sender, EventArgs e) {
			Button bt = (Button)sender;
			showTooltipDescription(bt);
		}

		public void Ctrbyte_MouseClick(object sender, EventArgs e) {
			Globals.ToolTip1ForCtrByte.RemoveAll();
		}
		
		private void showTooltipDescription(Button bt, bool enabled = true) {
			// RFU bits show no description unless Globals.glb_stt_unlock is set.
			if (bt.Text.ToUpper() != "RFU" || Globals.glb_stt_unlock) {
				// Hover calls pass true and act only on enabled buttons; group box clicks pass
				// false and act only on disabled buttons, which get no hover events of their own.
				if (bt.Enabled == enabled) {
					int temp = 0;
					int bitNum = (int)Math.Round(Conversion.Val(Strings.Mid(bt.Name, 3, 1)));
					if (Globals.TileCurrent != null) {
						// Counts bytes in register order with temp until it reaches Index, then
						// reads bit bitNum of that byte; if Index is past the last byte, nothing
						// is shown.
						for (int i = 0; i <= Globals.TileCurrent.registers.Item.Length - 1; i++) {
							for (int j = 0; j <= Globals.TileCurrent.registers.Item[i].Bytes.Item.Length - 1; j++) {
								if (temp == Index) {
									string tipString = Globals.TileCurrent.registers.Item[i].Bytes.Item[j].bits.Item[bitNum].name + "\r\n" + Globals.TileCurrent.registers.Item[i].Bytes.Item[j].bits.Item[bitNum].BitDescription;
									if (enabled) {
										Globals.ToolTip1ForCtrByte.SetToolTip(bt, tipString);
									} else {
										// With designer rows starting at 20 and 28 pixels apart,
										// the y offset is 20 for every bit, e.g. Bt0: 216 - 28 * 7
										// = 20; the tip disappears after 2000 ms.
										Globals.ToolTip1ForCtrByte.Show(tipString, bt, bt.Width, bt.Top - 28 * (7 - bitNum), 2000);
									}
									return;
								}
								temp = temp + 1;
							}
						}
					}	
				}
			}
		}

		private void Txtbin_KeyPress(object sender, KeyPressEventArgs e) {
			// Only 0, 1 and backspace (code 8) pass; any other key is replaced by character 0.
			if (Conversions.ToString(e.KeyChar) == "0" | Conversions.ToString(e.KeyChar) == "1" | e.KeyChar == 8) {
			} else {
				e.KeyChar = Convert.ToChar(0);
			}
		}

		private void Txtbin_Keyup(object sender, KeyEventArgs e) {
			// working keeps the binary and hex key handlers from starting a conversion while one
			// is already running.
			if (!working) {
				working = true;
				// Nothing is converted until all 8 digits are present, so a partial entry leaves
				// value unchanged.
				if (Strings.Len(Txtbin.Text) == 8) {
					TextBinTo(Txtbin.Text);
				}
				working = false;
			}
		}

		private void Txthex_KeyPress(object sender, KeyPressEventArgs e) {
			// Letters are upper-cased first so a to f are accepted as A to F.
			e.KeyChar = Strings.UCase(e.KeyChar);
            // Accepts 0 to 9, A to F and backspace; anything else becomes character 0.
            if (Conversions.ToString(e.KeyChar) != "0" && Conversions.ToString(e.KeyChar) != "1" && (Conversions.ToString(e.KeyChar) != "2" && Conversions.ToString(e.KeyChar) != "3"))
            {
                if (Conversions.ToString(e.KeyChar) == "4" | Conversions.ToString(e.KeyChar) == "5" | Conversions.ToString(e.KeyChar) == "6" | Conversions.ToString(e.KeyChar) == "7" | Conversions.ToString(e.KeyChar) == "8" | Conversions.ToString(e.KeyChar) == "9" | Conversions.ToString(e.KeyChar) == "A" | Conversions.ToString(e.KeyChar) == "B" | Conversions.ToString(e.KeyChar) == "C" | Conversions.ToString(e.KeyChar) == "D" | Conversions.ToString(e.KeyChar) == "E" | Conversions.ToString(e.KeyChar) == "F" | (e.KeyChar == 8))
                {
                }
                else
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
		}

		private void TxtHex_Keyup(object sender, KeyEventArgs e) {
			if (!working) {
				working = true;
				if (Strings.Len(Txthex.Text) == 2) {
					TextHexTo(Txthex.Text);
				}
				working = false;
			}
		}

		private void TextHexTo(string text) {
			// The value setter redraws the binary and bit boxes only if the byte changed, so they
			// are rewritten below to cover an unchanged value too.
			value = Mfunction.HEX_TO_DEC(text);
			Txtbin.Text = Mfunction.ByteTobinary(value);
			BinToText(Txtbin.Text);
			var Data_changedEvent = this.Data_changedEvent;
			if (Data_changedEvent != null)
				Data_changedEvent();
		}
		
		/// <summary>
		/// Bit boxes are filled from the typed text, then value is parsed from Txtbin, which still
		/// holds that text, and hex is refreshed.
		/// </summary>
		private void TextBinTo(string text) {
			BinToText(text);
			BinTovalue();
			ValuetoHex();
			var Data_changedEvent = this.Data_changedEvent;
			if (Data_changedEvent != null)
				Data_changedEvent();
		}

		/// <summary>
		/// Order matters: the binary box must be rebuilt from the bit boxes before it is parsed
		/// into value and formatted as hex.
		/// </summary>
		private void TextTo() {
			TextTobin();
			BinTovalue();
			ValuetoHex();
		}
		
		private bool working;

		/// <summary>
		/// Takes only the Romark bits from v and keeps the rest of the current byte; e.g. _value
		/// 0xF0, Romark 0x0F, v 0x35: v becomes 0x05, kept 0xF0, result 0xF5. The two parts share
		/// no bits, so the XOR acts as an OR, and assigning value raises no Data_changed.
		/// </summary>
		public void ValueToStatus(byte v) {
			v = (byte)((uint)v & (uint)Romark);
			// The kept bits are masked into a local, so the setter below compares against the
			// value shown on screen.
			byte kept = (byte)(_value & (Romark ^ 255));
			value = (byte)((uint)kept ^ (uint)v);
		}

		/// <summary>
		/// Character 1 of the string is bit 7 and character 8 is bit 0; a shorter string leaves the
		/// remaining boxes empty.
		/// </summary>
		private void BinToText(string vS) {
			Txt7.Text = Strings.Mid(vS, 1, 1);
			Txt6.Text = Strings.Mid(vS, 2, 1);
			Txt5.Text = Strings.Mid(vS, 3, 1);
			Txt4.Text = Strings.Mid(vS, 4, 1);
			Txt3.Text = Strings.Mid(vS, 5, 1);
			Txt2.Text = Strings.Mid(vS, 6, 1);
			Txt1.Text = Strings.Mid(vS, 7, 1);
			Txt0.Text = Strings.Mid(vS, 8, 1);
		}

		private void TextTobin() {
			Txtbin.Text = Txt7.Text + Txt6.Text + Txt5.Text + Txt4.Text + Txt3.Text + Txt2.Text + Txt1.Text + Txt0.Text;
		}

		private void BinTovalue() {
			value = Binarytobyte(Txtbin.Text);
		}

		private void ValuetoHex() {
			Txthex.Text = Mfunction.Hexval(value);
		}

		/// <summary>
		/// Reads at most the last 8 characters right to left, adding 2^i for each whose Val is not
		/// 0; e.g. "00000101" gives 1 + 4 = 5. Any nonzero digit such as "2" also sets its bit, and
		/// an empty string gives 0.
		/// </summary>
		public byte Binarytobyte(string v) {
			int len = Strings.Len(v);
			int Sl;
			if (len > 8) {
				Sl = 8;
			} else {
				Sl = len;
			}
			byte y = 0;
            for (int i = 0; i <= Sl - 1; i++)
            {
                if (Conversion.Val(Strings.Mid(v, len - i, 1)) != 0)
                {
                    y = (byte)Math.Round(y + Math.Pow(2, i));
                }
            }

			return y;
		}

		/// <summary>
		/// Focus leaving the group box is reported as deselection.
		/// </summary>
		private void Gregister_LostFocus(object sender, EventArgs e) {
			var UnSelectetedEvent = this.UnSelectetedEvent;
			if (UnSelectetedEvent != null)
				UnSelectetedEvent();
		}

		/// <summary>
		/// Right clicks go to RightClick; other clicks clear tooltips, show a disabled button's
		/// description if one was hit, and then raise UnSelecteted.
		/// </summary>
		private void Gregister_MouseClick(object sender, MouseEventArgs e) {
			Globals.ToolTip1ForCtrByte.RemoveAll();
            if (e.Button == MouseButtons.Right)
            {
                var RightClickEvent = this.RightClickEvent;
                if (RightClickEvent != null)
                    RightClickEvent(Index, e.X, e.Y);
            }
            else
            {
                // The column runs from x 14 to 140, Bt7's left edge plus its 126 width; each row
                // is 24 pixels high with 4-pixel gaps between rows that match no button.
                if (e.X >= 14 && e.X <= 140)
                {
                    if (e.Y >= Bt7.Location.Y && e.Y <= Bt7.Location.Y + Bt7.Size.Height)
                    {
                        showTooltipDescription(Bt7, false);
                    }
                    else if (e.Y >= Bt6.Location.Y && e.Y <= Bt6.Location.Y + Bt6.Size.Height)
                    {
                        showTooltipDescription(Bt6, false);
                    }
                    else if (e.Y >= Bt5.Location.Y && e.Y <= Bt5.Location.Y + Bt5.Size.Height)
                    {
                        showTooltipDescription(Bt5, false);
                    }
                    else if (e.Y >= Bt4.Location.Y && e.Y <= Bt4.Location.Y + Bt4.Size.Height)
                    {
                        showTooltipDescription(Bt4, false);
                    }
                    else if (e.Y >= Bt3.Location.Y && e.Y <= Bt3.Location.Y + Bt3.Size.Height)
                    {
                        showTooltipDescription(Bt3, false);
                    }
                    else if (e.Y >= Bt2.Location.Y && e.Y <= Bt2.Location.Y + Bt2.Size.Height)
                    {
                        showTooltipDescription(Bt2, false);
                    }
                    else if (e.Y >= Bt1.Location.Y && e.Y <= Bt1.Location.Y + Bt1.Size.Height)
                    {
                        showTooltipDescription(Bt1, false);
                    }
                    else if (e.Y >= Bt0.Location.Y && e.Y <= Bt0.Location.Y + Bt0.Size.Height)
                    {
                        showTooltipDescription(Bt0, false);
                    }
                }
                UnSelectetedEventHandler UnSelectetedEvent = this.UnSelectetedEvent;
                if (UnSelectetedEvent != null)
                    UnSelectetedEvent();
            }
		}

		private void Gregister_Enter(object sender, EventArgs e) {

		}

		
	}
}
