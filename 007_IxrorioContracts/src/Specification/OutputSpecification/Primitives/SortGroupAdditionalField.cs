using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// A further property shown with a sort group.
    /// </summary>
    public class SortGroupAdditionalField
    {
        public MetaPropertyKey MetaPropertyKey { get; set; }
    }
}
