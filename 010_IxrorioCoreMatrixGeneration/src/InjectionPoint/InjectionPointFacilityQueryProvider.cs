/*
 * Wraps a user id in an InjectionPointFacilityQuery, runs it through the injected query executor
 * and returns the facility array from the result.
 */
using System;
using Meldemex.Core.Queries;
using Ixrorio.Contracts.Domain.InjectionPoint;
using Ixrorio.Contracts.Query.InjectionPoint;

namespace Ixrorio.Core.MatrixGeneration.InjectionPoint
{
    public class InjectionPointFacilityQueryProvider : IInjectionPointFacilityQueryProvider
    {
        private readonly IQueryExecutor _queryExecutor;

        public InjectionPointFacilityQueryProvider(IQueryExecutor queryExecutor)
        {
            _queryExecutor = queryExecutor;
        }

        public InjectionPointFacilityData[] GetInjectionPointFacilityData(Guid userId)
        {
            var query = new InjectionPointFacilityQuery(userId);
            // Other members of the query result are dropped, and the caller gets
            // InjectionPointFacilities as it stands.
            return _queryExecutor.Execute<InjectionPointFacilityQuery, InjectionPointFacilityQueryResult>(query).InjectionPointFacilities;
        }
    }
}
