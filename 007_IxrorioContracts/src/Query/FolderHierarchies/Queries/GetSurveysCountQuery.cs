/*
 * Carries a pipeline id and two table names, which are taken from the ParentName of the
 * MetaParentKey arguments at construction.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class GetSurveysCountQuery
    {
        public Guid PipelineId { get; set; }
        public string SurveyFolderTableName { get; private set; }
        public string ReadingTableName { get; private set; }

        public GetSurveysCountQuery(Guid pipelineId, MetaParentKey folderMetaParentKey, MetaParentKey readingMetaParentKey)
        {
            PipelineId = pipelineId;

            // The keys are read here and not stored, so only their ParentName strings are kept,
            // and these cannot be reassigned from outside.
            SurveyFolderTableName = folderMetaParentKey.ParentName;
            ReadingTableName = readingMetaParentKey.ParentName;
        }
    }
}
