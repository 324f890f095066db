// Stand-in for the SoftwareFX.ChartFX.Lite chart control (a commercial control no registry serves):
// only the members Form1 calls; it paints a plain bar chart of series 0 from what the caller set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoftwareFX.ChartFX.Lite
{
	public enum COD { Values }

	public enum ChartGrid { None, XYMajor }

	public class SeriesAttributes
	{
		public Color Color = Color.SteelBlue;
	}

	public class LabelsFormat
	{
		public int Decimals;
	}

	public class Title
	{
		public string Text = "";
	}

	public class Axis
	{
		public LabelsFormat LabelsFormat = new LabelsFormat();
		public Title Title = new Title();
		public double Max;
	}

	/// <summary>
	/// Bar chart: one bar per value of series 0, scaled to AxisY.Max, with the value above each bar
	/// when PointLabels is on, the Legend text under it and the axis titles.
	/// </summary>
	public class Chart : System.Windows.Forms.Control
	{
		public bool Chart3D;
		public int NSeries;
		public int NValues;
		public bool PointLabels;
		public ChartGrid Grid;
		public int TopGap;
		public bool ToolBar;
		public Axis AxisX = new Axis();
		public Axis AxisY = new Axis();
		public SeriesAttributes[] Series = { new SeriesAttributes() };
		public double[,] Value = new double[1, 0];
		public string[] Legend = new string[0];

		public Chart()
		{
			this.BackColor = Color.White;
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		/// <summary>
		/// Makes room for nSeries series (at least one) of nValues points each.
		/// </summary>
		public void OpenData(COD data, int nSeries, int nValues)
		{
			NSeries = Math.Max(nSeries, 1);
			NValues = nValues;
			if (Series.Length < NSeries)
			{
				SeriesAttributes[] series = new SeriesAttributes[NSeries];
				Series.CopyTo(series, 0);
				for (int i = Series.Length; i < NSeries; i++)
					series[i] = new SeriesAttributes();
				Series = series;
			}
			Value = new double[NSeries, nValues];
			Legend = new string[nValues];
		}

		public void CloseData(COD data)
		{
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int left = 70, right = 20, top = TopGap + 20, bottom = 60;
			Rectangle plot = new Rectangle(left, top, Width - left - right, Height - top - bottom);
			int n = Value.GetLength(1);
			if (plot.Width <= 0 || plot.Height <= 0 || n == 0)
				return;
			double max = AxisY.Max;
			for (int i = 0; i < n; i++)
				max = Math.Max(max, Value[0, i]);
			if (max <= 0)
				max = 1;
			string yFormat = "F" + AxisY.LabelsFormat.Decimals;
			if (Grid == ChartGrid.XYMajor)
			{
				for (int k = 0; k <= 5; k++)
				{
					int y = plot.Bottom - plot.Height * k / 5;
					g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
					g.DrawString((max * k / 5).ToString(yFormat), Font, Brushes.Black, 30, y - 6);
				}
			}
			g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
			g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
			StringFormat centre = new StringFormat();
			centre.Alignment = StringAlignment.Center;
			int slot = plot.Width / n;
			using (Brush bar = new SolidBrush(Series[0].Color))
			{
				for (int i = 0; i < n; i++)
				{
					int h = (int)(plot.Height * Value[0, i] / max);
					Rectangle r = new Rectangle(plot.Left + i * slot + slot / 5, plot.Bottom - h, slot * 3 / 5, h);
					g.FillRectangle(bar, r);
					RectangleF below = new RectangleF(plot.Left + i * slot, plot.Bottom + 4, slot, 16);
					if (PointLabels)
						g.DrawString(Value[0, i].ToString(yFormat), Font, Brushes.Black, new RectangleF(below.X, r.Top - 16, slot, 16), centre);
					if (i < Legend.Length && Legend[i] != null)
						g.DrawString(Legend[i], Font, Brushes.Black, below, centre);
				}
			}
			g.DrawString(AxisX.Title.Text, Font, Brushes.Black, new RectangleF(plot.Left, Height - 24, plot.Width, 16), centre);
			g.TranslateTransform(4, plot.Top + plot.Height / 2);
			g.RotateTransform(-90);
			g.DrawString(AxisY.Title.Text, Font, Brushes.Black, new RectangleF(-plot.Height / 2, 0, plot.Height, 16), centre);
			g.ResetTransform();
		}
	}
}
