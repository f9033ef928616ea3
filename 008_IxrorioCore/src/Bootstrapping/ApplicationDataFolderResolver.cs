/*
 * Builds per-version application data folders of the form <common app
 * data>/<BRIDEVEX>/<IXRORIO_AXIS>/<major>.<minor>. The major number comes from the running
 * assembly version and the common root from the file system provider. One method uses the current
 * minor number, the other a caller-given minor less one, and both return the path without checking
 * that it exists or creating it.
 */
using Meldemex.Core.Extensions;
using Meldemex.Core.FileSystem;
using Meldemex.Core.Versioning;
using System.IO;

namespace Ixrorio.Core.Bootstrapping
{
    public class ApplicationDataFolderResolver : IApplicationDataFolderResolver
    {
        private readonly IAssemblyVersionProvider _assemblyVersionProvider;
        private readonly IFileSystemProvider _fileSystemProvider;

        public ApplicationDataFolderResolver(IAssemblyVersionProvider assemblyVersionProvider, IFileSystemProvider fileSystemProvider)
        {
            _assemblyVersionProvider = assemblyVersionProvider;
            _fileSystemProvider = fileSystemProvider;
        }

        public string GetIxrorioApplicationDataPath()
        {
            var version = _assemblyVersionProvider.GetCurrentVersion();
            var major = version.Major;
            var minor = version.Minor;

            // For version 3.5.2 the last segment is "3.5"; build and revision numbers are dropped.
            var ixrorioMajorMinorVersion = "{0}.{1}".FormatWith(major, minor);

            var commonApplicationDataFolder = _fileSystemProvider.GetCommonApplicationDataPath();
            var brideVexPath = Path.Combine(commonApplicationDataFolder, Constants.BRIDEVEX);
            var ixrorioAxisPath = Path.Combine(brideVexPath, Constants.IXRORIO_AXIS);
            var ixrorioLocalPath = Path.Combine(ixrorioAxisPath, ixrorioMajorMinorVersion);

            return ixrorioLocalPath;
        }

        public string GetPriorIxrorioApplicationMinorDataPath(int minorVersion)
        {
            var version = _assemblyVersionProvider.GetCurrentVersion();
            var major = version.Major;
            // The argument is reduced by one here, so callers pass the current minor to get the
            // previous folder: 5 with current major 3 gives "3.4".
            var minor = minorVersion - 1;

            var ixrorioMajorMinorVersion = "{0}.{1}".FormatWith(major, minor);

            var commonApplicationDataFolder = _fileSystemProvider.GetCommonApplicationDataPath();
            var brideVexPath = Path.Combine(commonApplicationDataFolder, Constants.BRIDEVEX);
            var ixrorioAxisPath = Path.Combine(brideVexPath, Constants.IXRORIO_AXIS);
            var ixrorioLocalPath = Path.Combine(ixrorioAxisPath, ixrorioMajorMinorVersion);

            return ixrorioLocalPath;
        }
    }
}
