/*
 * Reads and writes a stationary survey's milepost through the shared MilepostExpressions helpers,
 * using the StationarySurvey point and alpha keys and the row's pipeline id. Without a pipeline id
 * the outputs are empty, and input writes nothing but still runs the callback.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Contracts.Query;
using System;
using Ixrorio.Metadata;
using static Ixrorio.Metadata.Wkmk;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public static class StationarySurveyMilepostExpression
    {
        public static string GetMilepostOutput(IExpressionScope cx)
        {
            var pointKey = StationarySurvey.Point;
            var alphaKey = StationarySurvey.Alpha;
            var pipelineIdKey = Pipeline.Id;
            // A row with no pipeline id gives an empty output, as SetMilepostInput
            // tolerates it too.
            var pipelineId = (Guid?)cx.GetRowValue(pipelineIdKey);
            if (!pipelineId.HasValue)
                return string.Empty;
            // An empty char array makes TrimEnd strip trailing whitespace.
            return MilepostExpressions.GetFormattedMilepost(
                cx,
                (long?)cx.GetRowValue(pointKey),
                (string)cx.GetRowValue(alphaKey),
                null,
                pipelineId.Value,
                false).TrimEnd(new char[] { });
        }

        public static void SetMilepostInput(object input, IExpressionScope cx, Action callback)
        {
            var pointKey = StationarySurvey.Point;
            var alphaKey = StationarySurvey.Alpha;
            var pipelineIdKey = Pipeline.Id;

            var pipelineId = (Guid?)cx.GetRowValue(pipelineIdKey);
            if (!pipelineId.HasValue)
            {
                // The callback still runs, even though nothing is written.
                callback();
                return;
            }
            var result = MilepostExpressions.GetMilepostFromInput(cx, (string)input, null, pipelineId.Value);
            // Alpha is written before point, with the point write chained as the alpha write's
            // first continuation; the callback fills the other continuation of both.
            cx.SetRowValue(alphaKey, result.Alpha, () => cx.SetRowValue(pointKey, result.Point, callback, callback), callback);
        }

        public static string GetRelativeMilepostOutput(IExpressionScope cx)
        {
            var pointKey = StationarySurvey.Point;
            var alphaKey = StationarySurvey.Alpha;
            var pipelineIdKey = Pipeline.Id;

            var pipelineId = (Guid?)cx.GetRowValue(pipelineIdKey);
            if (!pipelineId.HasValue)
                return string.Empty;
            // Makes the same call with the same arguments as GetMilepostOutput, so both outputs
            // give identical text.
            return MilepostExpressions.GetFormattedMilepost(
                cx,
                (long?)cx.GetRowValue(pointKey),
                (string)cx.GetRowValue(alphaKey),
                null,
                pipelineId.Value,
                false).TrimEnd(new char[] { });
        }
    }
}
