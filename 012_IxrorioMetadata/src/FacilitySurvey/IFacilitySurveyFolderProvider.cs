/*
 * Survey folder access in two forms: a provider that reads FacilitySurveyFolder records in full,
 * by id, or by time-between-surveys id plus survey date, and a repository that joins the shared
 * entity, write, delete and bulk query contracts with two extra queries.
 */
using Ixrorio.Core.Domain;
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.FacilitySurvey
{
    public interface IFacilitySurveyFolderProvider
    {
        IEnumerable<FacilitySurveyFolder> GetSurveyFolderRecords();
        FacilitySurveyFolder GetSurveyFolderRecord(Guid id);
        FacilitySurveyFolder GetSurveyFolderRecord(
            Guid timeBetweenSurveysId,
            DateTime surveyDate);
    }

    public interface IFacilitySurveyFolderRepository : IEntityRepository<FacilitySurveyFolder>,
    IIdQueryableRepository<FacilitySurveyFolder>, IWriteableRepository<FacilitySurveyFolder>,
    IDeleteRepository, IBulkQueryableEntityRepository<FacilitySurveyFolder>
    {
        FacilitySurveyFolder[] GetByTimeBetweenSurveysId(Guid? timeBetweenSurveysId);
        FacilitySurveyFolder[] GetActive();
    }
}
