using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.IO
{
	/// <summary>
	/// Searches for paths based on a priority sequence (1-3) of these rules:
	///     1 - A 100% match of the file found at the location given
	///     2 - A partial match of the FIRST file that matches this pattern in its Debug build location (relative to the entry or startup executable)
	///     3 - A 100% match of the file name on the PATH environment variable
	/// </summary>
	public class PathLocator : IPathLocator
	{
		/// <summary>
		/// The order is: an existing path as given, then a case-insensitive suffix match under the
		/// working directory plus searchPattern, then each PATH entry, then the "where" tool. If
		/// all of these fail, it throws FileNotFoundException.
		/// </summary>
		public string FindPath(string fileName, string searchPattern = null)
		{
			fileName = Environment.ExpandEnvironmentVariables(fileName);
			//handle explicit relative or full path finding
			if (File.Exists(fileName)) return Path.GetFullPath(fileName);

			if (searchPattern != null)
			{
				var exeToLower = fileName.ToLower();
				// searchPattern is combined into the directory path, not passed as a file pattern.
				// A missing directory throws DirectoryNotFoundException.
				var allExeFoundCaseInsensitive = Directory.GetFiles(Path.Combine(Directory.GetCurrentDirectory(), searchPattern));
				// This is a suffix match, so "a.exe" also matches "data.exe". The first file
				// listed wins.
				var foundExeOnPath = allExeFoundCaseInsensitive.FirstOrDefault(f => f.ToLower().EndsWith(exeToLower));
				if (!string.IsNullOrEmpty(foundExeOnPath)) return Path.GetFullPath(foundExeOnPath);
			}
			
			//Handle system Path Environment Variable
			foreach (var variable in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(';'))
			{
				var fullPath = variable.Trim();
				if (string.IsNullOrEmpty(fullPath))
					continue;
				if (File.Exists((fullPath = Path.Combine(fullPath, fileName))))
					return Path.GetFullPath(fullPath);
			}

			// Only the bare file name is passed to "where", so any directory part is dropped.
			var fullNameAndPath = GetFullPath(Path.GetFileName(fileName));
			// The message comes from a default FileNotFoundException, with the requested name
			// attached.
			if (fullNameAndPath.IsEmpty()) throw new FileNotFoundException(new FileNotFoundException().Message, fileName);
			return fullNameAndPath;
		}

		/// <summary>
		/// Attempts to resolve the full path of the executable on the system path
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		private static string GetFullPath(string fileName)
		{
			try
			{
				var psi = new Process()
				{
					StartInfo =
				  {
					  CreateNoWindow = true,
					  UseShellExecute = false,
					  FileName = "where",
					  Arguments = fileName,
					  RedirectStandardOutput = true
				  }
				};
				// Win32Exception means "where" could not be started, and it is treated as not
				// found.
				psi.Start();
				var fullPath = psi.StandardOutput.ReadToEnd();
				psi.WaitForExit();
				// Keeps only the first line of the output, because "where" lists every match. A
				// non-zero exit means there was no match.
				return psi.ExitCode != 0 ? null : fullPath.Substring(0, fullPath.IndexOf(Environment.NewLine, StringComparison.Ordinal));
			}
			catch (Win32Exception){return null;}
		}
	}
}
