/*
 * Builds a table of code-defined metadata property attributes from every registered
 * ICodeInstalledPropertyConfiguration. InitializeInner flattens all their config models and
 * indexes them by parent and property name, rejecting a repeated pair. It then walks each parent
 * and each of that parent's properties, calling InitializeAttribute for seven fixed attribute
 * names. Attribute definitions come from IMetadataAttributesProvider and are looked up by name,
 * and the filled three-level table is the method's result.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    [ExcludeFromScan]
	public class CodeInstalledMetaPropertiesProvider : MetaPropertiesProviderBase, ICodeInstalledMetaPropertiesProvider
	{
		private readonly IEnumerable<ICodeInstalledPropertyConfiguration> _codeInstalledPropertyConfigModelProviders;
		private readonly IMetadataAttributesProvider _metadataAttributesProvider;

		public CodeInstalledMetaPropertiesProvider(IEnumerable<ICodeInstalledPropertyConfiguration> codeInstalledPropertyConfigModelProviders, IMetadataAttributesProvider metadataAttributesProvider)
		{
			_codeInstalledPropertyConfigModelProviders = codeInstalledPropertyConfigModelProviders;
			_metadataAttributesProvider = metadataAttributesProvider;
		}

		/// <summary>
		/// ToArray materialises the config models, so each configuration's
		/// GetMetaPropertyConfigModels is enumerated a single time here. ToDictionary throws
		/// ArgumentException if two attributes share a Name.
		/// </summary>
		protected override ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> InitializeInner()
		{
			var dim = new ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute>(true);

			var configModels = _codeInstalledPropertyConfigModelProviders.SelectMany(x => x.GetMetaPropertyConfigModels()).ToArray();

			var attributes = _metadataAttributesProvider.GetAttributes().ToDictionary(x => x.Name, x => x);

			var lookupItems = new TwoDimHashtable<string, string, MetaPropertyConfigModel>(true);

			// Only one config model across all configurations may define a given
			// ParentName/PropertyName pair. If two configurations define the same pair,
			// initialization stops with an IxrorioException rather than letting the later model
			// replace the earlier one.
			foreach (var configModel in configModels)
			{
				if (lookupItems.ContainsKeys(configModel.ParentName, configModel.PropertyName))
					throw new IxrorioException("A configModel already exists for '{0}.{1}'", configModel.ParentName, configModel.PropertyName);
				lookupItems[configModel.ParentName, configModel.PropertyName] = configModel;
			}

			foreach (var parent in lookupItems.GetFirstLevelKeys())
			{
				InitializeParent(parent, lookupItems, attributes, dim);
			}

			return dim;
		}

		private void InitializeParent(string parent, TwoDimHashtable<string, string, MetaPropertyConfigModel> lookupItems, IDictionary<string, MetaPropertyAttributesItem> attributes, ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> dim)
		{
			foreach (var property in lookupItems.GetSecondLevelKeys(parent))
			{
				InitializeProperty(parent, property, lookupItems[parent, property], attributes, dim);
			}
		}

		/// <summary>
		/// Each of the seven names matches one Func property on MetaPropertyConfigModel, and
		/// InputExpression has no entry here. If the attributes provider lacks any of these names,
		/// the dictionary indexer throws KeyNotFoundException and the whole build fails.
		/// </summary>
		private void InitializeProperty(string parent, string property, MetaPropertyConfigModel item, IDictionary<string, MetaPropertyAttributesItem> attributes, ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> dim)
		{
			InitializeAttribute(attributes["DefaultValueExpression"], parent, property, item, dim);
			InitializeAttribute(attributes["EnabledCondition"], parent, property, item, dim);
			InitializeAttribute(attributes["DisplayValueExpression"], parent, property, item, dim);
			InitializeAttribute(attributes["InheritedOutputExpression"], parent, property, item, dim);
			InitializeAttribute(attributes["OutputExpression"], parent, property, item, dim);
			InitializeAttribute(attributes["PriorityInheritedOutputExpression"], parent, property, item, dim);
			InitializeAttribute(attributes["AvailableInDataEntryUiThemes"], parent, property, item, dim);
		}
	}
}
