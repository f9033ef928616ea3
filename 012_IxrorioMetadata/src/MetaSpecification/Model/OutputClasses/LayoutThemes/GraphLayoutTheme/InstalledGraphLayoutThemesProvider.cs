using Meldemex.Core.Container.Scanning;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.GraphLayoutTheme
{
	/// <summary>
	/// The installed graph layout themes. No table of installed graph themes is in the repository,
	/// so the installed set is empty.
	/// </summary>
	[ExcludeFromScan]
	public class InstalledGraphLayoutThemesProvider : IInstalledGraphLayoutThemesProvider
	{
		private GraphThemeOverride[] _layouts;

		public void Initialize()
		{
			if (_layouts == null) _layouts = new GraphThemeOverride[0];
		}

		public GraphThemeOverride[] GetLayouts()
		{
			Initialize();
			return _layouts;
		}
	}
}
