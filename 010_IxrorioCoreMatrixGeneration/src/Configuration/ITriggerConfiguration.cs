/*
 * Exposes the matrix triggers that a configuration supplies, as one enumerable.
 */
using System.Collections.Generic;
using Ixrorio.Core.Matrix;

namespace Ixrorio.Core.MatrixGeneration.Configuration
{
    public interface ITriggerConfiguration
    {
        IEnumerable<MatrixTrigger> GetTriggers();
    }
}
