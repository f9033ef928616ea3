/*
 * Extends connection settings with a Guid that identifies the configured connection entry.
 */
using Meldemex.Core.Bootstrap;
using System;

namespace Ixrorio.Core.Bootstrapping {
    public interface IConnectionSettingsFromConfig : IConnectionSettings {
        
        Guid ConnectionConfigGuid { get; }
    }
}
