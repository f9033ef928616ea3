/*
 * Copies a ModuleAddition's id, code, name, color and order unchanged into a new ModuleData,
 * throwing ArgumentNullException on a null source. Unlike the installed-module mapper, it carries
 * the Id across.
 */
using System;
using Ixrorio.Contracts.Query.PropertySources.Results;
using Ixrorio.Metadata.MetaModules.Additions;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    public class ModuleAdditionToModuleDataMapper : IModuleAdditionToModuleDataMapper
    {
        public ModuleData Map(ModuleAddition source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new ModuleData
            {
                Id = source.Id,
                ModuleCode = source.ModuleCode,
                Name = source.Name,
                Color = source.Color,
                Order = source.Order
            };
        }
    }
}
