using System.Collections.Generic;

namespace Ixrorio.Contracts.ChangeTracking
{
    /// <remarks>
    /// Implementors provide context-specific Change Tracking settings. Eg: Different MSSQL instances might store
    /// different settings, and different clients might use different instances. This provides an abstraction
    /// over the Change Tracking Service.
    /// </remarks>
    public interface IChangeTrackingServiceSettingsProvider
    {
        // Returns the full list of tracked objects, irrespective of transaction.
        IList<ChangeLogSettings> GetChangeTrackingSettings();

        // Returns all the global settings. Settings flags, timings, etc.
        ChangeTrackingServiceSettings GetServiceSettings();
    }
}
