/*
 * Lists the meta property keys that serve as scheduling fields.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class GetSchedulingFieldsResults
    {
        public MetaPropertyKey[] SchedulingFields { get; set; }
    }
}
