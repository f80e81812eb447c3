// Stand-in for Silverlight namespaces that nothing is called from.
namespace System.Windows.Ink
{
}

namespace System.Windows.Documents
{
}
