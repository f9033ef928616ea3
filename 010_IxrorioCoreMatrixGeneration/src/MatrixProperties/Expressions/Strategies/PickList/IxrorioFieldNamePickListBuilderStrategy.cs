/*
 * Builds the pick list for the property whose name matches the test-point detail field-name
 * property. Each entry pairs a string from the field-name provider's dictionary with the caption
 * of the meta property that string is keyed by. BuildDefinition and GetDefaultValuePicklistItem
 * both load the dictionary through GetKeys and sort items the same way, by Display. Because of
 * this, the default item is the first entry of the built list.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class IxrorioFieldNamePickListBuilderStrategy : IIxrorioFieldNamePickListBuilderStrategy
    {
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
        private readonly IIxrorioFieldNameProvider _ixrorioFieldNameProvider;
        private readonly IScope _expressionScope;

        public IxrorioFieldNamePickListBuilderStrategy(
            IMetaPropertyProviderModel metaPropertyProviderModel,
            IIxrorioFieldNameProvider ixrorioFieldNameProvider,
            IScope expressionScope)
        {
            _metaPropertyProviderModel = metaPropertyProviderModel;
            _ixrorioFieldNameProvider = ixrorioFieldNameProvider;
            _expressionScope = expressionScope;
        }

        public bool CanBuild(
            MetaPropertyKey key,
            PropertyTemplateContext? propertyTemplateContext)
        {
            // Only PropertyName is compared, so any key with that property name is accepted
            // whatever else it holds, and the template context is ignored.
            return key.PropertyName == TestPointDetailInformation.IxrorioFieldName.PropertyName;
        }

        public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
        {
            PickListItem[] items =
                GetKeys()
                .Keys
                .Select(NewPickListItem)
                .OrderBy(x => x.Display)
                .ToArray();

            var pickListDefinition = new PickListDefinition(
                typeof(string),
                PickListItemDisplayStyle.ShowValueAndDescription,
                PickListItemDisplayStyle.ShowValueAndDescription,
                false,
                AllowMultiselect,
                AllowOther,
                PickListSortOrder.Description,
                items);

            // The default item comes from a second pass over the same cached keys. If the provider
            // returns no keys, First throws and no definition is returned.
            pickListDefinition.SetDefaultValueItem(
                GetDefaultValuePicklistItem(null, null));

            return pickListDefinition;
        }

        private PickListItem NewPickListItem(MetaPropertyKey mpk)
        {
            // Reads _keys directly rather than through GetKeys, so it must run only after GetKeys
            // has filled the field. Both callers do this at the start of their chains.
            return new PickListItem(_keys[mpk], Caption(mpk));
        }

        private string Caption(MetaPropertyKey mpk)
        {
            return _metaPropertyProviderModel.GetProperty(mpk)
                .InvokeCaptionExpression(_expressionScope);
        }

        public bool AllowMultiSelect(MetaPropertyKey key)
        {
            return AllowMultiselect;
        }

        public PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue)
        {
            // Both arguments are ignored; the result is whatever item sorts first by Display.
            return
                GetKeys()
                .Keys.
                Select(NewPickListItem)
                .OrderBy(x => x.Display)
                .First();
        }

        private const bool AllowMultiselect = false;

        private const bool AllowOther = false;

        private const bool IsBuildOnFocus = false;

        private IDictionary<MetaPropertyKey, string> _keys;

        /// <summary>
        /// Loads the provider's dictionary once per strategy instance and reuses it on later calls,
        /// so property changes made after the first build are not seen here.
        /// </summary>
        private IDictionary<MetaPropertyKey, string> GetKeys()
        {
            if(_keys == null)
            {
                _keys = _ixrorioFieldNameProvider.GetKeys();
            }

            return _keys;
        }
    }
}
