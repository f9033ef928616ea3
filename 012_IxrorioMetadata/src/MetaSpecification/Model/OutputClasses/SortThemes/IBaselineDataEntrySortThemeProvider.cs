/*
 * Builds individual sort theme overrides for a facility-specific output, one method per named
 * sort. Some methods need only the output; the "By ROW" and "By Route" methods also take extra
 * sort fields, a prefix key and an optional based-on mode. Each call returns a single
 * SortThemeOverride, so a caller that wants several sorts gathers the results itself.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes
{
    public interface IBaselineDataEntrySortThemeProvider
    {
        /// <summary>
        /// basedOnModeOverride defaults to SourceTable when omitted; the multiple-links flag is
        /// taken here but not by GetROWCodeAndMilepostSortByROW.
        /// </summary>
        SortThemeOverride GetAddressSortByROW(IFacilitySpecificOutput fso,
            IEnumerable<MetaPropertyKey> additionalFields,
            MetaPropertyKey prefixKey,
            bool allowsMultipleLinks,
            BasedOnMode basedOnModeOverride = BasedOnMode.SourceTable);

        SortThemeOverride GetDefineRoutesAddressSort(IFacilitySpecificOutput fso);

        SortThemeOverride GetDefineRoutesFacilityIdSort(IFacilitySpecificOutput fso);

        SortThemeOverride GetDefineRoutesMilepostSort(IFacilitySpecificOutput fso);

        SortThemeOverride GetDefineRoutesROWCodeSort(IFacilitySpecificOutput fso);

        SortThemeOverride GetFacilityIdSortByROW(IFacilitySpecificOutput fso,
            IEnumerable<MetaPropertyKey> additionalFields,
            MetaPropertyKey prefixKey,
            bool allowsMultipleLinks,
            BasedOnMode basedOnModeOverride = BasedOnMode.SourceTable);

        SortThemeOverride GetLocIdenSort(IFacilitySpecificOutput fso);

        SortThemeOverride GetROWCodeAndMilepostSortByROW(IFacilitySpecificOutput fso,
            IEnumerable<MetaPropertyKey> additionalFields,
            MetaPropertyKey prefixKey,
            BasedOnMode basedOnModeOverride = BasedOnMode.SourceTable);

        SortThemeOverride GetROWInfoSort(IFacilitySpecificOutput fso);

        SortThemeOverride GetROWMaintSort(IFacilitySpecificOutput fso);

        /// <summary>
        /// Unlike the ROW-based methods, this one defaults its based-on mode to Route instead of
        /// SourceTable.
        /// </summary>
        SortThemeOverride GetRouteOrderSortByRoute(IFacilitySpecificOutput fso,
            IEnumerable<MetaPropertyKey> additionalFields,
            MetaPropertyKey prefixKey,
            bool allowsMultipleLinks,
            BasedOnMode basedOnModeOverride = BasedOnMode.Route);

        /// <summary>
        /// The based-on mode and a single property key must be passed explicitly; neither has a
        /// default.
        /// </summary>
        SortThemeOverride GetSortBySubTypeName(IFacilitySpecificOutput fso, BasedOnMode bom, MetaPropertyKey mpk);

        SortThemeOverride GetSeriesSort(IFacilitySpecificOutput fso);

	    SortThemeOverride GetInspectionToMaintenanceSort(IFacilitySpecificOutput fso);

	    SortThemeOverride GetMaintenanceToInspectionSort(IFacilitySpecificOutput fso);
    }
}
