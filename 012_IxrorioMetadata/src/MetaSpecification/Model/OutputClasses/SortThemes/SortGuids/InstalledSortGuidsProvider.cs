/*
 * Builds the array of installed sort entries once, on first request, and returns that same array
 * to every later caller.
 */
using System.Collections.Generic;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes.SortGuids;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes.SortGuids {
    [ExcludeFromScan]
    public partial class InstalledSortGuidsProvider : IInstalledSortGuidsProvider {
        SortWithGuid[] list;
        public SortWithGuid[] GetAllSortWithGuids() {
            Initialize();
            return list;
        }
        
        public void Initialize() {
            if (list != null) return;
            lock (syncRoot) {
                // Repeated under the lock so a thread that waited here does not rebuild the array.
                if (list != null) return;
                List<SortWithGuid> linst = new List<SortWithGuid>(2000);
                InitializeInstalled(linst);
                // Assigned only after filling completes, so readers never see a partial list.
                list = linst.ToArray();
            }
        }
    }
}
