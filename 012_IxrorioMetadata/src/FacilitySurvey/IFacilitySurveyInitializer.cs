using Ixrorio.Core.DataContext;

namespace Ixrorio.Metadata.FacilitySurvey
{
    /// <summary>
    /// Loads the facility survey folders into the meta context.
    /// </summary>
    public interface IFacilitySurveyInitializer : IMetaContextInitializer
    {
    }
}
