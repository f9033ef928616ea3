/*
 * Describes one facility matrix request: sorts, columns, basis, filters, facility codes, theme
 * output, export flag and paging. Each instance gets its own random CancelToken at construction,
 * which identifies that request and cannot change afterwards.
 */
using System;
using Meldemex.Core;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class GetFacilityMatrixQuery
    {
        public GetFacilityMatrixQuery()
        {
            // Guid.NewGuid runs once per instance; CancelToken has no setter, so object
            // initializers cannot overwrite it.
            _cancelToken = Guid.NewGuid();
        }

        public FlattenedSort SortSpecification { get; set; }
        public FlattenedSort[] AlternateSorts { get; set; }
        public ActiveFso ActiveFso { get; set; }
        public MetaPropertyKey[] PropertyKeys { get; set; }
        public BasedOnSpecification BasedOnSpecification { get; set; }
        public OutputClassType OutputClassType { get; set; }
        public OutputOptionSpecification OutputOptionSpecification { get; set; }
        public FilterData Filter { get; set; }
        public FacilityCode[] FacilityCodes { get; set; }
        public MetaParentKey MiniGridMetaParentKey { get; set; }
        public Guid UserProfileId { get; set; }
        private readonly Guid _cancelToken;
        public Guid CancelToken { get { return _cancelToken; } }
        public ThemeOutput ThemeOutput { get; set; }
        public bool IsExternalExport { get; set; }
        /// <summary>
        /// GetMatrixPageQuery carries the same pair of fields and adds a starting row number for
        /// reading later pages.
        /// </summary>
        public string PagingTableName { get; set; }
        public int PageSize { get; set; }
        public PropertyTemplateContext PropertyTemplateContext { get; set; }
        public OutputMedium Medium { get; set; }
    }
}
