/*
 * Wraps static directory operations with per-path override tables. When a path has been registered
 * through SetExists or SetGetFiles, lookups return the registered value instead of touching the
 * file system. Unregistered paths fall through to System.IO.Directory. The tables are static, so
 * registrations last for the process and are shared by all callers.
 */
using System.Collections.Generic;
using System.IO;
using System.Collections.Concurrent;

namespace Meldemex.Core.Services
{
    public class SystemDirectory
    {
        /// <summary>
        /// Keys compare as exact strings, so differently written forms of one path are separate
        /// entries.
        /// </summary>
        private static readonly IDictionary<string, bool> SystemExists = new ConcurrentDictionary<string, bool>();

        public static void CreateDirectory(string path)
        {
            // Any registered path, even one registered as not existing, skips the real directory
            // creation.
            if (SystemExists.ContainsKey(path)) return;
            Directory.CreateDirectory(path);
        }

        public static bool Exists(string path)
        {
            if (!SystemExists.ContainsKey(path))
            {
                return Directory.Exists(path);
            }
            return SystemExists[path];
        }

        public static void SetExists(string path, bool exists)
        {
            if (!SystemExists.ContainsKey(path))
            {
                SystemExists[path] = false;
            }
            SystemExists[path] = exists;
        }

        private static readonly IDictionary<string, string[]> SystemGetFiles = new ConcurrentDictionary<string, string[]>();

        /// <summary>
        /// Both file queries share one table keyed by path alone, so a registered list is returned
        /// for any search pattern and for either search depth.
        /// </summary>
        public static string[] GetFilesInTopDirectoryOnly(string path, string searchPattern)
        {
            if (!SystemGetFiles.ContainsKey(path))
            {
                return Directory.GetFiles(path, searchPattern, SearchOption.TopDirectoryOnly);
            }
            return SystemGetFiles[path];
        }

        public static string[] GetFilesInAllDirectories(string path, string searchPattern)
        {
            if (!SystemGetFiles.ContainsKey(path))
            {
                return Directory.GetFiles(path, searchPattern, SearchOption.AllDirectories);
            }
            return SystemGetFiles[path];
        }

        public static void SetGetFiles(string path, string[] files)
        {
            if (!SystemGetFiles.ContainsKey(path))
            {
                SystemGetFiles[path] = new string[0];
            }
            SystemGetFiles[path] = files;
        }
    }
}
