namespace Ixrorio.Metadata.MetaSpecification.Mappings {
    using System;

    using Meldemex.Core.Mapper;

    using Ixrorio.Metadata.MetaSpecification.Model.Preferences;

    /// <summary>
    /// The module user preferences to module data user preferences mapper.
    /// </summary>
    public class ModuleUserPreferencesToModuleDataUserPreferencesMapper : IModuleUserPreferencesToModuleDataUserPreferencesMapper {
        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="ModuleDataUserPreferences"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public ModuleDataUserPreferences Map(ModuleUserPreferences source) {
            if (source == null) {
                throw new ArgumentNullException("source");
            }
            // Only the identity and owner fields are carried over; all the stored selections are
            // left out of the data record.
            return new ModuleDataUserPreferences {
                Id = source.Id,
                FacilitySpecificOutputInstanceId = source.FacilitySpecificOutputInstanceId,
                UserProfileId = source.UserProfileId
            };
        }
    }
}
