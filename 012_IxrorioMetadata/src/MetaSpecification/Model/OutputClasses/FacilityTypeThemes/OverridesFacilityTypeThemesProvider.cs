/*
 * Reads every stored theme override once, on first request, and turns each row into a query object
 * marked IsOverride with its facility types deserialized from the stored content. The constructor
 * wraps Initialize in a Lazy, so the repository is not read until GetFacilityTypeThemeOverrides is
 * first called, and every later call on the same instance returns the same list.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;
using Ixrorio.Core.Data;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    public class OverridesFacilityTypeThemesProvider : IOverridesFacilityTypeThemesProvider
    {
        private readonly IFacilityTypeThemeOverrideRepository _facilityTypeThemeOverrideRepository;
        private readonly IObjectSerializer _serializer;
        private readonly Lazy<IEnumerable<FacilityTypeThemeInfoForQuery>> _Overrides;

        public OverridesFacilityTypeThemesProvider(IFacilityTypeThemeOverrideRepository facilityTypeThemeOverrideRepository, IObjectSerializer serializer)
        {
            _facilityTypeThemeOverrideRepository = facilityTypeThemeOverrideRepository;
            _serializer = serializer;
            _Overrides = new Lazy<IEnumerable<FacilityTypeThemeInfoForQuery>>(Initialize);
        }

        private IEnumerable<FacilityTypeThemeInfoForQuery> Initialize()
        {
            var dbThemes = _facilityTypeThemeOverrideRepository.GetAll();
            var result = new List<FacilityTypeThemeInfoForQuery>();
            foreach (var theme in dbThemes)
            {
                var facilityTypes = _serializer.Deserialize<string[]>(theme.SerializedContent);
                // IsInstalled is not set from the stored row; FacilityThemesProvider assigns it
                // while merging, from the installed themes and the installed additions.
                var themeInfo = new FacilityTypeThemeInfoForQuery()
                {
                    Id = theme.Id,
                    Name = theme.Name,
                    FacilityTypes = facilityTypes,
                    AccessLevel = theme.AccessLevel,
                    UserProfileId = theme.UserProfileId,
                    IsOverride = true
                };
                result.Add(themeInfo);
            }
            return result;
        }

        public IEnumerable<FacilityTypeThemeInfoForQuery> GetFacilityTypeThemeOverrides()
        {
            return _Overrides.Value;
        }

    }
}
