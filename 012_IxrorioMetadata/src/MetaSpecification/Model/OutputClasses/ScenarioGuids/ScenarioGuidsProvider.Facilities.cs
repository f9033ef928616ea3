using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Ixrorio.Contracts.Query.PropertySources.Results;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids
{
    /// <summary>
    /// The index and the facility lists the installed scenario catalogue
    /// (ScenarioGuidsProvider.Installed.cs) is built from.
    /// </summary>
    public partial class ScenarioGuidsProvider
    {
        /// <summary>
        /// Stands for "no mini grid parent" in the index, whose keys cannot be null.
        /// </summary>
        private static readonly MetaParentKey NullMiniGridMetaParentKey = new MetaParentKey(string.Empty);

        /// <summary>
        /// Modes whose facility list follows from a rule on the facility types (not from a chosen
        /// type or module), so one scenario serves the mode whatever codes the output carries.
        /// </summary>
        private static readonly ISet<FacilitySpecificOutputTypeMode> ModesToIgnoreFacilityCodes =
            new HashSet<FacilitySpecificOutputTypeMode>
            {
                FacilitySpecificOutputTypeMode.Specified,
                FacilitySpecificOutputTypeMode.NonPOP,
                FacilitySpecificOutputTypeMode.RoutableFacilityTypes,
                FacilitySpecificOutputTypeMode.FieldComputerSurveyFacilityTypes
            };

        private IEnumerable<FacilityCode> GetSchedulableFacilities()
        {
            return GetFacilities(x => x.IsSchedulable);
        }

        private IEnumerable<FacilityCode> GetNonPopClassFacilities()
        {
            return GetFacilities(x => x.FacilityCode != WellKnownFacilityCode.PopClass.Token);
        }

        private IEnumerable<FacilityCode> GetNonContinuousFacilties()
        {
            return GetFacilities(x => !x.IsContinous);
        }

        private IEnumerable<FacilityCode> GetIsRoutableFacilities()
        {
            return GetFacilities(x => x.IsRoutable);
        }

        private IEnumerable<FacilityCode> GetIsSendableToFieldComputerFacilies()
        {
            return GetFacilities(x => x.IsSendableToFieldComputer);
        }

        /// <summary>
        /// The facility types of one module, e.g. "CPDM".
        /// </summary>
        private IEnumerable<FacilityCode> GetFacTypesFor(string moduleCode)
        {
            return GetFacilities(x => x.Module == moduleCode);
        }

        private FacilityCode[] GetFacilities(Func<FacilityTypeData, bool> predicate)
        {
            return _metaFacilityProvider.GetFacilityTypesData()
                .Where(predicate)
                .Select(x => new FacilityCode(x.FacilityCode))
                .ToArray();
        }

        private class Index
        {
            public readonly HashtableList<OutputClassType, ScenarioWithGuid> ByOutputClassType = new HashtableList<OutputClassType, ScenarioWithGuid>();
            public readonly HashtableList<OutputMedium, ScenarioWithGuid> ByOutputMedium = new HashtableList<OutputMedium, ScenarioWithGuid>();
            public readonly HashtableList<FacilitySpecificOutputTypeMode, ScenarioWithGuid> ByFacilitySpecificOutputTypeMode = new HashtableList<FacilitySpecificOutputTypeMode, ScenarioWithGuid>();
            public readonly HashtableList<MetaParentKey, ScenarioWithGuid> ByMiniGridMetaParentKey = new HashtableList<MetaParentKey, ScenarioWithGuid>();
            public readonly HashtableList<string, ScenarioWithGuid> ByFacilityCode = new HashtableList<string, ScenarioWithGuid>();
        }
    }
}
