/*
 * Command carrying a user's output customization state: output class, active selection, last theme
 * output, the layout, graph, sort, summary and form lists, prompts, filter and facility type
 * themes.
 */
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Graph;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core.Primitives;
using System;
using Ixrorio.Contracts.Domain.Facilities.FacilityTypeTheme;

using Ixrorio.Contracts.Domain.Themes.Layout;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Commands
{
    public class CustomizeOptionsCommand
    {
        public OutputClassType OutputClassType { get; set; }

        public ActiveFso ActiveFso { get; set; }

        public ThemeOutput LastThemeOutput { get; set; }

        public LayoutListItem[] Layouts { get; set; }

        public GraphLayoutListItem[] GraphLayouts { get; set; }

        public SortListItem[] Sorts { get; set; }

        public PromptItem[] Prompts { get; set; }

        public FilterData FilterDefinition { get; set; }

        /// <summary>
        /// Flag sent beside FilterDefinition, so a receiver can tell an edited filter from an
        /// unchanged one.
        /// </summary>
        public bool IsFilterDefinitionModified { get; set; }

        public BasedOnMode BasedOnMode { get; set; }

        public Guid UserId { get; set; }

        public FacilityTypeThemeInfo[] FacilityTypeThemeInfo { get; set; }
        /// <summary>
        /// Nullable, so the command can carry no last edited facility type theme.
        /// </summary>
        public Guid? LastEditedFacilityTypeThemeId { get; set; }

        /// <summary>
        /// Remembered last choices for each based-on source, held as an EditOptionSelection.
        /// </summary>
        public EditOptionSelection Selection { get; set; }

        public SummaryLayoutItem[] SummaryLayouts { get; set; }

        public DynaFormLayout[] Forms { get; set; }
    }
}
