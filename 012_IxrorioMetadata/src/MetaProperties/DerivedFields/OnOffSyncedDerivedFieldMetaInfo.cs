/*
 * Declares the derived-field metadata for Wkmk.TestPointInspection.OnOffSynced, with an empty
 * dependency list and no InvalidateOnMiniGridAddDelete attribute.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class OnOffSyncedDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.TestPointInspection.OnOffSynced;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // The sequence is empty but never null, so enumeration simply yields nothing.
            return new IDerivedFieldDependency[0];
        }
    }
}
