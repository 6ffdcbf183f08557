// Stand-in for the third-party Microsoft.Samples LocalizationFilter, written from its callers: a
// design-time component that forms' designer code creates; at run time it has nothing to do.
using System.ComponentModel;

namespace Microsoft.Samples
{
	/// <summary>
	/// Design-time localization filter component placed on forms.
	/// </summary>
	public class LocalizationFilter : Component
	{
	}
}
