/*
 * Formats and parses mileposts for matrix cells by sending point and alpha pairs through
 * IMilepostFormatter with a location identifier format. For pipeline facilities the format comes
 * from the facility-type cache, looked up with the user's profile id. For continuous rows it comes
 * from a row value, then from the selected survey in the grid cache, then from the default "SS".
 * Relative mileposts are passed on to IRelativeMilepostResolver. Parsing turns input text back
 * into point and alpha, and SetContinuousMilepostInput writes those to the row.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    using System;
    using System.Linq;
    using Meldemex.Core.Container;
    using Meldemex.Core.Extensions;
    using Ixrorio.Contracts.Domain.ContinuousSurveys;
    using Ixrorio.Contracts.Query.Mileposts.Results;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
    using Ixrorio.Core.Primitives;
    using Ixrorio.Core.Security;
    using Ixrorio.Metadata;
    using Ixrorio.Metadata.MetaParents;
    using Ixrorio.Metadata.MetaProperties;
    using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
    using Ixrorio.Metadata.Resolvers;

    public static class MilepostExpressions
    {
        public static string GetBackground(long point, IExpressionScope cx, Guid? seriesId = null)
        {
            // With no series id the range check is skipped and the background is always White.
            if (seriesId.HasValue)
            {
                var seriesRelatedDataProvider = cx.Get<IComponentSeriesRelatedCache>();
                // A point the series cache reports as outside the series range is shown Pink.
                if (!seriesRelatedDataProvider.IsPointWithinSeriesRange(seriesId.Value, point))
                {
                    return "Pink";
                }
            }
            return "White";
        }

        public static string GetForeground(long point)
        {
            // Only points strictly above 50000 are Red. For example, 50000 gives Green and 50001
            // gives Red.
            return point > 50000 ? "Red" : "Green";
        }

        public static string GetFormattedMilepost(IExpressionScope cx, long? point, string alpha, string facilityType,
            Guid pipelineId, bool isRelative = false)
        {
            // GetFormatResult throws when the cache holds no format for this pipeline, so
            // formatting never runs without a format.
            var pipelineFormatResult = GetFormatResult(cx, facilityType, pipelineId);
            string locationIdentifierFormat = pipelineFormatResult.LocationIdentifierFormat;

            return GetFormattedMilepost(cx, point, alpha, locationIdentifierFormat, isRelative);
        }

        public static string GetFormattedMilepost(IExpressionScope cx, long? point, string alpha, string locationIdentifierFormat, bool isRelative = false)
        {
            var formatter = cx.Get<IMilepostFormatter>();

            // Only the Milepost text of the formatter's result is returned; its other parts are
            // dropped.
            return formatter.FromPointAndAlpha(point, alpha, locationIdentifierFormat, isRelative).Milepost;
        }

        public static string GetContinuousMilepostOutput(IExpressionScope cx, MetaPropertyKey pointKey, MetaPropertyKey alphaKey, MetaPropertyKey formatKey, bool isRelative = false)
        {
            var pointValue = cx.GetRowValue(pointKey);
            // The null check keeps an empty cell null, because Convert.ToInt64(null) would give 0.
            // A numeric value such as an int 1200 becomes 1200L.
            long? point = pointValue != null ? Convert.ToInt64(pointValue) : (long?)null;
            var alpha = (string)cx.GetRowValue(alphaKey);
            string locationIdentifierFormat = GetContinuousLocationFormat(cx, formatKey);

            // Trailing whitespace from the formatter is trimmed before display.
            return GetFormattedMilepost(cx, point, alpha, locationIdentifierFormat, isRelative).TrimEnd();
        }

        public static string GetFormattedContinuousRelativeMilepost(
            IExpressionScope cx,
            MetaPropertyKey pointKey,
            MetaPropertyKey pointAlphaKey,
            MetaPropertyKey relativeMpKey,
            MetaPropertyKey relativePointKey,
            MetaPropertyKey relativeAlphaKey,
            MetaPropertyKey seriesKey,
            MetaPropertyKey pipelineKey,
            MetaPropertyKey formatKey)
        {
            // A format stored on the row is used as is. If it is null, GetContinuousLocationFormat
            // reads the same key again and falls back to the selected survey or "SS".
            string locationIdentifierFormat = (string)cx.GetRowValue(formatKey) ?? GetContinuousLocationFormat(cx, formatKey);

            // The DerivedRelativeMilepostInvalidated trait chooses the source. False formats the
            // stored relative point and alpha directly. True has the resolver derive the text from
            // the absolute point, series and pipeline. A null trait value fails the cast.
            if (!(bool)cx.GetRowValue(relativeMpKey.ToMatrixPropertyTraitType<TraitType.DerivedRelativeMilepostInvalidated>()))
            {
                // displaying relativeMp, so our input is the relative mp
                var relativePointValue = cx.GetRowValue(relativePointKey);
                long? relativePoint = relativePointValue != null ? Convert.ToInt64(relativePointValue) : (long?)null;
                var relativeAlpha = (string)cx.GetRowValue(relativeAlphaKey);
                // Unlike the absolute branch, this call passes no isRelative flag, so the
                // formatter gets its default of false.
                return GetFormattedMilepost(cx, relativePoint, relativeAlpha, locationIdentifierFormat).TrimEnd();
            }
            else
            {
                // displaying AbsoluteMp, so our input is the absolute mp
                var pointValue = cx.GetRowValue(pointKey);
                long? point = pointValue != null ? Convert.ToInt64(pointValue) : (long?)null;
                var alpha = (string)cx.GetRowValue(pointAlphaKey);

                // get series id
                var seriesId = (Guid?)cx.GetRowValue(seriesKey);
                // Series and pipeline ids may be null and are handed to the resolver unchanged.
                var pipelineId = (Guid?)cx.GetRowValue(pipelineKey);

                return cx.Get<IRelativeMilepostResolver>().GetFormattedContinuousRelativeMilepost(point, alpha, locationIdentifierFormat, seriesId, pipelineId);
            }
        }

        public static string GetFormattedRelativeMilepost(IExpressionScope cx, long? point, string alpha, string facilityType, Guid pipelineId, Guid? seriesId)
        {
            var relativeMilepostResolver = cx.Get<IRelativeMilepostResolver>();
            var formatCache = cx.Get<IFacilityTypeLocationIdentifierFormatCache>();
            var profile = cx.Get<UserProfileModel>();

            // The resolver gets the facility type, the format cache and the profile id instead of
            // a format already resolved here.
            return relativeMilepostResolver.GetFormattedRelativeMilepost(point, alpha, facilityType, pipelineId, seriesId, formatCache, profile.Id);
        }

        public static GetPointAndAlphaByInputMilepostResult GetMilepostFromInput(IExpressionScope cx, string input, string facilityType, Guid pipelineId)
        {
            var pipelineFormatResult = GetFormatResult(cx, facilityType, pipelineId);
            string locationIdentifierFormat = pipelineFormatResult.LocationIdentifierFormat;

            // The same pipeline format lookup as formatting is used, so parsing and display agree
            // on one format.
            return GetMilepostFromInput(cx, input, locationIdentifierFormat);
        }

        static GetPointAndAlphaByInputMilepostResult GetMilepostFromInput(IExpressionScope cx, string input, string locationIdentifierFormat)
        {
            var bucket = cx.Get<IMilepostFormatter>().FromMilepost(input,
                locationIdentifierFormat, false);

            // Copies the parsed alpha, milepost and point into the query result type that callers
            // receive.
            return new GetPointAndAlphaByInputMilepostResult
            {
                Alpha = bucket.Alpha,
                Milepost = bucket.Milepost,
                Point = bucket.Point
            };
        }

        static PipelineLocationIdentifierFormatData GetFormatResult(IExpressionScope s, string facilityType, Guid pipelineId)
        {
            var cache = s.Get<IFacilityTypeLocationIdentifierFormatCache>();
            var profile = s.Get<UserProfileModel>();
            var data = cache.GetFrom(facilityType, pipelineId, profile.Id);

            // SingleOrDefault throws if the cache holds more than one entry for the pipeline; none
            // found throws a IxrorioException naming the facility type and pipeline.
            var pipelineFormatResult = data.SingleOrDefault(x => x.ComponentId == pipelineId);
            if (pipelineFormatResult == null)
            {
                throw new IxrorioException("No Milepost Location Format found for Facility Type: '{0}' and  Pipeline Id: '{1}'".FormatWith(facilityType, pipelineId));
            }
            return pipelineFormatResult;
        }

        public static void SetContinuousMilepostInput(object input, MetaPropertyKey pointKey,
            MetaPropertyKey alphaKey,
            MetaPropertyKey formatKey,
            IExpressionScope cx, Action callback)
        {
            string locationIdentifierFormat = GetContinuousLocationFormat(cx, formatKey);
            var result = GetMilepostFromInput(cx, (string)input, locationIdentifierFormat);
            // The alpha write is given an action that writes the point, so alpha is set before
            // point. The callback fills the remaining action slots of both writes.
            cx.SetRowValue(alphaKey, result.Alpha, () => cx.SetRowValue(pointKey, result.Point, callback, callback), callback);
        }

        private static string GetContinuousLocationFormat(IExpressionScope cx, MetaPropertyKey formatKey)
        {
            // A format stored on the row wins; the survey lookup runs only when it is null.
            string locationIdentifierFormat = (string)cx.GetRowValue(formatKey);

            if (locationIdentifierFormat == null)
            {
                // get the survey id to resolve format string from
                SelectedContinuousSurveyData selectedContinuousSurvey;
                // TryGet yields a survey only when the grid cache holds a selected one; otherwise
                // no survey lookup happens.
                var surveyId = cx.Get<IMatrixGridCache>().TryGet<SelectedContinuousSurveyData>(out selectedContinuousSurvey) ? selectedContinuousSurvey.Id : (Guid?)null;
                if (surveyId != null)
                {
                    var resolver = cx.Get<IContinuousSurveyMilepostFormatProvider>();
                    locationIdentifierFormat = resolver.GetFormatForSurveyId(surveyId.Value);
                }
            }

            // If neither the row nor the survey resolver yields a format, "SS" is used, so callers
            // never get a null format.
            return locationIdentifierFormat ?? "SS";
        }
    }
}
