/*
 * Pairs an Initialize step with a read that returns installed layout themes as an array.
 */
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
	public interface IInstalledLayoutThemesProvider
	{
		void Initialize();

		LayoutThemeOverride[] GetLayouts();

	}
}
