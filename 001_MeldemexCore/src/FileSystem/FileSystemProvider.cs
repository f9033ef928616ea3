/*
 * Wraps file and folder operations behind IFileSystemProvider, mostly turning failures into false
 * or null results rather than exceptions. The open-based checks open the file for read/write with
 * no sharing and close it at once. Any other handle on the file therefore makes the open fail.
 */
using System.IO;
using System;

namespace Meldemex.Core.FileSystem
{
    public class FileSystemProvider : IFileSystemProvider
    {
        public bool CanWriteToFile(string fileName)
        {
            try
            {
                // Any IO or access error, including a missing file, counts as not writable.
                using (File.Open(fileName, FileMode.Open, FileAccess.ReadWrite))
                {
                }
                return true;
            }
            catch (UnauthorizedAccessException) { return false; }
            catch (IOException) { return false; }
        }

        public bool FileIsOpen(string fileName)
        {
            // Any IOException counts as open, including FileNotFoundException for a missing file,
            // while an access-denied error counts as not open.
            try
            {
                using (File.Open(fileName, FileMode.Open, FileAccess.ReadWrite))
                {
                }
                return false;
            }
            catch (IOException) { return true; }
            catch (UnauthorizedAccessException) { return false; }
        }

        public bool FileExists(string fileName)
        {
            try
            {
                return File.Exists(fileName);
            }
            catch
            {
                return false;
            }
        }

        public bool DeleteFile(string fileName)
        {
            try
            {
                // File.Delete does not throw for a missing file, so deleting a file that isn't
                // there returns true.
                File.Delete(fileName);
                return true;
            }
            catch
            {
                return false; 
            }    
        }

        public string GetCurrentDirectory()
        {
            return System.IO.Directory.GetCurrentDirectory();
        }

        public bool CopyFile(string sourceFileName, string fileName)
        {
            try
            {
                // A target path with no folder part is copied into the current directory,
                // so no folder is created for it.
                var folder = Path.GetDirectoryName(fileName);
                if(!string.IsNullOrEmpty(folder) && !DirectoryExists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                
                // Copy doesn't overwrite, so an existing target fails and returns false.
                File.Copy(sourceFileName, fileName);
                return true;
            }
            catch
            {
                return false;
            }            
        }

        public StreamReader ReadFile(string fileName)
        {
            try
            {
                // The caller owns the returned reader and must dispose it; a file that can't be
                // opened gives null.
                return new StreamReader(fileName);
            }
            catch
            {
                return null;
            }
        }

        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public string GetCommonApplicationDataPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        public string GetTempPath()
        {
            return Path.GetTempPath();
        }
    }
}
