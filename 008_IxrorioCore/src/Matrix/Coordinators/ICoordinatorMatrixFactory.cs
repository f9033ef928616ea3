/*
 * Declares a factory that builds one IMatrix from a set of facility codes and a property
 * configuration.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix.Coordinators
{
    public interface ICoordinatorMatrixFactory
    {
        IMatrix Create(IEnumerable<FacilityCode> facilityCodes, IMatrixPropertyConfiguration configuration);
    }
}
