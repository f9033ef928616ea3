/*
 * Minimal inputs a DSL resolver needs: a property template context and an output medium.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public interface IDslResolverSpecification
    {
        PropertyTemplateContext PropertyTemplateContext { get; }
        OutputMedium Medium { get; }
    }
}
