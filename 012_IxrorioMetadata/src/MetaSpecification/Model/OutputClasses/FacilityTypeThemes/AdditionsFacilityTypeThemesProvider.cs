/*
 * Reads every stored theme addition once, on first request, and turns each row into a query object
 * whose facility type list is deserialized from its serialized content. The constructor only
 * stores its dependencies and wraps Initialize in a Lazy, so the repository is not read until
 * GetFacilityTypeThemeAdditions is first called. Every later call on the same instance returns
 * that same list, so additions stored afterwards are not seen by it.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;
using Ixrorio.Core.Data;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    public class AdditionsFacilityTypeThemesProvider : IAdditionsFacilityTypeThemesProvider
    {
        private readonly IFacilityTypeThemeAdditionRepository _facilityTypeThemeAdditionRepository;
        private readonly IObjectSerializer _serializer;
        private readonly Lazy<IEnumerable<FacilityTypeThemeInfoForQuery>> _additions;

        public AdditionsFacilityTypeThemesProvider(IFacilityTypeThemeAdditionRepository facilityTypeThemeAdditionRepository, IObjectSerializer serializer)
        {
            _facilityTypeThemeAdditionRepository = facilityTypeThemeAdditionRepository;
            _serializer = serializer;
            _additions = new Lazy<IEnumerable<FacilityTypeThemeInfoForQuery>>(Initialize);
        }

        private IEnumerable<FacilityTypeThemeInfoForQuery> Initialize()
        {
            var dbThemes = _facilityTypeThemeAdditionRepository.GetAll();
            var result = new List<FacilityTypeThemeInfoForQuery>();
            foreach (var theme in dbThemes)
            {
                // The stored content must deserialize to a string array; a failure here is thrown
                // out of the first Value access.
                var facilityTypes = _serializer.Deserialize<string[]>(theme.SerializedContent);
                var themeInfo = new FacilityTypeThemeInfoForQuery()
                {
                    Id = theme.Id,
                    Name = theme.Name,
                    IsInstalled = theme.IsInstalled,
                    FacilityTypes = facilityTypes,
                    AccessLevel = theme.AccessLevel,
                    UserProfileId = theme.UserProfileId
                };
                result.Add(themeInfo);
            }
            return result;
        }

        public IEnumerable<FacilityTypeThemeInfoForQuery> GetFacilityTypeThemeAdditions()
        {
            return _additions.Value;
        }
    }
}
