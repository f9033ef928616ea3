using System.Linq;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.DataEntryPromptTheme
{
    public partial class InstalledMetaPromptThemesItemsDataLoader
    {
        /// <summary>
        /// The generated table of installed prompt themes is not in the repository, so the
        /// installed set is empty.
        /// </summary>
        private void InitializeInner()
        {
            var installed = new MetaPromptThemesItem[0];
            lookup = installed.ToDictionary(x => x.Id);
            items = installed;
        }
    }
}
