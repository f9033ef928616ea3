/*
 * Builds decimal editors for columns that pass CanHandle on their key and type. It produces an
 * element factory for showing a value (with a read-only flag) and one for editing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IDynaDecimalCreator
    {
        bool CanHandle(MetaPropertyKey column, Type type);
        FrameworkElementFactory MakeDisplayValueFor(MetaPropertyKey column, bool isreadonly);
        FrameworkElementFactory MakeEditSettings(MetaPropertyKey column);
    }
}
