/*
 * Builds matrix and report specifications by sending a spec query through the query executor,
 * turning the result into a specification with one of the resolvers, and then adjusting it in
 * place. For the facility-information and create-new-button template contexts, one extra facility
 * code is added, derived from the mini-grid parent key. Change-log reports get fixed date sorts.
 * Survey and facility-theme selections are copied in from the caller's matrix grid cache. The
 * route, field-computer and report paths then resolve filter data against that same cache. Copy
 * builds a new specification in which the nested filter, sort, based-on, mini-grid, prompt and
 * output-option objects are rebuilt or cloned rather than shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Meldemex.Core.Queries;
using Ixrorio.Contracts.DataOutput.Queries;
using Ixrorio.Contracts.Domain.ContinuousSurveys;
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Query.DefineRoutes.Queries;
using Ixrorio.Contracts.Query.DefineRoutes.Results;
using Ixrorio.Contracts.Query.FieldComputer.Queries;
using Ixrorio.Contracts.Query.FieldComputer.Results;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Query.Reports.Queries;
using Ixrorio.Contracts.Query.Reports.Results;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Queries;
using Ixrorio.Contracts.Specification.OutputSpecification.Results;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.Mappings;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Security;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaProperties;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration
{
    public class MatrixSpecificationProvider : IMatrixSpecificationProvider
    {
        private readonly IQueryExecutor _queryExecutor;
        /// <summary>
        /// Its Id is sent as the user id in every spec query here except the email-report path,
        /// which sends the email report id in that slot instead.
        /// </summary>
        private readonly UserProfileModel _userProfileModel;
        private readonly IFilterDataResolver _filterDataResolver;
        private readonly IMatrixReportSpecificationResolver _matrixReportSpecificationResolver;
        private readonly IMatrixSpecificationResolver _matrixSpecificationResolver;
        private readonly IMatrixSpecificationFamilyResolver _matrixSpecificationFamilyResolver;
        /// <summary>
        /// Used together with the meta property provider to turn a mini-grid parent key into one
        /// facility code, which is appended to a specification's facility codes.
        /// </summary>
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private readonly IMetaPropertyProvider _metaPropertyProvider;

        public MatrixSpecificationProvider
        (
            IQueryExecutor queryExecutor,
            UserProfileModel userProfileModel,
            IFilterDataResolver filterDataResolver,
            IMatrixReportSpecificationResolver matrixReportSpecificationResolver,
            IMatrixSpecificationResolver matrixSpecificationResolver,
            IMatrixSpecificationFamilyResolver matrixSpecificationFamilyResolver,
            IMetaFacilityProvider metaFacilityProvider,
            IMetaPropertyProvider metaPropertyProvider
        )
        {
            _queryExecutor = queryExecutor;
            _userProfileModel = userProfileModel;
            _filterDataResolver = filterDataResolver;
            _matrixReportSpecificationResolver = matrixReportSpecificationResolver;
            _matrixSpecificationResolver = matrixSpecificationResolver;
            _matrixSpecificationFamilyResolver = matrixSpecificationFamilyResolver;
            _metaFacilityProvider = metaFacilityProvider;
            _metaPropertyProvider = metaPropertyProvider;
        }

        /// <summary>
        /// Field-computer and route classes ignore activeFso and medium and are loaded per module.
        /// Every other class is loaded as a family through the active fso's instance id, and only
        /// the family's Parent is returned. A Report medium is rejected first, because reports are
        /// built as a MatrixReportSpecification by GetSpecificationForReports.
        /// </summary>
        public MatrixSpecification GetSpecificationFor(ActiveFso activeFso, ModuleCode moduleCode,
            OutputClassType outputClass, OutputMedium medium,
            IMatrixGridCache matrixGridCache)
        {
            switch (outputClass)
            {
                case OutputClassType.FieldComputerSurvey:
                    return GetSpecificationForFieldComputer(moduleCode, matrixGridCache);
                case OutputClassType.DefineRoutes:
                    return GetSpecificationForRoutes(moduleCode, matrixGridCache);
                default:
                    if (medium == OutputMedium.Report)
                    {
                        throw new IxrorioException(
                            "GetSpecificationForReports is the correct API for Reports");
                    }

                    // The family's children are resolved and adjusted by the other overload, but
                    // this caller keeps only the parent.
                    return GetSpecificationFor(activeFso.FacilitySpecificOutputInstanceId, outputClass, matrixGridCache)
                        .Parent;
            }
        }


        /// <summary>
        /// Sends the fso instance id and the current user id, then resolves the result into a
        /// parent specification with children. Each child in one of the two facility template
        /// contexts gets one more facility code. The cache values are written onto the parent only.
        /// </summary>
        public MatrixSpecificationFamily GetSpecificationFor(Guid fsoInstanceId, OutputClassType outputClass,
            IMatrixGridCache matrixGridCache)
        {
            var dynaContentSpecFamilyResult = _queryExecutor.Execute<GetDynaContentSpecQuery, DynaContentSpecFamilyResult
            >
            (
                x =>
                {
                    x.FsoInstanceId = fsoInstanceId;
                    x.UserId = _userProfileModel.Id;
                }
            );

            var matrixSpecificationFamily = _matrixSpecificationFamilyResolver.ResolveCore(dynaContentSpecFamilyResult);

            // Children are changed in place, so the returned family already carries the added
            // codes.
            foreach (var matrixSpecification in matrixSpecificationFamily.Children)
            {
                if (matrixSpecification.PropertyTemplateContext ==
                    PropertyTemplateContext.FacilityInformationFtf
                    || matrixSpecification.PropertyTemplateContext ==
                    PropertyTemplateContext.FacilityThemeCreateNewButton)
                {
                    // The codes are copied to a list and then replaced by a new array, because the
                    // sequence is not grown in place. For example, codes [A, B] with a parent key
                    // that resolves to C become [A, B, C]. Nothing checks for duplicates, so a
                    // code already in the list appears twice.
                    var facilityCodes = matrixSpecification.FacilityCodes.ToList();
                    facilityCodes.Add(
                        _metaFacilityProvider.GetFacilityCodeFromParent(matrixSpecification.MiniGridMetaParentKey,
                            _metaPropertyProvider));
                    matrixSpecification.FacilityCodes = facilityCodes.ToArray();
                }
            }


            // Only the parent receives the selected survey id and the facility-theme values; the
            // children keep what the resolver produced.
            SetMatrixGridCacheValues(matrixSpecificationFamily.Parent, matrixGridCache);
            return matrixSpecificationFamily;
        }

        /// <summary>
        /// Sends the module code and user id, resolves a single specification, applies the cache
        /// values, then resolves filter data against the same cache. The returned object already
        /// holds both changes.
        /// </summary>
        public MatrixSpecification GetSpecificationForRoutes(ModuleCode moduleCode, IMatrixGridCache matrixGridCache)
        {
            var getRouteSpecResult = _queryExecutor.Execute<GetRouteSpecQuery,
                GetRouteSpecResult
            >
            (
                x =>
                {
                    x.ModuleCode = moduleCode;
                    x.UserId = _userProfileModel.Id;
                    x.ModuleCode = moduleCode;
                }
            );

            var matrixSpecification = _matrixSpecificationResolver.ResolveCore(getRouteSpecResult);

            // The cache values are written before filter resolution. Both steps read the same
            // matrixGridCache instance the caller passed in.
            SetMatrixGridCacheValues(matrixSpecification, matrixGridCache);

            var filterData = matrixSpecification.Filter;

            _filterDataResolver.ResolveFilterData(filterData, matrixGridCache);

            return matrixSpecification;
        }

        /// <summary>
        /// Follows the same steps as the routes path, but with the field-computer spec query.
        /// </summary>
        public MatrixSpecification GetSpecificationForFieldComputer(ModuleCode moduleCode,
            IMatrixGridCache matrixGridCache)
        {
            var getFieldComputerSpecResult = _queryExecutor.Execute<GetFieldComputerSpecQuery,
                GetFieldComputerSpecResult
            >
            (
                x =>
                {
                    x.UserId = _userProfileModel.Id;
                    x.ModuleCode = moduleCode;
                }
            );

            var matrixSpecification = _matrixSpecificationResolver.ResolveCore(getFieldComputerSpecResult);

            SetMatrixGridCacheValues(matrixSpecification, matrixGridCache);

            var filterData = matrixSpecification.Filter;

            _filterDataResolver.ResolveFilterData(filterData, matrixGridCache);
            return matrixSpecification;
        }

        /// <summary>
        /// FSO example is the specification is for an AdHoc Theme search and Selected surveys in survey tool
        /// </summary>
        private static void SetMatrixGridCacheValues(MatrixSpecification specification,
            IMatrixGridCache matrixGridCache)
        {
            //pass an FSO for the selected Survey page (My Surveys Tab)
            if (matrixGridCache.TryGet(out SelectedContinuousSurveyData selectedContinuousSurveyData))
            {
                // A cached survey selection applies whatever the medium. The same id is written
                // into both BasedOnSpecification and OutputOptionSpecification, so both must be
                // non-null when such an entry exists. If the cache holds neither entry, the
                // specification is left unchanged.
                var selectedSurveyId = selectedContinuousSurveyData.Id;
                specification.BasedOnSpecification.SelectedSurveyId = selectedSurveyId;
                specification.OutputOptionSpecification.SelectedContinuousSurveyId = selectedSurveyId;
            }

            //pass an FSO for the Select FTF Facility page (When generating Themes for AdHoc and WKMKFacility)
            if (specification.Medium == OutputMedium.Theme || specification.Medium == OutputMedium.ThemeMailMerge)
            {
                // Facility-theme data is applied only for Theme and ThemeMailMerge media. For
                // example, a Report-medium specification leaves IsAddHocFacilityTheme and
                // SelectedFacilityCodes as they were, even when the cache holds
                // FacilityTypeThemeData.
                if (matrixGridCache.TryGet(out FacilityTypeThemeData facilityTypeThemeData))
                {
                    specification.BasedOnSpecification.IsAddHocFacilityTheme = facilityTypeThemeData.IsAdHoc;
                    // The cached sequence is assigned as is, not copied, so later changes to it
                    // are seen through the specification.
                    specification.BasedOnSpecification.SelectedFacilityCodes =
                        facilityTypeThemeData.SelectedFacilityCodes;
                }
            }
        }


        /// <summary>
        /// Call this API in the case of DataOutput tab, details. matrix, Fso Reports and Group Reports
        /// </summary>
        public MatrixReportSpecification GetSpecificationForReports(ActiveFso activeFso,
            IMatrixGridCache matrixGridCache, OutputOptionsMode outputOptionsMode = OutputOptionsMode.Normal)
        {
            // The current user's profile id fills the query's UserProfileId. The email path puts a
            // different id there.
            return MatrixReportSpecification(activeFso, matrixGridCache, _userProfileModel.Id, outputOptionsMode);
        }

        /// <summary>
        /// For an anount of reasons we do not hava a current activeFsoRequired. Therefore active Fso is required when called from matrix and details.
        /// But in the email case this active Fso is not required, and therefore we make GUID.EMPTY
        /// </summary>
        private MatrixReportSpecification MatrixReportSpecification(ActiveFso activeFso,
            IMatrixGridCache matrixGridCache, Guid userProfileId, OutputOptionsMode outputOptionsMode)
        {
            // The query receives the active fso, the id passed in and the output options mode. The
            // resolved report specification's inner MatrixSpecification is then adjusted in place
            // by the steps below.
            var getReportSpecQueryResult = _queryExecutor.Execute<GetReportSpecQuery, GetReportSpecQueryResult>
            (
                x =>
                {
                    x.ActiveFso = activeFso;
                    x.UserProfileId = userProfileId;
                    x.OutputOptionsMode = outputOptionsMode;
                }
            );
            var matrixReportSpecification = _matrixReportSpecificationResolver.ResolveCore(getReportSpecQueryResult);

            //For the next part the fields might not be brought back as the fields do not actually exist in the table.
            var propertyTemplateContext = matrixReportSpecification.MatrixSpecification.PropertyTemplateContext;
            // Follows the same extra-code rule as the family path, but the parent key comes from
            // the report specification itself rather than from its inner MatrixSpecification.
            if (propertyTemplateContext ==
                PropertyTemplateContext.FacilityInformationFtf ||
                propertyTemplateContext ==
                PropertyTemplateContext.FacilityThemeCreateNewButton)
            {
                var facilityCodes = matrixReportSpecification.MatrixSpecification.FacilityCodes.ToList();
                facilityCodes.Add(
                    _metaFacilityProvider.GetFacilityCodeFromParent(
                        matrixReportSpecification.MiniGridMetaParentKey, _metaPropertyProvider));
                matrixReportSpecification.MatrixSpecification.FacilityCodes = facilityCodes.ToArray();
            }

            // Change-log reports get extra sort keys after whatever sort the resolver returned.
            // SortSpecification and its Content must be non-null on this path.
            if (matrixReportSpecification.MatrixSpecification.OutputClassType == OutputClassType.ChangeLog)
            {
                // The existing sort items stay first and the added keys go after them, so they
                // only break ties.
                var sortItems = matrixReportSpecification.MatrixSpecification.SortSpecification.Content.ToList();
                if (matrixReportSpecification.MatrixSpecification.OutputOptionSpecification.OutputType ==
                    OutputClassType.Information)
                {
                    // The three checks compare the same OutputType value, so at most one of these
                    // date keys is added.
                    sortItems.Add(new SortItem()
                    {
                        MetaPropertyKey = FacilityInformation.EffectiveDate,
                        SortOrder = OrderBy.Ascending
                    });
                }

                if (matrixReportSpecification.MatrixSpecification.OutputOptionSpecification.OutputType ==
                    OutputClassType.Inspection)
                {
                    sortItems.Add(new SortItem()
                    {
                        MetaPropertyKey = FacilityInspection.FacilityInspectionDateTime,
                        SortOrder = OrderBy.Ascending
                    });
                }

                if (matrixReportSpecification.MatrixSpecification.OutputOptionSpecification.OutputType ==
                    OutputClassType.Maintenance)
                {
                    sortItems.Add(new SortItem()
                    {
                        MetaPropertyKey = FacilityMaintenance.FacilityMaintenanceRepairFoundDateTime,
                        SortOrder = OrderBy.Ascending
                    });
                }

                // This key is always appended last, making the newest change first within equal
                // earlier keys. For example, existing [X] with output type Maintenance becomes [X,
                // repair-found date ascending, changed time descending]. With an output type not
                // checked above, [X] becomes [X, changed time descending].
                sortItems.Add(new SortItem()
                {
                    MetaPropertyKey = ChangeLog.ChangedDatetimeOffset,
                    SortOrder = OrderBy.Descending
                });
                matrixReportSpecification.MatrixSpecification.SortSpecification.Content = sortItems.ToArray();
            }


            // The cache values and the filter resolution run after the facility-code and sort
            // edits, in the same order as on the route and field-computer paths.
            SetMatrixGridCacheValues(matrixReportSpecification.MatrixSpecification, matrixGridCache);

            var filterData = matrixReportSpecification.MatrixSpecification.Filter;
            _filterDataResolver.ResolveFilterData(filterData, matrixGridCache);

            return matrixReportSpecification;
        }

        /// <summary>
        /// Builds the ActiveFso from the fso instance id with Guid.Empty as its second argument.
        /// The email report id goes where a user profile id goes elsewhere, and the mode is
        /// EmailReport.
        /// </summary>
        public MatrixReportSpecification GetSpecificationForEmailReport(Guid fsoInstanceId,
            IMatrixGridCache matrixGridCache, Guid emailReportId)
        {
            return MatrixReportSpecification(new ActiveFso(fsoInstanceId, Guid.Empty), matrixGridCache, emailReportId,
                OutputOptionsMode.EmailReport);
        }

        /// <summary>
        /// Returns a new specification; the source is not changed.
        /// </summary>
        public MatrixSpecification Copy(MatrixSpecification specification)
        {
            // PropertyKeys, FacilityCodes, ActiveFso, ThemeOutput and the scalar values are
            // assigned directly, so any reference-typed ones are shared with the source. The
            // output options, filter, sort, based-on, mini-grid definitions and prompts become new
            // objects. A null in any of these stays null.
            return new MatrixSpecification()
            {
                PropertyKeys = specification.PropertyKeys,
                FacilityCodes = specification.FacilityCodes,
                OutputClassType = specification.OutputClassType,
                PropertyTemplateContext = specification.PropertyTemplateContext,
                OutputOptionSpecification = specification.OutputOptionSpecification
                    ?.CloneObjectBasedOnProperties(), //Clone is required for this property.
                Filter = Copy(specification.Filter),
                Medium = specification.Medium,
                ActiveFso = specification.ActiveFso,
                SortSpecification = Copy(specification.SortSpecification),
                SortDateFirstMode = specification.SortDateFirstMode,
                BasedOnSpecification = Copy(specification.BasedOnSpecification),
                MiniGridMetaParentKey = specification.MiniGridMetaParentKey,
                MiniGridFilteringMetaParentKey = specification.MiniGridFilteringMetaParentKey,
                MiniGridDefinitions = Copy(specification.MiniGridDefinitions),
                ThemeOutput = specification.ThemeOutput,
                Prompts = specification.Prompts?.Select(Copy).ToArray(),
                SelectedPromptId = specification.SelectedPromptId
            };
        }

        private static PromptItem Copy(PromptItem promptItem)
        {
            // A null element in the prompts array stays null in the copied array.
            if (promptItem == null)
            {
                return null;
            }

            // Only Content is cloned. AdditionalPromptProperties, GroupDetailInspectionPrompts,
            // PicklistRepairCodes and the other values are assigned directly and stay shared
            // wherever they are references.
            return new PromptItem
            {
                AdditionalPromptProperties = promptItem.AdditionalPromptProperties,
                BasedOnMode = promptItem.BasedOnMode,
                Content = promptItem.Content.CloneObjectBasedOnProperties(),
                FacilitySpecificOutputId = promptItem.FacilitySpecificOutputId,
                GroupDetailInspectionPrompts = promptItem.GroupDetailInspectionPrompts,
                Id = promptItem.Id,
                IncludesMaintenancePrompts = promptItem.IncludesMaintenancePrompts,
                PicklistRepairCodes = promptItem.PicklistRepairCodes,
                IsInstalled = promptItem.IsInstalled,
                IsOverride = promptItem.IsOverride,
                Name = promptItem.Name,
                NumberOfDetailRecords = promptItem.NumberOfDetailRecords,
                ThemeAccessLevel = promptItem.ThemeAccessLevel,
                ThemeType = promptItem.ThemeType,
                UserProfileId = promptItem.UserProfileId
            };
        }

        private static Dictionary<ActiveFsoToken, MiniGridDefinition> Copy(
            Dictionary<ActiveFsoToken, MiniGridDefinition> definitions)
        {
            if (definitions == null)
            {
                return null;
            }

            // The keys are reused and each value is cloned, so editing a copied definition leaves
            // the source's definition untouched.
            return definitions.ToDictionary(item => item.Key, item => item.Value.CloneObjectBasedOnProperties());
        }

        private static BasedOnSpecification Copy(BasedOnSpecification specification)
        {
            if (specification == null)
            {
                return null;
            }

            return specification.CloneObjectBasedOnProperties();
        }

        private static MatrixSortSpecification Copy(MatrixSortSpecification specification)
        {
            if (specification == null)
            {
                return null;
            }

            // The sort items and groups are rebuilt element by element through the overloads
            // below. Null arrays stay null, and null elements stay null.
            return new MatrixSortSpecification()
            {
                BasedOnMode = specification.BasedOnMode,
                Content = specification.Content?.Select(Copy).ToArray(),
                FacilitySpecificOutputId = specification.FacilitySpecificOutputId,
                Groups = specification.Groups?.Select(Copy).ToArray(),
                Id = specification.Id,
                SortByMode = specification.SortByMode
            };
        }

        private static SortGroup Copy(SortGroup sortGroup)
        {
            if (sortGroup == null)
            {
                return null;
            }

            // The additional fields are cloned one by one, while the group's own values are copied
            // across.
            return new SortGroup
            {
                AdditionalFields = sortGroup.AdditionalFields?.Select(Copy).ToArray(),
                MetaPropertyKey = sortGroup.MetaPropertyKey,
                PageBreak = sortGroup.PageBreak,
                PrintInHeader = sortGroup.PrintInHeader,
                PrintSums = sortGroup.PrintSums,
                SortOrder = sortGroup.SortOrder
            };
        }

        private static SortGroupAdditionalField Copy(SortGroupAdditionalField field)
        {
            // A null field yields null, so null entries survive in the copied array.
            return field?.CloneObjectBasedOnProperties();
        }


        private static SortItem Copy(SortItem sortItem)
        {
            // A null item yields null, as in the other copy overloads.
            return sortItem?.CloneObjectBasedOnProperties();
        }

        private static FilterData Copy(FilterData filterData)
        {
            if (filterData == null)
            {
                return null;
            }

            // Apart from the null check on filterData itself, Groups and each group's Criteria
            // must be non-null here, because Select throws ArgumentNullException on a null source.
            // Each group is rebuilt with its operator and header, and each criterion is cloned.
            return new FilterData()
            {
                Groups = filterData.Groups.Select(group => new FilterGroupData
                {
                    GroupOperator = group.GroupOperator,
                    Header = group.Header,
                    Criteria = group.Criteria.Select(criteria => criteria.CloneObjectBasedOnProperties()).ToArray()
                }).ToArray()
            };
        }
    }
}
