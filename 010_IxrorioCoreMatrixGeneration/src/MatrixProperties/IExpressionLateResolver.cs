/*
 * Resolves the named attributes for the given meta property keys and returns nothing.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    public interface IExpressionLateResolver
    {
        void Resolve(MetaPropertyKey[] metaPropertyKeys, string[] attributeNames);
    }
}
