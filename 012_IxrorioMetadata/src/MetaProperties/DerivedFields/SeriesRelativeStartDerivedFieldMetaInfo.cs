/*
 * Declares the derived-field metadata for Wkmk.Series.RelativeStart, with an empty dependency
 * list.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class SeriesRelativeStartDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Series.RelativeStart;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns an empty sequence that is never null, and a new array on each call.
            return new IDerivedFieldDependency[0];
        }
    }
}
