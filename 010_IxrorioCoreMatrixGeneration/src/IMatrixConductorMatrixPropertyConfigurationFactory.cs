/*
 * Creates coordinator matrix property configurations from expanded meta property keys and facility
 * codes. Ad hoc properties are optional, and the restrict-within-facility-codes flag is nullable,
 * where null passes no choice.
 */
using System.Collections.Generic;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
    public interface IMatrixConductorMatrixPropertyConfigurationFactory
    {
        IMatrixCoordinatorMatrixPropertyConfiguration Create(
            IEnumerable<MetaPropertyKey> expandedPropertyKeys,
            FacilityCode[] facilityCodes,
            IEnumerable<MatrixPropertyDefinitionDependency> adhocProperties = null,
            IEnumerable<MatrixProperty> dependencyKeys = null,
            bool? restrictWithinFacilityCodes = null);

        /// <summary>
        /// Read-only variant; unlike Create it takes no dependency keys.
        /// </summary>
        IMatrixCoordinatorMatrixPropertyConfiguration CreateReadOnly(
            IEnumerable<MetaPropertyKey> expandedPropertyKeys,
            FacilityCode[] facilityCodes,
            IEnumerable<MatrixPropertyDefinitionDependency> adhocProperties = null,
            bool? restrictWithinFacilityCodes = null);
    }
}
