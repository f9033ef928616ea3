/*
 * Yields the extra property keys to add to code sorts for a given output class type and sequence
 * of facility codes.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes
{
    public interface ICodeSortThemesAdditionalFieldsProvider
    {
        IEnumerable<MetaPropertyKey> GetAdditionalFieldsFor(OutputClassType type, IEnumerable<FacilityCode> facilityCodes);
    }
}
