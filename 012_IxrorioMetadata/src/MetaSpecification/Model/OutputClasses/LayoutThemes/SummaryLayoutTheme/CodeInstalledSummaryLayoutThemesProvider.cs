using Meldemex.Core.Container.Scanning;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
    /// <summary>
    /// The summary layouts installed from code. The code-installed summations are in this folder,
    /// but no layout that lists them (its id, name and output) is in the repository, so the set is
    /// empty.
    /// </summary>
    [ExcludeFromScan]
    public class CodeInstalledSummaryLayoutThemesProvider : ICodeInstalledSummaryLayoutThemesProvider
    {
        private SummaryLayoutItem[] _layouts;

        public void Initialize()
        {
            if (_layouts == null) _layouts = new SummaryLayoutItem[0];
        }

        public SummaryLayoutItem[] GetLayouts()
        {
            Initialize();
            return _layouts;
        }
    }
}
