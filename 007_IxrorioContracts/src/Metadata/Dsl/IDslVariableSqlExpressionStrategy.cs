/*
 * Strategy that builds a SQL declaration string for the DSL variables found, guided by a resolver
 * specification.
 */
using Ixrorio.Contracts.Query.Facilities.Queries;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Metadata.Dsl
{
    public interface IDslVariableSqlExpressionStrategy
    {
        string BuildDeclaration(IDslResolverSpecification specification, IEnumerable<string> dslVariablesFound);
    }
}
