/*
 * Declares the derived-field metadata for Wkmk.TestPointDetailInspection.ComplianceInheritedValue,
 * with an empty dependency list.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class TpidComplianceInheritanceDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.TestPointDetailInspection.ComplianceInheritedValue;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns an empty sequence that is never null, so callers need not check for null.
            return new IDerivedFieldDependency[0];
        }
    }
}
