/*
 * Holds one facility-specific output of an output class: its medium, facility codes and type mode,
 * the report-kind flags, its instances and theme overrides, and two mini-grid keys. Every
 * convenience constructor chains to the three-argument one, which fixes mode, medium and codes,
 * and those stay read-only afterwards. Id is settable so ScenarioGuidMapper can stamp a scenario
 * GUID on it later. GetName takes the output's name from its instances.
 */
using Ixrorio.Contracts.Specification;
using Ixrorio.Core.Primitives;
using Meldemex.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses
{
    public class FacilitySpecificOutput : IFacilitySpecificOutput
    {
        /// <summary>
        /// A single code is passed through WrapInEnumerable and the mode is forced to
        /// SingleFacilityType. The mini-grid keys are assigned after the chained constructor has
        /// run.
        /// </summary>
        public FacilitySpecificOutput(
            OutputMedium medium,
            FacilityCode facilityCode,
            MetaParentKey miniGridMetaParentKey,
            MetaParentKey miniGridFilteringMetaParentKey)
            : this(FacilitySpecificOutputTypeMode.SingleFacilityType, medium, facilityCode.WrapInEnumerable())
        {
            MiniGridMetaParentKey = miniGridMetaParentKey;
            MiniGridFilteringMetaParentKey = miniGridFilteringMetaParentKey;
        }

        /// <summary>
        /// Any sequence of codes gives MultipleFacilities mode, even a sequence holding only one
        /// code.
        /// </summary>
        public FacilitySpecificOutput(
            OutputMedium medium,
            IEnumerable<FacilityCode> facilityCodes,
            MetaParentKey miniGridMetaParentKey,
            MetaParentKey miniGridFilteringMetaParentKey)
            : this(FacilitySpecificOutputTypeMode.MultipleFacilities, medium, facilityCodes)
        {
            MiniGridMetaParentKey = miniGridMetaParentKey;
            MiniGridFilteringMetaParentKey = miniGridFilteringMetaParentKey;
        }

        public FacilitySpecificOutput(OutputMedium medium, FacilityCode facilityCode)
            : this(FacilitySpecificOutputTypeMode.SingleFacilityType, medium, facilityCode.WrapInEnumerable())
        {
        }

        /// <summary>
        /// Gives SingleFacilityType mode with no facility codes. Both mini-grid keys stay null, as
        /// they do with the two-argument constructor.
        /// </summary>
        public FacilitySpecificOutput(OutputMedium medium)
            : this(FacilitySpecificOutputTypeMode.SingleFacilityType, medium, Enumerable.Empty<FacilityCode>())
        {
        }

        public FacilitySpecificOutput(FacilitySpecificOutputTypeMode facilitySpecificOutputTypeMode, OutputMedium medium, IEnumerable<FacilityCode> facilityCodes)
        {
            FacilitySpecificOutputTypeMode = facilitySpecificOutputTypeMode;
            // The sequence is stored as passed, so a deferred query is run again each time
            // FacilityCodes is enumerated.
            FacilityCodes = facilityCodes;
            Medium = medium;
        }
        public Guid Id { get; set; }
        public IEnumerable<FacilityCode> FacilityCodes { get; private set; }
        public OutputMedium Medium { get; private set; }
        public FacilitySpecificOutputTypeMode FacilitySpecificOutputTypeMode { get; private set; }

        public bool DataCollectionReport { get; set; }
        public bool ColumnarOutput { get; set; }
        public bool FormOutput { get; set; }
        public bool SummaryOutput { get; set; }
        public bool GraphOutput { get; set; }
        public IEnumerable<IFacilitySpecificOutputInstance> FacilitySpecificOutputInstances { get; set; }
        public IEnumerable<LayoutThemeOverride> Layouts { get; set; }
        public IEnumerable<SortThemeOverride> Sorts { get; set; }
        public IEnumerable<GraphThemeOverride> GraphLayouts { get; set; }
        public IEnumerable<SummaryLayoutItem> SummaryLayouts { get; set; }
        public IEnumerable<DynaFormLayout> FormLayouts { get; set; }

        public string GetName()
        {
            // The first generated instance supplies the name. FacilitySpecificOutputInstances must
            // be set before this is called, since FirstOrDefault throws on a null source.
            var foundDefaultInstance = FacilitySpecificOutputInstances.FirstOrDefault(x => x.IsGeneratedInstance);

            return foundDefaultInstance != null 
                ? foundDefaultInstance.Name 
                : "NA";
        }

        /// <summary>
        /// MiniGridMetaParentKey takes part in scenario matching in ScenarioGuidMapper and its
        /// validator; MiniGridFilteringMetaParentKey does not.
        /// </summary>
        public MetaParentKey MiniGridMetaParentKey { get; private set; }
        public MetaParentKey MiniGridFilteringMetaParentKey { get; private set; }
    }
}
