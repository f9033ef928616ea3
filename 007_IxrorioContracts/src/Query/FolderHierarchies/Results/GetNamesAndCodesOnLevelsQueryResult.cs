/*
 * Returns two arrays of level-and-value pairs, one for names and one for codes.
 */
using Ixrorio.Contracts.Query.FolderHierarchies.Primitives;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Results
{
    public class GetNamesAndCodesOnLevelsQueryResult
    {
        public ValueResult[] Names { get; set; }
        public ValueResult[] Codes { get; set; }
    }
}
