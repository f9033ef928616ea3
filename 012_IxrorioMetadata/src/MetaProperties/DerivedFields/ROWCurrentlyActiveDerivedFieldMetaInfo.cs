/*
 * Declares the derived-field metadata for Wkmk.Pipeline.CurrentlyActive, with two
 * PipelineInformation dependencies; the static import of Wkmk lets both groups be named without
 * the prefix.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    using System.Collections.Generic;
    using static Wkmk;

    public class ROWCurrentlyActiveDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Pipeline.CurrentlyActive;
            }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // As a yield-return iterator, the method creates these objects lazily and creates them
            // again on each enumeration, not when the method is called.
            yield return new DerivedFieldDependency(PipelineInformation.Active, Pipeline.AsMetaParentKey());
            yield return new DerivedFieldDependency(PipelineInformation.PipelineInformationEffectiveDate, Pipeline.AsMetaParentKey());
        }
    }
}
