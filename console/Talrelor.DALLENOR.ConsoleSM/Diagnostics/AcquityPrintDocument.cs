using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// A printed report: a title, an optional header, then the added text blocks line by line,
	/// each in its own font, broken into as many pages as they need (lines are not wrapped).
	/// </summary>
	public class AcquityPrintDocument : PrintDocument
	{
		static readonly Font titleFont = new Font("Arial", 14, FontStyle.Bold);
		static readonly Font textFont = new Font("Courier New", 10);

		readonly List<KeyValuePair<string, Font>> lines = new List<KeyValuePair<string, Font>>();
		int nextLine;

		public AcquityPrintDocument(string title) : this(title, null)
		{
		}

		public AcquityPrintDocument(string title, string header)
		{
			DocumentName = title;
			AddText(title, titleFont);
			if (!string.IsNullOrEmpty(header))
				AddText(header);
		}

		/// <summary>Adds text in the report font.</summary>
		public void AddText(string text)
		{
			AddText(text, textFont);
		}

		/// <summary>Adds text in the given font.</summary>
		public void AddText(string text, Font font)
		{
			foreach (string line in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
				lines.Add(new KeyValuePair<string, Font>(line, font));
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			nextLine = 0;
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			RectangleF area = e.MarginBounds;
			float y = area.Top;
			while (nextLine < lines.Count)
			{
				KeyValuePair<string, Font> line = lines[nextLine];
				float height = line.Value.GetHeight(e.Graphics);
				if (y + height > area.Bottom && y > area.Top)
					break;
				e.Graphics.DrawString(line.Key, line.Value, Brushes.Black, area.Left, y);
				y += height;
				nextLine++;
			}
			e.HasMorePages = nextLine < lines.Count;
		}
	}
}
