/*
 * Milepost formatting and parsing for series rows, driven by meta keys that callers pass in rather
 * than fixed facility keys. Output only requires a pipeline id, since no facility type is passed
 * to MilepostExpressions. Input takes the facility code from the rendered data context and writes
 * alpha before point through nested continuations.
 */
using System;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
  public static class SeriesMilepostExpression
  {
    public static string GetROWAndPipelineCode(IExpressionScope cx)
    {
      var row = cx.GetRowValue(RightOfWay.RightOfWayCode);
      var pipeline = cx.GetRowValue(Pipeline.PipelineCode);

      // A null code renders as empty text, leaving a leading or trailing space.
      return string.Format("{0} {1}", row, pipeline);
    }

    public static string GetMilepostOutput(
      IExpressionScope cx,
      Core.Primitives.MetaPropertyKey pointKey,
      Core.Primitives.MetaPropertyKey alphaKey,
      Core.Primitives.MetaPropertyKey pipelineIdKey)
    {
      var rawPoint = cx.GetRowValue(pointKey);
      var point = rawPoint != null ? Convert.ToInt64(rawPoint) : (long?)null;
      var alpha = (string)cx.GetRowValue(alphaKey);

      var pipelineId = (Guid?)cx.GetRowValue(pipelineIdKey);

      if(!pipelineId.HasValue)
      {
        return string.Empty;
      }

      // A null facility type is passed, so formatting depends only on the point, alpha and
      // pipeline.
      return MilepostExpressions.GetFormattedMilepost(cx, point, alpha, null, pipelineId.Value, false).TrimEnd();
    }

    public static string GetMilepostForeground(
      IExpressionScope cx,
      Core.Primitives.MetaPropertyKey pointKey)
    {
      // A missing point converts to 0 through Convert.ToInt64.
      var point = Convert.ToInt64(cx.GetRowValue(pointKey));

      return MilepostExpressions.GetForeground(point);
    }

    public static string GetMilepostBackground(
      IExpressionScope cx,
      Core.Primitives.MetaPropertyKey pointKey)
    {
      var point = Convert.ToInt64(cx.GetRowValue(pointKey));

      return MilepostExpressions.GetBackground(point, cx);
    }

    public static void SetMilepostInput(
      object input,
      IExpressionScope cx,
      Action callback,
      Core.Primitives.MetaPropertyKey pipelineIdKey,
      Core.Primitives.MetaPropertyKey pointKey,
      Core.Primitives.MetaPropertyKey alphaKey)
    {
      // FirstOrDefault lets input proceed with a null facility code when the context has none,
      // unlike the facility variant, which requires one.
      var renderedFacilityCode = cx.Get<Core.Primitives.IRenderedDataContext>().FacilityCodes.FirstOrDefault();
      var facilityCode = renderedFacilityCode == null ? null : renderedFacilityCode.Token;
      
      var rawPipelineId = (Guid?)cx.GetRowValue(pipelineIdKey);

      // Without a pipeline id only the callback runs; no row value is changed.
      if (!rawPipelineId.HasValue)
      {
        callback();
        return;
      }

      var milepostResult = MilepostExpressions.GetMilepostFromInput(cx, (string)input, facilityCode, rawPipelineId.Value);

      // Alpha is stored before point, and any failure branch goes straight to the callback.
      cx.SetRowValue(alphaKey, milepostResult.Alpha, () =>
        cx.SetRowValue(pointKey, milepostResult.Point, callback, callback), callback);
    }
  }
}
