/*
 * Contract with one parameterless read that returns overriding LayoutThemeOverride entries as a
 * sequence.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
	public interface IOverridesLayoutThemesProvider
	{
		IEnumerable<LayoutThemeOverride> GetLayouts();
	}
}
