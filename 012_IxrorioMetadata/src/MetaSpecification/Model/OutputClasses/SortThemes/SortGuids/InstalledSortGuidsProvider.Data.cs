using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes.SortGuids
{
    public partial class InstalledSortGuidsProvider
    {
        private readonly object syncRoot = new object();

        /// <summary>
        /// The generated table of installed sort scenarios is not in the repository, so no
        /// installed entry is added.
        /// </summary>
        private void InitializeInstalled(List<SortWithGuid> sortWithGuids)
        {
        }
    }
}
