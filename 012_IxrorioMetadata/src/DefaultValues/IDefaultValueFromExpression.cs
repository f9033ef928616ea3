/*
 * Computes default property values for the meta parent named by the key, as name and value pairs.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.Facilities.DataProcessing;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.DefaultValues
{
    public interface IDefaultValueFromExpression
    {
        IEnumerable<PropertyNameAndValue> GetDefaultValues(MetaParentKey metaParentKey);
    }
}
