/*
 * Builds boolean grid editors. CanHandle checks a column and its .NET type, and the Make methods
 * produce check box factories (editable, read-only or display-only) and a radio button template.
 * The radio button template takes a second key for its group name.
 */
using Ixrorio.Core.Primitives;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common 
{
    public interface IDynaBoolCreator
    {
        bool CanHandle(MetaPropertyKey column, Type type);
        FrameworkElementFactory MakeCheckBoxEdit(MetaPropertyKey column, bool isReadonly);
        FrameworkElementFactory MakeDisplayCheckBoxEdit(MetaPropertyKey column);
        DataTemplate MakeRadioButtonTemplate(MetaPropertyKey column, MetaPropertyKey groupNameKey, bool isReadOnly);
    }
}
