/*
 * Extension helpers over a meta property provider that add typed casts, attribute names taken from
 * member selector expressions, family property queries over parent classifications, and a data
 * level check. Each helper forwards to the provider and casts or filters the result; none keeps
 * state.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Meldemex.Core.Reflection;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaParents;
using Ixrorio.Metadata.MetaParents.Installed;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaPropertyAttributes
{
	public static class MetadataAttributeProviderExtensions
	{
		public static T GetAttributeValue<T>(this IMetaPropertyProvider provider, MetaPropertyKey metaPropertyKey, string attribute)
		{
			// The cast throws if the stored object is not a T, and a null stored value fails for a
			// non-nullable value type.
			return (T)provider.GetAttributeValue(metaPropertyKey, attribute);
		}

		public static T GetAttributeValue<T>(this IMetaPropertyProvider provider, MetaPropertyKey metaPropertyKey, Expression<Func<MetaPropertiesItem, T>> columnExpr)
		{
			return (T)provider.GetAttributeValue(metaPropertyKey, Member.Of(columnExpr).ToString());
		}

		public static Func<System.Collections.Generic.IEnumerable<MetaPropertyKey>> GetAttributeExpressionDependencies(this IMetaPropertyProvider provider, MetaPropertyKey metaPropertyKey, string attribute)
		{
			return provider.GetAttributeExpressionDependencies(metaPropertyKey, attribute);
		}

		public static T GetParentAttributeValue<T>(this IMetaPropertyProvider provider, MetaParentKey metaParentKey, Expression<Func<MetaParentsItem, T>> parentAttributeExpr)
		{
			return (T)provider.GetParentAttributeValue(metaParentKey, Member.Of(parentAttributeExpr).ToString());
		}

		public static System.Collections.Generic.IEnumerable<MetaPropertyKey> GetFamilyMetaPropertyKeysByParent(this IMetaPropertyProvider provider, MetaParentKey metaParentKey)
		{
			// Gathers the property keys of every parent x for which
			// IsParentSubClassificationOf(metaParentKey, x) holds, in the order the provider lists
			// its parents.
			return provider
				.GetAllMetaParentKeys()
				.Where(x => provider.IsParentSubClassificationOf(metaParentKey, x))
				.SelectMany(p => provider.GetMetaPropertyKeysByParent(p));
		}

		public static System.Collections.Generic.IEnumerable<string> GetAttributesNames(this IMetaPropertyProvider provider)
		{
			// The provider is not consulted; the names come from reflection over the public
			// properties of MetaPropertiesItem.
			return typeof (MetaPropertiesItem).GetProperties().Select(x => x.Name);
		}

		public static bool IsOwnerAtDesiredDataLevelOrHigher(this IMetaPropertyProvider provider, MetaParentKey metaParentKey, params DataLevel[] okLevels)
		{
			if (okLevels == null || !okLevels.Any())
			{
				throw new IxrorioException("No desired data levels specified");
			}

			// A parent with no data level matches no wanted level, so the method returns false.
			DataLevel? actualDataLevel = (DataLevel?)provider.GetParentAttributeValue(metaParentKey, "DataLevel");
			if (!actualDataLevel.HasValue)
			{
				return false;
			}

			foreach (DataLevel okLevel in okLevels)
			{
				// Walks from each wanted level up through GetParent until null and matches when
				// the actual level is the wanted level or one of its ancestors. For example, if a
				// wanted level's parent equals the actual level, the second step returns true.
				for (DataLevel? parentLevel = okLevel; parentLevel != null; parentLevel = parentLevel.Value.GetParent())
				{
					if (parentLevel == actualDataLevel)
					{
						return true;
					}
				}
			}

			return false;
		}
	}
}
