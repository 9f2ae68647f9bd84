using System;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN
{
	public partial class ExpandPanel
	{
		private IContainer components;
		public ExpandPanel()
		{
			InitializeComponent();
		}
		public int iHeight;

		/// <summary>
		/// Toggles this panel between its full height and a 30-pixel header, then moves every panel
		/// listed after it by the height change.
		/// </summary>
		private void btExpand_Click(object sender, EventArgs e)
		{
			int BottomHeight = 0;
			bool expended = false;
			if (bt_Expand.Text == "+")
			{
				bt_Expand.Text = "-";
				this.Size = new Size(this.Width, this.iHeight);
				BottomHeight = iHeight - 30;
			}
			else
			{
				bt_Expand.Text = "+";
				this.Size = new Size(this.Width, 30);
				// With iHeight 164, collapsing gives 30 - 164 = -134 and expanding gives 164
				// - 30 = 134.
				BottomHeight = 30 - iHeight;
			}

			foreach (TileBLO myTileObject in Globals.TileBuf.Item)
			{
				for (int i = 0; i <= myTileObject.Summary.Expandpanels.Count - 1; i++)
				{
					if (expended)
					{
						ExpandPanel expanPanel = myTileObject.Summary.Expandpanels[i];
						expanPanel.Location = new System.Drawing.Point(expanPanel.Location.X, expanPanel.Location.Y + BottomHeight);
					}

					// Shifting starts only after the clicked panel is found, so
					// that panel and the ones above it stay put.
					if (myTileObject.Summary.Expandpanels[i] == this)
						expended = true;
				}
			}
		}
	}
}
