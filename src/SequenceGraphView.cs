using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using ZedGraph;

namespace GARVOVAN
{
	/// <summary>
	/// Draws the power-on sequence of the tile branches, one step trace per output signal of each
	/// shown branch, in level order from the top. Mono's System.Windows.Forms.DataVisualization
	/// chart cannot add a chart area or a series, so the graph is a ZedGraph control.
	/// </summary>
	public class SequenceGraphView
	{
		private static SequenceGraphView _instance = new SequenceGraphView();
		private ZedGraphControl graph;
		private static Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };

		public static SequenceGraphView GetInstance()
		{
			return _instance;
		}

		/// <summary>The graph control; a new one once frmPlotGraph was closed and disposed it.</summary>
		public Control GetControl()
		{
			if (graph == null || graph.IsDisposed)
			{
				graph = new ZedGraphControl();
				graph.Dock = DockStyle.Fill;
				graph.GraphPane.Title.Text = "Sequence Graph";
				graph.GraphPane.XAxis.Title.Text = "Time";
				graph.GraphPane.YAxis.Title.Text = "";
				graph.GraphPane.YAxis.Scale.IsVisible = false;
				graph.GraphPane.YAxis.MajorTic.IsAllTics = false;
				graph.GraphPane.YAxis.MinorTic.IsAllTics = false;
				graph.GraphPane.YAxis.MajorGrid.IsZeroLine = false;
				graph.GraphPane.Legend.Position = LegendPos.Right;
			}
			return graph;
		}

		/// <summary>
		/// A branch's outputs start once its Db and GB_RSTO input buses are up, at the latest
		/// time of those buses; an input no branch drives is up from 0. An output whose
		/// GetSignalResult is "1" rises its GetSignalDelayOn later and, with a GetSignalPulseOn
		/// above 0, falls again after that long; any other output stays low, and so does
		/// everything that waits on its bus. A bus is up when the last of its driving outputs has
		/// risen. Auxiliary branches take part in the timing but are not drawn.
		/// </summary>
		public void Refresh(clsBranches branches)
		{
			GraphPane pane = ((ZedGraphControl)GetControl()).GraphPane;
			pane.CurveList.Clear();
			pane.Title.Text = "Sequence Graph" + (Globals.Die == null ? "" : " - " + Globals.Die.name);
			Dictionary<string, double> busOn = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
			List<string> labels = new List<string>();
			List<double[]> times = new List<double[]>();
			foreach (clsTilesBranch branch in branches.lstBranch.Where(b => b.Level >= 0).OrderBy(b => b.Level))
			{
				TileBLO tile = Globals.TileBuf.Item[branch.TileIndex];
				signals signalss = branch.subtileIndex >= 0 ? tile.subTiles[branch.subtileIndex].signals : tile.signals;
				double start = 0;
				foreach (bus input in branch.LstBus)
				{
					double t;
					if (input.DirectionBus == bus.Direction_Bus.Input && (input.TypeBus == bus.Type_Bus.Db || input.TypeBus == bus.Type_Bus.GB_RSTO) && busOn.TryGetValue(input.BusName, out t))
					{
						start = Math.Max(start, t);
					}
				}
				foreach (Signal signal in signalss.items)
				{
					if (signal.Type != Signal.type_signal.main_output) continue;
					double on = double.PositiveInfinity;
					double off = double.PositiveInfinity;
					if (tile.GetSignalResult(signal.Name) == "1")
					{
						on = start + tile.GetSignalDelayOn(signal.Name);
						double pulse = tile.GetSignalPulseOn(signal.Name);
						if (pulse > 0) off = on + pulse;
					}
					string busName = signal.GetBusNameOut(tile);
					if (busName != null && busName != "" && busName != "NC")
					{
						double t;
						busOn[busName] = busOn.TryGetValue(busName, out t) ? Math.Max(t, on) : on;
					}
					if (!branch.isAuxTile)
					{
						labels.Add(branch.TileName + "." + (string.IsNullOrEmpty(signal.SignalDisplayText) ? signal.Name : signal.SignalDisplayText));
						times.Add(new double[] { on, off });
					}
				}
			}
			double end = 1;
			foreach (double[] t in times)
			{
				foreach (double x in t)
				{
					if (!double.IsInfinity(x)) end = Math.Max(end, x * 1.2);
				}
			}
			for (int i = 0; i <= labels.Count - 1; i++)
			{
				// Trace i lies between 1.5 * (n - 1 - i) and that plus 1, the first on top.
				double low = 1.5 * (labels.Count - 1 - i);
				PointPairList points = new PointPairList();
				points.Add(0, low);
				if (times[i][0] < end)
				{
					points.Add(times[i][0], low + 1);
					if (times[i][1] < end) points.Add(times[i][1], low);
				}
				points.Add(end, points[points.Count - 1].Y);
				LineItem curve = pane.AddCurve(labels[i], points, colors[i % colors.Length], SymbolType.None);
				curve.Line.StepType = StepType.ForwardStep;
				curve.Line.Width = 2;
			}
			pane.XAxis.Scale.Min = 0;
			pane.XAxis.Scale.Max = end;
			pane.YAxis.Scale.Min = -0.5;
			pane.YAxis.Scale.Max = Math.Max(1.5, 1.5 * labels.Count);
			graph.AxisChange();
			graph.Invalidate();
		}

		/// <summary>
		/// Writes the graph, as a picture on one landscape A4 page, to the PDF file the user picks.
		/// </summary>
		public void Print()
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.AddExtension = true;
			dialog.Filter = "PDF file (*.pdf)|*.pdf";
			dialog.FileName = "SequenceGraph.pdf";
			if (dialog.ShowDialog() != DialogResult.OK) return;
			MemoryStream picture = new MemoryStream();
			((ZedGraphControl)GetControl()).GraphPane.GetImage(1200, 800, 96).Save(picture, ImageFormat.Jpeg);
			picture.Position = 0;
			PdfDocument document = new PdfDocument();
			// Flate streams written under Mono fail their checksum, so the page is left
			// uncompressed around the JPEG picture.
			document.Options.CompressContentStreams = false;
			document.Options.NoCompression = true;
			PdfPage page = document.AddPage();
			page.Orientation = PdfSharp.PageOrientation.Landscape;
			using (XGraphics g = XGraphics.FromPdfPage(page))
			{
				double width = page.Width.Point - 60;
				g.DrawImage(XImage.FromStream(picture), 30, 30, width, width * 800 / 1200);
			}
			document.Save(dialog.FileName);
		}
	}
}
