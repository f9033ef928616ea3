namespace Ixrorio.Metadata.MetaModules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Meldemex.Core;
    using Meldemex.Core.Container.Scanning;
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Reflection;
    using Contracts.Metadata.MetaModules;
    using Installed;
    using Ixrorio.Core;
    using Ixrorio.Contracts.Query.PropertySources.Results;

    /// <summary>
    /// Provides MetaModules and related information.
    /// </summary>
    [ExcludeFromScan]
    public class MetaModuleProvider : IMetaModuleProvider
    {
        private readonly IInstalledMetaModuleProvider _installedMetaModuleProvider;
        private readonly Additions.IAdditionsMetaModuleProvider _additionsMetaModuleProvider;
        private readonly IMetaModulesItemTypeInfoProvider typeInfoProvider;
        
        private readonly Lazy<InitData> _initData;

        /// <summary>
        /// Initializes a new instance of MetaModuleProvider.
        /// </summary>
        /// <param name="installedMetaModuleProvider">Installed metadata provider.</param>
        /// <param name="additionsMetaModuleProvider">Metadata additions provider.</param>
        /// <param name="typeInfoProvider">The type info for MetaModulesItem.</param>
        public MetaModuleProvider(
            IInstalledMetaModuleProvider installedMetaModuleProvider,
            Additions.IAdditionsMetaModuleProvider additionsMetaModuleProvider,
            IMetaModulesItemTypeInfoProvider typeInfoProvider)
        {
            _installedMetaModuleProvider = installedMetaModuleProvider;
            _additionsMetaModuleProvider = additionsMetaModuleProvider;
            this.typeInfoProvider = typeInfoProvider;

            // Building is deferred to first use and then cached, so additions saved to the
            // database after that are not seen by this instance.
            _initData = new Lazy<InitData>(() =>
            {
                return Initialize(installedMetaModuleProvider, _additionsMetaModuleProvider);
            });
        }

        private static InitData Initialize(
            IInstalledMetaModuleProvider installedMetaModuleProvider,
            Additions.IAdditionsMetaModuleProvider additionsMetaModuleProvider)
        {
            var codeToModulesItem = new Dictionary<ModuleCode, MetaModulesItem>();
            // The additions are materialised once so the same array feeds both the dictionary and
            // InitData.Additions.
            var additions = additionsMetaModuleProvider.GetModulesData().ToArray();

            // Installed modules go in first. Dictionary.Add throws on a duplicate code, so an
            // addition reusing an installed code makes initialisation fail, and the Lazy rethrows
            // that on every later access.
            AddInstalledModules(codeToModulesItem, installedMetaModuleProvider);
            AddModuleAdditions(codeToModulesItem, additions);

            return new InitData(codeToModulesItem, additions);
        }

        private static void AddInstalledModules(
            Dictionary<ModuleCode, MetaModulesItem> codeToModuleItem,
            IInstalledMetaModuleProvider installedMetaModuleProvider)
        {
            installedMetaModuleProvider.GetModules().ForEach(moduleItem =>
                {
                    codeToModuleItem.Add(new ModuleCode(moduleItem.Code), moduleItem);
                });
        }

        private static void AddModuleAdditions(
            Dictionary<ModuleCode, MetaModulesItem> codeToModuleItem,
            IEnumerable<ModuleData> addition)
        {
            // Additions get Order values "0", "1", "2" in sequence. These are strings, so string
            // ordering puts "10" before "2", and "0" matches the installed SYS order.
            int orderCounter = 0;
            addition.ForEach(moduleAddition =>
            {
                var moduleCode = new ModuleCode(moduleAddition.ModuleCode);
                var metaModule = new MetaModulesItem()
                {
                    Code = moduleAddition.ModuleCode,
                    Name = moduleAddition.Name,
                    Color = moduleAddition.Color,
                    Order = orderCounter.ToString(),
                    IsUserDefined = true,
                    IsVirtual = false
                };

                // The counter is incremented for every addition, so order follows the sequence
                // GetModulesData returned.
                orderCounter++;
            codeToModuleItem.Add(moduleCode, metaModule);
            });
        }

        /// <summary>
        /// Gets the ModuleCodes of all installed modules without 3rd party api additions.
        /// </summary>
        /// <returns>Module codes without 3rd party additions.</returns>
        public IEnumerable<ModuleCode> GetAllInstalledModuleCodes()
        {
            // This gives every module code except those supplied as additions, virtual modules
            // included.
            ModuleCode[] additions = _initData.Value.Additions
                .Select(x => new ModuleCode(x.ModuleCode)).ToArray();
            // ModuleCode is compared with Contains, so equality of ModuleCode decides what is
            // excluded.
            return this.GetAllModuleCodes().Where(x =>
                    !additions.Contains(x)).ToArray();
        }

        /// <summary>
        /// Gets the ModuleCodes of all installed modules without 3rd party api additions or virtual modules.
        /// </summary>
        public IEnumerable<ModuleCode> GetInstalledModuleCodes()
        {
            // This is the same as GetAllInstalledModuleCodes but built on GetModuleCodes, so
            // virtual modules are also dropped.
            ModuleCode[] additions = _initData.Value.Additions
                .Select(x => new ModuleCode(x.ModuleCode)).ToArray();
            return this.GetModuleCodes().Where(x =>
                !additions.Contains(x)).ToArray();
        }

        /// <summary>
        /// Gets the module codes.
        /// </summary>
        /// <returns>Module codes.</returns>
        public IEnumerable<ModuleCode> GetModuleCodes()
        {
            // A null IsVirtual counts as non-virtual.
            return _initData.Value.CodeToModulesItem.Where(x => !x.Value.IsVirtual.GetValueOrDefault(false)).Select(x => x.Key).ToArray();
        }

        /// <summary>
        /// Gets module data.
        /// </summary>
        /// <returns>Data for a range of modules (ModuleCode, colors etc.), including 3rd party ModuleData.</returns>
        public IEnumerable<ModuleData> GetModulesData()
        {
            // This is not cached and queries both providers on every call. Union drops items only
            // where ModuleData equality treats them as equal.
            return _additionsMetaModuleProvider.GetModulesData().Union(_installedMetaModuleProvider.GetModulesData());
        }

        /// <summary>
        /// Gets all module codes.
        /// </summary>
        /// <returns>All module codes.</returns>
        public IEnumerable<ModuleCode> GetAllModuleCodes()
        {
            return _initData.Value.CodeToModulesItem.Keys;
        }

        /// <summary>
        /// Returns whether a ModuleData is user defined.
        /// </summary>
        /// <param name="moduleCode">The moduleCode to get user defindness.</param>
        /// <returns>Is user defined.</returns>
        public bool IsUserDefined(ModuleCode moduleCode)
        {
            // This checks only the filtered installed list, so an installed module outside that
            // list counts as user defined here.
            return !this._installedMetaModuleProvider.GetModules().Any(x => x.Code == moduleCode.Code);
        }

        /// <summary>
        /// Returns the requested attribute from a ModuleData.
        /// </summary>
        /// <typeparam name="T">Attribute type.</typeparam>
        /// <param name="moduleCode">ModuleCode whose <see cref="MetaModulesItem"/> to look up.</param>
        /// <param name="attributeExpression">Attribute <see cref="MetaModulesItem"/> expression.</param>
        /// <returns>Attribute value.</returns>
        public T GetModuleAttribute<T>(
            ModuleCode moduleCode,
            Expression<Func<MetaModulesItem, T>> attributeExpression)
        {
            string attributeName = attributeExpression.GetPropertyName();
            // The cast throws InvalidCastException if T does not match the stored type; for
            // example, Order is a string, not an int.
            return (T)this.GetModuleAttribute(moduleCode, attributeName);
        }

        /// <summary>
        /// Returns the requested attribute from a ModuleData.
        /// </summary>
        /// <typeparam name="T">Attribute type.</typeparam>
        /// <param name="moduleCode">ModuleCode whose <see cref="MetaModulesItem"/> to look up.</param>
        /// <param name="attributeName">Attribute <see cref="MetaModulesItem"/> name.</param>
        /// <returns>Attribute value.</returns>
        public T GetModuleAttribute<T>(ModuleCode moduleCode, string attributeName)
        {
            return (T)this.GetModuleAttribute(moduleCode, attributeName);
        }

        /// <summary>
        /// Gets a module attribute.
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <param name="attributeName">The attribute name.</param>
        /// <returns>The attribute value.</returns>
        public object GetModuleAttribute(ModuleCode moduleCode, string attributeName)
        {
            // An unknown code raises IxrorioException rather than the dictionary's
            // KeyNotFoundException.
            if (!this._initData.Value.CodeToModulesItem.ContainsKey(moduleCode))
            {
                throw new IxrorioException("ModuleCode '{0}' not found.", moduleCode);
            }

            MetaModulesItem moduleItem = this._initData.Value.CodeToModulesItem[moduleCode];
            // Attribute names are resolved by the type info provider, which throws for unknown
            // names.
            return this.typeInfoProvider.GetAttributeValue(moduleItem, attributeName);
        }

        /// <summary>
        /// This holds the two results built together so that one Lazy covers both.
        /// </summary>
        private class InitData
        {
            public InitData(
                Dictionary<ModuleCode, MetaModulesItem> codeToModulesItem,
                ModuleData[] additions)
            {
                this.CodeToModulesItem = codeToModulesItem;
                this.Additions = additions;
            }

            public Dictionary<ModuleCode, MetaModulesItem> CodeToModulesItem
            {
                get;
                private set;
            }

            public ModuleData[] Additions
            {
                get;
                private set;
            }
        }
    }
}
