/*
 * Implements the limiter as a pass-through: modules come back unchanged, neither delegate runs,
 * and both capability checks answer true.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaModules
{
    [ExcludeFromScan]
    public class BypassActivatedModuleLimiter : IActivatedModuleLimiter
    {
        public IEnumerable<TModule> LimitToActivatedModules<TModule>(IEnumerable<TModule> allModules, Func<TModule, string> getModuleCode,
                                                                     Func<TModule, bool> getIsCustomModule)
        {
            // Hands back the same sequence without enumerating it, so a lazy input stays lazy.
            return allModules;
        }


        public bool HasCustomModule()
        {
            return true;
        }


        public bool HasTelluric()
        {
            return true;
        }
    }
}
