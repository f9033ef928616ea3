// Stand-in for the Xceed WPF toolkit and data grid (Xceed.Wpf.*, not served here):
// only what 013 calls, written from those callers. No drawing.
using System.Windows.Markup;

// 013 parses cell templates at run time that declare
// xmlns:Converters="http://schemas.xceed.com/wpf/xaml/datagrid" and use {Converters:InverseBooleanConverter}.
[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/datagrid", "Xceed.Wpf.DataGrid.Converters")]

namespace Xceed.Wpf.DataGrid.Export
{
    // DataFileRegionViewModel imports this namespace but uses nothing from it; this keeps the
    // namespace in being.
    internal static class NamespaceHolder
    {
    }
}
