/*
 * Declares the derived-field metadata for Wkmk.FacilityInformation.ScheduleSettings, with an empty
 * dependency list.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class ScheduleSettingsDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.FacilityInformation.ScheduleSettings;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns an empty sequence that is never null, and a new array on each call.
            return new IDerivedFieldDependency[0];
        }
    }
}
