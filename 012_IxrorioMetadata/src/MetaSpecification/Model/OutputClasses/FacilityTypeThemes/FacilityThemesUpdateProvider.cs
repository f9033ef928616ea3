/*
 * Saves a batch of facility themes sent by a user, choosing for each item whether to update an
 * existing override, create an override, or create a new addition. The choice is made by looking
 * the Id up in the installed, addition and override providers. After every item has been written,
 * the FacilityThemes meta context entry is expired, so the merged provider built by
 * FacilityThemesInitializer is not reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Commands;
using Meldemex.Core.Extensions;
using Meldemex.Core.Primitives;
using Meldemex.Core.Serialization;
using Meldemex.Core.Services;
using Ixrorio.Contracts.Domain.Facilities.FacilityTypeTheme;
using Ixrorio.Core.Data;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    public class FacilityThemesUpdateProvider : IFacilityThemesUpdateProvider
    {
        private readonly IFacilityTypeThemeAdditionRepository _facilityTypeThemeAdditionRepository;
        private readonly IFacilityTypeThemeOverrideRepository _facilityTypeThemeOverrideRepository;
        private readonly ICurrentDateTime _currentDateTime;
        private readonly IObjectSerializer _objectSerializer;
        private readonly IInstalledFacilityTypeThemesProvider _installedFacilityTypeThemesProvider;
        private readonly IAdditionsFacilityTypeThemesProvider _additionsFacilityTypeThemesProvider;
        private readonly IOverridesFacilityTypeThemesProvider _overridesFacilityTypeThemesProvider;
        private readonly IMetaContextProvider _metaContextProvider;

        public FacilityThemesUpdateProvider(
            IFacilityTypeThemeAdditionRepository facilityTypeThemeAdditionRepository,
            IFacilityTypeThemeOverrideRepository facilityTypeThemeOverrideRepository,
            ICurrentDateTime currentDateTime, IObjectSerializer objectSerializer,
            IInstalledFacilityTypeThemesProvider installedFacilityTypeThemesProvider,
            IAdditionsFacilityTypeThemesProvider additionsFacilityTypeThemesProvider,
            IOverridesFacilityTypeThemesProvider overridesFacilityTypeThemesProvider, IMetaContextProvider metaContextProvider)
        {
            _facilityTypeThemeAdditionRepository = facilityTypeThemeAdditionRepository;
            _facilityTypeThemeOverrideRepository = facilityTypeThemeOverrideRepository;
            _currentDateTime = currentDateTime;
            _objectSerializer = objectSerializer;
            _installedFacilityTypeThemesProvider = installedFacilityTypeThemesProvider;
            _additionsFacilityTypeThemesProvider = additionsFacilityTypeThemesProvider;
            _overridesFacilityTypeThemesProvider = overridesFacilityTypeThemesProvider;
            _metaContextProvider = metaContextProvider;
        }

        public CommandResult SaveOrUpdate(FacilityTypeThemeInfo[] facilityTypeThemeInfo, Guid userId)
        {
            var ids = new List<IdPair>();
            try
            {
                // Items are written in array order; an exception stops the loop, so the remaining
                // items are not written and the meta context is not expired, while items already
                // written are not undone by this method.
                facilityTypeThemeInfo.ForEach(x => ids.Add(SaveOrUpdateItem(x, userId)));
                _metaContextProvider.ExpireMetaContext(CacheKey.FacilityThemes);
            }
            catch (Exception ex)
            {
                // The exception is returned inside a failed result rather than rethrown.
                return new CommandResult( ex, false);
            }
            // Each IdPair carries the theme Id twice, since this code never assigns a new Id.
            return CommandResult.OkWithIds(ids);
        }

        private IdPair SaveOrUpdateItem(FacilityTypeThemeInfo facilityTypeThemeInfo, Guid userId) 
        {
            var id = facilityTypeThemeInfo.Id;
            // These three checks read the providers' lazily cached lists, so they reflect the data
            // as it was when each provider instance first loaded.
            var isInstalledThemeOverridden = _installedFacilityTypeThemesProvider.GetFacilityTypeThemes().Any(x => x.Id == id);
            var isThemeThemeOverridden = _additionsFacilityTypeThemesProvider.GetFacilityTypeThemeAdditions().Any(x => x.Id == id);
            var isOverride = _overridesFacilityTypeThemesProvider.GetFacilityTypeThemeOverrides().Any(x => x.Id == id);
            // An existing override is checked first, so an Id that is also installed or added
            // updates its override instead of creating another one.
            if(isOverride)
            {
                var facilityTypeThemeOverride = _facilityTypeThemeOverrideRepository.GetById(id).SingleOrDefault();
                // Only the facility type list and the audit fields change; the stored Name and
                // AccessLevel of the override are kept.
                facilityTypeThemeOverride.SerializedContent = _objectSerializer.Serialize(facilityTypeThemeInfo.FacilityTypes);
                facilityTypeThemeOverride.LastUpdateDateTime = _currentDateTime.Now();
                facilityTypeThemeOverride.LastUserProfileId = userId;
                _facilityTypeThemeOverrideRepository.Update(facilityTypeThemeOverride);
                return new IdPair(facilityTypeThemeOverride.Id, facilityTypeThemeOverride.Id);
            }
            // The Id belongs to an installed theme or an addition with no override yet, so a new
            // override is created under the same Id, which then hides the original in the merged
            // list.
            if(isInstalledThemeOverridden || isThemeThemeOverridden)
            {
                var newFacilityTypeThemeOverride = new FacilityTypeThemeOverride()
                {
                    Id = facilityTypeThemeInfo.Id,
                    Name = facilityTypeThemeInfo.Name,
                    AccessLevel = facilityTypeThemeInfo.AccessLevel,
                    SerializedContent = _objectSerializer.Serialize(facilityTypeThemeInfo.FacilityTypes),
                    UserProfileId = userId,
                    CreatedDateTime = _currentDateTime.Now(),
                    CreatedUserProfileId = userId,
                };
                _facilityTypeThemeOverrideRepository.Create(newFacilityTypeThemeOverride);
                return new IdPair(newFacilityTypeThemeOverride.Id, newFacilityTypeThemeOverride.Id);
            }
            // The Id is unknown to all three sources, so the theme is stored as a new addition
            // under the Id sent by the caller.
            var facilityTypeThemeAddition = new FacilityTypeThemeAddition()
            {
                Id = facilityTypeThemeInfo.Id,
                Name = facilityTypeThemeInfo.Name,
                AccessLevel = facilityTypeThemeInfo.AccessLevel,
                SerializedContent = _objectSerializer.Serialize(facilityTypeThemeInfo.FacilityTypes),
                UserProfileId = facilityTypeThemeInfo.AccessLevel == Contracts.Specification.OutputSpecification.Primitives.ThemeAccessLevel.Public ? (Guid?)null : userId,
                CreatedDateTime = _currentDateTime.Now(),
                CreatedUserProfileId = userId,
            };
            _facilityTypeThemeAdditionRepository.Create(facilityTypeThemeAddition);
            return new IdPair(facilityTypeThemeAddition.Id, facilityTypeThemeAddition.Id);
        }
    }
}
