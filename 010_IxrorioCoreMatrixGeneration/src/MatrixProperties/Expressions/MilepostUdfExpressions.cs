/*
 * Converts a milepost between its display string and the two row values it is stored in: a numeric
 * point and a text alpha part. GetMilepostValue reads both and formats them, and SetMilepostInput
 * parses a string and writes alpha before point.
 */
using System;
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
	public static class MilepostUdfExpressions
	{
		public static object GetMilepostValue(IExpressionScope scope, MetaPropertyKey pointPropertyKey, MetaPropertyKey alphaPropertyKey, string locationIdentifierCode)
		{
			var pointValue = scope.GetRowValue(pointPropertyKey);
			// A null point stays null and does not become zero; Convert.ToInt64 accepts any boxed
			// numeric type.
			var pointAsLong = pointValue == null ? (long?) null : Convert.ToInt64(pointValue);

			var alphaValue = (string) scope.GetRowValue(alphaPropertyKey);

			return MilepostExpressions.GetFormattedMilepost(scope, pointAsLong, alphaValue, locationIdentifierCode).TrimEnd();
		}

		public static void SetMilepostInput(object input, IExpressionScope cx, Action callback, MetaPropertyKey pointPropertyKey, MetaPropertyKey alphaPropertyKey, string locationIdentifierCode)
		{
			var viewMilepostFormatter = cx.Get<IMilepostFormatter>();
			var mpBucket = viewMilepostFormatter.FromMilepost((string) input, locationIdentifierCode);

			// The point write starts only inside the first callback given to the alpha write, and
			// the caller's callback is passed for the other callback slots.
			cx.SetRowValue(alphaPropertyKey, mpBucket.Alpha, () => cx.SetRowValue(pointPropertyKey, mpBucket.Point, callback, callback),callback);
		}
	}
}
