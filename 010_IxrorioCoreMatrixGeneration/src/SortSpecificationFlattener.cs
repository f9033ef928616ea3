/*
 * Turns a sort specification into a FlattenedSort made of group items and content items, each
 * flagged as date or not by the SQL data type the metadata model reports for its meta property
 * key. A null specification gives null, and a null Groups or Content gives an empty array. The
 * date-first mode and the sort-by mode are passed through unchanged.
 */
using System.Linq;

using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties.Types;

namespace Ixrorio.Core.MatrixGeneration
{
    public class SortSpecificationFlattener : ISortSpecificationFlattener
    {
        private readonly IMetaPropertyProviderModel _mppm;

        public SortSpecificationFlattener(IMetaPropertyProviderModel mppm)
        {
            _mppm = mppm;
        }

        public FlattenedSort ToFlattenedSort(ISortSpecificationContext sortSpec, SortDateFirst sortDateFirstMode)
        {
            if (sortSpec == null)
            {
                return null;
            }

            var flattenedSortGroups =
                sortSpec.Groups?.Select(x => new FlattenedSortItem(x.MetaPropertyKey,
                    x.SortOrder,
                    _mppm.GetProperty(x.MetaPropertyKey).SqlDataType.GetValueOrDefault().IsDate(),
                    sortDateFirstMode))
                    .ToArray() ?? new FlattenedSortItem[0];

            var flattenedSortItems =
                sortSpec.Content?.Select(x => new FlattenedSortItem(x.MetaPropertyKey,
                    x.SortOrder,
                    _mppm.GetProperty(x.MetaPropertyKey).SqlDataType.GetValueOrDefault().IsDate(),
                    sortDateFirstMode))
                    .ToArray() ?? new FlattenedSortItem[0];

            return new FlattenedSort(flattenedSortGroups, flattenedSortItems, sortSpec.SortByMode);
        }
    }
}
