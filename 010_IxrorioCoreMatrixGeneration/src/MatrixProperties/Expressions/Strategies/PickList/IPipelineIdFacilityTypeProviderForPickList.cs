/*
 * Supplies a pipeline id or ids, the facility type and arbitrary matrix-scoped values for pick
 * lists; IPicklistBuilderScope declares the same four signatures.
 */
using System;
using Ixrorio.Core.Matrix;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public interface IPipelineIdFacilityTypeProviderForPickList
    {
        Guid? GetPipelineId();

        string GetFacilityFacilityType();

        object GetMatrixScoped(Func<IMatrixScope, object> request);

        System.Collections.Generic.IEnumerable<System.Guid> GetPipelineIds();
    }
}
