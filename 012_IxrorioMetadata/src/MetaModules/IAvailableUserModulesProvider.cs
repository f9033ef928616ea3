/*
 * Gives the module codes available to the user with the given id.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaModules;

namespace Ixrorio.Metadata.MetaModules
{
    public interface IAvailableUserModulesProvider
    {
        IEnumerable<ModuleCode> GetAvailableModulesForUser(Guid userId);
    }
}
