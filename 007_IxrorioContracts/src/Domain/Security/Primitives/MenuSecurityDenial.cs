/*
 * Describes one denied menu entry by its node level, module code, facility code, access level and
 * property name.
 */
using Ixrorio.Contracts.Metadata.MetaModules;
using System;

namespace Ixrorio.Contracts.Domain.Security.Primitives
{
    public class MenuSecurityDenial
    {
        public int MenuNodeLevel { get; set; }
        public ModuleCode ModuleCode { get; set; }
        /// <summary>
        /// These output ids are nullable, so a denial need not point at a specific output or
        /// instance.
        /// </summary>
        public Guid? FacilitySpecificOutputId { get; set; }
        public Guid? FacilitySpecificOutputInstanceId { get; set; }
        public Core.Primitives.FacilityCode FacilityCode { get; set; }
        public Primitives.MenuAccessLevel MenuAccessLevel { get; set; }
        public string PropertyName { get; set; }
    }
}
