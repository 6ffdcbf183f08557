// Stand-in for the third-party MultiSubmit library, written from its callers: a form holding
// several parameter panels, and the interface through which a panel knows that form.
using System.Windows.Forms;

namespace MultiSubmit
{
	/// <summary>
	/// A form holding several parameter panels that are submitted together.
	/// </summary>
	public class MultiPanelForm : Form
	{
	}

	/// <summary>
	/// A panel placed on a MultiPanelForm.
	/// </summary>
	public interface IParameterMultiForm
	{
		MultiPanelForm ParentMultiPanelForm { get; set; }
	}
}
