using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.PropertySources
{
    /// <summary>
    /// Narrows a sequence of matrix properties against an array of facility codes and returns
    /// another sequence.
    /// </summary>
    public interface IPropertyKeyToFacilityCodesRestricter
    {
        IEnumerable<MatrixProperty> Restrict(IEnumerable<MatrixProperty> propertyKeys, FacilityCode[] facilityCodes);
    }
}
