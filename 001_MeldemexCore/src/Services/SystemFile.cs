/*
 * Existence checks and whole-file byte reads first consult static per-path override tables and
 * otherwise go to System.IO.File. Values registered through SetExists and SetReadBinaryData
 * persist for the process and are shared by all callers.
 */
using System.IO;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Meldemex.Core.Services
{
    public class SystemFile
    {
        private static readonly IDictionary<string, bool> SystemExists = new ConcurrentDictionary<string, bool>();

        public static bool Exists(string path)
        {
            if (!SystemExists.ContainsKey(path))
            {
                return File.Exists(path);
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

        private static readonly IDictionary<string, byte[]> SystemBinaryData = new ConcurrentDictionary<string, byte[]>();

        /// <summary>
        /// A registered array is returned as stored, so every caller gets the same instance.
        /// </summary>
        public static byte[] ReadBinaryData(string path)
        {
            if (!SystemBinaryData.ContainsKey(path))
            {
                return ReadBinaryDataInternal(path);
            }
            return SystemBinaryData[path];
        }

        private static byte[] ReadBinaryDataInternal(string path) 
        {
            // FileMode.Open means a missing file throws rather than being created.
            using (var fs = File.Open(path, FileMode.Open))
            {
                var br = new BinaryReader(fs);
                // The whole file is read in one call; the length is cast to int, so files longer
                // than int.MaxValue bytes do not fit.
                var data = br.ReadBytes((int) fs.Length);
                return data;
            }
        }

        public static void SetReadBinaryData(string path, byte[] data)
        {
            SystemBinaryData[path] = data;
        }
    }
}
