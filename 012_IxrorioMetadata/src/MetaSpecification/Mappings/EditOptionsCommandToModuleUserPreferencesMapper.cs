/*
 * Copies the choices in an edit-options command onto a ModuleUserPreferences object, which is
 * either a new one or one supplied by the caller, and returns that object. The one-argument Map
 * builds an empty target and returns the two-argument overload's result directly. The two-argument
 * Map writes the per-view layout, sort, prompt and view-state fields only when the command has a
 * Selection. It rebuilds the graph band selections only when the command carries them, and it
 * overwrites the output options, filters, theme, facility, page break and line group fields on
 * every call.
 */
using System.Linq;
namespace Ixrorio.Metadata.MetaSpecification.Mappings {
    using System;

    using Meldemex.Core.Mapper;

    using Ixrorio.Contracts.Specification.OutputSpecification.Commands;
    using Ixrorio.Metadata.MetaSpecification.Model.Preferences;

    /// <summary>
    /// The edit options command to module user preferences mapper.
    /// </summary>
    public class EditOptionsCommandToModuleUserPreferencesMapper : IEditOptionsCommandToModuleUserPreferencesMapper {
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
        public ModuleUserPreferences Map(EditOptionsCommand source) {
            if (source == null) {
                throw new ArgumentNullException("source");
            }
            var target = new ModuleUserPreferences();
            // The overload fills and returns target itself, so its result is passed straight
            // through.
            return this.Map(source, target);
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
        public ModuleUserPreferences Map(EditOptionsCommand source, ModuleUserPreferences existing) {
            // Both arguments are validated before any field on existing changes.
            if (source == null) {
                throw new ArgumentNullException("source");
            }
            if (existing == null) {
                throw new ArgumentNullException("existing");
            }
            
            var selection = source.Selection;
            // Without a selection, every field in this block, including LastViewState, keeps
            // whatever existing already held.
            if(selection != null) {
                existing.LastLayoutByRoute = selection.LastLayoutByRoute;
                existing.LastLayoutBySchedule = selection.LastLayoutBySchedule;
                existing.LastLayoutBySelectedRow = selection.LastLayoutBySelectedRow;
                existing.LastLayoutByExported = selection.LastLayoutByExported;

                existing.LastSortByRoute = selection.LastSortByRoute;
                existing.LastSortBySchedule = selection.LastSortBySchedule;
                existing.LastSortBySelectedRow = selection.LastSortBySelectedRow;

                // The sort-date-first flags follow the sort fields and, like them, have only
                // route, schedule and selected-row variants.
                existing.LastSortDateFirstByRoute = selection.LastSortDateFirstByRoute;
                existing.LastSortDateFirstBySchedule = selection.LastSortDateFirstBySchedule;
                existing.LastSortDateFirstBySelectedRow = selection.LastSortDateFirstBySelectedRow;
                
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

                // The view state is read from the selection's ViewState, so it is refreshed only
                // when a selection is sent.
                existing.LastViewState = selection.ViewState;
            }
            // The mode comes from SelectedBasedOnMode and is written even when Selection is null.
            existing.LastBasedOnMode = source.SelectedBasedOnMode;
            
            // When the command has no band selections, existing keeps its previous dictionary
            // unchanged.
            if(source.GraphBandSelections != null) {
                // A new dictionary is built from the command's entries, so replacing entries in
                // existing does not alter the command's dictionary; the band arrays themselves are
                // still shared.
                existing.GraphBandSelections = new System.Collections.Generic.Dictionary<System.Guid, Ixrorio.Core.Primitives.MetaPropertyKeyToken[]>(source.GraphBandSelections);
                // The keys are copied to a list first, so the loop does not enumerate the same
                // dictionary it writes into.
                foreach(var key in existing.GraphBandSelections.Keys.ToList()) {
                    Ixrorio.Core.Primitives.MetaPropertyKeyToken[] bands;
                    existing.GraphBandSelections.TryGetValue(key, out bands);
                    // A null band array is replaced with an empty array, so readers of
                    // GraphBandSelections never meet a null value. For example, {A: null, B: [t1]}
                    // becomes {A: [], B: [t1]}.
                    if(bands == null) existing.GraphBandSelections[key] = new Ixrorio.Core.Primitives.MetaPropertyKeyToken[]{};
                }
            }
            // The remaining assignments overwrite existing on every call and copy null values from
            // the command as they are.
            existing.OutputOptionSpecification = source.OutputOptionSpecification;
            existing.LastFilterSelection = source.Filter;
            existing.LastThemeOutput = source.LastThemeOutput;
            existing.LastSelectedFacilityThemeId = source.LastSelectedFacilityThemeId;
            existing.IsAdHocFacilityTheme = source.IsAdHocFacilityTheme;
            existing.SelectedFacilityCodes = source.SelectedFacilityCodes;
            existing.PageBreak = source.PageBreak;
            existing.LineGroup = source.LineGroup;
            existing.LastThemeOutput = source.LastThemeOutput;
            existing.LastGraphFilterSelection = source.GraphFilter;
            return existing;
        }
    }
}
