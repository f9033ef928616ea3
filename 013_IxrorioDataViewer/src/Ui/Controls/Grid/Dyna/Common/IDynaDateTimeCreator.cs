/*
 * Builds date and time editors for columns that pass CanHandle on their key and .NET type. It
 * produces either DevExpress edit settings or an element factory that honors a read-only flag.
 */
using DevExpress.Xpf.Editors.Settings;
using Ixrorio.Core.Primitives;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IDynaDateTimeCreator
    {
        bool CanHandle(MetaPropertyKey column, Type type);
        BaseEditSettings GetEditSettings(MetaPropertyKey column);
        FrameworkElementFactory MakeEditSettings(MetaPropertyKey column, bool isReadOnly);
    }
}
