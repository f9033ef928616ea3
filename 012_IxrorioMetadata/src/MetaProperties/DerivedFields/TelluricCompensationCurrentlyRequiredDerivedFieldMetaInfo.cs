/*
 * Declares the derived-field metadata for Wkmk.Pipeline.TelluricCompensationCurrentlyRequired,
 * which depends on two PipelineInformation properties.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class TelluricCompensationCurrentlyRequiredDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Pipeline.TelluricCompensationCurrentlyRequired;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Both sources are paired with Wkmk.Pipeline's parent key, the same pairing that
            // CurrentlyActive uses for PipelineInformationEffectiveDate, so both fields share that
            // date as a dependency.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.PipelineInformation.PipelineInformationEffectiveDate, Wkmk.Pipeline.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.PipelineInformation.TelluricCompensationRequired, Wkmk.Pipeline.AsMetaParentKey())};
        }
    }
}
