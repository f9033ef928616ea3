/*
 * Builds versioned data folder paths under the common application data folder: the base path from
 * the file system provider, then Constants.BRIDEVEX, then Constants.IXRORIO_AXIS, then a
 * "major.minor" folder name. Both methods take the major number from the running assembly version.
 */
using System.IO;
using Meldemex.Core.Extensions;
using Meldemex.Core.FileSystem;
using Meldemex.Core.Versioning;
using Ixrorio.Core;

namespace Ixrorio.DataViewer.BootStrapping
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

		/// <summary>
		/// The folder is common application data, then BRIDEVEX, then IXRORIO_AXIS, then "major.minor",
		/// e.g. version 3.7 gives "...\3.7".
		/// </summary>
		public string GetIxrorioApplicationDataPath()
		{
			var version = _assemblyVersionProvider.GetCurrentVersion();
			var majorV = version.Major;
			var minorV = version.Minor;
			var ixrorioSpecificFoldername = "{0}.{1}".FormatWith(majorV, minorV);
			return Path.Combine(
				Path.Combine(
					Path.Combine(_fileSystemProvider.GetCommonApplicationDataPath(), Constants.BRIDEVEX),
					Constants.IXRORIO_AXIS),
				ixrorioSpecificFoldername);
		}

		/// <summary>
		/// Keeps the current major version but uses the caller's minor number minus one, so with a
		/// current major of 3 and minorVersion 7 the result ends in "3.6".
		/// </summary>
		public string GetPriorIxrorioApplicationMinorDataPath(int minorVersion)
		{
			var majorV = _assemblyVersionProvider.GetCurrentVersion()
				.Major;
			var priorMinorVersion = minorVersion - 1;
			var ixrorioSpecificFoldername = "{0}.{1}".FormatWith(majorV, priorMinorVersion);
			return Path.Combine(
				Path.Combine(
					Path.Combine(_fileSystemProvider.GetCommonApplicationDataPath(), Constants.BRIDEVEX),
					Constants.IXRORIO_AXIS),
				ixrorioSpecificFoldername);
		}
	}
}
