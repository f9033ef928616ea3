/*
 * Carries an output class type and a left-operand property key; it has no behaviour of its own.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Filters.Queries
{
    public class GetFilterOperatorsQuery
    {
        public OutputClassType OutputClassType { get; set; }
        public MetaPropertyKey LeftOperandItem { get; set; }
    }
}
