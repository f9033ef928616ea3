/*
 * Declares a contract that filters a generic module sequence using caller-supplied code and
 * custom-flag delegates, plus two yes/no capability queries.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaModules
{
    public interface IActivatedModuleLimiter
    {
        IEnumerable<TModule> LimitToActivatedModules<TModule>(IEnumerable<TModule> allModules, Func<TModule, string> getModuleCode,
                                                              Func<TModule, bool> getIsCustomModule);
        bool HasCustomModule();
        bool HasTelluric();
    }
}
