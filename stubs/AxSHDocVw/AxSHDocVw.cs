// Stand-in for the ActiveX web browser control (AxSHDocVw.AxWebBrowser), written from its callers:
// a plain browser that loads a page (file:, about: followed by the markup, or http:) and renders it
// as text, and whose document (mshtml.IHTMLDocument2) prints that text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using mshtml;

namespace AxSHDocVw
{
	/// <summary>
	/// Arguments of the browser's DocumentComplete event.
	/// </summary>
	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}

	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

	/// <summary>
	/// The browser: shows the rendered page in a read-only text box.
	/// </summary>
	public class AxWebBrowser : UserControl, ISupportInitialize
	{
		private readonly TextBox view = new TextBox();
		private readonly HtmlDocument document;
		private string location;

		public AxWebBrowser()
		{
			document = new HtmlDocument(this);
			view.Multiline = true;
			view.ReadOnly = true;
			view.ScrollBars = ScrollBars.Both;
			view.WordWrap = false;
			view.BackColor = Color.White;
			view.BorderStyle = BorderStyle.None;
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
		}

		/// <summary>State of the ActiveX control; the stand-in has none to keep.</summary>
		public AxHost.State OcxState { get; set; }

		/// <summary>Raised when a page has loaded.</summary>
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

		/// <summary>The page shown, an mshtml.IHTMLDocument2.</summary>
		public object Document
		{
			get { return document; }
		}

		/// <summary>The text the page renders to.</summary>
		public string DocumentText
		{
			get { return view.Text; }
		}

		/// <summary>
		/// Loads the page at URL: "file:///path", "about:" followed by the markup, or a web address.
		/// </summary>
		public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			string url = location = (string)URL;
			if (url.StartsWith("about:", StringComparison.OrdinalIgnoreCase))
				Show(url.Substring(6));
			else if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
				Show(File.ReadAllText(Regex.Replace(url, "^file:/*", Path.DirectorySeparatorChar == '/' ? "/" : "", RegexOptions.IgnoreCase)));
			else
			{
				view.Text = "Loading " + url + " ...";
				WebClient client = new WebClient();
				client.DownloadStringCompleted += delegate(object sender, DownloadStringCompletedEventArgs e)
				{
					Show(e.Error == null ? e.Result : "<H1>The page cannot be displayed</H1><P>" + WebUtility.HtmlEncode(url) + "</P><P>" + WebUtility.HtmlEncode(e.Error.Message) + "</P>");
				};
				client.DownloadStringAsync(new Uri(url));
			}
		}

		/// <summary>
		/// Renders markup as text: head, scripts and styles dropped, block ends as line breaks,
		/// table cells separated by tabs, images by their alternative text, entities decoded.
		/// </summary>
		private void Show(string html)
		{
			string text = Regex.Replace(html, @"<(head|script|style)[\s>].*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			text = Regex.Replace(text, @"\s+", " ");
			text = Regex.Replace(text, @"<img[^>]*?alt\s*=\s*""([^""]*)""[^>]*>", "[$1]", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<(br|/p|p|/div|/tr|/h\d|/li|/table|hr)(\s[^>]*)?/?>", "\r\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<(h\d|li)(\s[^>]*)?>", "\r\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<t[dh](\s[^>]*)?>", "\t", RegexOptions.IgnoreCase);
			text = WebUtility.HtmlDecode(Regex.Replace(text, @"<[^>]*>", ""));
			text = Regex.Replace(text, @"[ ]*\r\n[ \t]*", "\r\n");
			view.Text = Regex.Replace(text, @"(\r\n){3,}", "\r\n\r\n").Trim();
			view.Select(0, 0);
			if (DocumentComplete != null)
				DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, location));
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// The page of the browser; "Print" prints its text, a page at a time.
		/// </summary>
		private class HtmlDocument : IHTMLDocument2, IHTMLElement, IHTMLStyle
		{
			private readonly AxWebBrowser browser;

			public HtmlDocument(AxWebBrowser browser)
			{
				this.browser = browser;
			}

			public IHTMLElement body
			{
				get { return this; }
			}

			public IHTMLStyle style
			{
				get { return this; }
			}

			public string overflow
			{
				get { return browser.view.ScrollBars == ScrollBars.None ? "hidden" : "auto"; }
				set { browser.view.ScrollBars = value == "hidden" ? ScrollBars.None : ScrollBars.Both; }
			}

			public bool execCommand(string cmdID, bool showUI, object value)
			{
				if (cmdID != "Print")
					return false;
				string[] lines = browser.view.Lines;
				int next = 0;
				PrintDocument pd = new PrintDocument();
				pd.PrintPage += delegate(object sender, PrintPageEventArgs e)
				{
					float y = e.MarginBounds.Top;
					Font font = browser.view.Font;
					for (; next < lines.Length && y + font.GetHeight(e.Graphics) <= e.MarginBounds.Bottom; next++, y += font.GetHeight(e.Graphics))
						e.Graphics.DrawString(lines[next].Replace("\t", "    "), font, Brushes.Black, e.MarginBounds.Left, y);
					e.HasMorePages = next < lines.Length;
				};
				if (showUI)
				{
					PrintDialog dialog = new PrintDialog();
					dialog.Document = pd;
					if (dialog.ShowDialog() != DialogResult.OK)
						return false;
				}
				pd.Print();
				return true;
			}
		}
	}
}
