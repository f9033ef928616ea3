/*
 * Builds a lookup from parent name and attached-to Guid to the file names attached there, joined
 * by newlines. The data comes from one query run through the injected executor.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    using System.Linq;
    using Meldemex.Core.Collections;
    using Meldemex.Core.Queries;
    using Ixrorio.Contracts.Query.AttachedDocuments.Queries;
    using Ixrorio.Contracts.Query.AttachedDocuments.Results;

    public class AttachedDocumentNameInitializer : IAttachedDocumentNameInitializer
    {
        private readonly IQueryExecutor _queryExecutor;

        public AttachedDocumentNameInitializer(IQueryExecutor queryExecutor)
        {
            _queryExecutor = queryExecutor;
        }

        public TwoDimHashtable<string, System.Guid, string> InitNames()
        {
            var result = _queryExecutor.Execute<GetAttachedDocumentNamesByItemQuery, GetAttachedDocumentNamesByItemQueryResult>();

            var grouped =
                result.Items.GroupBy(x => x.Parent);

            var table = new TwoDimHashtable<string, System.Guid, string>();

            foreach (var parentGroup in grouped)
            {
                foreach (var resultRow in parentGroup)
                {
                    // Every row with the same parent and AttachedToId is gathered again, so a key
                    // with three files is computed and written three times with identical text.
                    // For example, "a.pdf", "b.png" and "c.doc" become one newline-separated
                    // string. The names keep the query's order.
                    var names = result.Items.Where(x => x.Parent == parentGroup.Key && x.AttachedToId == resultRow.AttachedToId)
                        .Select(y => y.FileName)
                        .ToArray();

                    table[parentGroup.Key, resultRow.AttachedToId] = string.Join(
                        System.Environment.NewLine, names);
                }
            }

            return table;
        }
    }
}
