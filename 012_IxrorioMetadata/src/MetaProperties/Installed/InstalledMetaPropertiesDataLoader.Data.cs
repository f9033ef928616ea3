using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.Installed
{
    public partial class InstalledMetaPropertiesDataLoader
    {
        /// <summary>
        /// Builds the lookup once, under the lock. The generated table of installed properties (the
        /// product's field catalogue) is not in the repository, so the installed set is empty.
        /// </summary>
        private void InitializeInner()
        {
            if (items != null) return;
            lock (syncRoot)
            {
                if (items != null) return;
                var installed = new MetaPropertiesItem[0];
                lookup = installed.ToDictionary(x => x.Parent + "." + x.Name);
                items = installed;
            }
        }
    }
}
