/*
 * Draws a horizontal bar gauge filled by the value's share of the range from Minimum up to a top
 * (Maximum, or the larger of Maximum and the value when Unbounded). OnPaint reserves room on the
 * right for the top's label, fills the bar, then centres the value and Units on it. Only setting
 * Value or Maximum repaints it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.Controls
{
	/// <summary>
	/// A counter bar: the value as a bar between Minimum and Maximum, with its number and units.
	/// Unbounded, the scale grows with the value. The bar is drawn in BelowSetFillColor up to the
	/// set point and in AboveSetPointFillColor past it.
	/// </summary>
	public class CounterControl : UserControl, ISupportInitialize
	{
		double value, maximum = 100;

		public Color AboveSetPointFillColor { get; set; }
		public Color AboveWarningPointFillColor { get; set; }
		public Color BackFillColor { get; set; }
		public Color BelowSetFillColor { get; set; }
		public Talrelor.DALLENOR.BackgroundStyleType ConsoleBackStyle { get; set; }
		public Talrelor.DALLENOR.FontStyleType ConsoleFontStyle { get; set; }
		public int CounterHeight { get; set; }
		public int CounterY { get; set; }
		public int DecimalPlaces { get; set; }
		public bool EnableThumbDragging { get; set; }
		public bool EnableWarningPoint { get; set; }
		public bool Exclusive { get; set; }
		public bool Offline { get; set; }
		public bool ShowExtents { get; set; }
		public bool ShowMaximum { get; set; }
		public bool ShowSetPointLine { get; set; }
		public bool ShowTickMarks { get; set; }
		public bool ShowWarningPointLine { get; set; }
		public bool Unbounded { get; set; }
		public double Minimum { get; set; }
		public double SetPoint { get; set; }
		public double WarningPoint { get; set; }
		public string Units { get; set; }

		public double Maximum
		{
			get { return maximum; }
			set { maximum = value; Invalidate(); }
		}

		public double Value
		{
			get { return value; }
			set { this.value = value; Invalidate(); }
		}

		public CounterControl()
		{
			DoubleBuffered = true;
			CounterHeight = 20;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Unbounded with Maximum 100 and value 150 gives a top of 150, so the bar is full;
			// bounded, the fill is clamped to full instead.
			double top = Unbounded ? Math.Max(maximum, value) : maximum;
			// A negative DecimalPlaces is treated as 0, giving the format F0.
			string max = ShowMaximum ? top.ToString("F" + Math.Max(0, DecimalPlaces)) : "";
			int maxWidth = (int)e.Graphics.MeasureString(max, Font).Width + 2;
			// The bar is at least 1 pixel wide, leaving the label width plus 1 on the right, and
			// its height is cut so it ends above the control's bottom edge.
			Rectangle bar = new Rectangle(0, CounterY, Math.Max(1, Width - maxWidth - 1), Math.Min(CounterHeight, Height - CounterY - 1));
			using (Brush back = new SolidBrush(BackFillColor))
				e.Graphics.FillRectangle(back, bar);
			double span = top - Minimum;
			// Minimum 0, top 100, value 25 and a 200-pixel bar fill 50 pixels; a span of zero or
			// less fills nothing.
			int fill = span > 0 ? (int)(bar.Width * Math.Max(0, Math.Min(1, (value - Minimum) / span))) : 0;
			// The whole filled part takes one colour, chosen by comparing the value with SetPoint.
			using (Brush b = new SolidBrush(value > SetPoint ? AboveSetPointFillColor : BelowSetFillColor))
				e.Graphics.FillRectangle(b, bar.X, bar.Y, fill, bar.Height);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, bar);
			using (Brush text = new SolidBrush(ForeColor))
			{
				StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
				e.Graphics.DrawString(value.ToString("F" + Math.Max(0, DecimalPlaces)) + " " + Units, Font, text, bar, centre);
				e.Graphics.DrawString(max, Font, text, bar.Right + 2, bar.Y + (bar.Height - Font.Height) / 2);
			}
		}
	}
}
