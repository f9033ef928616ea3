using System;

namespace Meldemex.Core.Versioning
{
    /// <summary>
    /// Obtains version information from the entry assembly, or a prefered alternative
    /// </summary>
    public interface IAssemblyVersionProvider
    {
        /// <summary>
        /// Gets the current version of the application
        /// </summary>
        /// <returns>Returns a "4 component" version, that being Version.Major.Minor.Build.Revision  Example: 4.5.1.0 where 1 is the Build and 0 is the Revision.</returns>
        Version GetCurrentVersion();
    }
}
