/*
 * Strategy that adds SQL parameters for the DSL variables found to a data command built for a
 * facility matrix query.
 */
using Ixrorio.Contracts.Query.Facilities.Queries;
using System.Collections.Generic;
using System.Data;

namespace Ixrorio.Contracts.Metadata.Dsl
{
    public interface IDslVariableSqlParameterStrategy
    {
        void AddSqlParameters(IDbCommand command, GetFacilityMatrixQuery query, IEnumerable<string> dslVariablesFound);
    }
}
