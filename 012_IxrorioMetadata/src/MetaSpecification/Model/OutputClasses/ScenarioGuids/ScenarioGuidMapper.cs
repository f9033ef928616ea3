/*
 * Stamps fixed GUIDs on facility-specific outputs and their generated instances. ApplyGuidsTo
 * walks every output class, and GetFor looks up the scenario for each output by output class type,
 * medium, type mode, mini-grid key and facility codes. The output's Id and each generated
 * instance's Id are then parsed from that scenario's strings. Outputs and instances are changed in
 * place, and the same objects are written back as arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids
{
    public class ScenarioGuidMapper : IScenarioGuidMapper
    {
        private readonly IScenarioGuidsProvider _scenarioGuidsProvider;

        public ScenarioGuidMapper(IScenarioGuidsProvider scenarioGuidsProvider)
        {
            _scenarioGuidsProvider = scenarioGuidsProvider;
        }

        public void ApplyGuidsTo(IEnumerable<IOutputClass> outputClasses)
        {
            foreach (var oc in outputClasses)
            {
                // ToArray runs the mapping now, so every GUID is applied here and any failed
                // lookup throws here rather than on a later enumeration.
                var facilitySpecificOutputs = oc.FacilitySpecificOutputs.Select(fso => CreateGuidModifiedFso(oc, fso)).ToArray();
                oc.FacilitySpecificOutputs = facilitySpecificOutputs;
            }
        }

        private IFacilitySpecificOutput CreateGuidModifiedFso(IOutputClass oc, IFacilitySpecificOutput fso)
        {
            var scenarioGuidMap = GetFor(oc, fso);
            var facilitySpecificOutputInstances = fso.FacilitySpecificOutputInstances.Select(fsoi => CreateGuidModifiedFsoi(fsoi, scenarioGuidMap)).ToArray();

            fso.Id = Guid.Parse(scenarioGuidMap.FsoGuid);
            fso.FacilitySpecificOutputInstances = facilitySpecificOutputInstances;

            return fso;
        }

        private static IFacilitySpecificOutputInstance CreateGuidModifiedFsoi(IFacilitySpecificOutputInstance fsoi, ScenarioWithGuid scenarioGuidMap)
        {
            if (fsoi.IsGeneratedInstance)
            {
                // Guid.Parse throws FormatException if the stored string is not a valid GUID.
                // Instances that are not generated keep their existing Id.
                fsoi.Id = Guid.Parse(scenarioGuidMap.FsoiGuid);
            }
            return fsoi;
        }

        private ScenarioWithGuid GetFor(IOutputClass oc, IFacilitySpecificOutput fso)
        {
            var match = _scenarioGuidsProvider.GetMatch(oc.OutputClassType, fso.Medium, fso.FacilitySpecificOutputTypeMode, fso.MiniGridMetaParentKey, fso.FacilityCodes);

            // A null match means no defined scenario fits this output, so this throws rather than
            // leaving the output without an Id.
            if (match == null)
                throw new InvalidProgramException(
                    "Invalid request for a scenario GUID.  Your scenario could not be found in {0}.".FormatWith(typeof (ScenarioGuidsProvider).Name));

            return match;
        }
    }
}
