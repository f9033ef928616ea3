/*
 * Declares the derived-field metadata for Wkmk.Facility.TotalMaintenance, with an empty dependency
 * list.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class TotalMaintenanceDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Facility.TotalMaintenance;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns an empty sequence that is never null, and a new array on each call.
            return new IDerivedFieldDependency[0];
        }
    }
}
