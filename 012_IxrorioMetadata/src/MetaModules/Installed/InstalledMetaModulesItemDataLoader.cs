/*
 * Keeps a fixed table of module metadata written in code and builds it once, lazily. The full set
 * and a filtered subset are exposed as cached arrays. The first call to any of the three public
 * methods triggers the build. Later calls return the same array instances, so all callers share
 * them. The build takes a lock and checks again inside it, so concurrent first calls construct the
 * table only once.
 */
namespace Ixrorio.Metadata.MetaModules.Installed
{
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core.Container.Scanning;

    /// <summary>
    /// Provides MetaModulesItem data.
    /// </summary>
    [ExcludeFromScan]
    public class InstalledMetaModulesItemDataLoader : IInstalledMetaModulesItemDataLoader
    {
        /// <summary>
        /// Lock object that guards the one-time build in InitializeInner.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Keyed by module code. The collection initializer calls Add, so a repeated code throws an
        /// exception when the table is built.
        /// </summary>
        private Dictionary<string, MetaModulesItem> lookup;
        private MetaModulesItem[] items;
        private MetaModulesItem[] filtered;

        public void Initialize()
        {
            // A non-null items array means the build has already run, so the method skips it.
            if (this.items != null)
            {
                return;
            }

            this.InitializeInner();
        }

        public MetaModulesItem[] GetMetaModulesItems()
        {
            if (this.filtered != null)
            {
                return this.filtered;
            }

            this.InitializeInner();
            return this.filtered;
        }

        public MetaModulesItem[] GetAllMetaModulesItems()
        {
            if (this.items != null)
            {
                return this.items;
            }

            this.InitializeInner();
            return this.items;
        }

        private void InitializeInner()
        {
            // This check runs outside the lock, so the usual path, where the table is already
            // built, never takes the lock.
            if (this.items != null)
            {
                return;
            }

            lock (this.syncRoot)
            {
                // Checks again inside the lock, because another thread may have finished the build
                // while this one waited.
                if (this.items != null)
                {
                    return;
                }

                #region Data

                this.lookup = new Dictionary<string, MetaModulesItem>
{{"CPDM", new MetaModulesItem() { Code = "CPDM", Name = "Cathodic Protection Data Manager", Version7Color = "13689056", Order = "1" , Bridge = "14" , Color = "#FFE0E0D0", IsUserDefined = false}},{"ISM", new MetaModulesItem() { Code = "ISM", Name = "Indirect Survey Manager", Version7Color = "14737616", Order = "2" , Bridge = "15" , Color = "#FFD0E0E0", IsUserDefined = false}},{"VM", new MetaModulesItem() { Code = "VM", Name = "Valve Manager", Version7Color = "12636352", Order = "3" , Bridge = "19" , Color = "#FFC0D0C0", IsUserDefined = false}},{"ACM", new MetaModulesItem() { Code = "ACM", Name = "Atmospheric Corrosion Manager", Version7Color = "12640480", Order = "4" , Bridge = "16" , Color = "#FFE0E0C0", IsUserDefined = false}},{"ILIM", new MetaModulesItem() { Code = "ILIM", Name = "In-Line Inspection Manager", Version7Color = "13684960", Order = "5" , Bridge = "18" , Color = "#FFE0D0D0", IsUserDefined = false}},{"ICM", new MetaModulesItem() { Code = "ICM", Name = "Internal Corrosion Manager", Version7Color = "13680848", Order = "6" , Bridge = "17" , Color = "#FFD0C0D0", IsUserDefined = false}},{"PCM", new MetaModulesItem() { Code = "PCM", Name = "Pressure Control Manager", Version7Color = "14737616", Order = "7" , Bridge = "20" , Color = "#FFD0E0E0", IsUserDefined = false}},{"PLSM", new MetaModulesItem() { Code = "PLSM", Name = "Patrol and Leak Survey Manager", Version7Color = "14729408", Order = "8" , Bridge = "21" , Color = "#FFC0C0E0", IsUserDefined = false}},{"LSM", new MetaModulesItem() { Code = "LSM", Name = "Leak Survey Manager", Version7Color = "14733520", Order = "9" , Bridge = "22" , Color = "#FFD0D0E0", IsUserDefined = false}},{"PIM", new MetaModulesItem() { Code = "PIM", Name = "Pipeline Inspection Manager", Version7Color = "13684944", Order = "10" , Bridge = "23" , Color = "#FFD0D0D0", IsUserDefined = false}},{"SYS", new MetaModulesItem() { Code = "SYS", Name = "System", Order = "0" , IsVirtual = true}}};

                this.items = this.lookup.Values.ToArray();
                // Keeps seven of the eleven codes, including the virtual SYS entry; the other four
                // appear only in items. Both arrays follow the dictionary's enumeration order, not
                // the Order values.
                this.filtered = this.items.Where(x => x.Code == "CPDM" || x.Code == "VM" || x.Code == "ACM" || x.Code == "ICM" || x.Code == "LSM" || x.Code == "SYS" || x.Code == "ISM").ToArray();

                #endregion
            }
        }
    }
}
