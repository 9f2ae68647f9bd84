/*
 * Builds and stacks configuration group boxes inside a panel. LayoutSetting empties the panel and
 * the stored list, then calls CreatListGroupBox, which makes one GroupBox per combo setting of
 * each tile that has entries to draw. LayoutSetting then adds the boxes to the panel from top to
 * bottom. The list is kept as an object and reached only through late-bound calls.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARVOVAN
{
	public class TabConfiguration
	{

		private System.Windows.Forms.Panel myPanel;
		private TilesBLO lstTile;

		/// <summary>
		/// Holds the List&lt;GroupBox&gt; made in the constructor; CreatListGroupBox fills it and
		/// LayoutSetting reads it.
		/// </summary>
		private object lstGroupBox;

		public TabConfiguration(System.Windows.Forms.Panel _Panel, TilesBLO _Tiles)
		{
			this.lstGroupBox = new System.Collections.Generic.List<System.Windows.Forms.GroupBox>();
			this.myPanel = _Panel;
			this.lstTile = _Tiles;
		}

		public void LayoutSetting()
		{
			// Each box goes 5 pixels below the one before it: the first is at y 3, and after a box
			// 110 high the next is at 3 + 110 + 5 = 118.
			int yLocation = 3;
			int xLocation = 1;

			this.myPanel.Controls.Clear();
			// CreatListGroupBox only appends, so without this step boxes from an earlier call
			// would be laid out again.
			NewLateBinding.LateCall(this.lstGroupBox, null, "Clear", new object[0], null, null, null, true);

			this.CreatListGroupBox();
			if (this.lstGroupBox != null)
			{
				int EndIndex = Conversions.ToInteger(Operators.SubtractObject(NewLateBinding.LateGet(this.lstGroupBox, null, "Count", new object[0], null, null, null), 1));
				int i = 0;
				while (i <= EndIndex)
				{
					this.myPanel.Controls.Add((Control)NewLateBinding.LateIndexGet(this.lstGroupBox, new object[] { i }, null));
					NewLateBinding.LateSetComplex(NewLateBinding.LateIndexGet(this.lstGroupBox, new object[] { i }, null), null, "Location", new object[] { new Point(xLocation, yLocation) }, null, null, false, true);
					yLocation = Conversions.ToInteger(Operators.AddObject(yLocation, Operators.AddObject(NewLateBinding.LateGet(NewLateBinding.LateIndexGet(this.lstGroupBox, new object[] { i }, null), null, "Height", new object[0], null, null, null), 5)));
					i++;

				}
			}
		}

		public void CreatListGroupBox()
		{
			foreach (TileBLO myTileObject in this.lstTile.Item)
			{
				Combos[] _Combos = myTileObject.Summary.ComboSetting;
				if (_Combos != null)
				{
					for (int i = 0; i <= _Combos.Length - 1; i++)
					{
						int iCount = 0;
						int CountToDraw = CountComboToDraw(_Combos[i]);

						// A setting gets a box only if it has at least one entry with display
						// level 2 and index 0; once made, the box takes every level-2 entry,
						// whatever its index.
						if (CountToDraw > 0)
						{
							System.Windows.Forms.GroupBox myGroupBox = new System.Windows.Forms.GroupBox();
							myGroupBox.Text = _Combos[i].name;

							for (int j = 0; j <= _Combos[i].lx.Length - 1; j++)
							{
								if (_Combos[i].lx[j].displaylevel == 2)
								{
									myGroupBox.Controls.Add(_Combos[i].lx[j].combo);
									myGroupBox.Controls.Add(_Combos[i].lx[j].label);
									// Rows are 30 pixels apart from y 20. The height is reset on
									// each row, so three rows end at 50 + 2 * 30 = 110.
									_Combos[i].lx[j].combo.Location = new Point(200, 20 + iCount * 30);
									_Combos[i].lx[j].label.Location = new Point(2, 20 + iCount * 30);
									myGroupBox.Size = new Size(this.myPanel.Width - 20, 50 + iCount * 30);
									iCount++;
								}
							}

							myGroupBox.Font = new Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
							object obj = this.lstGroupBox;
							string MethodName = "Add";
							object[] Arguments = new object[] { myGroupBox };
							bool[] CopyBack = new bool[] { true };
							bool[] instance = CopyBack;
							NewLateBinding.LateCall(obj, null, MethodName, Arguments, null, null, CopyBack, true);
							if (instance[0])
							{
								myGroupBox = (System.Windows.Forms.GroupBox)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(Arguments[0]), typeof(System.Windows.Forms.GroupBox));
							}

						}
					}
				}
			}
		}

		/// <summary>
		/// Any exception, such as a null lx array, makes the count 0, so no box is drawn for that
		/// setting.
		/// </summary>
		private int CountComboToDraw(Combos myCombos)
		{
			int myCount = 0;
			try
			{
				for (int i = 0; i <= myCombos.lx.Length - 1; i++)
				{
					if (myCombos.lx[i].displaylevel == 2 & myCombos.lx[i].index == 0)
					{
						myCount += 1;
					}

				}

			}
			catch (Exception)
			{
				return 0;
			}

			return myCount;

		}
	}
}
