/*
 * In field computer contexts, links each detail inspection column to its partner column. Both
 * column names are read from the property's on/off pair text, and the new key is built under the
 * same parent as the incoming key.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    public class FieldComputerOnOffDetailSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy
    {
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;

        public FieldComputerOnOffDetailSelectionExpanderStrategy(IMetaPropertyProviderModel metaPropertyProviderModel)
        {
            _metaPropertyProviderModel = metaPropertyProviderModel;
        }

        public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited)
        {
            // Outside the field computer template context no property lookup is made and nothing
            // is added.
            if (!renderedDataContext.PropertyTemplateContext.IsFieldComputerContext())
                return Enumerable.Empty<MetaPropertyKey>();

            var prop = _metaPropertyProviderModel.GetProperty(key);

            // The on-column branch is taken only when the pair text contains a '|', so an on
            // column whose pair lacks the separator yields nothing from this branch.
            if (prop.IsDetailInspectionOnColumn && prop.DetailInspectionOnOffPair.Contains("|"))
            {
                // The pair is split on '|' and segment 1 names the partner; for a pair "X|Y" an on
                // column yields the key named "Y" under the same parent.
                var offKey = new MetaPropertyKey(key.ParentKey, prop.DetailInspectionOnOffPair.Split('|')[1]);
                return new[] { offKey };
            }

            if (prop.IsDetailInspectionOffColumn)
            {
                // Segment 0 names the on column; for a pair "X|Y" an off column yields the key
                // named "X" under the same parent.
                var onKey = new MetaPropertyKey(key.ParentKey, prop.DetailInspectionOnOffPair.Split('|')[0]);
                return new[] { onKey };
            }

            return Enumerable.Empty<MetaPropertyKey>();
        }

    }
}
