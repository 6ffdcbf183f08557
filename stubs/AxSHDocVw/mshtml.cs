// Stand-in for the mshtml HTML document interfaces, written from their callers: the document of the
// stand-in browser (AxSHDocVw.AxWebBrowser), its body and the body's style.
namespace mshtml
{
	public interface IHTMLStyle
	{
		/// <summary>"hidden" hides the scroll bars; any other value shows them.</summary>
		string overflow { get; set; }
	}

	public interface IHTMLElement
	{
		IHTMLStyle style { get; }
	}

	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }

		/// <summary>
		/// Runs a command on the document; "Print" prints it, through the print dialog when showUI
		/// is set. Returns whether the command ran.
		/// </summary>
		bool execCommand(string cmdID, bool showUI, object value);
	}
}
