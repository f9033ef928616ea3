/*
 * Builds one user's working view of an output module from a definition specification, an output
 * class, that user's saved preferences and the user id. The constructor copies identity and
 * mini-grid data, works out which theme outputs are enabled, and keeps only the layouts, sorts,
 * summary, graph and form themes that are public or owned by the user, sorted by name. It then
 * sets a default filter, an optional graph filter and the first available based-on mode before
 * calling ApplyPreferences. ApplyPreferences overlays the saved choices and writes the resolved
 * theme ids back into the same preferences object, so that object is both read and changed here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;
using Ixrorio.Metadata.MetaSpecification.Model.Preferences;

namespace Ixrorio.Metadata.MetaSpecification.Model
{
    public class ModuleSpecification
    {
        /// <summary>
        /// Used only while building the graph filter, to give the active-facilities criterion a
        /// localized caption.
        /// </summary>
        private readonly ILocalizedStrings _localizedStrings;

        public ModuleSpecification(OutputSpecification specification, IOutputClass outputClass, ModuleUserPreferences preferences, Guid userId, ILocalizedStrings localizedStrings)
        {
            DefinitionSpecification = specification;
            Preferences = preferences;
            _localizedStrings = localizedStrings;
            GroupName = specification.GroupName;
            ProfileName = specification.FacilitySpecificOutputInstanceName;
            FacilityCodes = specification.FacilityCodes;
            FsoInstanceId = specification.FacilitySpecificOutputInstanceId;
            FacilitySpecificOutputId = specification.FacilitySpecificOutputId;
            FacilitySpecificOutputTypeMode = specification.FacilitySpecificOutputTypeMode;

            OutputClass = outputClass;
            // The template context is taken from the output class for this specification's
            // facility specific output and is not changed after construction.
            PropertyTemplateContext = outputClass.PropertyTemplateContext(specification.FacilitySpecificOutput);

            OutputOptionSpecification = DefinitionSpecification.OutputOptionSpecification;
            MiniGridMetaParentKey = specification.MiniGridMetaParentKey;
            MiniGridFilteringMetaParentKey = specification.MiniGridFilteringMetaParentKey;
            MiniGridDefinitions = preferences.MiniGridDefinitions;

            IsGeneratedInstance = specification.IsGeneratedInstance;

            // Only screen output turns on theme kinds. Each true flag adds one bit, so a
            // specification with ColumnarOutput and GraphOutput ends with Columnar | Graph.
            if (specification.Medium == OutputMedium.Screen)
            {
                if (specification.ColumnarOutput) ThemeOutputs = ThemeOutputs | ThemeOutput.Columnar;
                if (specification.FormOutput) ThemeOutputs = ThemeOutputs | ThemeOutput.Form;
                if (specification.SummaryOutput) ThemeOutputs = ThemeOutputs | ThemeOutput.Summary;
                if (specification.GraphOutput) ThemeOutputs = ThemeOutputs | ThemeOutput.Graph;

            }
            else
            {
                // ORing with default(ThemeOutput) leaves ThemeOutputs at its default value, so for
                // any medium other than screen no flag is added.
                ThemeOutputs = ThemeOutputs | default(ThemeOutput);
            }

            // A layout is kept only when every bit of its ThemeType is enabled. With Columnar |
            // Form enabled, a Columnar layout passes and a Graph layout does not. With no flags
            // enabled, only a layout whose ThemeType is the zero value passes. Sorting lowercases
            // the name and treats a null name as an empty string, so unnamed layouts come first.
            // ToArray materializes the result once, so later lookups see a fixed list.
            Layouts = DefinitionSpecification.Layouts
                .Where(x => ((ThemeOutputs & x.ThemeType) == x.ThemeType) && (x.ThemeAccessLevel == ThemeAccessLevel.Public || x.UserProfileId == userId))
                .OrderBy(x => (x.Name ?? "").ToLower())
                .ToArray();

            // Sorts, summary, graph and form layouts are filtered only by access: public items, or
            // items whose UserProfileId is this user. They are ordered the same way, so a later
            // "first match" means the alphabetically first name.
            Sorts = DefinitionSpecification.Sorts
                .Where(x =>  x.ThemeAccessLevel == ThemeAccessLevel.Public || x.UserProfileId == userId)
                .OrderBy(x => (x.Name ?? "").ToLower())
                .ToArray();

            SummaryLayouts = DefinitionSpecification.SummaryLayouts
                .Where(x => x.ThemeAccessLevel == ThemeAccessLevel.Public || x.UserProfileId == userId)
                .OrderBy(x => (x.Name ?? "").ToLower())
                .ToArray();

            GraphLayouts = DefinitionSpecification.GraphLayouts
                .Where(x => x.ThemeAccessLevel == ThemeAccessLevel.Public || x.UserProfileId == userId)
                .OrderBy(x => (x.Name ?? "").ToLower())
                .ToArray();

            FormLayouts = DefinitionSpecification.FormLayouts
                .Where(x => x.ThemeAccessLevel == ThemeAccessLevel.Public || x.UserProfileId == userId)
                .OrderBy(x => (x.Name ?? "").ToLower())
                .ToArray();

            //these are the defaults
            Filter = DefinitionSpecification.Filter;

            // The graph filter is built only for screen output whose OutputClassType has at least
            // one bit outside the ViewAndPrintable mask. If every bit of the type lies inside the
            // mask, the AND gives the type back unchanged and GraphFilter stays null unless a
            // saved preference supplies one.
            if (specification.Medium == OutputMedium.Screen && (((int) OutputClassTypeMask.ViewAndPrintable) & (int) specification.OutputClassType) !=
                (int) specification.OutputClassType)
            {
                GraphFilter = GetGraphFilterData();
            }

            // This throws when the specification allows none of the three based-on modes, so
            // construction fails for such an output.
            BasedOn = GetFirstBasedOnModeAvailable(specification);

            // This must run last, because the lookup helpers it calls read the Layouts, Sorts,
            // SummaryLayouts, GraphLayouts and FormLayouts arrays filled in above.
            ApplyPreferences();
        }

        public DynaFormLayout[] FormLayouts { get; }
        public PropertyTemplateContext PropertyTemplateContext { get; private set; }

        /// <summary>
        /// Builds the default graph filter as a single AND group of three criteria. Each time it
        /// runs it returns a new object.
        /// </summary>
        private FilterData GetGraphFilterData()
        {
            var criteriaGroup1 = new FilterGroupData
            {
                GroupOperator = FilterGroupOperator.And,
                Criteria = new[]
                {
                    new FilterCriterionData
                    {
                        // The active-facility criterion uses CertainValuesInclusive with a caption
                        // and no explicit values. The other two require the relative milepost and
                        // the inspection date-time to be present.
                        FilterProperty = Wkmk.Facility.FacilityCurrentlyActive.ToToken(),
                        FilterOperator = FilterOperator.CertainValuesInclusive,
                        FilterCaption = _localizedStrings["active_facilities"],
                    },
                    new FilterCriterionData
                    {
                        FilterProperty = Wkmk.Facility_Pipeline.Facility_PipelineRelativeMilepost.ToToken(),
                        FilterOperator = FilterOperator.IsNotMissing
                    },
                    new FilterCriterionData
                    {
                        FilterProperty = Wkmk.FacilityInspection.FacilityInspectionDateTime.ToToken(),
                        FilterOperator = FilterOperator.IsNotMissing
                    }
                }
            };

            return new FilterData
            {
                Groups = new[]
                {
                    criteriaGroup1
                },
            };
        }

        public bool IsGeneratedInstance { get; private set; }

        public string GroupName { get; private set; }

        public FacilitySpecificOutputTypeMode FacilitySpecificOutputTypeMode { get; private set; }

        /// <summary>
        /// Checks the modes in a fixed priority: a specification that can use both Route and
        /// Schedule gets Route.
        /// </summary>
        private static BasedOnMode GetFirstBasedOnModeAvailable(OutputSpecification specification)
        {
            if (specification.CanBeBasedOnRoW) return BasedOnMode.SelectedROW;
            if (specification.CanBeBasedOnRoute) return BasedOnMode.Route;
            if (specification.CanBeBasedOnSchedule) return BasedOnMode.Schedule;
            throw new InvalidOperationException("No BasedOn modes are available to this output.");
        }

        public OutputSpecification DefinitionSpecification { get; }

        //apply any pref that might be applicable for the person
        public void ApplyPreferences()
        {
            // For exported output the saved last theme output is forced to ReportLayout before
            // anything else is applied. This changes the preferences object itself.
            if (DefinitionSpecification.Medium == OutputMedium.Exported)
            {
                Preferences.LastThemeOutput = ThemeOutput.ReportLayout;
            }

            //basedOn
            if (Enum.IsDefined(typeof(BasedOnMode), Preferences.LastBasedOnMode))
            {
                // Reached only when the saved mode is a named BasedOnMode value. Otherwise the
                // mode chosen by GetFirstBasedOnModeAvailable is kept.
                BasedOn = Preferences.LastBasedOnMode;
            }

            //filter
            if (Preferences.LastFilterSelection.IsNotNull() && Preferences.LastFilterSelection.Groups.IsNotNull())
            {
                // A saved filter replaces the definition's filter as long as its Groups is not
                // null, even when Groups is empty.
                Filter = Preferences.LastFilterSelection;
            }

            // Unlike the main filter, a saved graph filter must have at least one group. An empty
            // one leaves the built default, or null, in place.
            if (Preferences.LastGraphFilterSelection.IsNotNull()
                && Preferences.LastGraphFilterSelection.Groups.IsNotNull()
                && Preferences.LastGraphFilterSelection.Groups.Any())
            {
                GraphFilter = Preferences.LastGraphFilterSelection;
            }

            //selection based overrides:
            if (Preferences.LastBasedOnMode == BasedOnMode.Selected)
            {
                // This changes only the saved mode, and so which branch of the switch below runs.
                // BasedOn has already been assigned above.
                Preferences.LastBasedOnMode = BasedOnMode.SelectedROW;
            }

            // The switch follows the saved mode, not BasedOn. Each branch resolves the current
            // theme of every kind from that mode's saved id and writes the resolved id back, so
            // the preferences hold an id that resolves for this user. If no case matches, the Last
            // properties keep whatever values they already had, which is null on the first call.
            switch (Preferences.LastBasedOnMode)
            {
                case BasedOnMode.SelectedROW:
                    LastSort = GetLastSort(BasedOnMode.SelectedROW, Preferences.LastSortBySelectedRow);
                    SortDateFirstMode = Preferences.LastSortDateFirstBySelectedRow;

                    // The cast to object makes this a reference null check, so any equality
                    // operator defined on the sort type is bypassed.
                    if ((object)LastSort != null)
                    {
                        Preferences.LastSortBySelectedRow = LastSort.Id;
                    }

                    LastLayout = GetLastLayout(BasedOnMode.SelectedROW, Preferences.LastLayoutBySelectedRow);
                    if (LastLayout.IsNotNull())
                    {
                        Preferences.LastLayoutBySelectedRow = LastLayout.Id;
                    }

                    LastSummaryLayout = GetLastSummary(BasedOnMode.SelectedROW, Preferences.LastSummaryLayoutBySelectedRow);
                    if (LastSummaryLayout.IsNotNull())
                    {
                        Preferences.LastSummaryLayoutBySelectedRow = LastSummaryLayout.Id;
                    }

                    LastGraphLayout = GetLastGraph(BasedOnMode.SelectedROW, Preferences.LastGraphLayoutBySelectedRow);
                    if (LastGraphLayout.IsNotNull())
                    {
                        Preferences.LastGraphLayoutBySelectedRow = LastGraphLayout.Id;
                    }

                    LastFormLayout =  GetLastForm(BasedOnMode.SelectedROW, Preferences.LastFormLayoutBySelectedRow);
                    if (LastFormLayout.IsNotNull())
                    {
                        Preferences.LastFormLayoutBySelectedRow = LastFormLayout.Id;
                    }


                    break;
                case BasedOnMode.Route:
                    LastSort = GetLastSort(BasedOnMode.Route, Preferences.LastSortByRoute);
                    SortDateFirstMode = Preferences.LastSortDateFirstByRoute;
                    // Only the route branch carries over the saved route selection. In the other
                    // branches SelectedRouteIds keeps its current value.
                    SelectedRouteIds = Preferences.SelectedRouteIds;

                    if ((object)LastSort != null)
                    {
                        Preferences.LastSortByRoute = LastSort.Id;
                    }

                    LastLayout = GetLastLayout(BasedOnMode.Route, Preferences.LastLayoutByRoute);
                    if (LastLayout.IsNotNull())
                    {
                        Preferences.LastLayoutByRoute = LastLayout.Id;
                    }

                    LastSummaryLayout = GetLastSummary(BasedOnMode.Route, Preferences.LastSummaryLayoutByRoute);
                    if (LastSummaryLayout.IsNotNull())
                    {
                        Preferences.LastSummaryLayoutByRoute = LastSummaryLayout.Id;
                    }

                    LastGraphLayout = GetLastGraph(BasedOnMode.Route, Preferences.LastGraphLayoutByRoute);
                    if (LastGraphLayout.IsNotNull())
                    {
                        Preferences.LastGraphLayoutByRoute = LastGraphLayout.Id;
                    }

                    LastFormLayout =  GetLastForm(BasedOnMode.Route, Preferences.LastFormLayoutByRoute);
                    if (LastFormLayout.IsNotNull())
                    {
                        Preferences.LastFormLayoutByRoute = LastFormLayout.Id;
                    }


                    break;

                case BasedOnMode.Schedule:
                    LastSort = GetLastSort(BasedOnMode.Schedule, Preferences.LastSortBySchedule);
                    SortDateFirstMode = Preferences.LastSortDateFirstBySchedule;

                    if ((object)LastSort != null)
                    {
                        Preferences.LastSortBySchedule = LastSort.Id;
                    }

                    LastLayout = GetLastLayout(BasedOnMode.Schedule, Preferences.LastLayoutBySchedule);
                    if (LastLayout.IsNotNull())
                    {
                        Preferences.LastLayoutBySchedule = LastLayout.Id;
                    }

                    LastSummaryLayout = GetLastSummary(BasedOnMode.Schedule, Preferences.LastSummaryLayoutBySchedule);
                    if (LastSummaryLayout.IsNotNull())
                    {
                        Preferences.LastSummaryLayoutBySchedule = LastSummaryLayout.Id;
                    }

                    LastGraphLayout = GetLastGraph(BasedOnMode.Schedule, Preferences.LastGraphLayoutBySchedule);
                    if (LastGraphLayout.IsNotNull())
                    {
                        Preferences.LastGraphLayoutBySchedule = LastGraphLayout.Id;
                    }

                    LastFormLayout =  GetLastForm(BasedOnMode.Schedule, Preferences.LastFormLayoutBySchedule);
                    if (LastFormLayout.IsNotNull())
                    {
                        Preferences.LastFormLayoutBySchedule = LastFormLayout.Id;
                    }

                    break;

                case BasedOnMode.Exported:
                    // Exported mode has no sort: the sort is cleared and date-first ordering is
                    // disabled, and no sort id is written back.
                    LastSort = null;
                    SortDateFirstMode = SortDateFirst.Disabled;
                    LastLayout = GetLastLayout(BasedOnMode.Exported, Preferences.LastLayoutByExported);
                    if (LastLayout != null)
                    {
                        Preferences.LastLayoutByExported = LastLayout.Id;
                    }

                    LastSummaryLayout = GetLastSummary(BasedOnMode.Exported, Preferences.LastSummaryLayoutByExported);
                    if (LastSummaryLayout != null)
                    {
                        Preferences.LastSummaryLayoutByExported = LastSummaryLayout.Id;
                    }

                    LastGraphLayout = GetLastGraph(BasedOnMode.Exported, Preferences.LastGraphLayoutByExported);
                    if (LastGraphLayout != null)
                    {
                        Preferences.LastGraphLayoutByExported = LastGraphLayout.Id;
                    }

                    LastFormLayout =  GetLastForm(BasedOnMode.Exported, Preferences.LastFormLayoutByExported);
                    if (LastFormLayout != null)
                    {
                        Preferences.LastFormLayoutByExported = LastFormLayout.Id;
                    }


                    break;
                // The combined SelectedROW | Route value is matched explicitly and leaves every
                // current selection unchanged.
                case BasedOnMode.SelectedROW | BasedOnMode.Route:
                    break;

            }

            // Saved output options replace the definition's options as a whole whenever they are
            // present.
            if (Preferences.OutputOptionSpecification.IsNotNull())
            {
                OutputOptionSpecification = Preferences.OutputOptionSpecification;
            }

        }

        /// <summary>
        /// Tries the saved id first, then the first form layout in name order for the mode. If both
        /// fail it returns null, and the caller then leaves the saved id as it was.
        /// </summary>
        private DynaFormLayout GetLastForm(BasedOnMode basedOnMode, Guid? lastFormId)
        {
            return FormLayouts.FirstOrDefault(theme => theme.Id.Equals(lastFormId))
                   ?? FormLayouts.FirstOrDefault(theme => theme.BasedOnMode.Equals(basedOnMode));
        }

        public DynaFormLayout LastFormLayout { get; private set; }

        /// <summary>
        /// Sorts fall back in three steps: saved id, then the mode's default sort, then any sort
        /// for the mode. A saved id that points to another user's private sort was filtered out at
        /// construction, so it resolves to the default instead.
        /// </summary>
        private SortThemeOverride GetLastSort(BasedOnMode basedOnMode, Guid? lastSortId)
        {
            return Sorts.FirstOrDefault(theme => theme.Id.Equals(lastSortId))
                   ?? Sorts.FirstOrDefault(theme => theme.BasedOnMode.Equals(basedOnMode) && theme.IsDefault)
                   ?? Sorts.FirstOrDefault(theme => theme.BasedOnMode.Equals(basedOnMode));
        }

        /// <summary>
        /// Same two-step lookup as the form helper. Because Layouts was filtered by enabled theme
        /// outputs, a saved layout of a disabled kind is not found here.
        /// </summary>
        private LayoutThemeOverride GetLastLayout(BasedOnMode basedOnMode, Guid? lastLayoutId)
        {
            return Layouts.FirstOrDefault(theme => theme.Id.Equals(lastLayoutId))
                   ?? Layouts.FirstOrDefault(theme => theme.BasedOnMode.Equals(basedOnMode));
        }

        /// <summary>
        /// Summary layouts use the same saved-id-then-mode lookup and return null when neither
        /// matches.
        /// </summary>
        private SummaryLayoutItem GetLastSummary(BasedOnMode basedOnMode, Guid? lastSummaryId)
        {
            return SummaryLayouts.FirstOrDefault(theme => theme.Id.Equals(lastSummaryId))
                   ?? SummaryLayouts.FirstOrDefault(theme => theme.BasedOnMode.Equals(basedOnMode));
        }

        /// <summary>
        /// Graph layouts have one more fallback than the other kinds: the alphabetically first
        /// graph layout of any mode. So this returns null only when GraphLayouts is empty.
        /// </summary>
        private GraphThemeOverride GetLastGraph(BasedOnMode basedOnMode, Guid? lastGraphId)
        {
            var graphLayout = GraphLayouts.FirstOrDefault(theme => theme.Id.Equals(lastGraphId))
                   ?? GraphLayouts.FirstOrDefault(theme => theme.BasedOnMode.Equals(basedOnMode));

            if (graphLayout.IsNull())
            {
                graphLayout = GraphLayouts.FirstOrDefault();
            }

            return graphLayout;
        }

        public MetaParentKey MiniGridMetaParentKey { get; private set; }

        public MetaParentKey MiniGridFilteringMetaParentKey { get; private set; }

        public Dictionary<ActiveFsoToken, MiniGridDefinition> MiniGridDefinitions { get; private set; }

        /// <summary>
        /// ApplyPreferences both reads and updates this object, so changes made here are visible to
        /// whoever holds the same preferences instance.
        /// </summary>
        public ModuleUserPreferences Preferences { get; internal set; }

        public Guid FsoInstanceId { get; private set; }

        public Guid FacilitySpecificOutputId { get; private set; }

        public string ProfileName { get; private set; }

        public IEnumerable<SortThemeOverride> Sorts { get; }
        /// <summary>
        /// These Last properties have public setters, and a later ApplyPreferences call overwrites
        /// them whenever its branch resolves a value.
        /// </summary>
        public SortThemeOverride LastSort { get; set; }
        public SortDateFirst SortDateFirstMode { get; private set; }

        public LayoutThemeOverride LastLayout { get; set; }
        public IEnumerable<LayoutThemeOverride> Layouts { get; }

        public SummaryLayoutItem LastSummaryLayout { get; set; }
        public IEnumerable<SummaryLayoutItem> SummaryLayouts { get; }

        public GraphThemeOverride LastGraphLayout { get; set; }
        public IEnumerable<GraphThemeOverride> GraphLayouts { get; }

        public OutputOptionSpecification OutputOptionSpecification { get; private set; }

        public IEnumerable<FacilityCode> FacilityCodes { get; private set; }

        public IOutputClass OutputClass { get; private set; }

        /// <summary>
        /// The value comes from the first available mode, or from a defined saved mode, and is not
        /// updated by the Selected-to-SelectedROW remapping.
        /// </summary>
        public BasedOnMode BasedOn { get; private set; }
        public IEnumerable<Guid> SelectedRouteIds { get; set; }

        /// <summary>
        /// Always read through from the definition, so it matches the medium tested during
        /// construction.
        /// </summary>
        public OutputMedium Medium => DefinitionSpecification.Medium;

        public FilterData Filter { get; set; }

        public FilterData GraphFilter { get; set; }

        /// <summary>
        /// Set only in the constructor, and zero for any medium other than screen. It decides which
        /// layouts survive filtering.
        /// </summary>
        public ThemeOutput ThemeOutputs { get; }
    }
}
