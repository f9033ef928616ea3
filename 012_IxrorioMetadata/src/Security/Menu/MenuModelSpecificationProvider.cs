using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaSpecification.Model;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders;

namespace Ixrorio.Metadata.Security.Menu
{
    /// <summary>
    /// One specification for each facility-specific output instance (installed, added and
    /// overridden, as the instances provider merges them) of the output classes the caller hands
    /// in. An output belongs to a module when it covers one of the module's facility types.
    /// </summary>
    public class MenuModelSpecificationProvider : IMenuModelSpecificationProvider
    {
        private readonly IEnumerable<IOutputClass> _outputClasses;
        private readonly IFacilitySpecificOutputInstancesProvider _facilitySpecificOutputInstancesProvider;
        private readonly IMetaFacilityProvider _metaFacilityProvider;

        public MenuModelSpecificationProvider(IEnumerable<IOutputClass> outputClasses,
            IFacilitySpecificOutputInstancesProvider facilitySpecificOutputInstancesProvider,
            IMetaFacilityProvider metaFacilityProvider)
        {
            _outputClasses = outputClasses;
            _facilitySpecificOutputInstancesProvider = facilitySpecificOutputInstancesProvider;
            _metaFacilityProvider = metaFacilityProvider;
        }

        public IEnumerable<MenuModelSpecification> GetSpecifications(ModuleCode moduleCode, OutputClassType outputClassType, OutputMedium outputMedium)
        {
            var facilityCodes = _metaFacilityProvider.GetFacilityCodes(moduleCode);
            return GetInstances(outputClassType, outputMedium)
                .Where(x => x.Output.FacilityCodes.Any(facilityCodes.Contains))
                .Select(x => ToMenuModelSpecification(x, moduleCode))
                .ToArray();
        }

        public IEnumerable<MenuModelSpecification> GetSpecifications(OutputClassType outputClassType, OutputMedium outputMedium)
        {
            return GetInstances(outputClassType, outputMedium).Select(x => ToMenuModelSpecification(x, null)).ToArray();
        }

        public OutputSpecification GetSpecificationFor(Guid fsoiId)
        {
            var found = GetInstances().FirstOrDefault(x => x.Instance.Id == fsoiId);
            if (found == null)
            {
                return null;
            }

            var fso = found.Output;
            return new OutputSpecification
            {
                FacilitySpecificOutput = fso,
                FacilitySpecificOutputId = fso.Id,
                FacilitySpecificOutputInstanceId = found.Instance.Id,
                FacilitySpecificOutputInstanceName = found.Instance.Name,
                GroupName = fso.GetName(),
                IsGeneratedInstance = found.Instance.IsGeneratedInstance,
                OutputClassType = found.OutputClass.OutputClassType,
                Medium = fso.Medium,
                FacilitySpecificOutputTypeMode = fso.FacilitySpecificOutputTypeMode,
                FacilityCodes = fso.FacilityCodes,
                MiniGridMetaParentKey = fso.MiniGridMetaParentKey,
                MiniGridFilteringMetaParentKey = fso.MiniGridFilteringMetaParentKey,
                OutputOptionSpecification = found.OutputClass.OutputOptionSpecification,
                Filter = found.Instance.Filter,
                ColumnarOutput = fso.ColumnarOutput,
                FormOutput = fso.FormOutput,
                SummaryOutput = fso.SummaryOutput,
                GraphOutput = fso.GraphOutput,
                CanBeBasedOnRoW = found.OutputClass.CanBeBasedOnROW(fso),
                CanBeBasedOnRoute = found.OutputClass.CanBeBasedOnRoute(fso),
                CanBeBasedOnSchedule = found.OutputClass.CanBeBasedOnSchedule(fso),
                Layouts = fso.Layouts,
                Sorts = fso.Sorts,
                SummaryLayouts = fso.SummaryLayouts,
                GraphLayouts = fso.GraphLayouts,
                FormLayouts = fso.FormLayouts
            };
        }

        /// <summary>
        /// Class type and medium are flags: an output is taken when its class and its medium are
        /// among those asked for.
        /// </summary>
        private IEnumerable<Found> GetInstances(OutputClassType outputClassType, OutputMedium outputMedium)
        {
            return GetInstances().Where(x => (x.OutputClass.OutputClassType & outputClassType) != 0 && (x.Output.Medium & outputMedium) != 0);
        }

        private IEnumerable<Found> GetInstances()
        {
            return from outputClass in _outputClasses
                   from fso in outputClass.FacilitySpecificOutputs
                   from fsoi in _facilitySpecificOutputInstancesProvider.GetFor(fso)
                   select new Found { OutputClass = outputClass, Output = fso, Instance = fsoi };
        }

        private static MenuModelSpecification ToMenuModelSpecification(Found found, ModuleCode moduleCode)
        {
            var fso = found.Output;
            var themeOutputs = (fso.ColumnarOutput ? ThemeOutput.Columnar : 0) | (fso.FormOutput ? ThemeOutput.Form : 0)
                               | (fso.SummaryOutput ? ThemeOutput.Summary : 0) | (fso.GraphOutput ? ThemeOutput.Graph : 0);
            return new MenuModelSpecification(found.OutputClass.OutputClassType, fso.Medium, fso.FacilitySpecificOutputTypeMode,
                fso.FacilityCodes.ToArray(), moduleCode, fso.Id, found.Instance.Id, fso.GetName(), found.Instance.Name,
                found.Instance.MenuOrder, themeOutputs, found.Instance.IsEmail);
        }

        private class Found
        {
            public IOutputClass OutputClass { get; set; }
            public IFacilitySpecificOutput Output { get; set; }
            public IFacilitySpecificOutputInstance Instance { get; set; }
        }
    }
}
