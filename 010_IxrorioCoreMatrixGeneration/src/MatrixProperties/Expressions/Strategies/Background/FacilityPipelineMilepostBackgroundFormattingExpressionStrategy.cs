/*
 * Chooses the background colour for milepost and series-id cells of pipeline facilities and
 * several inspection types. A cell turns red when its milepost point is missing, when a required
 * series is missing, or when the point lies outside its series' span; otherwise the general
 * background expression is used. MilepostSeriesPair ties each milepost key to the series-id key
 * that bounds it, and the constructor builds a fixed table of these pairs. CanHandle accepts
 * either key of any pair. GetFormattingExpression finds that pair, reads the pipeline id, series
 * id and milepost point from the row scope, and gets series data from a new
 * ISeriesSelectionProvider made by the factory on each lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.Series;
using static Ixrorio.Metadata.Wkmk;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.Background
{
    /// <summary>
    /// Immutable after construction. SeriesRequired decides whether a missing series makes the cell
    /// an error or just skips the range check.
    /// </summary>
    public class MilepostSeriesPair
    {
        public MilepostSeriesPair(MetaPropertyKey milepostKey, MetaPropertyKey seriesKey, bool seriesRequired = false)
        {
            MilepostKey = milepostKey;
            SeriesKey = seriesKey;
            SeriesRequired = seriesRequired;
        }

        public MetaPropertyKey MilepostKey { get; private set; }
        public MetaPropertyKey SeriesKey { get; private set; }
        public bool SeriesRequired { get; private set; }
    }

    public class FacilityPipelineMilepostBackgroundFormattingExpressionStrategy :
        IBackgroundFormattingExpressionStrategy
    {
        /// <summary>
        /// Returned as the whole expression, in place of the normal background, whenever a check
        /// fails.
        /// </summary>
        private const string ERROR_COLOR = "Red";
        private readonly IMetaPropertyProvider _metaPropertyProvider;
        private readonly IFactory<ISeriesSelectionProvider> _seriesSelectionProviderFactory;
        private readonly MilepostSeriesPair[] _relevantPairs;

        public FacilityPipelineMilepostBackgroundFormattingExpressionStrategy(
            IMetaPropertyProvider metaPropertyProvider,
            IFactory<ISeriesSelectionProvider> seriesSelectionProviderFactory
            )
        {
            _metaPropertyProvider = metaPropertyProvider;
            _seriesSelectionProviderFactory = seriesSelectionProviderFactory;

            // Ten pairs. Only the facility pipeline start and end mileposts require a series.
            // Inspection mileposts are range-checked only when their survey folder's series is
            // found. Each key must belong to at most one pair, because GetFormattingExpression
            // looks the pair up with SingleOrDefault, which throws on more than one match.
            _relevantPairs = new[] {
                new MilepostSeriesPair(Facility_Pipeline.Facility_PipelineMilepost,
                    Facility_Pipeline.SeriesId, seriesRequired: true),
                new MilepostSeriesPair(Facility_Pipeline.Facility_PipelineEndMilepost,
                    Facility_Pipeline.EndSeriesId, seriesRequired: true),
                new MilepostSeriesPair(ACCAInspection.ACCAInspectionMilepost, ACCASurveyFolder.SeriesId,
                    seriesRequired: false),
                new MilepostSeriesPair(ACCIInspection.ACCIInspectionMilepost, ACCISurveyFolder.SeriesId,
                    seriesRequired: false),
                new MilepostSeriesPair(ACVGInspection.ACVGInspectionMilepost, ACVGSurveyFolder.SeriesId,
                    seriesRequired: false),
                new MilepostSeriesPair(CIInspection.CIInspectionMilepost, CISurveyFolder.SeriesId, seriesRequired: false),
                new MilepostSeriesPair(DCVGInspection.DCVGInspectionMilepost, DCVGSurveyFolder.SeriesId,
                    seriesRequired: false),
                new MilepostSeriesPair(InLineInspection.InLineInspectionMilepost, InLineSurveyFolder.SeriesId,
                    seriesRequired: false),
                new MilepostSeriesPair(PearsonInspection.PearsonInspectionMilepost, PearsonSurveyFolder.SeriesId,
                    seriesRequired: false),
                new MilepostSeriesPair(SoilResistivityInspection.SoilResistivityInspectionMilepost,
                    SoilResistivitySurveyFolder.SeriesId, seriesRequired: false)
            };
        }


        /// <summary>
        /// True when the key equals any milepost key or series key in the table; Union drops
        /// duplicates before the membership check.
        /// </summary>
        public bool CanHandle(MetaPropertyKey key) =>
            key.IsInList(_relevantPairs.Select(m => m.MilepostKey).Union(_relevantPairs.Select(m => m.SeriesKey))
                .ToArray());

        public string GetFormattingExpression(IPropertyModel propertyModel, IGridRowExpressionScope scope)
        {
            // Matching on either key gives a pair's milepost cell and its series-id cell the same
            // colouring decision.
            var milepostSeriesPair = _relevantPairs.SingleOrDefault(m =>
                m.MilepostKey == propertyModel.MetaPropertyKey || m.SeriesKey == propertyModel.MetaPropertyKey);

            if (milepostSeriesPair == null)
            {
                // Reached only if the caller skipped CanHandle or ignored its false result.
                throw new IxrorioException("Strategy called with MetaPropertyKey that should have failed CanHandle.");
            }
            // A row with no pipeline id is checked as Guid.Empty. A pipeline with no series at all
            // skips every check and gets the normal background.
            var pipelineId = (Guid?)scope.GetRowValue(Wkmk.Pipeline.Id);
            if (!_seriesSelectionProviderFactory.Create().PipelineHasSeries(pipelineId.GetValueOrDefault()))
            {
                return FormattingExpressions.Background(propertyModel, scope);
            }

            // The series is fetched only when the row holds a series id; otherwise seriesData
            // stays null.
            var seriesId = (Guid?)scope.GetRowValue(milepostSeriesPair.SeriesKey);

            SeriesDto seriesData = null;

            if (seriesId != null)
            {
                seriesData = _seriesSelectionProviderFactory.Create().GetSeriesById((Guid)seriesId);
            }

            // For the two facility pipeline pairs, a null series id or an unfound series is an
            // error before the point is even read.
            if (seriesData == null && milepostSeriesPair.SeriesRequired)
            {
                return ERROR_COLOR;
            }

            // Builds a key under the same parent, naming the column given by the milepost key's
            // MilepostPointColumn attribute, so the numeric point is read from that column rather
            // than from the displayed milepost cell.
            var milepostKey =
                new MetaPropertyKey(milepostSeriesPair.MilepostKey.ParentKey,
                    milepostSeriesPair.MilepostKey.GetAttributeValue<string>(m => m.MilepostPointColumn,
                        _metaPropertyProvider));
            var point = (long?)scope.GetRowValue(milepostKey);
            // A missing point is an error for every pair, whether or not its series is required.
            if (point == null)
            {
                return ERROR_COLOR;
            }

            // With no series data, which here can only happen for non-required pairs, any point is
            // accepted without a range test.
            if (seriesData == null || IsMilepostWithinRange((long)point, seriesData))
            {
                return FormattingExpressions.Background(propertyModel, scope);
            }

            return ERROR_COLOR;
        }

        /// <summary>
        /// Orders the series' endpoints before the range test, so series running in either
        /// direction work. For example, start 5000 and end 1000: start is not before end, so the
        /// test becomes IsInRangeOf(1000, 5000). A missing StartPoint or EndPoint counts as 0.
        /// </summary>
        private static bool IsMilepostWithinRange(long point, SeriesDto series)
        {
            var milepostValue = new MilepostValue(point, null);
            var startMilepost = new MilepostValue(series.StartPoint.GetValueOrDefault(), null);
            var endMilepost = new MilepostValue(series.EndPoint.GetValueOrDefault(), null);
            if (startMilepost.IsBefore(endMilepost))
            {
                return milepostValue.IsInRangeOf(startMilepost, endMilepost);
            }
            return milepostValue.IsInRangeOf(endMilepost, startMilepost);
        }
    }
}
