/*
 * Resolves the pick list definition for a property by trying two sources in turn. The first is the
 * first registered builder strategy whose CanBuild accepts the key and template context. When a
 * row scope is given, the list it builds gets a default item taken from the row's inherited output
 * value. The second, used when no strategy accepts, is the definition stored in metadata
 * attributes. In that definition, dynamic items are narrowed to those whose filter data matches
 * the parent property's current value. AllowsMultiSelect uses the same two-step choice.
 */
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaPropertyAttributes;
using Ixrorio.Metadata.MetaProperties.Types;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
	public class PickListDefinitionProvider : IPickListDefinitionProvider
	{
		/// <summary>
		/// Strategies are tried in the order GetAllStrategies returns them, and the first one that
		/// accepts the key wins.
		/// </summary>
		private readonly IStrategyChooser<IPickListBuilderStrategy> _builderStrategies;
		private readonly IMetaPropertyProvider _metaPropertyProvider;
		private readonly IFactory<IPicklistBuilderScope> _picklistBuilderScopeFactory;
		private readonly IObjectSerializer _objectSerializer;
		private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;

		public PickListDefinitionProvider(
			IStrategyChooser<IPickListBuilderStrategy> builderStrategies,
			IMetaPropertyProvider metaPropertyProvider,
			IFactory<IPicklistBuilderScope> picklistBuilderScopeFactory,
			IObjectSerializer objectSerializer,
			IMetaPropertyProviderModel metaPropertyProviderModel)
		{
			_builderStrategies = builderStrategies;
			_metaPropertyProvider = metaPropertyProvider;
			_picklistBuilderScopeFactory = picklistBuilderScopeFactory;
			_objectSerializer = objectSerializer;
			_metaPropertyProviderModel = metaPropertyProviderModel;
		}

		/// <summary>
		/// Uses the VlsTemplate context and no row scope, so a strategy-built list gets a null
		/// default item. The metadata fallback is converted directly, with no parent-value
		/// filtering of its items.
		/// </summary>
		public PickListDefinition GetVlsPickListDefinition(MetaPropertyKey metaPropertyKey)
		{
			var dynamicPickList = BuildDynamicPickList(metaPropertyKey, _picklistBuilderScopeFactory, PropertyTemplateContext.VlsTemplate, null);

			if (dynamicPickList != null)
				return dynamicPickList;

			return _metaPropertyProvider.GetAttributeValue<MetaPropertiesItemPickListDefinition>(metaPropertyKey, a => a.PickListDefinition)?.ToPickListDefinition();
		}

		/// <summary>
		/// Makes the same lookup as GetVlsPickListDefinition; the strategy is chosen for the
		/// VlsTemplate context.
		/// </summary>
		public PickListDefinition GetFilterPickListDefinition(MetaPropertyKey metaPropertyKey, PropertyTemplateContext propertyTemplateContext)
		{
			var dynamicPickList = BuildDynamicPickList(metaPropertyKey, _picklistBuilderScopeFactory, PropertyTemplateContext.VlsTemplate, null);

			if (dynamicPickList != null)
				return dynamicPickList;

			return _metaPropertyProvider.GetAttributeValue<MetaPropertiesItemPickListDefinition>(metaPropertyKey, a => a.PickListDefinition)?.ToPickListDefinition();
		}

		public PickListDefinition GetPickListDefinition(MetaPropertyKey metaPropertyKey, PropertyTemplateContext? propertyTemplateContext = null)
		{
			return GetMatrixPickListDefinition(metaPropertyKey, _picklistBuilderScopeFactory, propertyTemplateContext);
		}

		/// <summary>
		/// Metadata is consulted only when BuildDynamicPickList returns null, which happens when no
		/// strategy can build the key.
		/// </summary>
		public PickListDefinition GetMatrixPickListDefinition(MetaPropertyKey metaPropertyKey, IFactory<IPicklistBuilderScope> picklistBuilderScope, PropertyTemplateContext? propertyTemplateContext, IGridRowExpressionScope expressionScope = null)
		{		
			return BuildDynamicPickList(metaPropertyKey, picklistBuilderScope, propertyTemplateContext, expressionScope) ?? BuildPicklistDefinitionFromMetadata(metaPropertyKey, picklistBuilderScope, propertyTemplateContext);
		}

		private PickListDefinition BuildDynamicPickList(MetaPropertyKey metaPropertyKey, IFactory<IPicklistBuilderScope> picklistBuilderScope, PropertyTemplateContext? propertyTemplateContext, IGridRowExpressionScope expressionScope)
		{
			var key = metaPropertyKey;
			var builder = GetBuilderStrategyFor(key, propertyTemplateContext);
			if (builder == null)
			    return null;

			var result = builder.BuildDefinition(key, picklistBuilderScope);

			// The result is null when there is no scope or no inherited output expression, and
			// that null is handed to SetDefaultValueItem as it is.
			var defaultPickListItem = GetDefaultPickListItem(metaPropertyKey, builder, expressionScope);
			result.SetDefaultValueItem(defaultPickListItem);

			result.FlagAsDinamicallyBuilt();

			return result;
		}

		private PickListItem GetDefaultPickListItem(MetaPropertyKey metaPropertyKey, IPickListBuilderStrategy builder, IGridRowExpressionScope expressionScope)
		{
			// GetDefaultItem is evaluated on every call, so each row gets the default for its own
			// inherited value.
			return GetDefaultItem(metaPropertyKey, builder, expressionScope);
		}

		private PickListItem GetDefaultItem(MetaPropertyKey key, IPickListBuilderStrategy builder, IGridRowExpressionScope expressionScope)
		{
			if (expressionScope == null)
				return null;
			// Only properties with a non-empty InheritedOutputExpression attribute get a default,
			// evaluated against the current row scope.
			if (_metaPropertyProvider.HasNonEmptyAttributeExpression(key, "InheritedOutputExpression"))
			{
				var value = _metaPropertyProviderModel.GetProperty(key).InvokeInheritedOutputExpression(expressionScope);
				// The strategy may map the value to one of its own items; when it returns null, a
				// generic item is built from the value.
				return builder.GetDefaultValuePicklistItem(key, value) ?? GetDefaultValueItem(value);
			}
			return null;
		}

		private static PickListItem GetDefaultValueItem(object inheritedValue)
		{
			if (inheritedValue == null)
				return null;

			// The item is built from the empty string and the inherited value in parentheses, so
			// an inherited value of 12 yields "(12)".
			return new PickListItem(string.Empty, "({0})".FormatWith(inheritedValue.ToString()));
		}

		private PickListDefinition BuildPicklistDefinitionFromMetadata(MetaPropertyKey metaPropertyKey, IFactory<IPicklistBuilderScope> picklistBuilderScope, PropertyTemplateContext? propertyTemplateContext)
		{
			var result = _metaPropertyProvider.GetAttributeValue<MetaPropertiesItemPickListDefinition>(metaPropertyKey, a => a.PickListDefinition);

			if (result == null)
				return null;

			MetaPropertiesItemPickListDefinitionItem[] dynamicItems = null;

			// Filtering applies only to dynamic pick lists outside the VariableTemplate and
			// VlsTemplate contexts. Otherwise dynamicItems stays null when passed to
			// ToPickListDefinition.
			if (result.IsDynamicPickList.GetValueOrDefault() && !propertyTemplateContext.IsInList(PropertyTemplateContext.VariableTemplate, PropertyTemplateContext.VlsTemplate))
			{
				var parent = result.DynamicPickListParent.ToMetaPropertyKey();
				// The parent's current value is read through a new scope created by the factory
				// for this call.
				var parentValue = picklistBuilderScope.Create().GetParentValue(parent);

				// Items whose FilterData is null never match, so they are dropped from a filtered
				// dynamic list.
				dynamicItems = result.Items.Where(i => Matches(i.FilterData, parent, parentValue)).ToArray();
			}

			return result.ToPickListDefinition(dynamicItems);
		}

		private bool Matches(string filterDataString, MetaPropertyKey parent, string parentValue)
		{
			if (filterDataString == null)
				return false;

			// An item matches when any group holds a criterion on the parent property whose
			// ArgumentValue1 literal equals parentValue by ordinal string comparison. For example,
			// a criterion on the parent with literal "A" matches only when the parent value is
			// exactly "A".
			return _objectSerializer.Deserialize<FilterData>(filterDataString).Groups.Any(g => g.Criteria.Where(x => x.FilterProperty.ToMetaPropertyKey() == parent).Any(c => c.ArgumentValue1.LiteralValue == parentValue));
		}

		public bool AllowsMultiSelect(MetaPropertyKey metaPropertyKey, PropertyTemplateContext propertyTemplateContext)
		{
			// A strategy that can build the key decides first. Otherwise the metadata definition's
			// flag is used, which gives false when no definition exists.
			var builderStrategy = GetBuilderStrategyFor(metaPropertyKey, propertyTemplateContext);

			if (builderStrategy != null)
				return builderStrategy.AllowMultiSelect(metaPropertyKey);

			var pickListDefinition = BuildPicklistDefinitionFromMetadata(metaPropertyKey, _picklistBuilderScopeFactory, propertyTemplateContext);

			return pickListDefinition != null && pickListDefinition.AllowMultiSelect;
		}

		private IPickListBuilderStrategy GetBuilderStrategyFor(MetaPropertyKey propertyKey, PropertyTemplateContext? propertyTemplateContext)
		{
			// Returns null when no strategy accepts the key, and callers take that as the signal
			// to fall back to metadata.
			return _builderStrategies.GetAllStrategies().FirstOrDefault(strategy => strategy.CanBuild(propertyKey, propertyTemplateContext));
		}
	}
}
