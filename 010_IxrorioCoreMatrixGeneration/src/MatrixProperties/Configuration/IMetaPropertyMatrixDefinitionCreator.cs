/*
 * Builds one matrix property definition for a single meta property key.
 */
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
    public interface IMetaPropertyMatrixDefinitionCreator
    {
        MatrixPropertyDefinition CreateMatrixDefinition(MetaPropertyKey metaPropertyKey);
    }
}
