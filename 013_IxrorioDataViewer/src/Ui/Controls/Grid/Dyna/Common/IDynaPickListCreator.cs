/*
 * Declares how pick-list columns get edit and display element factories, with IsPickList and
 * IsMultiPickList classifying a column. Edit factories default to Required mode and non-form use.
 */
using System;
using System.Windows;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Controls.Input.Builder;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IDynaPickListCreator
    {
        bool CanHandle(MetaPropertyKey column, Type type);
        FrameworkElementFactory MakeEditForPickList(MetaPropertyKey column, DynaFormMode mode = DynaFormMode.Required, bool isForm = false);
        FrameworkElementFactory MakeDisplayForPickList(MetaPropertyKey column);

        bool IsPickList(MetaPropertyKey column);
        bool IsMultiPickList(MetaPropertyKey column);
    }

}
