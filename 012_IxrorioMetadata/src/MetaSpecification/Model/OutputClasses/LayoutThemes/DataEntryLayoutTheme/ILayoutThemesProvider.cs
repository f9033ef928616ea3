/*
 * Contract with one parameterless read that returns LayoutThemeOverride entries as a sequence.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
	public interface ILayoutThemesProvider
	{
		IEnumerable<LayoutThemeOverride> GetLayouts();
	}
}
