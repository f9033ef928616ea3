using System.Linq;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    public partial class InstalledMetaLayoutThemesItemsDataLoader
    {
        /// <summary>
        /// The generated table of installed layout themes is not in the repository, so the
        /// installed set is empty.
        /// </summary>
        private void InitializeInner()
        {
            var installed = new MetaLayoutThemesItem[0];
            lookup = installed.ToDictionary(x => x.Id);
            items = installed;
        }
    }
}
