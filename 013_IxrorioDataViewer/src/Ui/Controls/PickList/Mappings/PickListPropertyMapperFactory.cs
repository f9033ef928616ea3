/*
 * Converts pick list items to and from four pick list view model types by routing each generic Map
 * call to one of eight injected one-way mappers. The constructor only stores the mappers. Map
 * picks one by comparing its two type arguments, exact type by exact type, against a fixed list of
 * pairs, so the caller's type arguments, not the runtime type of the value, decide the route. Each
 * of the four view model types can be mapped from PickListItem and back to it.
 */
using System;
using Meldemex.Core.Extensions;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings {
    public class PickListPropertyMapperFactory : IPickListPropertyMapperFactory {
        #region Fields

        /// <summary>
        /// There is one mapper per direction and view model type. Each is used by exactly one
        /// branch of Map and is never reassigned after construction.
        /// </summary>
        private readonly
            IPickListItemToMultiColumnPickListItemViewModelMapper
                _pickListItemToMultiColumnPickListItemViewModelMapper;

        private readonly
            IPickListItemToSinglePickListItemViewModelMapper
                _pickListItemToSinglePickListItemViewModelMapper;

        private readonly IMultiPickListItemViewModelToPickListItemMapper
            _multiPickListItemViewModelToPickListItemMapper;

        private readonly ISinglePickListItemViewModelToPickListItemMapper
            _singlePickListItemViewModelToPickListItemMapper;

        private readonly
            IPickListItemToMultiPickListItemViewModelMapper
                _pickListItemToMultiPickListItemViewModelMapper;

        private readonly
            IMultiPickListListBoxItemViewModelToPickListItemMapper
                _multiPickListListBoxItemViewModelToPickListItemMapper;

        private readonly
            IPickListItemToMultiPickListListBoxItemViewModelMapper
                _pickListItemToMultiPickListListBoxItemViewModelMapper;

        private readonly
            IMultiColumnPickListItemViewModelToPickListItemMapper
                _multiColumnPickListItemViewModelToPickListItemMapper;

        #endregion

        /// <summary>
        /// Stores each mapper without a null check, so a null argument only surfaces as a
        /// NullReferenceException when Map is asked for that mapper's pair.
        /// </summary>
        public PickListPropertyMapperFactory(
            IPickListItemToMultiColumnPickListItemViewModelMapper pickListItemToMultiColumnPickListItemViewModelMapper,
            IPickListItemToSinglePickListItemViewModelMapper pickListItemToSinglePickListItemViewModelMapper,
            IMultiPickListItemViewModelToPickListItemMapper multiPickListItemViewModelToPickListItemMapper,
            ISinglePickListItemViewModelToPickListItemMapper singlePickListItemViewModelToPickListItemMapper,
            IPickListItemToMultiPickListItemViewModelMapper pickListItemToMultiPickListItemViewModelMapper,
            IMultiPickListListBoxItemViewModelToPickListItemMapper
                multiPickListListBoxItemViewModelToPickListItemMapper,
            IPickListItemToMultiPickListListBoxItemViewModelMapper
                pickListItemToMultiPickListListBoxItemViewModelMapper,
            IMultiColumnPickListItemViewModelToPickListItemMapper
                multiColumnPickListItemViewModelToPickListItemMapper)
        {
            _pickListItemToMultiColumnPickListItemViewModelMapper = pickListItemToMultiColumnPickListItemViewModelMapper;
            _pickListItemToSinglePickListItemViewModelMapper = pickListItemToSinglePickListItemViewModelMapper;
            _multiPickListItemViewModelToPickListItemMapper = multiPickListItemViewModelToPickListItemMapper;
            _singlePickListItemViewModelToPickListItemMapper = singlePickListItemViewModelToPickListItemMapper;
            _pickListItemToMultiPickListItemViewModelMapper = pickListItemToMultiPickListItemViewModelMapper;
            _multiPickListListBoxItemViewModelToPickListItemMapper =
                multiPickListListBoxItemViewModelToPickListItemMapper;
            _pickListItemToMultiPickListListBoxItemViewModelMapper =
                pickListItemToMultiPickListListBoxItemViewModelMapper;
            _multiColumnPickListItemViewModelToPickListItemMapper = multiColumnPickListItemViewModelToPickListItemMapper;
        }

        /// <summary>
        /// TDestination cannot be inferred from the argument, so callers state both type arguments.
        /// For example, Map&lt;PickListItem, SinglePickListItemViewModel&gt;(item) fails the first
        /// two tests and returns from the third branch. Matching uses == on Type, so a derived
        /// class or interface given as a type argument matches no branch even if a mapper could
        /// handle it.
        /// </summary>
        public TDestination Map<TSource, TDestination>(TSource source)
        {
            // The result goes through object because C# cannot convert the concrete mapper result
            // straight to the unconstrained TDestination. The runtime cast succeeds because the
            // branch has already proved that TDestination is that type.
            if (typeof(TSource) == typeof(PickListItem) && (typeof(TDestination) == typeof(MultiPickListItemViewModel)))
            {
                return
                    (TDestination)
                    (object)
                    _pickListItemToMultiPickListItemViewModelMapper.Map(source as PickListItem);
            }

            if (typeof(TSource) == typeof(PickListItem) &&
                (typeof(TDestination) == typeof(MultiColumnPickListItemViewModel)))
            {
                return
                    (TDestination)
                    (object)
                    _pickListItemToMultiColumnPickListItemViewModelMapper.Map(source as PickListItem);
            }

            if (typeof(TSource) == typeof(PickListItem) &&
                (typeof(TDestination) == typeof(SinglePickListItemViewModel)))
            {
                return
                    (TDestination)(object)_pickListItemToSinglePickListItemViewModelMapper.Map(source as PickListItem);
            }

            // From here the branches map view models back to PickListItem. Since TSource equals
            // the tested type, the as cast only gives null when source itself is null, and that
            // null is handed to the mapper unchecked.
            if ((typeof(TSource) == typeof(MultiPickListItemViewModel)) && typeof(TDestination) == typeof(PickListItem))
            {
                return
                    (TDestination)
                    (object)
                    _multiPickListItemViewModelToPickListItemMapper.Map(source as MultiPickListItemViewModel);
            }

            if ((typeof(TSource) == typeof(SinglePickListItemViewModel)) &&
                typeof(TDestination) == typeof(PickListItem))
            {
                return
                    (TDestination)(object)
                        _singlePickListItemViewModelToPickListItemMapper.Map(source as SinglePickListItemViewModel);
            }

            if ((typeof(TSource) == typeof(MultiPickListListBoxItemViewModel)) &&
                typeof(TDestination) == typeof(PickListItem))
            {
                return
                    (TDestination)
                    (object)
                    _multiPickListListBoxItemViewModelToPickListItemMapper.Map(source as
                        MultiPickListListBoxItemViewModel);
            }

            // This PickListItem source pair sits after the reverse mappings, but the order does
            // not change results because no two branches test the same pair.
            if (typeof(TSource) == typeof(PickListItem) &&
                (typeof(TDestination) == typeof(MultiPickListListBoxItemViewModel)))
            {
                return
                    (TDestination)
                    (object)
                    _pickListItemToMultiPickListListBoxItemViewModelMapper.Map(source as PickListItem);
            }

            if (typeof(TSource) == typeof(MultiColumnPickListItemViewModel) &&
                (typeof(TDestination) == typeof(PickListItem)))
            {
                return
                    (TDestination)
                    (object)
                    _multiColumnPickListItemViewModelToPickListItemMapper.Map(source as MultiColumnPickListItemViewModel
                        );
            }

            // Reached for any pair outside the eight above, including a pair whose types derive
            // from listed ones. The message is built from both type arguments.
            throw new ArgumentException("No PickList Mapping for {0} to {1}".FormatWith(typeof(TSource),
                typeof(TDestination)));
        }
    }
}
