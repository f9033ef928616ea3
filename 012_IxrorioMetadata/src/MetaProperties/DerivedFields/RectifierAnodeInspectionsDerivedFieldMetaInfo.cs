/*
 * Declares the derived-field metadata for
 * Wkmk.RectifierInspection.RectifierInspectionAnodeInspection, with an empty dependency list.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class RectifierAnodeInspectionsDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.RectifierInspection.RectifierInspectionAnodeInspection;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns an empty sequence that is never null, so callers need not check for null.
            return new IDerivedFieldDependency[0];
        }
    }
}
