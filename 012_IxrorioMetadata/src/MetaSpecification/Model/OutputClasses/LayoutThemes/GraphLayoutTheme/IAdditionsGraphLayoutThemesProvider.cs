/*
 * Contract with one parameterless read that returns GraphThemeAddition entries as a sequence.
 */
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.GraphLayoutTheme
{
	public interface IAdditionsGraphLayoutThemesProvider
	{
		IEnumerable<GraphThemeAddition> GetLayouts();
	}
}
