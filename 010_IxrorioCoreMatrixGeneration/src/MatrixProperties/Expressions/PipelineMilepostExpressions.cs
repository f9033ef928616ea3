/*
 * Converts between a milepost string and the row's separate point and alpha values, using the
 * pipeline's default location format and the milepost formatter, with the caller choosing which
 * keys hold point and alpha.
 */
using System;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Query.Mileposts.Results;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public static class PipelineMilepostExpressions
    {
        /// <summary>
        /// A present point is converted to long; a missing one stays null. DefaultLocationFormat
        /// must be non-null, since ToString is called on it. An empty char array makes TrimEnd
        /// strip trailing whitespace.
        /// </summary>
        public static string GetMilepostOutput(IExpressionScope cx, Primitives.MetaPropertyKey pointKey, Primitives.MetaPropertyKey alphaKey)
        {
            var pointValue = cx.GetRowValue(pointKey);
            var point = pointValue != null ? Convert.ToInt64(pointValue) : (long?) null;
            var alpha = (string) cx.GetRowValue(alphaKey);
            var locationFormat = cx.GetRowValue(Pipeline.DefaultLocationFormat);

            var milepostFormatter = cx.Get<IMilepostFormatter>();
            var fromPointAndAlpha = milepostFormatter.FromPointAndAlpha(point, alpha, locationFormat.ToString());
            
            return fromPointAndAlpha.Milepost.TrimEnd(new char[] { });
        }

        public static void SetMilepostInput(object input, IExpressionScope cx, Action callback, Primitives.MetaPropertyKey pointKey, Primitives.MetaPropertyKey alphaKey)
        {
            var line = cx.GetRowValue(Pipeline.DefaultLocationFormat);
            var milepostFormatter = cx.Get<IMilepostFormatter>();
            var milepostBucket = milepostFormatter.FromMilepost((string)input, line.ToString());

            // Alpha is written first, and the point is written only inside alpha's first
            // continuation. The callback fills the other continuation of both writes.
            cx.SetRowValue(alphaKey, milepostBucket.Alpha, () =>
            {
                cx.SetRowValue(pointKey, milepostBucket.Point, callback, callback);
            }, callback);
        }
    }
}
