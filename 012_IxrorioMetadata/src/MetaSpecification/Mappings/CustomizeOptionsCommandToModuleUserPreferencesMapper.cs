/*
 * Copies the layout, sort, prompt and theme choices from a customize-options command onto a
 * ModuleUserPreferences object, which is either a new one or one the caller already holds. The
 * one-argument Map creates an empty preferences object and passes it to the two-argument Map. The
 * two-argument Map does all the copying and returns the same instance it was given. The per-view
 * fields come from the command's Selection and are written only when a selection is present. The
 * based-on mode and the two theme fields are written on every call.
 */
namespace Ixrorio.Metadata.MetaSpecification.Mappings {
    using System;

    using Meldemex.Core.Mapper;

    using Ixrorio.Contracts.Specification.OutputSpecification.Commands;
    using Ixrorio.Metadata.MetaSpecification.Model.Preferences;

    /// <summary>
    /// The customize options command to module user preferences mapper.
    /// </summary>
    public class CustomizeOptionsCommandToModuleUserPreferencesMapper : ICustomizeOptionsCommandToModuleUserPreferencesMapper {
        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="ModuleUserPreferences"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public ModuleUserPreferences Map(CustomizeOptionsCommand source) {
            // A null command is rejected before any preferences object is created.
            if (source == null) {
                throw new ArgumentNullException("source");
            }
            var target = new ModuleUserPreferences();
            // The overload's return value is not needed here because it fills and returns this
            // same target instance.
            this.Map(source, target);
            return target;
        }

        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="existing">
        /// The existing.
        /// </param>
        /// <returns>
        /// The <see cref="ModuleUserPreferences"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public ModuleUserPreferences Map(CustomizeOptionsCommand source, ModuleUserPreferences existing) {
            // Both arguments are checked before anything is written, so a null existing object
            // leaves no fields partly updated.
            if (source == null) {
                throw new ArgumentNullException("source");
            }
            if (existing == null) {
                throw new ArgumentNullException("existing");
            }
            var selection = source.Selection;
            // With no selection, every field in this block keeps its previous value on existing,
            // and only the three assignments after the block take effect; for a fresh object from
            // the one-argument Map, those fields stay at their defaults.
            if(selection != null) {
                // Fields are grouped by kind: layout, sort, prompt, summary, graph and form. Each
                // kind is keyed by route, schedule, selected row and exported, except sort, which
                // has no exported variant.
                existing.LastLayoutByRoute = selection.LastLayoutByRoute;
                existing.LastLayoutBySchedule = selection.LastLayoutBySchedule;
                existing.LastLayoutBySelectedRow = selection.LastLayoutBySelectedRow;
                existing.LastLayoutByExported = selection.LastLayoutByExported;

                existing.LastSortByRoute = selection.LastSortByRoute;
                existing.LastSortBySchedule = selection.LastSortBySchedule;
                existing.LastSortBySelectedRow = selection.LastSortBySelectedRow;

                existing.LastPromptByExported = selection.LastPromptByExported;
                existing.LastPromptByRoute = selection.LastPromptByRoute;
                existing.LastPromptBySchedule = selection.LastPromptBySchedule;
                existing.LastPromptBySelectedRow = selection.LastPromptBySelectedRow;

                existing.LastSummaryLayoutByExported = selection.LastSummaryLayoutByExported;
                existing.LastSummaryLayoutByRoute = selection.LastSummaryLayoutByRoute;
                existing.LastSummaryLayoutBySchedule = selection.LastSummaryLayoutBySchedule;
                existing.LastSummaryLayoutBySelectedRow = selection.LastSummaryLayoutBySelectedRow;

                existing.LastGraphLayoutByExported = selection.LastGraphLayoutByExported;
                existing.LastGraphLayoutByRoute = selection.LastGraphLayoutByRoute;
                existing.LastGraphLayoutBySchedule = selection.LastGraphLayoutBySchedule;
                existing.LastGraphLayoutBySelectedRow = selection.LastGraphLayoutBySelectedRow;

                existing.LastFormLayoutByExported = selection.LastFormLayoutByExported;
                existing.LastFormLayoutByRoute = selection.LastFormLayoutByRoute;
                existing.LastFormLayoutBySchedule = selection.LastFormLayoutBySchedule;
                existing.LastFormLayoutBySelectedRow = selection.LastFormLayoutBySelectedRow;


            }
            // These three are written unconditionally and overwrite existing values even when the
            // command carries null or default values.
            existing.LastBasedOnMode = source.BasedOnMode;
            existing.LastThemeOutput = source.LastThemeOutput;
            // The preference's LastSelectedFacilityThemeId takes its value from the command's
            // LastEditedFacilityTypeThemeId; the names differ, and this is the only source for
            // that field in this mapper.
            existing.LastSelectedFacilityThemeId = source.LastEditedFacilityTypeThemeId;
            return existing;
        }
    }
}
