/*
 * Answers whether a metadata property must be forced to upper case by building that property's
 * model from the provider model and returning its ForceUpperCase flag.
 */
namespace Ixrorio.Metadata
{
    using Core.Primitives;

    public class ForcedUpperCaseResolver : IForcedUpperCaseResolver
    {
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;

        public ForcedUpperCaseResolver(IMetaPropertyProviderModel metaPropertyProviderModel)
        {
            _metaPropertyProviderModel = metaPropertyProviderModel;
        }

        public bool ForceUpperCase(MetaPropertyKey metaPropertyKey)
        {
            return _metaPropertyProviderModel.GetProperty(metaPropertyKey).ForceUpperCase;
        }
    }
}
