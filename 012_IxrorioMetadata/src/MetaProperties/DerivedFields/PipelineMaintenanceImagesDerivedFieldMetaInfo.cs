/*
 * Declares the derived-field metadata for Wkmk.PipelineMaintenance.PipelineMaintenanceImages, with
 * an empty dependency list.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class PipelineMaintenanceImagesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.PipelineMaintenance.PipelineMaintenanceImages;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns an empty sequence that is never null, so callers need not check for null.
            return new IDerivedFieldDependency[0];
        }
    }
}
