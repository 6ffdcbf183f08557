// Stand-in for the SMCPForms library, written from its callers: they name the namespace only in a
// using directive, so it holds no public types.
namespace SMCPForms
{
	internal class NamespaceHolder
	{
	}
}
