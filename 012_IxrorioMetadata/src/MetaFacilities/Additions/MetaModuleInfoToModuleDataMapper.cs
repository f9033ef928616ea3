/*
 * Turns a MetaModulesItem into ModuleData by copying code, name and color and converting Order to
 * an int with Convert.ToInt32. Id is not assigned and keeps its default; a null source throws
 * ArgumentNullException.
 */
using System;
using System.Linq;
using Ixrorio.Contracts.Query.PropertySources.Results;
using Ixrorio.Metadata.MetaModules.Installed;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
     public class MetaModuleInfoToModuleDataMapper : IMetaModuleInfoToModuleDataMapper
    {
        public ModuleData Map(MetaModulesItem source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new ModuleData
            {
                ModuleCode = source.Code,
                Name = source.Name,
                Color = source.Color,
                Order = Convert.ToInt32(source.Order)
            };
        }
    }
}
