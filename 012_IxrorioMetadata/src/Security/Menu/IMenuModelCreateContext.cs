/*
 * Carries read-only inputs for building a menu model: a module code, a facility code, two nullable
 * Guids and a sequence of MenuModelSpecification values.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuModelCreateContext
    {
        ModuleCode ModuleCode { get; }
        FacilityCode FacilityCode { get; }
        Guid? FacilitySpecificOutputId { get; }
        Guid? FacilitySpecificOutputInstanceId { get; }
        IEnumerable<MenuModelSpecification> MenuModelSpecifications { get; }
    }
}
