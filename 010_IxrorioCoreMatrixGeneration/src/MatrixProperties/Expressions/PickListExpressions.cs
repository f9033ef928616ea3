/*
 * Turns a row's stored pick-list value into pick-list items and display text, and turns a user's
 * selection back into a stored value. On the read path, PickListSelectionOutput matches the
 * selected keys against the definition's items, and GetPickListDisplayValue formats the result.
 * PickListSelectionInput runs the reverse path and writes either a serialized selection or a
 * single typed key. The display path gets its definitions from a provider through a per-matrix
 * cache. The provider is handed a lazily built builder scope, whose helper providers are created
 * only when one of its members is first called.
 */
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Services;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Contracts.Query;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
using static Ixrorio.Metadata.Wkmk;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public static class PickListExpressions
    {
        /// <summary>
        /// Each selected item is formatted with the definition's ReadStyle, and the results are
        /// joined with "|". The selection side reads the definition stored as a row trait, while
        /// the definition here comes from GetPickListDefinition.
        /// </summary>
        public static string GetPickListDisplayValue(IPropertyModel key, IGridRowExpressionScope s)
        {
            var pickListSelectionToDisplay = PickListSelectionOutput(key, s);
            var pickListDefinition = PickListDefinitionOutput(key, s);
            var formatter = s.Get<IPickListDisplayFormatter>();
            // A set, so two items that format to the same text appear once. HashSet gives no
            // ordering guarantee, so the joined order need not match selection order.
            var displaySet = new HashSet<string>();
            foreach(var item in pickListSelectionToDisplay)
            {
                displaySet.Add(formatter.DisplayWhenSelected(pickListDefinition.ReadStyle, item.Key, item.Display));
            }
            return displaySet.Join("|");
        }

        /// <summary>
        /// One cache per matrix, created on the first request through the matrix's type-keyed cache
        /// and reused after that.
        /// </summary>
        public static PickListDisplayValueCache GetPickListDisplayValueCache(IGridRowExpressionScope s)
        {
            return s.Get<IMatrix>().GetOrAddCacheValue(typeof(PickListDisplayValueCache), o => new PickListDisplayValueCache());
        }

        /// <summary>
        /// Throws when the row carries no pick-list definition trait.
        /// </summary>
        public static void PickListSelectionInput(IPropertyModel key, IEnumerable<PickListItem> input, IExpressionScope s, Action callback)
        {
            var pickListDef = (PickListDefinition)s.GetRowValue(key.ToTraitType<TraitType.PickListDefinition>());

            if (pickListDef == null)
            {
                throw new IxrorioException("No PickListDefinition defined for {0}.", key);
            }

            var inputSet = input.ToSet();
            var pickListSelection = new PickListSelection(inputSet);
            var firstKey = pickListSelection.GetKeys().FirstOrDefault();
            // Only the first element of the set is checked for the Other flag.
            var hasOtherSelected = inputSet.FirstOrDefault() != null && inputSet.First().IsOther;

            // With multi-select, or with Other allowed and selected, the whole selection is stored
            // as a serialized string. Otherwise only the first key is stored, converted to KeyType
            // with the framework culture. For example, with an int KeyType and key "5", the row
            // receives 5. An empty selection stores null.
            var valueToSet = (pickListDef.AllowMultiSelect
                              || pickListDef.AllowOther && hasOtherSelected)
                             ? pickListSelection.Serialize()
                             : firstKey == null ? null : Convert.ChangeType(firstKey, pickListDef.KeyType, Constants.FRAMEWORK_CULTURE);

            // The same callback is passed in both continuation positions.
            s.SetRowValue(key.ToTraitType<TraitType.Value>(), valueToSet, callback, callback);
        }

        /// <summary>
        /// The stored value is parsed as a serialized string when multi-select is on or it is an
        /// allowed Other value; otherwise it is treated as one key.
        /// </summary>
        public static IEnumerable<PickListItem> PickListSelectionOutput(IPropertyModel key, IExpressionScope s)
        {
            var pickListDef = (PickListDefinition)s.GetRowValue(key.ToTraitType<TraitType.PickListDefinition>());

            if (pickListDef == null)
            {
                throw new IxrorioException("No PickListDefinition defined for {0}.", key);
            }

            var valueSetFromGrid = s.GetRowValue(key.MetaPropertyKey);
            
            var pickListSelection = (pickListDef.AllowMultiSelect || (pickListDef.AllowOther && IsOtherValue(valueSetFromGrid))) 
                                    ? CreatePickListSelectionForMultiOrOther((string) valueSetFromGrid) 
                                    : CreatePickListSelectionForSingleSelect(valueSetFromGrid);

            // A property whose name contains "SeriesId" counts as a series field. ToArray runs the
            // lazy iterator once, so callers get a fixed result.
            return GetPickListSelectionOutput(pickListDef, pickListSelection, key.MetaPropertyKey.PropertyName.Contains("SeriesId")).ToArray();
        }

        /// <summary>
        /// A value counts as Other when its text, with every "´" removed and upper-cased, starts
        /// with "OTHER" followed by '•'. Null never counts.
        /// </summary>
        private static bool IsOtherValue(object value)
        {
            if (value == null)
                return false;

            return value.ToString().Replace("´", "").ToUpper().StartsWith("{0}{1}".FormatWith("OTHER", '•'));
        }

        private static PickListSelection CreatePickListSelectionForMultiOrOther(string value)
        {
            // An Other value is wrapped in the list delimiter on both sides before parsing. Null
            // and non-Other values are passed unchanged.
            if (value != null && IsOtherValue(value))
                value = "{0}{1}{0}".FormatWith(PickListConstants.ListItemDelimiter, value);

            return new PickListSelection(value);
        }

        /// <summary>
        /// A key found in the definition and not marked Other yields the definition's own item. An
        /// unknown key, or one whose definition item is Other, yields a new item made from the
        /// selected key and its DisplayIfKeyIsOther text. For series fields, unknown keys are
        /// skipped, and an empty definition yields nothing.
        /// </summary>
        private static IEnumerable<PickListItem> GetPickListSelectionOutput(PickListDefinition pickListDef, PickListSelection pickListSelection,
            bool isSeriesField)
        {
            var items = pickListSelection.GetItems();

            var distinctPickListDefItems = pickListDef.GetPickListItems().Distinct();
            // Distinct removes only items that are equal as whole items, so two different items
            // with the same Key make ToDictionary throw.
            var defItems = distinctPickListDefItems.ToDictionary(x => x.Key);

            foreach (var item in items)
            {
                if (isSeriesField && !defItems.Any())
                    continue;

                defItems.TryGetValue(item.Key, out var defItem);
                
                var displayKey = item.Key;
                if(isSeriesField && defItem == null)
                    continue;

                if (defItem?.IsOther == false)
                    yield return defItem;
                else
                    yield return new PickListItem(displayKey, item.DisplayIfKeyIsOther);
            }
        }

        public static PickListDefinition PickListDefinitionOutput(IPropertyModel key, IGridRowExpressionScope s)
        {
            return GetPickListDefinition(key, s);
        }

        private static PickListDefinition PickListDefinitionOutputInternal(IPropertyModel key, IGridRowExpressionScope s)
        {
            var propertyTemplateContext = s.Get<Primitives.PropertyTemplateContext>();
            var matrixScope = s.Get<IMatrixScope>();
            var scopeFactory = new LazyPicklistBuilderScope(s, matrixScope);
            var pickListWithScopes = s.Get<IPickListDefinitionProvider>()
                .GetMatrixPickListDefinition(key.MetaPropertyKey, new ConfiguredFactory<IPicklistBuilderScope>(scopeFactory),
                    propertyTemplateContext, s);
            // A null result becomes an empty string-keyed definition with no items, so callers
            // never get null.
            return pickListWithScopes ?? GetEmptyPickListDefinition();
        }

        public static bool PickListAllowMultiSelectOutput(IPropertyModel key, IGridRowExpressionScope s)
        {
            var pickListDef = GetPickListDefinition(key, s);
            return pickListDef.AllowMultiSelect;
        }

        public static bool PickListIsDinamicallyBuilt(IPropertyModel key, IGridRowExpressionScope s)
        {
            var pickListDef = GetPickListDefinition(key, s);
            return pickListDef.IsDynamicallyBuilt;
        }

        /// <summary>
        /// A cached definition is reused unless it is marked IsDynamicPickList; in that case it is
        /// rebuilt on every call. A freshly built definition is cached only when it is not
        /// IsDynamicallyBuilt.
        /// </summary>
        private static PickListDefinition GetPickListDefinition(IPropertyModel model, IGridRowExpressionScope s)
        {
            var pickListDefCache = GetPickListDefinitionCache(s);
            if (pickListDefCache.TryGet(model.MetaPropertyKey, out var pickListDefinition))
            {
                if (!pickListDefinition.IsDynamicPickList)
                    return pickListDefinition;
            }

            pickListDefinition = PickListDefinitionOutputInternal(model, s);
            if (pickListDefinition.IsDynamicallyBuilt)
                return pickListDefinition;
            
            // TryAdd keeps an entry that already exists, so a rebuilt IsDynamicPickList definition
            // does not replace the cached one. When two builds for the same key race, the first
            // one added stays.
            pickListDefCache.TryAdd(model.MetaPropertyKey, pickListDefinition);

            return pickListDefinition;
        }

        private static PickListDefinitionCache GetPickListDefinitionCache(IGridRowExpressionScope s)
        {
            return s.Get<IMatrix>().GetOrAddCacheValue(typeof(PickListDefinitionCache), o => new PickListDefinitionCache());
        }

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

        private static PickListDefinition GetEmptyPickListDefinition()
        {
            return new PickListDefinition(typeof(string), PickListItemDisplayStyle.ShowValue, PickListItemDisplayStyle.ShowValue, false, false, false, PickListSortOrder.Value, new PickListItem[0]);
        }

        /// <summary>
        /// A non-null value becomes one item keyed by its text under the framework culture, with a
        /// null display; null becomes an empty selection.
        /// </summary>
        private static PickListSelection CreatePickListSelectionForSingleSelect(object value)
        {
            return new PickListSelection(value == null ? Enumerable.Empty<PickListItem>() : new[] { new PickListItem(Convert.ToString(value, Constants.FRAMEWORK_CULTURE), null) });
        }

        public class PickListDisplayValueCache
        {
            private readonly ConcurrentDictionary<MetaPropertyKey, object> _defs =
                new ConcurrentDictionary<MetaPropertyKey, object>();

            public bool TryGet(MetaPropertyKey key, out object displayValue)
            {
                return _defs.TryGetValue(key, out displayValue);
            }

            public bool TryAdd(MetaPropertyKey key, object displayValue)
            {
                return _defs.TryAdd(key, displayValue);
            }
        }

        /// <summary>
        /// Every member forwards to a scope that is built on first use. Lazy&lt;T&gt; in its
        /// default mode builds it once, even when the first calls are concurrent.
        /// </summary>
        private class LazyPicklistBuilderScope : IPicklistBuilderScope
        {
            private Lazy<IPicklistBuilderScope> _inner;

            public LazyPicklistBuilderScope(IGridRowExpressionScope s, IMatrixScope matrixScope)
            {
                _inner = new Lazy<IPicklistBuilderScope>(() => Initialize(s, matrixScope));
            }

            /// <summary>
            /// Each of the three providers is bound to the same matrix scope and then registered on
            /// the builder scope under its interface.
            /// </summary>
            private IPicklistBuilderScope Initialize(IGridRowExpressionScope s, IMatrixScope matrixScope)
            {
                var pipelineIdFacilityTypeProvider = s.Get<INewObjectFactory<MatrixScopePipelineIdFacilityTypeProviderForPickList>>()
                    .Create(x =>
                    {
                        x.Set(matrixScope);
                    });
                var rightOfWayAndPipeCodePicklistItemsProvider = s.Get<INewObjectFactory<MatrixScopeRightOfWayAndPipeCodesProvider>>().Create(x =>
                {
                    x.Set(matrixScope);
                });
                var parentValueProvider = s.Get<INewObjectFactory<MatrixScopePickListParentValueProvider>>().Create(x => { x.Set(matrixScope); });
                return s.Get<INewObjectFactory<PicklistBuilderScope>>()
                    .Create(x =>
                    {
                        x.Set<IPipelineIdFacilityTypeProviderForPickList>(pipelineIdFacilityTypeProvider)
                            .Set<IRightOfWayAndPipeCodesProvider>(rightOfWayAndPipeCodePicklistItemsProvider)
                            .Set<IParentValueProvider>(parentValueProvider);
                    });
            }

            public Guid? GetPipelineId()
            {
                return _inner.Value.GetPipelineId();
            }

            public string GetFacilityFacilityType()
            {
                return _inner.Value.GetFacilityFacilityType();
            }

            public object GetMatrixScoped(Func<IMatrixScope, object> request)
            {
                return _inner.Value.GetMatrixScoped(request);
            }

            public IEnumerable<RightOfWayAndPipeCode> GetRightOfWayAndPipeCodes(MetaPropertyKey key)
            {
                return _inner.Value.GetRightOfWayAndPipeCodes(key);
            }

            public IEnumerable<SeriesDto> GetSeriesForSelectedRightOfWays()
            {
                return _inner.Value.GetSeriesForSelectedRightOfWays();
            }

            public string GetParentValue(MetaPropertyKey key)
            {
                return _inner.Value.GetParentValue(key);
            }

            public IEnumerable<Guid> GetPipelineIds()
            {
                return _inner.Value.GetPipelineIds();
            }
        }
    }
}
