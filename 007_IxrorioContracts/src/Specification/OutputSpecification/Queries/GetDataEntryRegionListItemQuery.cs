/*
 * Requests a data-entry region list item by user id, output class and module code; all three are
 * plain settable values.
 */
using System;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class GetDataEntryRegionListItemQuery 
    {
        public Guid UserId { get; set; }
        public OutputClassType OutputClass { get; set; }
        public ModuleCode ModuleCode { get; set; }
    }
}
