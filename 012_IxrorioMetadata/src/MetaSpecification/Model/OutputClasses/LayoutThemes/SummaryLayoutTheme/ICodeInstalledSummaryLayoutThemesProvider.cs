/*
 * Pairs an Initialize step with a read that returns code-installed SummaryLayoutItem entries as an
 * array.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
    public interface ICodeInstalledSummaryLayoutThemesProvider
    {
        void Initialize();

        SummaryLayoutItem[] GetLayouts();
    }
}
