/*
 * Draws a sample manager's injection count and its threshold as text above an 11-pixel bar. The
 * bar fills in proportion to count over threshold and turns red past the threshold. UpdateControl
 * reads both values from the remote status XML. Each setter invalidates the control, so every
 * change repaints, and Offline greys the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// The injection counter of a sample manager: the count and its maintenance threshold as text
	/// over a bar that fills toward the threshold and turns red past it.
	/// </summary>
	public class SMInjectionsCounterControl : UserControl, ICounterControl, ISupportInitialize, IConsoleControl
	{
		private int counterValue;
		private int threshold;

		public SMInjectionsCounterControl()
		{
			// ResizeRedraw repaints the whole control on resize, because the bar's width follows
			// Width.
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public BackgroundStyleType ConsoleBackStyle { get; set; }
		public FontStyleType ConsoleFontStyle { get; set; }
		public bool Exclusive { get; set; }
		public bool Offline { get; set; }
		public IRemoteSM RemoteSM { get; set; }

		public int CounterValue
		{
			get { return counterValue; }
			set { counterValue = value; Invalidate(); }
		}

		public int Threshold
		{
			get { return threshold; }
			set { threshold = value; Invalidate(); }
		}

		/// <summary>
		/// Reads the counter (RunCounter) and its threshold (RunCounterThreshold) from the
		/// instrument's status.
		/// </summary>
		public void UpdateControl()
		{
			if (RemoteSM == null)
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(RemoteSM.AutosamplerStatusXml);
			// A missing RunCounter or RunCounterThreshold element makes InnerText throw.
			CounterValue = Convert.ToInt32(doc.DocumentElement["RunCounter"].InnerText);
			Threshold = Convert.ToInt32(doc.DocumentElement["RunCounterThreshold"].InnerText);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle bar = new Rectangle(0, Height - 12, Width - 1, 11);
			// For example, 750 of 1000 gives 0.75 of the bar, 1200 of 1000 is capped at 1 and
			// drawn red, and a threshold of 0 leaves the bar empty and the text without " /
			// threshold".
			float part = threshold > 0 ? Math.Min(1f, (float)counterValue / threshold) : 0f;
			e.Graphics.FillRectangle(Brushes.White, bar);
			e.Graphics.FillRectangle(threshold > 0 && counterValue > threshold ? Brushes.Red : Brushes.SteelBlue, bar.X, bar.Y, bar.Width * part, bar.Height);
			e.Graphics.DrawRectangle(Pens.SlateGray, bar);
			TextRenderer.DrawText(e.Graphics, threshold > 0 ? counterValue + " / " + threshold : counterValue.ToString(), Font,
				new Rectangle(0, 0, Width, Height - 14), Offline ? Color.Silver : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			// Only EndInit applies the counter font, once initialization is complete.
			ConsoleStyles.ChangeFont(this, FontStyleType.CounterControl);
		}
	}
}
