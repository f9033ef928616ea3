/*
 * Lists the assemblies the data viewer scans, each found through a registry type it contains.
 */
using System.Reflection;
using Meldemex.Core;
using Meldemex.Core.Licensing;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Ui;
using Meldemex.Ui.Core;
using Ixrorio.Core;
using Ixrorio.Core.Dsl;

namespace Ixrorio.DataViewer.BootStrapping
{
	public static class DataViewerAssemblies
	{
		/// <summary>
		/// SelectAssemblies returns this same array, so it drives both container scanning and
		/// resource dictionary loading.
		/// </summary>
		public static readonly Assembly[] Assemblies = new[]
																 {
																	 typeof(AiCoreRegistry).Assembly,
																	 typeof(CoreRegistry).Assembly,
																	 typeof(CoreDslRegistry).Assembly,
																	 typeof(DataViewerRegistry).Assembly,
																	 typeof(AiUiCoreRegistry).Assembly,
																	 typeof(LicensingContractsRegistry).Assembly,
																	 typeof(LicensingRegistry).Assembly,
																	 typeof(LicensingUiRegistry).Assembly
																 };
	}
}
