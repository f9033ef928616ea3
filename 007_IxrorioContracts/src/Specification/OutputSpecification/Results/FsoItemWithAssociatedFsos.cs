/*
 * Extends FsoItem with a sequence of associated ActiveFso values. The sequence is stored as
 * passed, not copied, so a deferred query passed in is run again on each enumeration of
 * AssociatedFsos.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class FsoItemWithAssociatedFsos : FsoItem
    {
        public FsoItemWithAssociatedFsos(IEnumerable<ActiveFso> associatedFsos, FacilityCode code,
            OutputClassType outputClass, ActiveFso activeFso)
            : base(code, outputClass, activeFso)
        {
            AssociatedFsos = associatedFsos;
        }

        public IEnumerable<ActiveFso> AssociatedFsos { get; private set; }
    }
}
