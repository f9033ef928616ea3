/*
 * Locates the connection settings file named by the connection setting, checking the current
 * directory and the current version's application data folder, and prefers the latter when both
 * hold it. TryGetPath and GetPath share one lookup that records every searched location, so the
 * failure case can still report them. LookForPreviousVersionFileAndCopyForward seeds the current
 * version's folder from the newest earlier minor version's folder, or else from an example file
 * already in the current folder.
 */
using Meldemex.Core.Extensions;
using Meldemex.Core.FileSystem;
using Meldemex.Core.Versioning;
using System;
using System.IO;

namespace Ixrorio.Core.Bootstrapping
{
    public class ConnectionSettingsFilePathResolver : IConnectionSettingsFilePathResolver
    {
        private readonly IAssemblyVersionProvider _assemblyVersionProvider;
        private readonly IApplicationDataFolderResolver _applicationDataFolderResolver;
        private readonly IIxrorioConnectionSetting _ixrorioConnectionSetting;
        private readonly IFileSystemProvider _fileSystemProvider;

        public ConnectionSettingsFilePathResolver(IAssemblyVersionProvider assemblyVersionProvider, IApplicationDataFolderResolver applicationDataFolderResolver, IIxrorioConnectionSetting ixrorioConnectionSetting, IFileSystemProvider fileSystemProvider)
        {
            _assemblyVersionProvider = assemblyVersionProvider;
            _applicationDataFolderResolver = applicationDataFolderResolver;
            _ixrorioConnectionSetting = ixrorioConnectionSetting;
            _fileSystemProvider = fileSystemProvider;
        }

        public bool TryGetPath(out string path)
        {
            // On failure path is set to null, so callers get no partial value.
            bool success = TryGetPathInner(out var info);
            path = success ? info.Path : null;
            return success;
        }

        /// <summary>
        /// Throws IxrorioException naming both folders searched when the file is in neither.
        /// </summary>
        public string GetPath()
        {
            if (!TryGetPathInner(out var info))
                throw new IxrorioException("Could not locate connection settings config '{0}' in '{1}' or '{2}'", info.Config, info.CurrentDirectory, info.ApplicationDataPath);

            return info.Path;
        }

        /// <summary>
        /// Makes the same two checks as TryGetPathInner without choosing a path; it is true when
        /// either folder has the file.
        /// </summary>
        public bool Exists()
        {
            var settingsFile = _ixrorioConnectionSetting.File;
            var currentDirectory = _fileSystemProvider.GetCurrentDirectory();
            var ixrorioApplicationDataPath = _applicationDataFolderResolver.GetIxrorioApplicationDataPath();

            var currentDirectoryFileExists = _fileSystemProvider.FileExists(Path.Combine(currentDirectory, settingsFile));
            var applicationDataPathFileExists = _fileSystemProvider.FileExists(Path.Combine(ixrorioApplicationDataPath, settingsFile));

            return currentDirectoryFileExists || applicationDataPathFileExists;
        }

        public void LookForPreviousVersionFileAndCopyForward()
        {
            var settingsFile = _ixrorioConnectionSetting.File;
            // Starting from the current minor, the loop walks down one minor at a time. For
            // current 3.2 it tries 3.1, then 3.0, and so on, until the file is found or the
            // counter reaches zero.
            var minorVersion = _assemblyVersionProvider.GetCurrentVersion().Minor;
            var priorIxrorioApplicationMinorDataPath = _applicationDataFolderResolver.GetPriorIxrorioApplicationMinorDataPath(minorVersion);

            while (_fileSystemProvider.FileExists(Path.Combine(priorIxrorioApplicationMinorDataPath, settingsFile)) == false && minorVersion > 0)
            {
                minorVersion--;
                priorIxrorioApplicationMinorDataPath = _applicationDataFolderResolver.GetPriorIxrorioApplicationMinorDataPath(minorVersion);
            }

            // A file found in an earlier folder is copied into the current version's folder under
            // the same name.
            if (minorVersion >= 0 && _fileSystemProvider.FileExists(Path.Combine(priorIxrorioApplicationMinorDataPath, settingsFile)))
            {
                _fileSystemProvider.CopyFile(Path.Combine(priorIxrorioApplicationMinorDataPath, settingsFile),
                    Path.Combine(_applicationDataFolderResolver.GetIxrorioApplicationDataPath(), settingsFile));
            }

            else if (_fileSystemProvider.FileExists(Path.Combine(_applicationDataFolderResolver.GetIxrorioApplicationDataPath(), settingsFile.Replace(".xml", ".example.xml"))))
            {
                // Otherwise a sibling file whose name has .xml replaced by .example.xml
                // (settings.xml becomes settings.example.xml) is copied within the current folder
                // to the real name. If neither file exists, nothing happens.
                _fileSystemProvider.CopyFile(Path.Combine(_applicationDataFolderResolver.GetIxrorioApplicationDataPath(), settingsFile.Replace(".xml", ".example.xml")),
                    Path.Combine(_applicationDataFolderResolver.GetIxrorioApplicationDataPath(), settingsFile));
            }
        }

        private bool TryGetPathInner(out PathInfo info)
        {
            // info is filled before the existence checks, so that on failure GetPath can still
            // name the file and both folders searched.
            info = new PathInfo();

            info.Config = _ixrorioConnectionSetting.File;
            info.CurrentDirectory = _fileSystemProvider.GetCurrentDirectory();
            info.ApplicationDataPath = _applicationDataFolderResolver.GetIxrorioApplicationDataPath();

            var currentDirectoryFileExists = _fileSystemProvider.FileExists(Path.Combine(info.CurrentDirectory, info.Config));
            var applicationDataPathFileExists = _fileSystemProvider.FileExists(Path.Combine(info.ApplicationDataPath, info.Config));

            if (!currentDirectoryFileExists && !applicationDataPathFileExists)
                return false;

            // App data has higher precedence
            info.Path = applicationDataPathFileExists
                ? Path.Combine(info.ApplicationDataPath, info.Config)
                : Path.Combine(info.CurrentDirectory, info.Config);

            return true;
        }

        /// <summary>
        /// Carries one lookup's inputs and result. Path stays null when the file is in neither
        /// folder.
        /// </summary>
        private class PathInfo
        {
            public string Path { get; set; }
            public string Config { get; set; }
            public string ApplicationDataPath { get; set; }
            public string CurrentDirectory { get; set; }
        }
    }
}
