/*
 * Converts between a pick-list cell's stored value and the items shown for it. Reads take the
 * PickListDefinition stored on the row, parse the value into a PickListSelection and keep only the
 * keys the definition knows. Writes store either a serialised selection or the first key converted
 * to the definition's key type. Display definitions are built from the column descriptor, and
 * dynamic lists are filtered by their parent column's current value. Definitions that were not
 * built dynamically are cached per matrix, keyed by property.
 */
namespace Ixrorio.DataViewer.Metadata.MatrixProperties
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core.Container;
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Serialization;
    using Caliburn.Micro;
    using Contracts.Query.Filters.Primitives;
    using Ixrorio.Core;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.PickLists;
    using Ixrorio.Core.Primitives;
    using DataViewer.Metadata.MatrixProperties.Configuration;
    using DataViewer.Metadata.MatrixProperties.Expressions.Strategies.PickList;
    using DataViewer.Metadata.MetaProperties;
    using DataViewer.Metadata.MetaProperties.Types;
    using DataViewer.Ui.Core.Matrix;
    using IMatrix = Ixrorio.Core.Matrix.IMatrix;

    public static class PickListExpressions
    {
        public static string GetPickListDisplayValue(IColumnDescriptorModel key, IGridRowExpressionScope s)
        {
            // Items come from the definition stored on the row, but the read style comes from the
            // cached or built display definition. Each item is formatted, and the results are
            // joined with "|".
            var selectedItems = PickListSelectionOutput(key, s);
            var pickListDef = PickListDefinitionOutput(key, s);
            var pickListDisplayFormatter = s.Get<IPickListDisplayFormatter>();

            return selectedItems.Select(x => pickListDisplayFormatter.DisplayWhenSelected(pickListDef.ReadStyle, x.Key, x.Display)).ToArray().Join("|");
        }

        public static void PickListSelectionInput(
            IColumnDescriptorModel key, 
            IEnumerable<PickListItem> input, 
            IExpressionScope s,
            Action callback)
        {
            // Without a definition on the row there is no way to choose single-value or serialised
            // storage, so the write is refused.
            var pickListDef = (PickListDefinition)s.GetRowValue(key.ToTraitType<MatrixTraitType.PickListDefinition>());
            if (pickListDef == null)
            {
                throw new IxrorioException("No PickListDefinition defined for {0}.", key);
            }
            var selectedItems = input.ToSet();
            var pickListSelection = new PickListSelection(selectedItems);
            var firstKey = pickListSelection.GetKeys().FirstOrDefault();

            // Only the first item's IsOther flag is checked, and an empty input gives false.
            var choseOtherOption = selectedItems.FirstOrDefault() != null && selectedItems.First().IsOther;
            // Multi-select lists, or an Other choice where Other is allowed, store the serialised
            // selection. Otherwise the first key is converted with the framework culture: key "3"
            // becomes int 3 when KeyType is int. An empty selection stores null.
            var value = pickListDef.AllowMultiSelect || (pickListDef.AllowOther && choseOtherOption)
                ? pickListSelection.Serialize()
                : firstKey == null ? (object)firstKey : Convert.ChangeType(firstKey, pickListDef.KeyType, Constants.FRAMEWORK_CULTURE);
            // The same callback is passed for completion and for cancellation, so the caller is
            // notified either way.
            s.SetRowValue(key.ToTraitType<MatrixTraitType.Value>(), value, callback, callback);
        }

        public static IEnumerable<PickListItem> PickListSelectionOutput(IColumnDescriptorModel key, IExpressionScope s)
        {
            var pickListDef = (PickListDefinition)s.GetRowValue(key.ToTraitType<MatrixTraitType.PickListDefinition>());

            if (pickListDef == null)
            {
                throw new IxrorioException("No PickListDefinition defined for {0}.", key);
            }

            var value = s.GetRowValue(key.MetaPropertyKey);
            // This mirrors the write side: the value is parsed as a serialised string for
            // multi-select or Other values, and as a single raw key otherwise.
            var pickListSelection = pickListDef.AllowMultiSelect || (pickListDef.AllowOther && IsOtherValue(value))
                ? CreatePickListSelectionForMultiOrOther((string)value)
                : CreatePickListSelectionForSingleSelect(value);

            // ToArray runs the lazy filter once, so the definition lookup is not repeated each
            // time the result is enumerated.
            return GetPickListSelectionOutput(pickListDef, pickListSelection).ToArray();
        }

        private static bool IsOtherValue(object value)
        {
            if (value == null)
            {
                return false;
            }
            // Separators are removed and the text upper-cased before the prefix test. A value
            // starting with "other" followed by the Other delimiter therefore counts as Other.
            return value.ToString().Replace(Constants.PICKLIST_MULTI_SEPARATOR.ToString(), "").ToUpper().StartsWith("{0}{1}".FormatWith("OTHER", PickListConstants.OtherDelimiter));
        }

        private static PickListSelection CreatePickListSelectionForMultiOrOther(string value)
        {
            if (value != null && IsOtherValue(value))
            {
                // An Other value gets one separator added on each side before it is parsed. A null
                // value reaches PickListSelection unchanged.
                value = "{0}{1}{0}".FormatWith(Constants.PICKLIST_MULTI_SEPARATOR, value);
            }
            return new PickListSelection(value);
        }

        private static PickListSelection CreatePickListSelectionForSingleSelect(object value)
        {
            // A non-null single value becomes one item, keyed by its framework-culture string and
            // with no display text. Null gives an empty selection.
            var items = value != null
                ? new[] { new PickListItem(Convert.ToString(value, Constants.FRAMEWORK_CULTURE), (string)null) }
                : Enumerable.Empty<PickListItem>();
            return new PickListSelection(items);
        }

        private static IEnumerable<PickListItem> GetPickListSelectionOutput(PickListDefinition pickListDef, PickListSelection pickListSelection)
        {
            var pickList = pickListSelection.GetItems();

            // Items are indexed by Key after Distinct, and ToDictionary needs the remaining keys
            // to be unique.
            var defItems = pickListDef.GetPickListItems().Distinct().ToDictionary(x => x.Key, x => x);

            foreach (var item in pickList)
            {
                // Selected keys that the definition does not contain are dropped from the output.
                if (defItems.ContainsKey(item.Key))
                {
                    var pickListItem = defItems[item.Key];
                    var itemKey = item.Key;
                    if (!pickListItem.IsOther)
                    {
                        yield return pickListItem;
                    }
                    else
                    {
                        // For an Other entry, the definition's item is replaced by one that
                        // carries the selected key and the selection's DisplayIfKeyIsOther text.
                        yield return new PickListItem(itemKey, item.DisplayIfKeyIsOther);
                    }
                }
            }
        }

        /// <summary>
        /// Public entry point that goes through the per-matrix cache.
        /// </summary>
        public static PickListDefinition PickListDefinitionOutput(
            this IColumnDescriptorModel key, IGridRowExpressionScope s)
        {
            return GetPickListDefinition(key, s);
        }

        private static PickListDefinition PickListDefinitionOutputInternal(IColumnDescriptorModel key, IGridRowExpressionScope s)
        {
            // Columns whose descriptor has no definition get an empty string-keyed definition
            // instead of null.
            return BuildPickListDefinition(key, s) ?? GetEmptyPickListDefinition();
        }

        private static PickListDefinition BuildPickListDefinition(
            IColumnDescriptorModel key, IGridRowExpressionScope s)
        {
            var definition = key.PickListDefinition;
            if (definition == null)
            {
                return null;
            }

            PickListItem[] items = null;
            
            // Static lists pass null items to ToPickListDefinition; only dynamic lists supply a
            // filtered array.
            if (definition.IsDynamicPickList)
            {
                var matrixScope = s.Get<IMatrixScope>();
                // The lazy scope builds the parent value provider only when GetParentValue is
                // called.
                var factory = new ConfiguredFactory<IPicklistBuilderScope>(new LazyPicklistBuilderScope(s, matrixScope));
                var parent = definition.DynamicPickListParent;
                var parentValue = factory.Create().GetParentValue(parent);

                // Items are kept when their filter data has a criterion on the parent property
                // whose first argument equals the parent's current value. Items without filter
                // data are dropped.
                items = definition.GetPickListItems()
                    .Where(i => Matches(i.FilterData, parent, parentValue)).ToArray();
            }
            return definition.ToPickListDefinition(items);
        }

        private static bool Matches(string filterDataString, MetaPropertyKey parent, string parentValue)
        {
            if (filterDataString == null)
            {
                return false;
            }
            // FilterData is deserialised again for each item on each build. The literal is
            // compared to parentValue with ordinal string equality.
            var filterData = new ObjectSerializer().Deserialize<FilterData>(filterDataString);

            return filterData.Groups.Any(g =>
                g.Criteria.Where(x => x.FilterProperty != null && x.FilterProperty.ToMetaPropertyKey() == parent)
                .Any(c => c.ArgumentValue1 != null && c.ArgumentValue1.LiteralValue == parentValue));
        }

        private static PickListDefinition GetPickListDefinition(IColumnDescriptorModel model, IGridRowExpressionScope s)
        {
            var cache = GetPickListDefinitionCache(s);

            PickListDefinition pickListDefinition;
            // A cached entry is used only when it is not a dynamic pick list; otherwise the
            // definition is rebuilt for the current row.
            if (cache.TryGet(model.MetaPropertyKey, out pickListDefinition) && !pickListDefinition.IsDynamicPickList)
            {
                return pickListDefinition;
            }

            pickListDefinition = PickListDefinitionOutputInternal(model, s);
            // Dynamically built definitions are returned without being cached.
            if (pickListDefinition.IsDynamicallyBuilt)
            {
                return pickListDefinition;
            }
            
            // If another caller cached this key first, TryAdd keeps that earlier entry, and this
            // call still returns its own instance.
            cache.TryAdd(model.MetaPropertyKey, pickListDefinition);
            return pickListDefinition;
        }

        private static PickListDefinitionCache GetPickListDefinitionCache(IGridRowExpressionScope s)
        {
            // One cache exists per matrix. It is created on first use and stored under the cache
            // type.
            return s.Get<IMatrix>().GetOrAddCacheValue(typeof(PickListDefinitionCache), o => new PickListDefinitionCache());
        }

        private static PickListDefinition GetEmptyPickListDefinition()
        {
            // The empty fallback has string keys, value-and-description display styles, three
            // false flags, description sort order and no items.
            return new PickListDefinition(
                typeof(string),
                PickListItemDisplayStyle.ShowValueAndDescription,
                PickListItemDisplayStyle.ShowValueAndDescription,
                false,
                false,
                false,
                PickListSortOrder.Description,
                new PickListItem[0]);
        }

        /// <summary>
        /// Delays building the real builder scope until the first parent value is requested, then
        /// reuses it for later calls.
        /// </summary>
        class LazyPicklistBuilderScope : IPicklistBuilderScope
        {
            private readonly Lazy<IPicklistBuilderScope> _inner;


            public LazyPicklistBuilderScope(IGridRowExpressionScope s, IMatrixScope matrixScope)
            {
                _inner = new Lazy<IPicklistBuilderScope>(() => Initialize(s, matrixScope));
            }

            private IPicklistBuilderScope Initialize(IGridRowExpressionScope s, IMatrixScope matrixScope)
            {
                // First creates a MatrixScopePickListParentValueProvider bound to this matrix
                // scope, then a PicklistBuilderScope that uses that provider.
                var parentValueProvider = s.Get<INewObjectFactory<MatrixScopePickListParentValueProvider>>()
                    .Create(x => x.Set(matrixScope));
                return s.Get<INewObjectFactory<PicklistBuilderScope>>().Create(x => x.Set<IParentValueProvider>(parentValueProvider));
            }

            public string GetParentValue(MetaPropertyKey key)
            {
                return _inner.Value.GetParentValue(key);
            }
        }
        /// <summary>
        /// Concurrent store of definitions keyed by property. Like any
        /// ConcurrentDictionary.GetOrAdd, GetOrAdd may run addFunc more than once when calls race.
        /// </summary>
        public class PickListDefinitionCache
        {
            private readonly ConcurrentDictionary<MetaPropertyKey, PickListDefinition> _defs =
                new ConcurrentDictionary<MetaPropertyKey, PickListDefinition>();

            public PickListDefinition GetOrAdd(MetaPropertyKey key, Func<MetaPropertyKey, PickListDefinition> addFunc)
            {
                return _defs.GetOrAdd(key, addFunc);
            }

            public bool TryGet(MetaPropertyKey key, out PickListDefinition pickListDefinition)
            {
                return _defs.TryGetValue(key, out pickListDefinition);
            }

            public bool TryAdd(MetaPropertyKey key, PickListDefinition pickListDefinition)
            {
                return _defs.TryAdd(key, pickListDefinition);
            }
        }
    }
}
