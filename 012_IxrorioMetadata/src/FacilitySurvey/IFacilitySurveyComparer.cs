using Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives;

namespace Ixrorio.Metadata.FacilitySurvey
{
    public interface IFacilitySurveyComparer
    {
        int Compare(FacilitySurveyFolderItem x, FacilitySurveyFolderItem y);
        int Compare(FacilitySurveyFolder x, FacilitySurveyFolder y);
    }
}
