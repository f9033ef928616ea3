/*
 * Loads the installed attribute descriptions once, on first use, and keeps only those whose names
 * the type info provider reports. It also precomputes a typed default value for each kept
 * attribute. Later lookups by name read from these two dictionaries, and InitializeAttributes runs
 * at most once per instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaPropertyAttributes.Installed;

namespace Ixrorio.Metadata.MetaPropertyAttributes
{
	[ExcludeFromScan]
	public class MetadataAttributesProvider : IMetadataAttributesProvider
	{
		private readonly IMetaPropertiesItemTypeInfoProvider typeInfoProvider;
		private readonly IInstalledMetaPropertyAttributesDataLoader dataLoader;
		private readonly Lazy<Data> _data;

		private class Data
		{
			public Data(Dictionary<string, MetaPropertyAttributesItem> columnAttributes, Dictionary<string, object> defaultValues)
			{
				ColumnAttributes = columnAttributes;
				DefaultValues = defaultValues;
			}

			public Dictionary<string, MetaPropertyAttributesItem> ColumnAttributes { get; private set; }
			public Dictionary<string, object> DefaultValues { get; private set; }
		}

		public MetadataAttributesProvider(IMetaPropertiesItemTypeInfoProvider typeInfoProvider,
			IInstalledMetaPropertyAttributesDataLoader dataLoader)
		{
			this.typeInfoProvider = typeInfoProvider;
			this.dataLoader = dataLoader;

			// Deferring the load keeps loader calls out of the constructor. Lazy caches an
			// exception thrown by InitializeAttributes and rethrows it on every later access.
			_data = new Lazy<Data>(InitializeAttributes);
		}

		public MetaPropertyAttributesItem GetAttribute(string attributeName)
		{
			MetaPropertyAttributesItem attribute;
			if (!_data.Value.ColumnAttributes.TryGetValue(attributeName, out attribute))
			{
				throw new IxrorioException("Could not find attribute '{0}'. Regenerate InstalledMetaPropertyAttributesDataLoader if the attribute is real.", attributeName);
			}

			return attribute;
		}

		public object GetDefaultValue(string attributeName)
		{
			// Unlike GetAttribute, an unknown name throws KeyNotFoundException here. A known
			// attribute whose default text is empty yields null.
			return _data.Value.DefaultValues[attributeName];
		}

		public IEnumerable<MetaPropertyAttributesItem> GetAttributes()
		{
			return _data.Value.ColumnAttributes.Values;
		}

		private Data InitializeAttributes()
		{
			MetaPropertyAttributesItem[] itemsField = dataLoader.GetItems();
			string[] mpAttributes = typeInfoProvider.GetAttributeNames();

			// Items whose names the type info provider does not know are dropped. Two kept items
			// with the same name make ToDictionary throw.
			var columnAttributes = itemsField
				.Where(x => mpAttributes.Contains(x.Name))
				.OrderBy(x => x.Name)
				.ToDictionary(attributesItem => attributesItem.Name);

			var defaultValues = new Dictionary<string, object>();
			foreach (var kvp in columnAttributes)
			{
				var propName = kvp.Key;
				var attributesItem = kvp.Value;

				// Null or empty default text stores null; any other text is converted by the type
				// info provider, keyed by the property name.
				var defaultValue = !string.IsNullOrEmpty(attributesItem.DefaultAttributeValue)
					? typeInfoProvider.ConvertFromString(propName, attributesItem.DefaultAttributeValue)
					: null;

				defaultValues[propName] = defaultValue;
			}

			return new Data(columnAttributes, defaultValues);
		}
	}
}
