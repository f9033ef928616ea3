/*
 * Facility metadata lookup: lists facility codes in several scopes, reads facility attributes, and
 * moves between parent facilities and sub-facilities. Attributes can be read through a typed
 * selector expression over MetaFacilitiesItem, a typed name lookup, or an untyped name lookup. A
 * facility code can also be derived from a MetaParentKey, using either a meta property provider or
 * its model.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Query.PropertySources.Results;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaFacilities.Installed;

namespace Ixrorio.Metadata.MetaFacilities
{
    public interface IMetaFacilityProvider
    {
        IEnumerable<FacilityCode> GetFacilityCodes();
        FacilityCode[] GetFacilityCodes(ModuleCode moduleCode);
        FacilityCode[] GetSubFacilityCodes(FacilityCode facilityCode);
        T GetFacilityAttribute<T>(FacilityCode facilityCode, Expression<Func<MetaFacilitiesItem, T>> attributeSelector);
        T GetFacilityAttribute<T>(FacilityCode facilityCode, string attributeName);
        object GetFacilityAttribute(FacilityCode facilityCode, string attributeName);
        FacilityCode GetParentFacilityCode(FacilityCode subFacilityCode);
        /// <summary>
        /// The two overloads take the same parent key and differ only in the provider form they
        /// accept.
        /// </summary>
        FacilityCode GetFacilityCodeFromParent(MetaParentKey parentKey, MetaProperties.IMetaPropertyProvider metaPropertyProvider);
        FacilityCode GetFacilityCodeFromParent(MetaParentKey parentKey, IMetaPropertyProviderModel metaPropertyProviderModel);
        IEnumerable<FacilityCode> GetAllFacilityCodes();
        IEnumerable<FacilityCode> GetInstalledFacilityCodes();
        bool IsFacilityAddition(FacilityCode facilityCode);
        IEnumerable<FacilityCodeAndName> GetFacilityCodeAndNameList();
        IEnumerable<FacilityCodeAndName> GetActiveBaseFacilityCodeAndNameList();
        bool IsSubFacility(FacilityCode facilityCode);
        /// <summary>
        /// Like the second GetFacilityCodeFromParent overload, this resolves through the provider
        /// model.
        /// </summary>
        bool IsFacilityTypeContinuousFromParent(MetaParentKey parentKey, IMetaPropertyProviderModel metaPropertyProvider);
        IEnumerable<FacilityTypeData> GetFacilityTypesData();
    }
}
