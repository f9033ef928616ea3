/*
 * Builds matrices of facility data by running a facility matrix query and loading its columns,
 * rows and sorts into a matrix made by the coordinator factory. The public Hydrate and
 * HydrateMatrices overloads either resolve a filter themselves, preferring the grid cache over the
 * specification, or take one as given, and all of them end in HydrateInternal. A second, read-only
 * matrix is built only when the result carries previous inspection rows. Each query's cancel token
 * is queued before it runs, and RequestCancelHydration drains that queue and sends a cancel
 * command for every token. A query failure that happens while the queue is empty is treated as a
 * cancellation, and the empty matrix is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Meldemex.Core.Collections;
using Meldemex.Core.Commands;
using Meldemex.Core.Extensions;
using Meldemex.Core.Queries;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Contracts.Query.Facilities.Results;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Query.QueryCanceling;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Matrix.Coordinators;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.Filters;
using Ixrorio.Core.Security;

namespace Ixrorio.Core.MatrixGeneration
{
    public class DynaGridMatrixHydrator : IDynaGridMatrixHydrator
    {
        private readonly IMatrixHydrator _matrixHydrator;
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
        private readonly ISortSpecificationFlattener _sortSpecificationFlattener;
        private readonly IQueryExecutor _queryExecutor;
        private readonly IObjectSerializer _objectSerializer;
        private readonly UserProfileModel _userProfileModel;
        private readonly ICommandExecutor _commandExecutor;
        /// <summary>
        /// Holds the cancel tokens of started queries. Tokens leave the queue only through
        /// RequestCancelHydration, so an empty queue inside the catch below means cancellation was
        /// requested.
        /// </summary>
        private readonly Queue<Guid> _queue = new Queue<Guid>();

        public DynaGridMatrixHydrator(IMatrixHydrator matrixHydrator,
            IMetaPropertyProviderModel metaPropertyProviderModel,
            ISortSpecificationFlattener sortSpecificationFlattener,
            IQueryExecutor queryExecutor,
            IObjectSerializer objectSerializer,
            UserProfileModel userProfileModel,
            ICommandExecutor commandExecutor)
        {
            _matrixHydrator = matrixHydrator;
            _metaPropertyProviderModel = metaPropertyProviderModel;
            _queryExecutor = queryExecutor;
            _objectSerializer = objectSerializer;
            _userProfileModel = userProfileModel;
            _commandExecutor = commandExecutor;
            _sortSpecificationFlattener = sortSpecificationFlattener;
        }

        public IMatrix Hydrate(ICoordinatorMatrixFactory coordinatorMatrixFactory, IMatrixGridCache matrixGridCache, IMatrixPropertyConfiguration propertyConfiguration, IMatrixSpecificationWrapper matrixSpecification)
        {
            // The cached filter wins. The specification's filter is used only when the cached one
            // yields null, meaning no cached filter or no groups. A cached filter whose groups are
            // all unselected yields an empty FilterData, not null, so the specification's filter
            // is not used in that case.
            FilterData filterData = GetSelectedFilterCriteria(matrixGridCache.Get<FilterData>()) ?? GetSelectedFilterCriteria(matrixSpecification.Filter);
            return Hydrate(coordinatorMatrixFactory, propertyConfiguration, matrixSpecification, filterData);
        }

        public HydrateMatricesResults HydrateMatrices(ICoordinatorMatrixFactory coordinatorMatrixFactory, IMatrixGridCache matrixGridCache, IMatrixPropertyConfiguration propertyConfiguration, IMatrixSpecificationWrapper matrixSpecification)
        {
            // Same filter resolution as Hydrate, but both matrices are returned instead of only
            // the writable one.
            FilterData filterData = GetSelectedFilterCriteria(matrixGridCache.Get<FilterData>()) ?? GetSelectedFilterCriteria(matrixSpecification.Filter);
            return HydrateInternal(coordinatorMatrixFactory, propertyConfiguration, matrixSpecification, filterData);
        }

        public IMatrix Hydrate(ICoordinatorMatrixFactory coordinatorMatrixFactory, IMatrixPropertyConfiguration propertyConfiguration, IMatrixSpecificationWrapper matrixSpecification, FilterData filterData)
        {
            // Keeps only the writable matrix and drops any read-only one.
            return HydrateInternal(coordinatorMatrixFactory, propertyConfiguration, matrixSpecification, filterData).Matrix;
        }

        public HydrateMatricesResults HydrateMatrices(ICoordinatorMatrixFactory coordinatorMatrixFactory, IMatrixPropertyConfiguration propertyConfiguration, IMatrixSpecificationWrapper matrixSpecification, FilterData filterData)
        {
            return HydrateInternal(coordinatorMatrixFactory, propertyConfiguration, matrixSpecification, filterData);
        }

        private HydrateMatricesResults HydrateInternal(ICoordinatorMatrixFactory coordinatorMatrixFactory, IMatrixPropertyConfiguration propertyConfiguration, IMatrixSpecificationWrapper matrixSpecification, FilterData filterData)
        {
            // Only properties whose Trait equals the Value trait type's name are fetched from the
            // query. The set removes duplicates.
            var matrixPropertyValues = new HashSet<MatrixProperty>(propertyConfiguration.GetMatrixProperties().Where(p => p.Trait == typeof (MatrixProperties.TraitType.Value).Name).ToArray());
            IMatrix writableMatrix = coordinatorMatrixFactory.Create(matrixSpecification.FacilityCodes, propertyConfiguration);
            // Keys that the meta property provider reports as invalid or calculated are left out,
            // so the query never asks for them.
            MetaPropertyKey[] metaPropertyKeys = matrixPropertyValues
                .Where(p => _metaPropertyProviderModel.GetProperty(p.ToMetaPropertyKey()).IsValid && !_metaPropertyProviderModel.GetProperty(p.ToMetaPropertyKey()).IsCalculated())
                .Select(mp => mp.ToMetaPropertyKey())
                .ToArray();

            var query = new GetFacilityMatrixQuery
            {
                ActiveFso = matrixSpecification.ActiveFso,
                PropertyKeys = metaPropertyKeys,
                OutputClassType = matrixSpecification.OutputClassType,
                BasedOnSpecification = matrixSpecification.BasedOnSpecification,
                SortSpecification = _sortSpecificationFlattener.ToFlattenedSort(matrixSpecification.SortSpecification, matrixSpecification.SortDateFirstMode),
                AlternateSorts = GetAlternateSorts(matrixSpecification.AlternateSorts, matrixSpecification.SortDateFirstMode),
                OutputOptionSpecification = matrixSpecification.OutputOptionSpecification,
                Filter = filterData,
                FacilityCodes = matrixSpecification.FacilityCodes.Union(matrixSpecification.LayoutFacilityCodes).ToArray(),
                MiniGridMetaParentKey = matrixSpecification.MiniGridMetaParentKey,
                UserProfileId = _userProfileModel.Id,
                ThemeOutput = matrixSpecification.ThemeOutput,
                PropertyTemplateContext = matrixSpecification.PropertyTemplateContext,
                Medium = matrixSpecification.Medium
            };

            // The token is queued before execution so that a RequestCancelHydration call made
            // while the query runs can reach it.
            _queue.Enqueue(query.CancelToken);

            FacilityMatrixResult result = null;

            try
            {
                // A null result is replaced by one with no rows and the requested keys as columns,
                // so the hydration below still runs and yields a matrix with columns but no data.
                result = _queryExecutor.Execute<GetFacilityMatrixQuery, FacilityMatrixResult>(query) ??
                         new FacilityMatrixResult
                         {
                             Rows = new object[0][],
                             Columns = query.PropertyKeys
                         };              
            }
            catch (Exception)
            {
                // RequestCancelHydration has already emptied the queue, so the failure is taken as
                // cancellation and the unfilled writable matrix is returned without a read-only
                // one. In any other case the exception is rethrown unchanged.
                if (_queue.Count == 0)
                {
                    //query was canceled.
                    //pass back the "hydrated" empty matrix
                    return new HydrateMatricesResults(writableMatrix, null);
                }
                else
                {
                    throw;
                }
            }

            // The matrix returned by HydrateWithSorts replaces the freshly created one.
            writableMatrix = _matrixHydrator.HydrateWithSorts(writableMatrix, result.Columns, result.Rows, result.Sorts);

            IMatrix readOnlyMatrix = null;
            // The read-only matrix is a new matrix with the same facility codes and configuration.
            // It shares the result's columns but is filled with the previous inspection rows and
            // sorts.
            if (result.PreviousInspectionRows != null)
            {
                readOnlyMatrix = coordinatorMatrixFactory.Create(matrixSpecification.FacilityCodes, propertyConfiguration);
                readOnlyMatrix = _matrixHydrator.HydrateWithSorts(readOnlyMatrix, result.Columns, result.PreviousInspectionRows, result.PreviousInspectionSorts);
            }

            return new HydrateMatricesResults(writableMatrix, readOnlyMatrix);
        }

        private FlattenedSort[] GetAlternateSorts(AlternateSortSpecification[] alternateSorts, Contracts.Specification.OutputSpecification.Primitives.SortDateFirst sortDateFirstMode)
        {
            // Null alternate sorts give an empty array. Each alternate sort is flattened with the
            // same date-first mode as the main sort.
            return alternateSorts == null ? new FlattenedSort[0] : alternateSorts.Select(x => _sortSpecificationFlattener.ToFlattenedSort(x, sortDateFirstMode)).ToArray();
        }

        /// <summary>
        /// Returns null when there is no filter or no groups. Returns an empty FilterData when no
        /// group is selected. Otherwise returns a FilterData holding only the selected groups,
        /// which are taken from the result of _objectSerializer.Copy rather than from the passed
        /// filter.
        /// </summary>
        private FilterData GetSelectedFilterCriteria(FilterData filterData)
        {
            if (filterData.IsNull() || filterData.Groups.IsNull())
            {
                return null;
            }

            FilterGroupData[] filterGroups =
                _objectSerializer.Copy(filterData).GetSelectedFilterGroupData(_metaPropertyProviderModel, false);

            if (filterGroups.Length > 0)
            {
                return new FilterData { Groups = filterGroups };
            }

            return new FilterData();
        }

        /// <summary>
        /// Empties the whole queue. Each cancel command runs on a thread pool thread, so this
        /// method returns without waiting for the commands. The token is captured in a
        /// per-iteration local, so each work item cancels its own query.
        /// </summary>
        public void RequestCancelHydration()
        {
            while (_queue.Count != 0)
            {
                Guid cancelToken = _queue.Dequeue();
                ThreadPool.QueueUserWorkItem(s =>
                {
                    _commandExecutor.Execute<CancelQueryCommand>(x => { x.CancelToken = cancelToken; });
                });
            }
        }
    }
}
