/*
 * Result that carries default values as pairs of property name and value.
 */
using Ixrorio.Contracts.Domain.Facilities.DataProcessing;

namespace Ixrorio.Contracts.Query.DefaultValues
{
    public class GetDefaultValuesResult
    {
        public PropertyNameAndValue[] DefaultValues { get; set; }
    }
}
