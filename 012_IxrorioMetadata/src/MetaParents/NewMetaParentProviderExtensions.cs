/*
 * Adds a parent-hierarchy test and a query that can bypass the index on top of
 * IMetaParentProvider, built only from its attribute lookups.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaParents
{
    public static class NewMetaParentProviderExtensions
    {

        public static bool IsParentSubClassificationOf(this IMetaParentProvider metaParentProvider,
            MetaParentKey subClassification,
            MetaParentKey parentClassification)
        {
            // Keys that compare equal count as a sub-classification of each other.
            if (subClassification == parentClassification)
            {
                return true;
            }
            // The sub parent's Parent attribute must match the other parent's Name, so only this
            // direct link is checked, not ancestors further up.
            var subParent  = (string)metaParentProvider.GetParentAttributeValue(subClassification, "Parent");
            var parentName = (string)metaParentProvider.GetParentAttributeValue(parentClassification, "Name");
            if (subParent != parentName)
            {
                return false;
            }
            var parentDataLevel = metaParentProvider.GetParentAttributeValue(parentClassification, "DataLevel");
            var subDataLevel = metaParentProvider.GetParentAttributeValue(subClassification, "DataLevel");
            var parentDataLevelToken = parentDataLevel.ToString();
            // Data levels match after dropping a leading "fac" from the parent's level and a
            // leading "sub" from the sub's. For example, parent "facLine" and sub "subLine" both
            // become "Line" and match.
            var parentDataLevelTrimmed = parentDataLevelToken.StartsWith("fac")
                ? parentDataLevelToken.Remove(0, 3)
                : parentDataLevelToken;
            var subDataLevelToken = subDataLevel.ToString();
            var subDataLevelTrimmed = subDataLevelToken.StartsWith("sub")
                ? subDataLevelToken.Remove(0, 3)
                : subDataLevelToken;
            return subDataLevelTrimmed == parentDataLevelTrimmed;

        }

        /// <summary>
        /// The parents matching any of the criteria. With ignoreCache each parent's attributes are
        /// read directly instead of through the reverse attribute index.
        /// </summary>
        public static ISet<MetaParentKey> QueryMetaParentKeys(this IMetaParentProvider metaParentProvider,
            bool ignoreCache,
            params AttributeValue[] attributeValue)
        {
            // Without ignoreCache the query goes to the provider as a disjunction, so both
            // branches return the parents that match any criterion.
            if (!ignoreCache)
            {
                return metaParentProvider.QueryMetaParentKeys(true, attributeValue);
            }
            // Reads the attributes of every parent on each call and compares them with
            // object.Equals. Empty criteria give an empty set because Any is false.
            return metaParentProvider.GetAllMetaParentKeys()
                .Where(key => attributeValue.Any(x => Equals(metaParentProvider.GetParentAttributeValue(key, x.Attribute), x.Value)))
                .ToSet();
        }
    }
}
