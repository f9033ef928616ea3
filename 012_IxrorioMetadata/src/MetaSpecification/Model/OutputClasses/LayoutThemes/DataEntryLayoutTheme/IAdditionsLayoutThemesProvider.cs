/*
 * Contract with one parameterless read that returns LayoutThemeAddition entries as a sequence.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
	public interface IAdditionsLayoutThemesProvider
	{
		IEnumerable<LayoutThemeAddition> GetLayouts();
	}
}
