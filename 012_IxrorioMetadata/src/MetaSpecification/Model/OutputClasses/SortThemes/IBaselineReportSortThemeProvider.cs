/*
 * Builds single sort theme overrides for report outputs, keyed by a facility-specific output.
 * Unlike the data entry counterpart, the parameterized methods take the additional fields as an
 * array, need an explicit based-on mode with no default, and also take the output class type.
 * Several sorts come in a plain form and a "WithFacilityHeader" form with matching parameter
 * lists.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes
{
    public interface IBaselineReportSortThemeProvider
    {
        /// <summary>
        /// additionalFields is an array here, and every caller must supply both allowsMultipleLinks
        /// and basedOnMode.
        /// </summary>
        SortThemeOverride GetAddressSortByROW(IFacilitySpecificOutput fso,
            MetaPropertyKey[] additionalFields,
            MetaPropertyKey prefixKey,
            bool allowsMultipleLinks,
            BasedOnMode basedOnMode,
            OutputClassType outputClassType
            );

        /// <summary>
        /// Its parameter list matches GetAddressSortByROW, so switching between the two variants
        /// needs no change to the arguments.
        /// </summary>
        SortThemeOverride GetAddressSortByROWWithFacilityHeader(IFacilitySpecificOutput fso,
            MetaPropertyKey[] additionalFields,
            MetaPropertyKey prefixKey,
            bool allowsMultipleLinks,
            BasedOnMode basedOnMode,
            OutputClassType outputClassType
        );

        SortThemeOverride GetFacilityIdSortByROW(IFacilitySpecificOutput fso,
            MetaPropertyKey[] additionalFields,
            MetaPropertyKey prefixKey,
            bool allowsMultipleLinks,
            BasedOnMode basedOnMode,
            OutputClassType outputClassType
            );

        SortThemeOverride GetFacilityIdSortByROWWithFacilityHeader(IFacilitySpecificOutput fso,
          MetaPropertyKey[] additionalFields,
          MetaPropertyKey prefixKey,
          bool allowsMultipleLinks,
          BasedOnMode basedOnMode,
          OutputClassType outputClassType
         );

        SortThemeOverride GetIXRORIOScheduleReportSort(IFacilitySpecificOutput fso);

        /// <summary>
        /// The ROW code and milepost variants take no multiple-links flag, unlike the address,
        /// facility id and route order sorts.
        /// </summary>
        SortThemeOverride GetROWCodeAndMilepostSortByROW(IFacilitySpecificOutput fso,
            MetaPropertyKey[] additionalFields,
            MetaPropertyKey prefixKey,
            BasedOnMode basedOnMode,
            OutputClassType outputClassType
            );

        SortThemeOverride GetROWCodeAndMilepostSortByROWWithFacilityHeader(IFacilitySpecificOutput fso,
            MetaPropertyKey[] additionalFields,
            MetaPropertyKey prefixKey,
            BasedOnMode basedOnMode,
            OutputClassType outputClassType
        );

        SortThemeOverride GetRouteOrderSortByRoute(IFacilitySpecificOutput fso,
            MetaPropertyKey[] additionalFields,
            MetaPropertyKey prefixKey,
            bool allowsMultipleLinks,
            BasedOnMode basedOnMode,
            OutputClassType outputClassType);
        SortThemeOverride GetROWInfoSort(IFacilitySpecificOutput fso);

        SortThemeOverride GetROWMaintSort(IFacilitySpecificOutput fso);

        SortThemeOverride GetContinuousSurveyFolderSort(IFacilitySpecificOutput fso);

        SortThemeOverride GetContinuousMilepostSort(IFacilitySpecificOutput fso);

        /// <summary>
        /// The third parameter is named anyAllowMultilink here but sits where allowsMultipleLinks
        /// sits in GetRouteOrderSortByRoute.
        /// </summary>
        SortThemeOverride GetRouteOrderSortByRouteWithFacilityHeader(IFacilitySpecificOutput fso, MetaPropertyKey[] additionalFields,
            MetaPropertyKey prefixKey, bool anyAllowMultilink, BasedOnMode basedOnMode, OutputClassType outputClassType);

        /// <summary>
        /// Takes the based-on mode and one property key, with no additional-field array and no
        /// output class type.
        /// </summary>
        SortThemeOverride GetSubfacSort(IFacilitySpecificOutput fso, BasedOnMode bom, MetaPropertyKey mpk);
    }
}
