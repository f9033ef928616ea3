/*
 * Asks for the data levels tied to one meta property key.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertyCustomization
{
    public class GetDataLevelsInUdfQuery
    {
        public MetaPropertyKey MetaPropertyKey { get; set; }        
    }
}
