// Stand-in for CeFileXfer.exe, the program that moves files to and from the handheld, which can't be had
// here. It takes the same arguments and serves a local folder (the HandheldFolder setting) as the handheld:
//   -L<remote>,<listfile>   writes the full remote path of each file matching <remote> to <listfile>
//   -r@<listfile>           copies each "remote,local" line of <listfile> from the handheld; a file (or its folder)
//                           missing there is reported on standard error and the others are still copied
//   -r<remote>,<local>      copies one file from the handheld
// It returns 0 when it ran (with any missing file of a list reported on standard error) and 1, with the reason
// on standard error, when it failed.
using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace CeFileXfer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                var arg = string.Join(" ", args);
                if (arg.StartsWith("-L"))
                    List(Pair(arg.Substring(2)));
                else if (arg.StartsWith("-r@"))
                    File.ReadAllLines(arg.Substring(3)).Where(x => x.Trim().Length > 0).ToList().ForEach(x => TryReceive(Pair(x)));
                else if (arg.StartsWith("-r"))
                    Receive(Pair(arg.Substring(2)));
                else
                    throw new ArgumentException("Unknown arguments: " + arg);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        private static string[] Pair(string value)
        {
            var comma = value.IndexOf(',');
            return comma < 0 ? new[] { value, "" } : new[] { value.Substring(0, comma), value.Substring(comma + 1) };
        }

        private static void List(string[] remoteAndListFile)
        {
            var remote = remoteAndListFile[0];
            var slash = remote.LastIndexOf('\\');
            var remoteFolder = remote.Substring(0, slash + 1);
            var pattern = remote.Substring(slash + 1);
            var folder = Local(remoteFolder);
            var files = Directory.Exists(folder)
                ? Directory.GetFiles(folder, pattern.Length == 0 ? "*" : pattern, SearchOption.AllDirectories)
                : new string[0];
            var lines = files.Select(x => remoteFolder + x.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '\\'));
            File.WriteAllLines(remoteAndListFile[1], lines.OrderBy(x => x).ToArray());
        }

        private static void TryReceive(string[] remoteAndLocal)
        {
            try
            {
                Receive(remoteAndLocal);
            }
            catch (Exception e) when (e is FileNotFoundException || e is DirectoryNotFoundException)
            {
                Console.Error.WriteLine(e.Message);
            }
        }

        private static void Receive(string[] remoteAndLocal)
        {
            var local = remoteAndLocal[1];
            var folder = Path.GetDirectoryName(Path.GetFullPath(local));
            Directory.CreateDirectory(folder);
            File.Copy(Local(remoteAndLocal[0]), local, true);
        }

        private static string Local(string remote)
        {
            var root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["HandheldFolder"]);
            return Path.Combine(root, remote.TrimStart('\\').Replace('\\', Path.DirectorySeparatorChar));
        }
    }
}
