/*
 * Pairs an Initialize step with a read that returns installed GraphThemeOverride entries as an
 * array rather than a sequence.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Graph;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.GraphLayoutTheme
{
	public interface IInstalledGraphLayoutThemesProvider
	{
		void Initialize();

		GraphThemeOverride[] GetLayouts();

	}
}
