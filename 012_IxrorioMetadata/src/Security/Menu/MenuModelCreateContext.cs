/*
 * Carries the module, facility, output id and output instance id a menu node is built for, plus
 * the specifications behind it. All values are set once through the constructors. The two shorter
 * constructors chain to the full one with nulls, giving a context scoped to nothing or only to a
 * module.
 */
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Core.Primitives;
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security.Menu
{
    public class MenuModelCreateContext : IMenuModelCreateContext
    {
        public MenuModelCreateContext(ModuleCode moduleCode, FacilityCode facilityCode, Guid? facilitySpecificOutputId,
            Guid? facilitySpecificOutputInstanceId,IEnumerable<MenuModelSpecification> menuModelSpecifications)
        {
            ModuleCode = moduleCode;
            FacilityCode = facilityCode;
            FacilitySpecificOutputId = facilitySpecificOutputId;
            FacilitySpecificOutputInstanceId = facilitySpecificOutputInstanceId;
            // A null list becomes an empty array, so callers can enumerate without a null check.
            // First() on it still throws when it is empty.
            MenuModelSpecifications = menuModelSpecifications ?? new MenuModelSpecification[] { };
        }

        public MenuModelCreateContext()
            : this(null, null, null, null, null)
        {
        }

        public MenuModelCreateContext(ModuleCode moduleCode)
            : this(moduleCode, null, null, null, null)
        {
        }

        public ModuleCode ModuleCode { get; private set; }
        public FacilityCode FacilityCode { get; private set; }
        public Guid? FacilitySpecificOutputId { get; private set; }
        public Guid? FacilitySpecificOutputInstanceId { get; private set; }
        public IEnumerable<MenuModelSpecification> MenuModelSpecifications { get; private set; }
    }
}
