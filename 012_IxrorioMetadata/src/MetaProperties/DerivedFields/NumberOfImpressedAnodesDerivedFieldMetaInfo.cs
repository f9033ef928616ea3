/*
 * Declares the derived-field metadata for Wkmk.Facility.NumberOfImpressedAnodes, with no property
 * dependencies; its only other declaration is the InvalidateOnMiniGridAddDelete attribute.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    [InvalidateOnMiniGridAddDelete]
    public class NumberOfImpressedAnodesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Facility.NumberOfImpressedAnodes;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns an empty array rather than null, so callers can enumerate the result without
            // a null check.
            return new IDerivedFieldDependency[0];
        }
    }
}
