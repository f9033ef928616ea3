/*
 * Accepts columns whose value type is exactly IEnumerable<PickListItem> and leaves the editor to
 * whichever IDynaInputGuidStrategy the chooser picks.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System;
    using System.Collections.Generic;
    using Meldemex.Core.Helpers;
    using Builder;
    using Grid.Dyna.Common;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.PickLists;
    using Ixrorio.Core.Primitives;

    public class DynaInputGuidCreator : IDynaInputCreator
    {
        private readonly IDynaPickListCreator _dynaPickListCreator;
        private readonly IStrategyChooser<IDynaInputGuidStrategy> _guidStrategyChooser;

        public DynaInputGuidCreator(IDynaPickListCreator dynaPickListCreator, 
                                    IStrategyChooser<IDynaInputGuidStrategy> guidStrategyChooser)
        {
            _dynaPickListCreator = dynaPickListCreator;
            _guidStrategyChooser = guidStrategyChooser;
        }
        
        public System.Windows.FrameworkElementFactory Create(MetaPropertyKey column, DynaFormMode mode, bool isreadonly)
        {
            // The predicate ignores the column, so the choice rests only on each strategy's
            // CanHandle; the default strategy always returns true.
            var guidStrategy = _guidStrategyChooser.Choose(x => x.CanHandle());

            return guidStrategy.Create(column, isreadonly);
        }

        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            // Type equality is exact, so a type such as List<PickListItem> is not accepted, and
            // the column itself is not consulted.
            return type == typeof(IEnumerable<PickListItem>);
        }

        public int Priority { get; }

        public bool UseItemHeight(MetaPropertyKey column)
        {
            // The height and enable-state answers come from pick-list metadata, not from the
            // chosen strategy.
            return _dynaPickListCreator.IsPickList(column) && _dynaPickListCreator.IsMultiPickList(column);
        }

        public bool CanHandleEnableState(MetaPropertyKey column)
        {
            return _dynaPickListCreator.IsPickList(column);
        }
    }
}
