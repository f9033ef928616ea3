/*
 * Declares the integer column editor contract: CanHandle screens a column and type, then
 * DevExpress edit settings, edit and display element factories, and spin-edit settings are built
 * from an optional maximum or an input descriptor.
 */
using System;
using DevExpress.Xpf.Editors.Settings;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IDynaIntCreator
    {
        bool CanHandle(MetaPropertyKey column, Type type);

        BaseEditSettings GetEditSettings(
            MetaPropertyKey column);

        System.Windows.FrameworkElementFactory MakeEditSettings(
            MetaPropertyKey column,
            SpinEditSettings spinEditSettings);

        System.Windows.FrameworkElementFactory MakeDisplayValueFor(
            MetaPropertyKey column);

        SpinEditSettings MakeUIntSpinEditSettings(decimal? max);

        SpinEditSettings MakeDefaultSpinEditSettings(
            IInputDescriptor inputDescriptor);
    }

}
