/*
 * Maps meta property keys to field name strings, returned as one dictionary.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public interface IIxrorioFieldNameProvider
    {
        IDictionary<MetaPropertyKey, string> GetKeys();
    }
}
