/*
 * Maps a sequence of dynamic types to another sequence of types.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Data
{
    public interface IDynamicMappingsProvider
    {
        IEnumerable<Type> GetDynamicMappings(IEnumerable<Type> dynamicTypes);
    }
}
