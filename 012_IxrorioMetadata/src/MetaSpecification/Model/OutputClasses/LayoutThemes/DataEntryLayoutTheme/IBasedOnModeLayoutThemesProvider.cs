/*
 * Takes installed LayoutThemeOverride entries as input and returns a derived sequence of the same
 * type.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
	public interface IBasedOnModeLayoutThemesProvider
	{
		IEnumerable<LayoutThemeOverride> GetThemes(IEnumerable<LayoutThemeOverride> installedThemes);
	}
}
