/*
 * Selects survey folder data by facility code and folder key, together with the property keys of
 * interest.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives
{
    public class SurveyFolderSpecification
    {

        public FacilityCode FacilityCode { get; set; }
        public MetaParentKey SurveyFolder { get; set; }
        public MetaPropertyKey[] PropertyKeys { get; set; }
    }
}
