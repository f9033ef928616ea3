/*
 * Query carrying a single module code as its only settable parameter.
 */
using Ixrorio.Contracts.Metadata;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Queries
{
    public class GetSurveyFoldersQuery
    {
        public ModuleCode ModuleCode { get; set; }
    }
}
