/*
 * Builds the list of installed facility type themes from an XML resource and filters it by the
 * module codes that the module provider reports. Initialize parses the resource once, on first
 * use, through the Lazy field. At that point it trims each theme's facility types to those whose
 * parent module is valid. Each later GetFacilityTypeThemes call reads the module codes again and
 * keeps only the themes that still have a facility type in one of those modules. Both steps find a
 * facility type's parent through the facility provider.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core.Extensions;
    using Ixrorio.Contracts.Metadata.MetaModules;
    using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;
    using Ixrorio.Core;

    public class InstalledFacilityTypeThemesProvider : IInstalledFacilityTypeThemesProvider
    {
        private readonly MetaModules.IMetaModuleProvider _metaModuleProvider;
        private readonly MetaFacilities.IMetaFacilityProvider _metaFacilityProvider;
        /// <summary>
        /// Filled on the first access to Value and reused afterwards, so the facility-type trimming
        /// reflects the module codes as they stood at that moment only.
        /// </summary>
        private readonly Lazy<IEnumerable<FacilityTypeThemeInfoForQuery>> _facilityTypeThemes;

        public InstalledFacilityTypeThemesProvider(
            Core.Resources.IMetadataXmlResourceProvider resourceProvider,
            MetaModules.IMetaModuleProvider metaModuleProvider,
            MetaFacilities.IMetaFacilityProvider metaFacilityProvider)
        {
            _metaModuleProvider = metaModuleProvider;
            _metaFacilityProvider = metaFacilityProvider;
            _facilityTypeThemes = new Lazy<IEnumerable<FacilityTypeThemeInfoForQuery>>(() => Initialize(resourceProvider));
        }

        public IEnumerable<FacilityTypeThemeInfoForQuery> GetFacilityTypeThemes()
        {
            var validModules = _metaModuleProvider.GetModuleCodes();
            // ToArray runs IsAvailable for every cached theme now, so the caller gets a fixed
            // snapshot rather than a query that re-checks modules each time it is enumerated.
            return _facilityTypeThemes.Value.Where(x => IsAvailable(x, validModules)).ToArray();
        }

        /// <summary>
        /// True when any facility type has a non-null parent found in validModuleCodes. A type with
        /// no parent is skipped here instead of being mapped to "SYS" as GetModuleCode does.
        /// Example: types A (parent M1) and B (no parent) give true for valid {M1} and false for
        /// {M2}. A theme whose FacilityTypes is empty is never available.
        /// </summary>
        bool IsAvailable(FacilityTypeThemeInfoForQuery fc, IEnumerable<ModuleCode> validModuleCodes)
        {
            return fc.FacilityTypes.Select(facilityType => _metaFacilityProvider.GetFacilityAttribute<string>(new Core.Primitives.FacilityCode(facilityType), x => x.Parent))
                .Where(parent => parent.IsNotNull())
                .Distinct()
                .Any(m => validModuleCodes.Contains(new ModuleCode(m)));
        }

        IList<FacilityTypeThemeInfoForQuery> Initialize(Core.Resources.IMetadataXmlResourceProvider resourceProvider)
        {
            var result = new List<FacilityTypeThemeInfoForQuery>();
            var validModuleCodes = _metaModuleProvider.GetModuleCodes();

            var facilityTypeThemesResourse = resourceProvider.GetResource<MetaFacilityTypeTheme>(Constants.INSTALLED_XML_RESOURCE_PREFIX);

            // A resource with no Item elements yields an empty list rather than an error. Each
            // item's Id must be a valid Guid string, or the Guid constructor throws and
            // initialization fails.
            foreach (var facilityTypeTheme in facilityTypeThemesResourse.Items ?? new MetaFacilityTypeThemeItem[0])
            {
                var item = new FacilityTypeThemeInfoForQuery
                {
                    Id = new Guid(facilityTypeTheme.Id),
                    Name = facilityTypeTheme.Name,
                    IsInstalled = true,
                    FacilityTypes = facilityTypeTheme.Codes.Select(c => c.Token).ToArray(),
                    AccessLevel = Contracts.Specification.OutputSpecification.Primitives.ThemeAccessLevel.Public
                };
                // Example: A (parent M1), B (no parent, so "SYS") and C (parent M2), with valid
                // {M1, SYS}, leave [A, B]. The theme is added even when nothing is left, and
                // GetFacilityTypeThemes then hides it.
                item.FacilityTypes = item.FacilityTypes.Where(x => validModuleCodes.Contains(GetModuleCode(x))).ToArray();

                result.Add(item);
            }

            return result;
        }

        ModuleCode GetModuleCode(string s)
        {
            var parent = _metaFacilityProvider.GetFacilityAttribute<string>(new Core.Primitives.FacilityCode(s), x => x.Parent);

            if (parent != null)
            {
                return new ModuleCode(parent);
            }

            return new ModuleCode("SYS");
        }
    }
}
