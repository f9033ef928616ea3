/*
 * Declares the derived-field metadata for Wkmk.Facility.Miles, with one dependency on
 * Wkmk.Facility.Feet.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class MilesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Facility.Miles;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // The source property and the parent key both come from the Facility group, and a new
            // one-element array is returned on each call.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.Facility.Feet, Wkmk.Facility.AsMetaParentKey())};
        }
    }
}
