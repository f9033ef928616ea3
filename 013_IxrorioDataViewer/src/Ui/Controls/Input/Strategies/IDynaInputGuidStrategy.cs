/*
 * Its CanHandle takes no arguments; Create builds an element factory for a column, editable by
 * default.
 */
using System.Windows;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    public interface IDynaInputGuidStrategy
    {
        bool CanHandle();
        FrameworkElementFactory Create(MetaPropertyKey column, bool isReadOnly = false);
    }
}
