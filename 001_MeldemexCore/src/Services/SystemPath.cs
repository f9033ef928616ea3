/*
 * Wraps temp-path and path-name queries with static overrides so code can be pointed at fixed
 * locations. The temp file name and temp path fall back to System.IO.Path while their override is
 * empty. File-name and full-path lookups use per-path tables like the other System wrappers.
 * GetWritableTempPath walks a fixed list of candidate folders and returns the first that exists
 * and lacks the ReadOnly attribute.
 */
using System;
using System.IO;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Meldemex.Core.Services
{
    public class SystemPath
    {
        private static string _tempFileName = String.Empty;
        public static string GetTempFileName()
        {
            // An empty override means unset, so Path.GetTempFileName runs and creates a new
            // zero-byte file on each call; setting the override back to String.Empty restores
            // that.
            return _tempFileName != String.Empty ? _tempFileName : Path.GetTempFileName();
        }
        public static void SetTempFileName(string fileName)
        {
            _tempFileName = fileName;
        }

        private static string _tempPath = String.Empty;
        public static string GetTempPath()
        {
            return _tempPath != String.Empty ? _tempPath : Path.GetTempPath();
        }

        // "C:\users\<user>\AppData\Local\Temp\" is read-only but "C:\users\<user>\AppData\Local\Microsoft\" is writable
        private static string _writableTempPath = String.Empty;
        /// <summary>
        /// The candidates, in order, are the system temp path, roaming application data, local
        /// application data, the personal folder and C:\Temp. The result is not cached, so each
        /// call repeats the checks.
        /// </summary>
        public static string GetWritableTempPath()
        {
            // A registered override skips every directory check.
            if (_writableTempPath != String.Empty) return _writableTempPath;
            //first look at Path.GetTempPath();
            var tempPath = Path.GetTempPath();
            var tempDirectoryInfo = new DirectoryInfo(tempPath);
            // Writability is judged by the ReadOnly attribute alone. Exists is tested first, so
            // Attributes is only read on a folder that is there.
            if (tempDirectoryInfo.Exists
                && !tempDirectoryInfo.Attributes.HasFlag(FileAttributes.ReadOnly))
            {
                return tempPath;
            }
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var appDataDirectoryInfo = new DirectoryInfo(appData);
            if (appDataDirectoryInfo.Exists
                && !appDataDirectoryInfo.Attributes.HasFlag(FileAttributes.ReadOnly))
            {
                return appData;
            }

            var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var localAppDataDirectoryInfo = new DirectoryInfo(localAppData);
            if (localAppDataDirectoryInfo.Exists
                && !localAppDataDirectoryInfo.Attributes.HasFlag(FileAttributes.ReadOnly))
            {
                return localAppData;
            }

            var personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var personalDirectoryInfo = new DirectoryInfo(personal);
            if (personalDirectoryInfo.Exists
                && !personalDirectoryInfo.Attributes.HasFlag(FileAttributes.ReadOnly))
            {
                return personal;
            }

            // This fixed folder on drive C is the last candidate.
            var c = Path.GetFullPath("C:\\Temp");
            var cDirectoryInfo = new DirectoryInfo(c);
            if (cDirectoryInfo.Exists
                && !cDirectoryInfo.Attributes.HasFlag(FileAttributes.ReadOnly))
            {
                return c;
            }
            // This is reached when none of the five candidates exists without the ReadOnly
            // attribute.
            throw new Exception("Cannot find a non-readonly folder");
        }

        public static void SetTempPath(string path)
        {
            _tempPath = path;
        }

        public static void SetWritableTempPath(string path)
        {
            _writableTempPath = path;
        }

        private static readonly IDictionary<string, string> SystemGetFileName = new ConcurrentDictionary<string, string>();

        public static string GetFileName(string path)
        {
            if (!SystemGetFileName.ContainsKey(path))
            {
                return Path.GetFileName(path);
            }
            return SystemGetFileName[path];
        }

        /// <summary>
        /// Registers the value GetFileName returns for this exact path string.
        /// </summary>
        public static void SetGetFiles(string path, string file)
        {
            if (!SystemGetFileName.ContainsKey(path))
            {
                SystemGetFileName[path] = String.Empty;
            }
            SystemGetFileName[path] = file;
        }

        private static readonly IDictionary<string, string> SystemGetFullPath = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// A registered full path replaces Path.GetFullPath, which otherwise resolves relative
        /// paths against the process's current directory.
        /// </summary>
        public static string GetFullPath(string path)
        {
            if (!SystemGetFullPath.ContainsKey(path))
            {
                return Path.GetFullPath(path);
            }
            return SystemGetFullPath[path];
        }

        public static void SetGetFullPath(string path, string fullPath)
        {
            if (!SystemGetFullPath.ContainsKey(path))
            {
                SystemGetFullPath[path] = String.Empty;
            }
            SystemGetFullPath[path] = fullPath;
        }
    }
}
