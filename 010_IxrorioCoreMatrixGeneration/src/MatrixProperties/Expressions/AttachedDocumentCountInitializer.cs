/*
 * Builds a lookup of attached-document counts keyed by parent name and item Guid, filled from one
 * query run through the injected executor. Each result row is stored at cell [Parent, Id] with its
 * Count, so an empty query result gives an empty table.
 */
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Queries;
using Ixrorio.Contracts.Query.AttachedDocuments.Queries;
using Ixrorio.Contracts.Query.AttachedDocuments.Results;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public class AttachedDocumentCountInitializer : IAttachedDocumentCountInitializer
    {
        private readonly IQueryExecutor _queryExecutor;

        public AttachedDocumentCountInitializer(IQueryExecutor queryExecutor)
        {
            _queryExecutor = queryExecutor;
        }

        public TwoDimHashtable<string, System.Guid, int> InitCount()
        {
            var grouped =
                _queryExecutor.Execute<GetAttachedDocumentCountByItemQuery, GetAttachedDocumentCountByItemQueryResult>()
                    .Items.GroupBy(x => x.Parent);

            var table = new TwoDimHashtable<string, System.Guid, int>();

            foreach (var parent in grouped)
            {
                foreach (var row in parent)
                {
                    table[parent.Key, row.Id] = row.Count;
                }
            }

            return table;
        }
    }
}
