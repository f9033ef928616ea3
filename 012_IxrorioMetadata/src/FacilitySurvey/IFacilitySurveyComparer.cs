using System.Collections.Generic;
using Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives;

namespace Ixrorio.Metadata.FacilitySurvey
{
    /// <summary>
    /// Orders survey folders (as query items and as stored entities).
    /// </summary>
    public interface IFacilitySurveyComparer : IComparer<FacilitySurveyFolderItem>, IComparer<FacilitySurveyFolder>
    {
    }
}
