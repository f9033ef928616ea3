/*
 * Describes one output as a menu entry: its class type, medium, mode, owning facilities and
 * module, output and instance ids, group and instance names, sort order, theme and email flag.
 * Every value comes from the constructor and is only read afterwards. Nothing is validated, and
 * the FacilityCodes array reference is stored as given, so it is shared with the caller.
 */
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Metadata.Security.Menu
{
    public class MenuModelSpecification
    {
        /// <summary>
        /// The fully qualified type name ties OutputClassType to the OutputSpecification.Primitives
        /// namespace.
        /// </summary>
        public MenuModelSpecification(Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputClassType outputClassType, OutputMedium outputMedium,
            FacilitySpecificOutputTypeMode facilitySpecificOutputTypeMode, FacilityCode[] facilityCodes,
            ModuleCode moduleCode, Guid fsoId, Guid fsoiId, string groupName, string facilitySpecificOutputInstanceName, double menuOrder, ThemeOutput themeOutputs,bool isEmail)
        {
            OutputClassType = outputClassType;
            OutputMedium = outputMedium;
            FacilitySpecificOutputTypeMode = facilitySpecificOutputTypeMode;
            FacilityCodes = facilityCodes;
            ModuleCode = moduleCode;
            FsoId = fsoId;
            FsoiId = fsoiId;
            GroupName = groupName;
            FacilitySpecificOutputInstanceName = facilitySpecificOutputInstanceName;
            MenuOrder = menuOrder;
            ThemeOutputs = themeOutputs;
            IsEmail = isEmail;
        }

        public bool IsEmail { get; private set; }
        public Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputClassType OutputClassType { get; private set; }
        public OutputMedium OutputMedium { get; private set; }
        public FacilitySpecificOutputTypeMode FacilitySpecificOutputTypeMode { get; private set; }
        public FacilityCode[] FacilityCodes { get; private set; }
        public ModuleCode ModuleCode { get; private set; }
        /// <summary>
        /// FsoId and FsoiId are non-nullable here, unlike the nullable output ids in MenuNodeId and
        /// MenuModelCreateContext.
        /// </summary>
        public Guid FsoId { get; private set; }
        public Guid FsoiId { get; private set; }
        public string GroupName { get; private set; }
        public string FacilitySpecificOutputInstanceName { get; private set; }
        public double MenuOrder { get; private set; }
        /// <summary>
        /// This holds a single ThemeOutput value despite the plural name;
        /// BuildChangeHistoryMenuNodeStrategy tests it with IsGrid().
        /// </summary>
        public ThemeOutput ThemeOutputs { get; private set; }
    }
}
