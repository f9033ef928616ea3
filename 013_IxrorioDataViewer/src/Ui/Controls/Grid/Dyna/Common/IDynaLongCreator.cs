/*
 * Declares the long column editor contract: CanHandle screens a column and type, and edit settings
 * and edit element factories are built from an input descriptor.
 */
using System;
using DevExpress.Xpf.Editors.Settings;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IDynaLongCreator
    {
        BaseEditSettings GetEditSettings(
            IInputDescriptor inputDescriptor);

        System.Windows.FrameworkElementFactory MakeEditSettings(
            MetaPropertyKey column,
            IInputDescriptor inputDescriptor);

        bool CanHandle(MetaPropertyKey column, Type type);
    }

}
