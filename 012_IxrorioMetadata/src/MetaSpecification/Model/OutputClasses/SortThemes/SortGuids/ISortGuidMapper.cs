/*
 * Resolves a guid from a sort scenario type combined with a facility-specific output guid.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes.SortGuids
{
    public interface ISortGuidMapper
    {
        Guid GetFor(SortScenarioType sortScenarioType, Guid facilitySpecificOutputGuid);
    }
}
