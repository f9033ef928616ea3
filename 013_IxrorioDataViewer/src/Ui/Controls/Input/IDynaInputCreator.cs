using System;
using System.Windows;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Controls.Input.Builder;
using Ixrorio.DataViewer.Ui.Core.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.Input
{
    public interface IDynaInputCreator
    {
        /// <summary>
        /// The mode and read-only flag come from the caller, not from the column.
        /// </summary>
        FrameworkElementFactory Create(MetaPropertyKey column, DynaFormMode mode, bool isreadonly);

        // Should this creator be used for the given column?
        // Part of selecting which creator to use for a given column,
        // we want to decouple this checking from the actual input creation.
        bool CanHandle(MetaPropertyKey column, Type type);

        /// <summary>
        /// Breaks ties when more than one creator handles a column.
        /// </summary>
        int Priority { get; }
        /// <summary>
        /// Tells the layout whether to size this input by item height.
        /// </summary>
        bool UseItemHeight(MetaPropertyKey column);
        /// <summary>
        /// Tells whether this creator manages the input's enabled state itself.
        /// </summary>
        bool CanHandleEnableState(MetaPropertyKey column);
    }
}
