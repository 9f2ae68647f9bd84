using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN
{
	/// <summary>
	/// The Bus Connection tab: one row per bus, what drives it (AddInput) on the left, the bus in
	/// the middle, what it feeds (AddOutput) on the right, joined by lines.
	/// </summary>
	public class UCddBusConfig : UserControl
	{
		private class BusRow
		{
			public string name;
			public List<string> inputs = new List<string>();
			public List<string> outputs = new List<string>();
		}

		private Panel pan = new Panel();
		private List<BusRow> rows = new List<BusRow>();
		// Each line joins the right edge of its first control to the left edge of the second.
		private List<Control[]> links = new List<Control[]>();

		public UCddBusConfig()
		{
			Dock = DockStyle.Fill;
			pan.Dock = DockStyle.Fill;
			pan.AutoScroll = true;
			pan.BackColor = Color.White;
			pan.Paint += pan_Paint;
			Controls.Add(pan);
		}

		public void AddInput(string busName, string caption)
		{
			GetRow(busName).inputs.Add(caption);
		}

		public void AddOutput(string busName, string caption)
		{
			GetRow(busName).outputs.Add(caption);
		}

		/// <summary>Bus names compare as Mfunction.Compare does; rows keep the order of first use.</summary>
		private BusRow GetRow(string busName)
		{
			foreach (BusRow row in rows)
			{
				if (Mfunction.Compare(row.name, busName)) return row;
			}
			BusRow newrow = new BusRow();
			newrow.name = busName;
			rows.Add(newrow);
			return newrow;
		}

		/// <summary>Lays out the rows collected since RefreshBuses.</summary>
		public void AddtoPan()
		{
			int y = 4;
			pan.Controls.Add(NewLabel("Inputs", 10, y, false));
			pan.Controls.Add(NewLabel("Bus", 330, y, false));
			pan.Controls.Add(NewLabel("Outputs", 560, y, false));
			y += 30;
			foreach (BusRow row in rows)
			{
				int lines = System.Math.Max(1, System.Math.Max(row.inputs.Count, row.outputs.Count));
				Label busLabel = NewLabel(row.name, 330, y + (lines - 1) * 12, true);
				pan.Controls.Add(busLabel);
				for (int i = 0; i <= row.inputs.Count - 1; i++)
				{
					Label lbl = NewLabel(row.inputs[i], 10, y + i * 24, false);
					pan.Controls.Add(lbl);
					links.Add(new Control[] { lbl, busLabel });
				}
				for (int i = 0; i <= row.outputs.Count - 1; i++)
				{
					Label lbl = NewLabel(row.outputs[i], 560, y + i * 24, false);
					pan.Controls.Add(lbl);
					links.Add(new Control[] { busLabel, lbl });
				}
				y += lines * 24 + 12;
			}
			pan.Invalidate();
		}

		private Label NewLabel(string text, int x, int y, bool isBus)
		{
			Label lbl = new Label();
			lbl.Text = text;
			lbl.AutoSize = false;
			lbl.Size = new Size(isBus ? 160 : 220, 20);
			lbl.TextAlign = ContentAlignment.MiddleLeft;
			lbl.Location = new Point(x, y + pan.AutoScrollPosition.Y);
			if (isBus)
			{
				lbl.BorderStyle = BorderStyle.FixedSingle;
				lbl.TextAlign = ContentAlignment.MiddleCenter;
				lbl.Font = new Font("arial", 9, FontStyle.Bold);
				lbl.BackColor = Color.LightYellow;
			}
			return lbl;
		}

		private void pan_Paint(object sender, PaintEventArgs e)
		{
			foreach (Control[] link in links)
			{
				e.Graphics.DrawLine(Pens.SteelBlue, link[0].Right, link[0].Top + 10, link[1].Left, link[1].Top + 10);
			}
		}

		public void BusVisible(bool visible)
		{
			pan.Visible = visible;
		}

		/// <summary>Drops every row and control, before SetBusedge collects them again.</summary>
		public void RefreshBuses()
		{
			rows.Clear();
			links.Clear();
			while (pan.Controls.Count > 0)
			{
				pan.Controls[0].Dispose();
			}
		}
	}
}
