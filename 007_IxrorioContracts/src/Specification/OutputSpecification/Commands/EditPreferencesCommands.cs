/*
 * Preference payloads. EditOptionSelection remembers the last sort, layout, prompt, summary, graph
 * and form choices separately for each based-on source, and MiniGridPreferencesCommand saves a
 * user's mini-grid preferences.
 */
using System;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Commands
{
    public class EditOptionSelection
    {
        /// <summary>
        /// Sorts keep entries for route, schedule and selected row only; the layout, prompt,
        /// summary, graph and form groups also have an Exported entry.
        /// </summary>
        public Guid? LastSortByRoute { get; set; }
        public Guid? LastSortBySchedule { get; set; }
        public Guid? LastSortBySelectedRow { get; set; }

        public SortDateFirst LastSortDateFirstByRoute { get; set; }
        public SortDateFirst LastSortDateFirstBySchedule { get; set; }
        public SortDateFirst LastSortDateFirstBySelectedRow { get; set; }

        /// <summary>
        /// Nullable ids, so a source with no remembered layout carries null.
        /// </summary>
        public Guid? LastLayoutByRoute { get; set; }
        public Guid? LastLayoutBySchedule { get; set; }
        public Guid? LastLayoutBySelectedRow { get; set; }
        public Guid? LastLayoutByExported { get; set; }

        public Guid? LastPromptByRoute { get; set; }
        public Guid? LastPromptBySchedule { get; set; }
        public Guid? LastPromptBySelectedRow { get; set; }
        public Guid? LastPromptByExported { get; set; }
        public Guid? LastSummaryLayoutByExported { get; set; }
        public Guid? LastSummaryLayoutByRoute { get; set; }
        public Guid? LastSummaryLayoutBySchedule { get; set; }
        public Guid? LastSummaryLayoutBySelectedRow { get; set; }

        public Guid? LastGraphLayoutByExported { get; set; }
        public Guid? LastGraphLayoutByRoute { get; set; }
        public Guid? LastGraphLayoutBySchedule { get; set; }
        public Guid? LastGraphLayoutBySelectedRow { get; set; }

        public Guid? LastFormLayoutBySelectedRow { get; set; }
        public Guid? LastFormLayoutBySchedule { get; set; }
        public Guid? LastFormLayoutByRoute { get; set; }
        public Guid? LastFormLayoutByExported { get; set; }

        /// <summary>
        /// ViewState sits beside the remembered ids as a single value, not one for each source.
        /// </summary>
        public DataEntryViewState ViewState { get; set; }
    }

    /// <summary>
    /// Carries a user id with an array of mini-grid preferences to save together.
    /// </summary>
    public class MiniGridPreferencesCommand
    {
        public Guid UserId { get; set; }
        public MiniGridPreference[] MiniGridPreferences { get; set; }
    }
}
