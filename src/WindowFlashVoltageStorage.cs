/*
 * Holds flash and erase voltage settings for one die, a list of flash times with a current
 * selection, and three test-mode values, and stores them as XML. The string properties raise Dirty
 * only when Mfunction.Compare reports a changed value. OpenFile loads through AddNode and then
 * clears Dirty, and SaveFile writes through Save and then clears it. The flash-time list is edited
 * either by index or through the selection index, which the Delete, MoveUp, MoveDown, Insert and
 * AddNew methods read and move. The parameterless OpenFile and SaveFile use a per-die path under
 * Mfunction.currentpath, while the dialog variants let the user choose the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{

	public class WindowFlashVoltageStorage
	{
		private string _DieName;
		private string _FlashVoltageStart;
		private string _FlashVoltageEnd;
		/// <summary>
		/// Flash times are kept as strings; new or padded entries are "0".
		/// </summary>
		private List<string> _FlashTime;
		/// <summary>
		/// Selected index into _FlashTime. Its setter checks the bounds of the list at the moment
		/// it is set, but list changes made elsewhere do not adjust it.
		/// </summary>
		private int _FlashTimeCurrent;
		private string _TMAddress;
		private string _TMFlash;
		private string _TMLoadROM;
		private string _EraseVoltageStart;
		private string _EraseVoltageEnd;
		private string _EraseTime;
		private bool _Dirty;
		public bool Dirty
		{
			get
			{
				return _Dirty;
			}
			set
			{
				_Dirty = value;
			}
		}

		public WindowFlashVoltageStorage()
		{
			checked
			{
				// Defaults are voltages 12 and 16 and nineteen flash times: 10 to 100 in steps of
				// 10, then 200 to 1000 in steps of 100, with the first time selected.
				_FlashVoltageStart = Conversions.ToString(12);
				_FlashVoltageEnd = Conversions.ToString(16);
				_FlashTime = new List<string>();
				List<string> flashTime1 = _FlashTime;
				flashTime1.Add(Conversions.ToString(10));
				flashTime1.Add(Conversions.ToString(20));
				flashTime1.Add(Conversions.ToString(30));
				flashTime1.Add(Conversions.ToString(40));
				flashTime1.Add(Conversions.ToString(50));
				flashTime1.Add(Conversions.ToString(60));
				flashTime1.Add(Conversions.ToString(70));
				flashTime1.Add(Conversions.ToString(80));
				flashTime1.Add(Conversions.ToString(90));
				flashTime1.Add(Conversions.ToString(100));
				flashTime1.Add(Conversions.ToString(200));
				flashTime1.Add(Conversions.ToString(300));
				flashTime1.Add(Conversions.ToString(400));
				flashTime1.Add(Conversions.ToString(500));
				flashTime1.Add(Conversions.ToString(600));
				flashTime1.Add(Conversions.ToString(700));
				flashTime1.Add(Conversions.ToString(800));
				flashTime1.Add(Conversions.ToString(900));
				flashTime1.Add(Conversions.ToString(1000));
				flashTime1 = (List<string>)null;
				_FlashTimeCurrent = 0;
				_TMAddress = "0A";
				_TMFlash = "E0";
				_TMLoadROM = "F0";
				_EraseVoltageStart = "26";
				_EraseVoltageEnd = "27";
				_EraseTime = "50";
			}
		}
		public string DieName
		{
			get
			{
				return _DieName;
			}
			set
			{
				_DieName = value;
			}
		}

		public string FlashVoltageStart
		{
			get
			{
				return _FlashVoltageStart;
			}
			set
			{
				if (!Mfunction.Compare(value, _FlashVoltageStart))
				{
					_Dirty = true;
					_FlashVoltageStart = value;
				}
			}
		}

		public string FlashVoltageEnd
		{
			get
			{
				return _FlashVoltageEnd;
			}
			set
			{
				if (!Mfunction.Compare(value, _FlashVoltageEnd))
				{
					_Dirty = true;
					_FlashVoltageEnd = value;
				}
			}
		}
		
		public int FlashTimeCount
		{
			get
			{
				return _FlashTime.Count;
			}
			set
			{
				checked
				{
					// Resizes the list. A value of 0 replaces it with an empty list, a larger
					// value pads it with "0" entries, and a smaller one deletes at index value
					// repeatedly. Example: setting 19 entries to 5 runs the loop for indexes 5 to
					// 18, which makes fourteen removals at index 5 and leaves 5 entries. Setting
					// the current count changes nothing, and a negative value reaches RemoveAt,
					// which throws. Neither Dirty nor the selection index is touched.
					if (value == 0)
						_FlashTime = new List<string>();
					else if (value > FlashTimeCount)
					{
						int num = FlashTimeCount;
						int index = value - 1;
						for (int flashTime = num; flashTime <= index; flashTime = flashTime + 1)
							_FlashTime.Add("0");
					}
					else
					{
						int value1 = value;
						int num = FlashTimeCount - 1;
						for (int index = value1; index <= num; index = index + 1)
							_FlashTime.RemoveAt(value);
					}
				}
			}
		}
		public int FlashtimeIndexCurrent
		{
			get
			{
				return _FlashTimeCurrent;
			}
			set
			{
				// Out-of-range values are ignored, so on an empty list the index stays where it
				// was.
				if ((value >= 0) & (value < FlashTimeCount))
					_FlashTimeCurrent = value;
			}
		}

		public string FlashtimeCurrent
		{
			get
			{
				// Falls back to "0" when the selection lies outside the list, for example after
				// the list has been emptied.
				return (FlashtimeIndexCurrent >= 0) & (FlashtimeIndexCurrent < FlashTimeCount) ? this[FlashtimeIndexCurrent] : Conversions.ToString(0);
			}
			set
			{
				if ((FlashtimeIndexCurrent >= 0) & (FlashtimeIndexCurrent < FlashTimeCount))
					this[FlashtimeIndexCurrent] = value;
			}
		}

		[IndexerName("FlashTime")]
		public string this[int index]
		{
			get
			{
				// Out-of-range reads return "0"; writes outside the range are ignored, and Dirty
				// rises only on a real change.
				return (index >= 0) & (index < _FlashTime.Count) ? _FlashTime[index] : "0";
			}
			set
			{
				if ((index >= 0) & (index < _FlashTime.Count))
					if (!Mfunction.Compare(value, _FlashTime[index]))
					{
						_Dirty = true;
						_FlashTime[index] = value;
					}
			}
		}
		/// <summary>
		/// Exposes the live list itself; changes made through it, or a replacement list, bypass
		/// both Dirty and the selection index.
		/// </summary>
		public List<string> FlashTimes
		{
			get
			{
				return _FlashTime;
			}
			set
			{
				_FlashTime = value;
			}
		}
		public string TMAddress
		{
			get
			{
				return _TMAddress;
			}
			set
			{
				if (!Mfunction.Compare(value, _TMAddress))
				{
					_Dirty = true;
					_TMAddress = value;
				}
			}
		}

		public string TMFlash
		{
			get
			{
				return _TMFlash;
			}
			set
			{
				if (!Mfunction.Compare(value, _TMFlash))
				{
					_Dirty = true;
					_TMFlash = value;
				}
			}
		}

		public string TMLoadROM
		{
			get
			{
				return _TMLoadROM;
			}
			set
			{
				if (!Mfunction.Compare(value, _TMLoadROM))
				{
					_Dirty = true;
					_TMLoadROM = value;
				}
			}
		}

		public string EraseVoltageStart
		{
			get
			{
				return _EraseVoltageStart;
			}
			set
			{
				if (!Mfunction.Compare(value, _EraseVoltageStart))
				{
					_Dirty = true;
					_EraseVoltageStart = value;
				}
			}
		}

		public string EraseVoltageEnd
		{
			get
			{
				return _EraseVoltageEnd;
			}
			set
			{
				if (!Mfunction.Compare(value, _EraseVoltageEnd))
				{
					_Dirty = true;
					_EraseVoltageEnd = value;
				}
			}
		}

		public string EraseTime
		{
			get
			{
				return _EraseTime;
			}
			set
			{
				if (!Mfunction.Compare(value, _EraseTime))
				{
					_Dirty = true;
					_EraseTime = value;
				}
			}
		}
		public int OpenFileDialog()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "XML extension (*.xml)|*.xml";
			openFileDialog.AddExtension = true;
			// Returns -1 when the dialog is cancelled, 0 when loading the chosen file fails, and 1
			// on success.
			return openFileDialog.ShowDialog() == DialogResult.OK ? (!OpenFile(openFileDialog.FileName) ? 0 : 1) : -1;
		}
		public bool OpenFile()
		{
			return OpenFile(Mfunction.currentpath + "\\temp\\" + "WindowFlashVoltage_" + DieName + ".xml");
		}
		private bool OpenFile(string path)
		{
			checked
			{
				try
				{
					if (!Microsoft.VisualBasic.FileIO.FileSystem.FileExists(path))
						return false;
					System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.Load(path);
					System.Xml.XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("WindowFlashVoltage");
					if (elementsByTagName != null)
					{
						IEnumerator enumerator = elementsByTagName.GetEnumerator();
						// Only the first WindowFlashVoltage element is read; exceptions are
						// swallowed and reported as false.
						if (enumerator.MoveNext())
						{
							System.Xml.XmlNode nodeb = (System.Xml.XmlNode)enumerator.Current;
							AddNode(nodeb);
							Dirty = false;
							return true;
						}
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
				return false;
			}
		}
		public void AddNode(System.Xml.XmlNode nodeb)
		{
			// The flash times are always cleared, so a file without Flash/times loads as an empty
			// list. Every other value keeps its current setting when its element is missing. The
			// selection index is not reset.
			_FlashTime = new List<string>();
			System.Xml.XmlNode xmlNode = nodeb.SelectSingleNode("./Flash");
			if (xmlNode != null)
			{
				System.Xml.XmlNode node1 = xmlNode.SelectSingleNode("./VoltageStart");
				if (node1 != null)
					FlashVoltageStart = node1.InnerText;
				System.Xml.XmlNode node2 = xmlNode.SelectSingleNode("./VoltageEnd");
				if (node2 != null)
					FlashVoltageEnd = node2.InnerText;
				System.Xml.XmlNode node3 = xmlNode.SelectSingleNode("./times");
				if (node3 != null)
				{
					
						// Item elements are read in document order, which restores the order Save
						// wrote.
						foreach (System.Xml.XmlNode xmlNode1 in node3.SelectNodes("./Item"))
							_FlashTime.Add(xmlNode1.InnerText);
					
				}
			}
			System.Xml.XmlNode xmlNode2 = nodeb.SelectSingleNode("./Testmode");
			if (xmlNode2 != null)
			{
				System.Xml.XmlNode node = xmlNode2.SelectSingleNode("./Address");
				if (node != null)
					TMAddress = node.InnerText;
				System.Xml.XmlNode node4 = xmlNode2.SelectSingleNode("./FlashTM");
				// FlashTM and LoadROMTM go straight to the fields, while the other values go
				// through setters that may raise Dirty. OpenFile clears Dirty afterwards, but a
				// direct caller of AddNode may find it set.
				if (node4 != null)
					_TMFlash = node4.InnerText;
				System.Xml.XmlNode node5 = xmlNode2.SelectSingleNode("./LoadROMTM");
				if (node5 != null)
					_TMLoadROM = node5.InnerText;
			}
			System.Xml.XmlNode xmlNode3 = nodeb.SelectSingleNode("./Erase");
			if (xmlNode3 == null)
				return;
			System.Xml.XmlNode node6 = xmlNode3.SelectSingleNode("./VoltageStart");
			if (node6 != null)
				EraseVoltageStart = node6.InnerText;
			System.Xml.XmlNode node7 = xmlNode3.SelectSingleNode("./VoltageEnd");
			if (node7 != null)
				EraseVoltageEnd = node7.InnerText;
			// The erase element is named time, unlike the flash list's times.
			System.Xml.XmlNode node8 = xmlNode3.SelectSingleNode("./time");
			if (node8 == null)
				return;
			EraseTime = node8.InnerText;
		}

		public void SaveFileDialog()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.AddExtension = true;
			saveFileDialog.Filter = "XML extension (*.xml)|*.xml";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
				SaveFile(saveFileDialog.FileName);
		}
		public void SaveFile()
		{
			SaveFile(Mfunction.currentpath + "\\temp\\" + "WindowFlashVoltage_" + DieName + ".xml");
		}
		private void SaveFile(string path)
		{
			System.IO.FileStream fileStream;
			try
			{
				// FileMode.Create truncates an existing file; if opening fails the method returns
				// without writing and Dirty is left unchanged.
				fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				return;
			}
			// A null encoding makes XmlTextWriter write UTF-8.
			System.Xml.XmlTextWriter w = new System.Xml.XmlTextWriter(fileStream, (Encoding)null);
			w.WriteStartDocument();
			Save(ref w);
			w.WriteEndDocument();
			w.Close();
			Dirty = false;
		}
		public void Save(ref System.Xml.XmlTextWriter w)
		{
			// Writes Flash, Testmode and Erase children in the layout AddNode reads and leaves the
			// document start and end to the caller. Every flash time is written, including "0"
			// entries.
			w.WriteStartElement("WindowFlashVoltage");
			w.WriteStartElement("Flash");
			w.WriteStartElement("VoltageStart");
			w.WriteString(FlashVoltageStart);
			w.WriteEndElement();
			w.WriteStartElement("VoltageEnd");
			w.WriteString(FlashVoltageEnd);
			w.WriteEndElement();
			w.WriteStartElement("times");
			checked
			{
				int num = _FlashTime.Count - 1;
				for (int index = 0; index <= num; index = index + 1)
				{
					w.WriteStartElement("Item");
					w.WriteString(this[index]);
					w.WriteEndElement();
				}
			}
			w.WriteEndElement();
			w.WriteEndElement();
			w.WriteStartElement("Testmode");
			w.WriteStartElement("Address");
			w.WriteString(TMAddress);
			w.WriteEndElement();
			w.WriteStartElement("FlashTM");
			w.WriteString(TMFlash);
			w.WriteEndElement();
			w.WriteStartElement("LoadROMTM");
			w.WriteString(TMLoadROM);
			w.WriteEndElement();
			w.WriteEndElement();
			w.WriteStartElement("Erase");
			w.WriteStartElement("VoltageStart");
			w.WriteString(EraseVoltageStart);
			w.WriteEndElement();
			w.WriteStartElement("VoltageEnd");
			w.WriteString(EraseVoltageEnd);
			w.WriteEndElement();
			w.WriteStartElement("time");
			w.WriteString(EraseTime);
			w.WriteEndElement();
			w.WriteEndElement();
			w.WriteEndElement();
		}

		public bool FlashtimeDelete()
		{
			if ((FlashtimeIndexCurrent >= 0) & (FlashtimeIndexCurrent < _FlashTime.Count))
			{
				_FlashTime.RemoveAt(FlashtimeIndexCurrent);
				// After the removal, the selection steps back if it fell off the end. Example:
				// three entries with index 2 selected leave two entries with index 1 selected.
				// Deleting the only entry asks for -1, which the setter rejects, so the index
				// stays 0. This and the other list edits below leave Dirty unchanged.
				if (FlashtimeIndexCurrent >= FlashTimeCount)
					FlashtimeIndexCurrent = checked(FlashtimeIndexCurrent - 1);
				return true;
			}
			else
				return false;
		}

		public bool FlashtimeMoveUp()
		{
			checked
			{
				// Needs a predecessor: the entry swaps with it and the selection follows, so
				// repeated calls walk the entry toward the top.
				if ((FlashtimeIndexCurrent > 0) & (FlashtimeIndexCurrent < _FlashTime.Count))
				{
					string str = _FlashTime[FlashtimeIndexCurrent - 1];
					_FlashTime[FlashtimeIndexCurrent - 1] = _FlashTime[FlashtimeIndexCurrent];
					_FlashTime[FlashtimeIndexCurrent] = str;
					FlashtimeIndexCurrent = FlashtimeIndexCurrent - 1;
					return true;
				}
				else
					return false;
			}
		}

		public bool FlashtimeMoveDown()
		{
			checked
			{
				// The last entry cannot move down because the bound is Count - 1.
				if ((FlashtimeIndexCurrent >= 0) & (FlashtimeIndexCurrent < _FlashTime.Count - 1))
				{
					string str = _FlashTime[FlashtimeIndexCurrent + 1];
					_FlashTime[FlashtimeIndexCurrent + 1] = _FlashTime[FlashtimeIndexCurrent];
					_FlashTime[FlashtimeIndexCurrent] = str;
					FlashtimeIndexCurrent = FlashtimeIndexCurrent + 1;
					return true;
				}
				else
					return false;
			}
		}

		public bool FlashtimeInsert()
		{
			if ((FlashtimeIndexCurrent >= 0) & (FlashtimeIndexCurrent < _FlashTime.Count))
			{
				// Inserts a "0" before the selection. The index is unchanged, so it now points at
				// the new entry. On an empty list this returns false, and FlashtimeAddNew is the
				// only way to add an entry.
				_FlashTime.Insert(FlashtimeIndexCurrent, "0");
				return true;
			}
			else
				return false;
		}

		public void FlashtimeAddNew()
		{
			_FlashTime.Add("0");
			// Selects the new last entry; Count is at least 1 here, so the index is never
			// negative.
			FlashtimeIndexCurrent = checked(FlashTimeCount - 1);
		}
	}
}
