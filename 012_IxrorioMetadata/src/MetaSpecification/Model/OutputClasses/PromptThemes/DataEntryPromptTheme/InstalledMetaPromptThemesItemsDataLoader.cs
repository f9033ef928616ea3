/*
 * Loads the meta prompt theme items lazily through InitializeInner; Initialize and
 * GetMetaPromptThemesItems both treat a non-null items array as already loaded and skip reloading.
 */
using System.Collections.Generic;
using Meldemex.Core;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.DataEntryPromptTheme
{
    [ExcludeFromScan]
    public partial class InstalledMetaPromptThemesItemsDataLoader : IInstalledMetaPromptThemesItemsDataLoader
    {
        private Dictionary<string, MetaPromptThemesItem> lookup;
        private MetaPromptThemesItem[] items;

        public void Initialize()
        {
            // Once items is set, repeated calls skip InitializeInner entirely.
            if (items != null)
            {
                return;
            }
            InitializeInner();
        }

        public MetaPromptThemesItem[] GetMetaPromptThemesItems()
        {
            if (items != null)
            { 
                return items;
            }
            InitializeInner();
            return items;
        }
    }
}
