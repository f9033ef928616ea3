/*
 * Count of references from one facility type, given by name, to a survey folder.
 */
namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives
{
    public class InspectionReferenceToSurveyFolder
    {
        public string FacilityTypeName { get; set; }

        public int NumberOfReferences { get; set; }
    }
}
