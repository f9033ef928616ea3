/*
 * Returns the matrix properties that the named attributes' expressions depend on, for the given
 * meta property keys.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.PropertySources
{
    public interface IAttributeExpressionsDependenciesProvider
    {
        IEnumerable<MatrixProperty> GetAttributeExpressionsDependencyMatrixProperties(IEnumerable<MetaPropertyKey> metaPropertyKeys, IEnumerable<string> attributeNames);
    }
}
