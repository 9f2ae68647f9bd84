/*
 * Keeps an ordered list of tile names for one die, each paired with a header string, and stores
 * the list as XML. Two parallel lists share each index, so every add and remove touches both to
 * keep them aligned. Edits made through the indexer, set_Header, Addnew and RemoveAt raise Dirty.
 * OpenFile loads through AddNode and then clears Dirty, and SaveFile writes through Save and then
 * clears it. The parameterless OpenFile and SaveFile build a per-die path from
 * Mfunction.currentpath and DieName, while the dialog variants let the user pick the file.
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
	public class TileOffStorage
	{
		private string _DieName;
		/// <summary>
		/// Tile names; index i here pairs with index i in _Header, and Count reports this list's
		/// length.
		/// </summary>
		private List<string> _TileName;
		private List<string> _Header;
		/// <summary>
		/// Raised by the editing members of this class and cleared only after a load or a completed
		/// save.
		/// </summary>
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

		public int Count
		{
			get
			{
				return _TileName.Count;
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

		[IndexerName("TileName")]
		public string this[int index]
		{
			get
			{
				// Out-of-range reads return an empty string instead of throwing.
				return (index < _TileName.Count) & (index >= 0) ? _TileName[index] : "";
			}
			set
			{
				// Out-of-range writes are ignored, and Dirty is raised only when Mfunction.Compare
				// reports that the new value differs from the stored one.
				if ((index < _TileName.Count) & (index >= 0))
					if (!Mfunction.Compare(this[index], value))
					{
						_Dirty = true;
						_TileName[index] = value;
					}
			}
		}

		public string get_Header(int index)
		{
			return (index < _Header.Count) & (index >= 0) ? _Header[index] : "";
		}

		public void set_Header(int index, string value)
		{
			if ((index < _Header.Count) & (index >= 0))
				if (!Mfunction.Compare(get_Header(index), value))
				{
					_Dirty = true;
					_Header[index] = value;
				}
		}

		public TileOffStorage()
		{
			_TileName = new List<string>();
			_Header = new List<string>();
			Dirty = false;
		}

		public void Addnew(string stilename, string sheader)
		{
			_TileName.Add(stilename);
			_Header.Add(sheader);
			Dirty = true;
		}

		public void RemoveAt(int index)
		{
			if ((index < Count) & (index >= 0))
			{
				_TileName.RemoveAt(index);
				_Header.RemoveAt(index);
				Dirty = true;
			}
		}

		public string GetHeaderByTileName(string name)
		{
			if (_TileName != null)
			{
				// With an empty list num is -1, so the loop does not run and the method returns
				// the empty result.
				int num = checked(_TileName.Count - 1);
				// The first matching name wins, so later duplicates are never reached.
				for (int index = 0; index <= num; index = checked(index + 1))
					if (Mfunction.Compare(this[index], name))
						return get_Header(index);
			}
			return "";
		}

		public int OpenFileDialog()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "XML extension (*.xml)|*.xml";
			openFileDialog.AddExtension = true;
			// Returns -1 when the dialog is cancelled, 0 when the chosen file could not be loaded,
			// and 1 on success.
			return openFileDialog.ShowDialog() == DialogResult.OK ? (!OpenFile(openFileDialog.FileName) ? 0 : 1) : -1;
		}

		public bool OpenFile()
		{
			return OpenFile(Mfunction.currentpath + "\\temp\\TileOff_" + DieName + ".xml");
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
					// Stops the document from resolving external resources while it loads.
					xmlDocument.XmlResolver = null;
					xmlDocument.Load(path);
					System.Xml.XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("tileoffs");
					if (elementsByTagName != null)
					{
						IEnumerator enumerator = elementsByTagName.GetEnumerator();
						// Only the first tileoffs element is read and any others are ignored; an
						// exception anywhere is swallowed and reported as false.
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
			// Replaces both lists rather than appending to them. A TileOff without a TileName
			// child is skipped entirely, and one without a Header gets a single space, so the two
			// lists stay the same length.
			_TileName = new List<string>();
			_Header = new List<string>();
			
				foreach (System.Xml.XmlNode xmlNode1 in nodeb.SelectNodes("./TileOff"))
				{
					System.Xml.XmlNode node = xmlNode1.SelectSingleNode("./TileName");
					if (node != null)
					{
						_TileName.Add(node.InnerText);
						node = xmlNode1.SelectSingleNode("./Header");
						if (node != null)
							_Header.Add(node.InnerText);
						else
							_Header.Add(" ");
					}
				}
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
			SaveFile(Mfunction.currentpath + "\\temp\\TileOff_" + DieName + ".xml");
		}
		private void SaveFile(string path)
		{
			System.IO.FileStream fileStream;
			try
			{
				// FileMode.Create truncates an existing file; if the file cannot be opened the
				// method returns silently and Dirty stays set.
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
		/// <summary>
		/// Writes only the tileoffs element and leaves the document start and end to the caller, so
		/// the list can be embedded in a larger file.
		/// </summary>
		public void Save(ref System.Xml.XmlTextWriter w)
		{
			w.WriteStartElement("tileoffs");
			checked
			{
				int num = _TileName.Count - 1;
				for (int index = 0; index <= num; index = index + 1)
				{
					// Entries whose name is exactly "-" (binary comparison) are dropped. A header
					// of "-" is left out, and AddNode reads the missing header back as a single
					// space.
					if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this[index], "-", false) != 0)
					{
						w.WriteStartElement("TileOff");
						w.WriteStartElement("TileName");
						w.WriteString(this[index]);
						w.WriteEndElement();
						if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(get_Header(index), "-", false) != 0)
						{
							w.WriteStartElement("Header");
							w.WriteString(get_Header(index));
							w.WriteEndElement();
						}
						w.WriteEndElement();
					}
				}
				w.WriteEndElement();
			}
		}
	}
}
