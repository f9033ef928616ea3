using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.PropertySources
{
    /// <summary>
    /// Returns a sequence of runtime Type objects that serve as property owners.
    /// </summary>
    public interface IPropertyOwnerTypesProvider
    {
        IEnumerable<Type> GetPropertyOwners();
    }
}
