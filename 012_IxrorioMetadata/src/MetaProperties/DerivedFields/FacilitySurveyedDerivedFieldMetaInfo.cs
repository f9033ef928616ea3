/*
 * Declares Wkmk.FacilityInspection.Surveyed as a derived meta property whose dependencies are
 * found at run time rather than listed by hand. Each call creates a provider through the injected
 * factory and queries it for the meta property keys matching an AffectsSurveyedStatus attribute of
 * true. Each returned key is wrapped as a dependency scoped by the FacilityInspection parent key.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilitySurveyedDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        /// <summary>
        /// Holds the factory, not a provider, so a fresh provider is created on every dependency
        /// lookup.
        /// </summary>
        private readonly Meldemex.Core.Container.IFactory<IMetaPropertyProviderService> _newMetaPropertyProviderFactory;

        public FacilitySurveyedDerivedFieldMetaInfo(Meldemex.Core.Container.IFactory<IMetaPropertyProviderService> newMetaPropertyProviderFactory) => _newMetaPropertyProviderFactory = newMetaPropertyProviderFactory;

        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInspection.Surveyed;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            var invalidatesWithinTable = Wkmk.FacilityInspection.AsMetaParentKey();
            // Create and QueryMetaPropertyKeys run when the method is called, but Select is
            // deferred. New DerivedFieldDependency objects are therefore built on each enumeration
            // of the result.
            return _newMetaPropertyProviderFactory.Create().QueryMetaPropertyKeys(false, new AttributeValue(Meldemex.Core.Reflection.Member.Of<Installed.MetaPropertiesItem>(x => x.AffectsSurveyedStatus).ToString(), true)).Select(x => new DerivedFieldDependency(x, invalidatesWithinTable));
        }
    }
}
