using System.Collections.Generic;
using System.Linq;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
	/// <summary>
	/// Every installed theme carries its own based-on mode, so each one applies to its mode and all
	/// are returned, in order.
	/// </summary>
	public class BasedOnModeLayoutThemesProvider : IBasedOnModeLayoutThemesProvider
	{
		public IEnumerable<LayoutThemeOverride> GetThemes(IEnumerable<LayoutThemeOverride> installedThemes)
		{
			return installedThemes.ToArray();
		}
	}
}
