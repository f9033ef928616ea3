/*
 * Declares the string column contract: CanHandle screens a column and type, edit settings and edit
 * and display element factories follow, and IsMemo flags memo columns.
 */
using System;
using DevExpress.Xpf.Editors.Settings;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IDynaStringCreator
    {
        bool CanHandle(MetaPropertyKey column, Type type);

        BaseEditSettings GetEditSettings(
            MetaPropertyKey column,
            IInputDescriptor inputDescriptor = null);

        /// <summary>
        /// Unlike GetEditSettings, this takes a read-only flag, and the input descriptor defaults
        /// to null.
        /// </summary>
        System.Windows.FrameworkElementFactory MakeEditSettings(
            MetaPropertyKey column,
            bool isReadonly,
            IInputDescriptor inputDescriptor = null);

        System.Windows.FrameworkElementFactory MakeDisplayValueFor(
            MetaPropertyKey column);

        bool IsMemo(MetaPropertyKey column, IInputDescriptor inputDescriptor = null);
    }
}
