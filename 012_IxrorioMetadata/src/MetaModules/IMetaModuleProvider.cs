/*
 * Module metadata lookup: lists module codes in several scopes (all, installed, all installed),
 * reports user-defined modules, and reads module attributes by name or through a typed selector
 * over MetaModulesItem.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Query.PropertySources.Results;
using Ixrorio.Metadata.MetaModules.Installed;

namespace Ixrorio.Metadata.MetaModules
{
    public interface IMetaModuleProvider
    {
        object GetModuleAttribute(ModuleCode moduleCode, string attributeName);
        T GetModuleAttribute<T>(ModuleCode moduleCode, string attributeName);

        /// <summary>
        /// This overload reads an attribute through an expression tree instead of a name string.
        /// </summary>
        T GetModuleAttribute<T>(
            ModuleCode moduleCode,
            Expression<Func<MetaModulesItem, T>> attributeExpression);

        IEnumerable<ModuleCode> GetModuleCodes();
        IEnumerable<ModuleCode> GetAllModuleCodes();
        bool IsUserDefined(ModuleCode moduleCode);
        IEnumerable<ModuleCode> GetAllInstalledModuleCodes();
        IEnumerable<ModuleCode> GetInstalledModuleCodes();
        IEnumerable<ModuleData> GetModulesData();
    }
}
