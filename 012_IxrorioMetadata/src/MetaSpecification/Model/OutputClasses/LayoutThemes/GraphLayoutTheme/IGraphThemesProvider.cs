/*
 * Contract with one parameterless read that returns GraphThemeOverride entries as a sequence.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.GraphLayoutTheme
{
	public interface IGraphThemesProvider
	{
		IEnumerable<GraphThemeOverride> GetLayouts();
	}
}
