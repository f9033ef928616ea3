/*
 * Declares the derived-field metadata for Wkmk.Pipeline.PipelineImages, with an empty dependency
 * list.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class PipelineImagesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Pipeline.PipelineImages;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns an empty sequence that is never null, and a new array on each call.
            return new IDerivedFieldDependency[0];
        }
    }
}
