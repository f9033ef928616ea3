/*
 * Checks that the scenarios defined by the GUID provider line up with the scenarios the output
 * classes actually produce. Validate flattens the output classes into key-only scenarios, then
 * runs the superfluous, missing and duplicate checks in that order. The first failing check throws
 * InvalidProgramException, so later problems surface only once earlier ones are resolved. Matching
 * goes through the provider's GetMatch with the same five key fields ScenarioGuidMapper uses, so
 * passing here means ApplyGuidsTo finds a scenario for every output that has at least one
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids
{
    public class ScenarioGuidMapperValidator : IScenarioGuidMapperValidator
    {
        private readonly IScenarioGuidsProvider _scenarioGuidsProvider;

        public ScenarioGuidMapperValidator(IScenarioGuidsProvider scenarioGuidsProvider)
        {
            _scenarioGuidsProvider = scenarioGuidsProvider;
        }

        public void Validate(IEnumerable<IOutputClass> outputClasses)
        {
            // ToArray materialises both sides once, because each check enumerates them again.
            var generatedScenarios = FlattenToScenarios(outputClasses).ToArray();
            var definedScenarios = _scenarioGuidsProvider.GetAllScenarioWithGuids().ToArray();

            ValidateSuperfluousScenarios(definedScenarios, generatedScenarios);

            ValidateMissingScenarios(definedScenarios, generatedScenarios);

            ValidateDuplicateScenarios(definedScenarios);
        }

        private static IEnumerable<ScenarioWithGuid> FlattenToScenarios(IEnumerable<IOutputClass> outputClasses)
        {
            // One scenario is produced per instance, not per output. An output with no instances
            // contributes nothing, and an output with three instances contributes three identical
            // scenarios.
            return outputClasses.SelectMany(oc => oc.FacilitySpecificOutputs.SelectMany(fso => fso.FacilitySpecificOutputInstances.Select(fsoi => ObjectsToNullGuidScenario(oc, fso)))).ToArray();
        }

        /// <summary>
        /// The GUID fields are left null. The type mode is copied into
        /// FacilityTypesListDescription, which is the field the provider matches on.
        /// </summary>
        private static ScenarioWithGuid ObjectsToNullGuidScenario(IOutputClass oc, IFacilitySpecificOutput fso)
        {
            return new ScenarioWithGuid
            {
                OutputClassType = oc.OutputClassType,
                Medium = fso.Medium,
                FacilityTypesListDescription = fso.FacilitySpecificOutputTypeMode,
                FacilityCodes = fso.FacilityCodes,
                MiniGridMetaParentKey = fso.MiniGridMetaParentKey
            };
        }

        private static void ValidateDuplicateScenarios(IEnumerable<ScenarioWithGuid> definedScenarios)
        {
            // The anonymous type compares each member with its own Equals. For a FacilityCodes
            // sequence whose type does not override Equals, two separate sequences holding the
            // same codes still count as distinct.
            var distincted = definedScenarios.Select(x => new {x.FacilityCodes, x.FacilityTypesListDescription, x.Medium, x.OutputClassType, x.MiniGridMetaParentKey}).Distinct();
            // Any difference in count means at least one key combination appears more than once.
            if (distincted.Count() != definedScenarios.Count())
            {
                throw new InvalidProgramException(
                    "The following ScenarioWithGuids flag combinations are DUPLICATED in {0}:{1}".FormatWith(typeof (ScenarioGuidsProvider).Name, Environment.NewLine)
                    +
                    distincted.Select(x => "OutputClassType={0}   Medium={1}   FacilityCodes={2}   FacilityTypesListDescription={3}   MiniGridMetaParentKey={4}".FormatWith(x.OutputClassType, x.Medium, x.FacilityCodes.Select(f => f.Token).Join(Environment.NewLine), x.FacilityTypesListDescription, x.MiniGridMetaParentKey)).Join(Environment.NewLine));
            }
        }

        private void ValidateMissingScenarios(IEnumerable<ScenarioWithGuid> definedScenarios, IEnumerable<ScenarioWithGuid> generatedScenarios)
        {
            // A generated scenario counts as missing when the provider finds no defined entry for
            // its key.
            var missingScenarios = generatedScenarios.Where(g => GetMatch(g) == null).ToArray();

            if (missingScenarios.Any())
            {
                throw new InvalidProgramException("The following ScenarioWithGuids are MISSING from {0}.  Copy/paste the following into that class:{1}".FormatWith(typeof (ScenarioGuidsProvider).Name, Environment.NewLine)
                                                  +
                                                  missingScenarios.Select(s =>
                                                  {
                                                      s.FsoGuid = Guid.NewGuid().ToString();
                                                      s.FsoiGuid = Guid.NewGuid().ToString();

                                                      var outputClassType = typeof (OutputClassType).Name;
                                                      var outputMedium = typeof (OutputMedium).Name;
                                                      var facilitySpecificOutputTypeMode = typeof (FacilitySpecificOutputTypeMode).Name;
                                                      var miniGridMetaParentKey = s.MiniGridMetaParentKey;

                                                      // Placeholders are filled with Replace rather than
                                                      // FormatWith because the snippet holds literal
                                                      // braces that a format string would reject. {0} to
                                                      // {2} each become the enum type name, a dot and the
                                                      // value. The mini-grid clause, and with it {6},
                                                      // appears only when the scenario has a mini-grid
                                                      // key. Only SingleFacilityType gets a facility code,
                                                      // built from the first code's Token; other modes get
                                                      // marker text that has to be replaced by hand.
                                                      return (@"scenarioWithGuids.Add(new ScenarioWithGuid { OutputClassType = {0}, Medium = {1}, FacilityTypesListDescription = {2}, FacilityCodes = {3}, FsoGuid = {4}, FsoiGuid = {5}"
                                                             + (miniGridMetaParentKey == null ? "" : ", MiniGridMetaParentKey = Wkmk.{6}.AsMetaParentKey()")
                                                             + "});")
                                                          .Replace("{0}", outputClassType + "." + s.OutputClassType)
                                                          .Replace("{1}", outputMedium + "." + s.Medium)
                                                          .Replace("{2}", facilitySpecificOutputTypeMode + "." + s.FacilityTypesListDescription)
                                                          .Replace("{3}", s.FacilityTypesListDescription == FacilitySpecificOutputTypeMode.SingleFacilityType ? $@"new FacilityCode(""{s.FacilityCodes.First().Token}"").WrapInEnumerable()" : "??? substitute proper query as seen on other entries ???")
                                                          .Replace("{4}", @"""{0}""".FormatWith(Guid.NewGuid().ToString()))
                                                          .Replace("{5}", @"""{0}""".FormatWith(Guid.NewGuid().ToString()))
                                                          .Replace("{6}", miniGridMetaParentKey != null ? miniGridMetaParentKey.ParentName : "");
                                                  }).Join(Environment.NewLine));
            }
        }

        /// <summary>
        /// A defined entry counts as fulfilled when some generated scenario is matched to that
        /// entry in the list.
        /// </summary>
        private void ValidateSuperfluousScenarios(IEnumerable<ScenarioWithGuid> definedScenarios, IEnumerable<ScenarioWithGuid> generatedScenarios)
        {
            // Contains and Except below rely on ScenarioWithGuid equality, so GetMatch must return
            // objects that compare equal to those from GetAllScenarioWithGuids.
            var matched = generatedScenarios.Select(GetMatch).Where(m => m != null).ToArray();
            var fulfilled = definedScenarios.Where(d => matched.Contains(d)).ToArray();

            // Except also collapses repeated defined entries, so each superfluous entry is listed
            // only once.
            var superfluous = definedScenarios.Except(fulfilled).ToArray();

            if (superfluous.Any())
            {
                throw new InvalidProgramException("The following ScenarioWithGuids are SUPERFLUOUS given current OutputClass generation:{0}".FormatWith(Environment.NewLine)
                                                  +
                                                  superfluous.Select(s => s.ToString()).Join(Environment.NewLine));
            }
        }

        private ScenarioWithGuid GetMatch(ScenarioWithGuid g)
        {
            // Uses the same five key fields as ScenarioGuidMapper.GetFor, with
            // FacilityTypesListDescription in place of the output's type mode.
            return _scenarioGuidsProvider.GetMatch(g.OutputClassType, g.Medium, g.FacilityTypesListDescription, g.MiniGridMetaParentKey, g.FacilityCodes);
        }
    }
}
