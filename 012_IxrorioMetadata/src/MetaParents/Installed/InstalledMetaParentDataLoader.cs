using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaParents.Installed
{
    /// <summary>
    /// Provides the installed MetaParentsItem data. The generated table of installed parents is
    /// not in the repository, so the installed set is empty.
    /// </summary>
    [ExcludeFromScan]
    public class InstalledMetaParentDataLoader : IInstalledMetaParentDataLoader
    {
        private readonly object syncRoot = new object();
        private Dictionary<string, MetaParentsItem> lookup;
        private MetaParentsItem[] items;

        public void Initialize()
        {
            if (this.items != null) return;
            lock (this.syncRoot)
            {
                if (this.items != null) return;
                var installed = new MetaParentsItem[0];
                this.lookup = installed.ToDictionary(x => x.Name);
                this.items = installed;
            }
        }

        public MetaParentsItem[] GetParents()
        {
            this.Initialize();
            return this.items;
        }

        public MetaParentsItem GetParentItem(string parent)
        {
            this.Initialize();
            return this.lookup[parent];
        }

        public bool HasParentItem(string parent)
        {
            this.Initialize();
            return this.lookup.ContainsKey(parent);
        }

        public bool TryGetParentItem(string parent, out MetaParentsItem mpi)
        {
            this.Initialize();
            return this.lookup.TryGetValue(parent, out mpi);
        }
    }
}
