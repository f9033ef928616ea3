/*
 * Reads the running version from a freshly created version provider and treats a database version
 * as compatible when its major and minor numbers match.
 */
using System;
using System.Text.RegularExpressions;
using Meldemex.Core.Container;

namespace Meldemex.Core.Versioning
{
    public class ApplicationVersion : IApplicationVersion
    {
        private readonly IFactory<IAssemblyVersionProvider> _assemblyVersionProviderFactory;

        /// <summary>
        /// Each read creates a new provider through the factory.
        /// </summary>
        public Version CurrentVersion => _assemblyVersionProviderFactory.Create().GetCurrentVersion();

        public ApplicationVersion(IFactory<IAssemblyVersionProvider> assemblyVersionProviderFactory)
        {
            _assemblyVersionProviderFactory = assemblyVersionProviderFactory;
        }

        public bool IsCompatibleWithDatabaseVersion(string dbVersion)
        {
            var assemblyVersionProvider = _assemblyVersionProviderFactory.Create();
            var version = assemblyVersionProvider.GetCurrentVersion();

            var matchVersionRegEx = new Regex(@"(?<major>\d+)\.(?<minor>\d+)\.(\d+)\.(\d+)");
            var dbMatch = matchVersionRegEx.Match(dbVersion);
            // A string with no four-part number is always treated as incompatible.
            if (!dbMatch.Success)
                return false;

            var dbMajor = dbMatch.Groups["major"].Value;
            var dbMinor = dbMatch.Groups["minor"].Value;

            var majorMatch = version.Major == int.Parse(dbMajor);
            var minorMatch = version.Minor == int.Parse(dbMinor);

            return majorMatch && minorMatch;
        }
    }
}
