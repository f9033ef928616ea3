namespace Ixrorio.Metadata.MetaFacilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Meldemex.Core.Container.Scanning;
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Reflection;
    using Contracts.Metadata.MetaModules;
    using Contracts.Query.PropertySources.Results;
    using Ixrorio.Core;
    using Ixrorio.Core.Primitives;
    using Additions;
    using Installed;
    using MetaProperties;

    /// <summary>
    /// The facility types: the installed ones (base and sub types) and the customer's additions,
    /// each addition read as a MetaFacilitiesItem of its module. Built on first use and then
    /// cached, as the module provider is.
    /// </summary>
    [ExcludeFromScan]
    public class MetaFacilityProvider : IMetaFacilityProvider
    {
        private readonly IInstalledMetaFacilityProvider _installedMetaFacilityProvider;
        private readonly IAdditionsMetaFacilityProvider _additionsMetaFacilityProvider;
        private readonly IMetaFacilitiesItemTypeInfoProvider _typeInfoProvider;
        private readonly Lazy<InitData> _initData;

        public MetaFacilityProvider(IInstalledMetaFacilityProvider installedMetaFacilityProvider,
            IAdditionsMetaFacilityProvider additionsMetaFacilityProvider,
            IMetaFacilitiesItemTypeInfoProvider typeInfoProvider)
        {
            _installedMetaFacilityProvider = installedMetaFacilityProvider;
            _additionsMetaFacilityProvider = additionsMetaFacilityProvider;
            _typeInfoProvider = typeInfoProvider;
            _initData = new Lazy<InitData>(Initialize);
        }

        private InitData Initialize()
        {
            var items = new Dictionary<FacilityCode, MetaFacilitiesItem>();
            var installed = _installedMetaFacilityProvider.GetFacilityTypes().Concat(_installedMetaFacilityProvider.GetSubFacilityTypes()).ToArray();
            // Installed types go in first; an addition reusing an installed code makes Add throw.
            installed.ForEach(x => items.Add(new FacilityCode(x.Code), x));
            var additions = _additionsMetaFacilityProvider.GetFacilityTypesData().ToArray();
            additions.ForEach(x => items.Add(new FacilityCode(x.FacilityCode), new MetaFacilitiesItem
            {
                Code = x.FacilityCode,
                Name = x.Name,
                LongName = x.LongName,
                ShortName = x.ShortName,
                Parent = x.Module,
                Order = x.Order,
                IsRangeData = x.IsRangeData,
                IsRoutable = x.IsRoutable,
                IsSchedulable = x.IsSchedulable,
                IsSendableToFieldComputer = x.IsSendableToFieldComputer,
                Mode = FacilityTypeMode.facility
            }));
            return new InitData(items,
                installed.Select(x => new FacilityCode(x.Code)).ToArray(),
                additions.Select(x => new FacilityCode(x.FacilityCode)).ToSet());
        }

        /// <summary>
        /// Every facility type that is not virtual; an unset IsVirtual counts as not virtual.
        /// </summary>
        public IEnumerable<FacilityCode> GetFacilityCodes()
        {
            return _initData.Value.Items.Where(x => !x.Value.IsVirtual.GetValueOrDefault()).Select(x => x.Key).ToArray();
        }

        public FacilityCode[] GetFacilityCodes(ModuleCode moduleCode)
        {
            return GetFacilityCodes().Where(x => _initData.Value.Items[x].Parent == moduleCode.Code).ToArray();
        }

        public FacilityCode[] GetSubFacilityCodes(FacilityCode facilityCode)
        {
            return _initData.Value.Items.Where(x => x.Value.ParentFacilityCode == facilityCode.Token).Select(x => x.Key).ToArray();
        }

        public T GetFacilityAttribute<T>(FacilityCode facilityCode, Expression<Func<MetaFacilitiesItem, T>> attributeSelector)
        {
            return (T)GetFacilityAttribute(facilityCode, attributeSelector.GetPropertyName());
        }

        public T GetFacilityAttribute<T>(FacilityCode facilityCode, string attributeName)
        {
            return (T)GetFacilityAttribute(facilityCode, attributeName);
        }

        /// <summary>
        /// An unknown code raises IxrorioException; attribute names are resolved by the type info
        /// provider.
        /// </summary>
        public object GetFacilityAttribute(FacilityCode facilityCode, string attributeName)
        {
            MetaFacilitiesItem item;
            if (!_initData.Value.Items.TryGetValue(facilityCode, out item))
            {
                throw new IxrorioException("FacilityCode '{0}' not found.", facilityCode);
            }
            return _typeInfoProvider.GetAttributeValue(item, attributeName);
        }

        /// <summary>
        /// Null when the facility type is not a sub type.
        /// </summary>
        public FacilityCode GetParentFacilityCode(FacilityCode subFacilityCode)
        {
            var parent = GetFacilityAttribute(subFacilityCode, x => x.ParentFacilityCode);
            return parent == null ? null : new FacilityCode(parent);
        }

        /// <summary>
        /// The facility type the parent (table) belongs to, from its FacilityType attribute; null
        /// when it has none.
        /// </summary>
        public FacilityCode GetFacilityCodeFromParent(MetaParentKey parentKey, IMetaPropertyProvider metaPropertyProvider)
        {
            var facilityType = (string)metaPropertyProvider.GetParentAttributeValue(parentKey, "FacilityType");
            return string.IsNullOrEmpty(facilityType) ? null : new FacilityCode(facilityType);
        }

        public FacilityCode GetFacilityCodeFromParent(MetaParentKey parentKey, IMetaPropertyProviderModel metaPropertyProviderModel)
        {
            var facilityType = metaPropertyProviderModel.GetParent(parentKey).FacilityType;
            return string.IsNullOrEmpty(facilityType) ? null : new FacilityCode(facilityType);
        }

        public IEnumerable<FacilityCode> GetAllFacilityCodes()
        {
            return _initData.Value.Items.Keys.ToArray();
        }

        public IEnumerable<FacilityCode> GetInstalledFacilityCodes()
        {
            return _initData.Value.Installed;
        }

        public bool IsFacilityAddition(FacilityCode facilityCode)
        {
            return _initData.Value.Additions.Contains(facilityCode);
        }

        public IEnumerable<FacilityCodeAndName> GetFacilityCodeAndNameList()
        {
            return _initData.Value.Items.Select(x => new FacilityCodeAndName(x.Key.Token, x.Value.Name)).ToArray();
        }

        /// <summary>
        /// The base facility types (no parent facility code) that are not virtual.
        /// </summary>
        public IEnumerable<FacilityCodeAndName> GetActiveBaseFacilityCodeAndNameList()
        {
            return _initData.Value.Items
                .Where(x => x.Value.ParentFacilityCode == null && !x.Value.IsVirtual.GetValueOrDefault())
                .Select(x => new FacilityCodeAndName(x.Key.Token, x.Value.Name)).ToArray();
        }

        public bool IsSubFacility(FacilityCode facilityCode)
        {
            return facilityCode.IsSubFacility(this);
        }

        public bool IsFacilityTypeContinuousFromParent(MetaParentKey parentKey, IMetaPropertyProviderModel metaPropertyProvider)
        {
            return GetFacilityCodeFromParent(parentKey, metaPropertyProvider).IsFacilityContinuous(this);
        }

        public IEnumerable<FacilityTypeData> GetFacilityTypesData()
        {
            return _installedMetaFacilityProvider.GetFacilityTypesData().Concat(_additionsMetaFacilityProvider.GetFacilityTypesData()).ToArray();
        }

        private class InitData
        {
            public InitData(Dictionary<FacilityCode, MetaFacilitiesItem> items, FacilityCode[] installed, ISet<FacilityCode> additions)
            {
                Items = items;
                Installed = installed;
                Additions = additions;
            }

            public Dictionary<FacilityCode, MetaFacilitiesItem> Items { get; private set; }
            public FacilityCode[] Installed { get; private set; }
            public ISet<FacilityCode> Additions { get; private set; }
        }
    }
}
