/*
 * Formats and parses facility mileposts along a pipeline for matrix cells. The output methods read
 * the point and alpha parts from the row and return empty text unless both a facility type and a
 * pipeline id are present; they then delegate to MilepostExpressions and trim trailing whitespace.
 * The relative outputs choose between the stored relative point and one derived from the absolute
 * point and series, based on an invalidation trait. The setters parse text input and write the
 * alpha part first and the point second, passing the callback into every continuation.
 */
using System;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
  public static class FacilityPipelineMilepostExpression
  {
    /// <summary>
    /// Facility type key shared by the four output methods as half of their display guard.
    /// </summary>
    private static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityTypeKey = Facility.FacilityType;
    /// <summary>
    /// Joins the right-of-way and pipeline codes with a space; string.Format renders a null as
    /// empty, so row "A" with no pipeline code gives "A ".
    /// </summary>
    public static string GetROWAndPipelineCode(IExpressionScope cx)
    {
      var row = cx.GetRowValue(RightOfWay.RightOfWayCode);
      var pipeline = cx.GetRowValue(Pipeline.PipelineCode);

      return string.Format("{0} {1}", row, pipeline);
    }

    public static string GetMilepostOutput(IExpressionScope cx)
    {
      var rawPoint = cx.GetRowValue(Facility_Pipeline.Facility_PipelinePoint);
      // Convert.ToInt64 accepts any convertible numeric row value, while a missing point stays
      // null rather than becoming 0.
      var point = rawPoint != null ? Convert.ToInt64(rawPoint) : (long?)null;
      var alpha = (string)cx.GetRowValue(Facility_Pipeline.Facility_PipelinePointAlpha);

      var facilityType = (string)cx.GetRowValue(FacilityTypeKey);
      var pipelineId = (Guid?) cx.GetRowValue(Pipeline.Id);

      // Without a facility type or pipeline id there is nothing to format against, so the cell
      // shows empty text.
      if(facilityType == null || !pipelineId.HasValue)
      {
        return string.Empty;
      }

      return MilepostExpressions.GetFormattedMilepost(cx, point, alpha, facilityType, pipelineId.Value, false).TrimEnd();
    }

    /// <summary>
    /// Same as GetMilepostOutput, but reads the end point and end alpha.
    /// </summary>
    public static string GetEndMilepostOutput(IExpressionScope cx)
    {
      var rawPoint = cx.GetRowValue(Facility_Pipeline.Facility_PipelineEndPoint);
      var point = rawPoint != null ? Convert.ToInt64(rawPoint) : (long?)null;
      var alpha = (string)cx.GetRowValue(Facility_Pipeline.Facility_PipelineEndPointAlpha);

      var facilityType = (string)cx.GetRowValue(FacilityTypeKey);
      var pipelineId = (Guid?)cx.GetRowValue(Pipeline.Id);

      if (facilityType == null || !pipelineId.HasValue)
      {
        return string.Empty;
      }

      return MilepostExpressions.GetFormattedMilepost(cx, point, alpha, facilityType, pipelineId.Value, false).TrimEnd();
    }

    /// <summary>
    /// Returns the relative milepost, using the stored relative value unless the row marks it
    /// invalidated, in which case the value is derived from the absolute point.
    /// </summary>
    public static string GetRelativeMilepostOutput(IExpressionScope cx)
    {
      var facilityType = (string)cx.GetRowValue(FacilityTypeKey);
      var pipelineId = (Guid?)cx.GetRowValue(Pipeline.Id);

      if (facilityType == null || !pipelineId.HasValue)
      {
        return string.Empty;
      }

      // The trait value is unboxed to bool, so the row must hold a non-null value for this key;
      // false means the stored relative point and alpha are still current.
      if (!(bool)cx.GetRowValue(Facility_Pipeline.Facility_PipelineRelativeMilepost.ToMatrixPropertyTraitType<TraitType.DerivedRelativeMilepostInvalidated>()))
      {
        var rawRelativePoint = cx.GetRowValue(Facility_Pipeline.Facility_PipelineRelativePoint);
        var relativePoint = rawRelativePoint != null ? Convert.ToInt64(rawRelativePoint) : (long?)null;
        var relativeAlpha = (string)cx.GetRowValue(Facility_Pipeline.Facility_PipelineRelativePointAlpha);

        return MilepostExpressions.GetFormattedMilepost(cx, relativePoint, relativeAlpha, facilityType, pipelineId.Value, isRelative: true).TrimEnd();
      }

      // When the stored value is invalidated, the relative milepost is recomputed from the
      // absolute point, alpha and series id, and the series id may be null.
      var rawPoint = cx.GetRowValue(Facility_Pipeline.Facility_PipelinePoint);
      var point = rawPoint != null ? Convert.ToInt64(rawPoint) : (long?)null;
      var alpha = (string)cx.GetRowValue(Facility_Pipeline.Facility_PipelinePointAlpha);
      var seriesId = (Guid?)cx.GetRowValue(Facility_Pipeline.SeriesId);

      return MilepostExpressions.GetFormattedRelativeMilepost(cx, point, alpha, facilityType, pipelineId.Value, seriesId).TrimEnd();
    }

    /// <summary>
    /// Mirrors GetRelativeMilepostOutput with the end-point keys, the end relative milepost trait
    /// and EndSeriesId.
    /// </summary>
    public static string GetEndRelativeMilepostOutput(IExpressionScope cx)
    {
      var facilityType = (string)cx.GetRowValue(FacilityTypeKey);
      var pipelineId = (Guid?)cx.GetRowValue(Pipeline.Id);

      if (facilityType == null || !pipelineId.HasValue)
      {
        return string.Empty;
      }

      if (!(bool)cx.GetRowValue(Facility_Pipeline.Facility_PipelineEndRelativeMilepost.ToMatrixPropertyTraitType<TraitType.DerivedRelativeMilepostInvalidated>()))
      {
        var rawRelativePoint = cx.GetRowValue(Facility_Pipeline.Facility_PipelineEndRelativePoint);
        var relativePoint = rawRelativePoint != null ? Convert.ToInt64(rawRelativePoint) : (long?)null;
        var relativeAlpha = (string)cx.GetRowValue(Facility_Pipeline.Facility_PipelineEndRelativePointAlpha);

        return MilepostExpressions.GetFormattedMilepost(cx, relativePoint, relativeAlpha, facilityType, pipelineId.Value, isRelative: true).TrimEnd();
      }

      var rawPoint = cx.GetRowValue(Facility_Pipeline.Facility_PipelineEndPoint);
      var point = rawPoint != null ? Convert.ToInt64(rawPoint) : (long?)null;
      var alpha = (string)cx.GetRowValue(Facility_Pipeline.Facility_PipelineEndPointAlpha);
      var seriesId = (Guid?)cx.GetRowValue(Facility_Pipeline.EndSeriesId);

      return MilepostExpressions.GetFormattedRelativeMilepost(cx, point, alpha, facilityType, pipelineId.Value, seriesId).TrimEnd();
    }

    public static string GetMilepostForeground(IExpressionScope cx)
    {
      // Convert.ToInt64 turns a missing point into 0, so an empty cell still gets the foreground
      // chosen for point 0.
      var point = Convert.ToInt64(cx.GetRowValue(Facility_Pipeline.Facility_PipelinePoint));

      return MilepostExpressions.GetForeground(point);
    }

    public static string GetMilepostBackground(IExpressionScope cx)
    {
      // Like the foreground, a missing point is treated as 0; the scope is passed on for the
      // background lookup.
      var point = Convert.ToInt64(cx.GetRowValue(Facility_Pipeline.Facility_PipelinePoint));

      return MilepostExpressions.GetBackground(point, cx);
    }

    /// <summary>
    /// Parses typed milepost text against the current facility code and the row's pipeline, then
    /// stores it as alpha and point.
    /// </summary>
    public static void SetMilepostInput(object input, IExpressionScope cx, Action callback)
    {
      // First throws when the specification has no current facility codes, so at least one is
      // required before input is accepted.
      var facilityCode = cx.Get<Ixrorio.Contracts.Domain.Matrix.IMatrixSpecificationWrapper>().GetCurrentFacilityCodes().First().Token;
      var rawPipelineId = (Guid?)cx.GetRowValue(Pipeline.Id);

      // With no pipeline the input cannot be interpreted; the callback still runs so the caller is
      // not left waiting, and nothing is written.
      if (!rawPipelineId.HasValue)
      {
        callback();
        return;
      }

      var milepostResult = MilepostExpressions.GetMilepostFromInput(cx, (string)input, facilityCode, rawPipelineId.Value);

      var pointKey = Facility_Pipeline.Facility_PipelinePoint;
      var alphaKey = Facility_Pipeline.Facility_PipelinePointAlpha;

      // Alpha is written first, and the point is written only in the alpha write's first
      // continuation; every other branch calls the callback, so callback ends each path.
      cx.SetRowValue(alphaKey, milepostResult.Alpha, () =>
        cx.SetRowValue(pointKey, milepostResult.Point, callback, callback), callback);
    }

    /// <summary>
    /// Same as SetMilepostInput, but stores into the end point and end alpha keys.
    /// </summary>
    public static void SetEndMilepostInput(object input, IExpressionScope cx, Action callback)
    {
      var facilityCode = cx.Get<Ixrorio.Contracts.Domain.Matrix.IMatrixSpecificationWrapper>().GetCurrentFacilityCodes().First().Token;
      var rawPipelineId = (Guid?)cx.GetRowValue(Pipeline.Id);

      if (!rawPipelineId.HasValue)
      {
        callback();
        return;
      }

      var milepostResult = MilepostExpressions.GetMilepostFromInput(cx, (string)input, facilityCode, rawPipelineId.Value);

      var pointKey = Facility_Pipeline.Facility_PipelineEndPoint;
      var alphaKey = Facility_Pipeline.Facility_PipelineEndPointAlpha;

      cx.SetRowValue(alphaKey, milepostResult.Alpha, () =>
        cx.SetRowValue(pointKey, milepostResult.Point, callback, callback), callback);
    }
  }
}
