/*
 * Builds two lookup tables, once per instance, that map a metadata property key plus an attribute
 * name to code. One table holds functions that compute a value from an expression scope; the other
 * holds actions that take an input value, a scope and a callback. The constructor fills both
 * tables through a tree of private Configure methods, and the two public TryGet methods are the
 * only way to read them. Milepost getters for eight survey types share two registration methods
 * fed by OutputExpressionParams bundles, while each shunt group registers an enabled condition on
 * three related properties. Nothing in this class changes either table after construction.
 */
using System;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    /// <summary>
    /// Answers IAttributeExpressionProvider lookups from the tables filled at construction. A key
    /// and attribute pair that is not registered below just yields false and a null delegate from
    /// the matching TryGet method.
    /// </summary>
    public class AttributeExpressionProvider : IAttributeExpressionProvider
    {
        /// <summary>
        /// Computed expressions, indexed by property key and then attribute name; the attributes
        /// used here are OutputExpression, DisplayValueExpression and EnabledCondition. Each entry
        /// takes the current IExpressionScope and returns object, so results of different types can
        /// share one delegate type.
        /// </summary>
        private readonly TwoDimHashtable<MetaPropertyKey, string, Func<IExpressionScope, object>> _funcs = new TwoDimHashtable<MetaPropertyKey, string, Func<IExpressionScope, object>>();
        /// <summary>
        /// Input handlers, indexed the same way as _funcs but registered only under
        /// OutputExpression. Each entry gets the incoming value, the scope and a callback, and
        /// forwards all three to a static helper. Several keys appear in both tables, which gives a
        /// property a getter and a matching input handler.
        /// </summary>
        private readonly TwoDimHashtable<MetaPropertyKey, string, Action<object, IExpressionScope, Action>> _actions = new TwoDimHashtable<MetaPropertyKey, string, Action<object, IExpressionScope, Action>>();

        /// <summary>
        /// Both tables already exist when this body runs, because field initializers run before the
        /// constructor body, so the Configure methods can add to them at once. The two calls fill
        /// separate tables, so their order does not change the result.
        /// </summary>
        public AttributeExpressionProvider()
        {
            ConfigureFunctionalExpressions();
            ConfigureActionableExpressions();
        }

        /// <summary>
        /// Registers the input handlers. Every key added here also has a getter under the same key
        /// and attribute in _funcs, except FacilityInspectionDate and FacilityIdentifier, which
        /// have only input handlers in this class.
        /// </summary>
        private void ConfigureActionableExpressions()
        {
            // These five method groups already match Action<object, IExpressionScope, Action>, so
            // they go into the table without an adapter lambda.
            _actions.Add(Wkmk.Facility_Pipeline.Facility_PipelineMilepost, "OutputExpression", FacilityPipelineMilepostExpression.SetMilepostInput);
            _actions.Add(Wkmk.Facility_Pipeline.Facility_PipelineEndMilepost, "OutputExpression", FacilityPipelineMilepostExpression.SetEndMilepostInput);
            _actions.Add(Wkmk.StationarySurvey.Milepost, "OutputExpression", StationarySurveyMilepostExpression.SetMilepostInput);
            _actions.Add(Wkmk.FacilityInspection.FacilityInspectionDate, "OutputExpression", FacilityInspectionDateExpressions.SetInspectionDate);
            _actions.Add(Wkmk.Facility.FacilityIdentifier, "OutputExpression", FacilityIdentifierExpressions.SetIdentifier);
            // The Series helper needs more than the three delegate arguments, so a lambda closes
            // over the extra Series keys. Start and end differ only in their point and alpha keys.
            // Here PipelineId comes before the point keys, but in the matching getter it comes
            // last, so keep the two argument orders apart when editing.
            _actions.Add(Wkmk.Series.StartMilepost, "OutputExpression", (inp, es, callback) => { SeriesMilepostExpression.SetMilepostInput(inp, es, callback, Wkmk.Series.PipelineId, Wkmk.Series.StartPoint, Wkmk.Series.StartPointAlpha); });
            _actions.Add(Wkmk.Series.EndMilepost, "OutputExpression", (inp, es, callback) => { SeriesMilepostExpression.SetMilepostInput(inp, es, callback, Wkmk.Series.PipelineId, Wkmk.Series.EndPoint, Wkmk.Series.EndPointAlpha); });
            // Pipeline handlers use the same adapter pattern but pass no pipeline id, only the
            // point and alpha keys for the start or the end.
            _actions.Add(Wkmk.Pipeline.StartingMilepost, "OutputExpression", (inp, es, callback) => { PipelineMilepostExpressions.SetMilepostInput(inp, es, callback, Wkmk.Pipeline.PipelinePoint, Wkmk.Pipeline.PipelinePointAlpha); });
            _actions.Add(Wkmk.Pipeline.EndingMilepost, "OutputExpression", (inp, es, callback) => { PipelineMilepostExpressions.SetMilepostInput(inp, es, callback, Wkmk.Pipeline.PipelineEndPoint, Wkmk.Pipeline.PipelineEndPointAlpha); });

            // Each survey type gets its input handler from its own method. All eight call
            // SetContinuousMilepostInput and differ only in the inspection and survey-folder keys
            // they pass.
            ConfigureACCAMilepostInput();
            ConfigureACCIMilepostInput();
            ConfigureACVGMilepostInput();
            ConfigureCIMilepostInput();
            ConfigureDCVGMilepostInput();
            ConfigurePearsonMilepostInput();
            ConfigureInLineMilepostInput();
            ConfigureSoilResistivityMilepostInput();
        }

        /// <summary>
        /// Binds the soil resistivity milepost key to the continuous-milepost setter. The point and
        /// alpha keys come from the inspection type and the LocationFormat key from the survey
        /// folder type, so adding a survey type means supplying keys from both.
        /// </summary>
        private void ConfigureSoilResistivityMilepostInput()
        {
            // The lambda below captures these locals. The helper takes input, point, alpha,
            // format, scope and callback in that order, which differs from the delegate's input,
            // scope, callback order.
            var readingPoint = Wkmk.SoilResistivityInspection.SoilResistivityInspectionPoint;
            var readingPointAlpha = Wkmk.SoilResistivityInspection.SoilResistivityInspectionPointAlpha;
            var locationFormat = Wkmk.SoilResistivitySurveyFolder.LocationFormat;

            // Scope and callback move to the end of the argument list when forwarded. Point and
            // alpha are positional, so their order must match the helper's parameters.
            _actions.Add(Wkmk.SoilResistivityInspection.SoilResistivityInspectionMilepost, "OutputExpression", (object input, IExpressionScope cx, Action callback) => { MilepostExpressions.SetContinuousMilepostInput(input, readingPoint, readingPointAlpha, locationFormat, cx, callback); });
        }

        /// <summary>
        /// Same binding as for soil resistivity, using the Pearson inspection keys and the Pearson
        /// survey folder's format key.
        /// </summary>
        private void ConfigurePearsonMilepostInput()
        {
            var readingPoint = Wkmk.PearsonInspection.PearsonInspectionPoint;
            var readingPointAlpha = Wkmk.PearsonInspection.PearsonInspectionPointAlpha;
            var locationFormat = Wkmk.PearsonSurveyFolder.LocationFormat;

            _actions.Add(Wkmk.PearsonInspection.PearsonInspectionMilepost, "OutputExpression", (object input, IExpressionScope cx, Action callback) => { MilepostExpressions.SetContinuousMilepostInput(input, readingPoint, readingPointAlpha, locationFormat, cx, callback); });
        }

        /// <summary>
        /// In-line variant; its three keys feed the same continuous-milepost setter that the other
        /// survey types use.
        /// </summary>
        private void ConfigureInLineMilepostInput()
        {
            var readingPoint = Wkmk.InLineInspection.InLineInspectionPoint;
            var readingPointAlpha = Wkmk.InLineInspection.InLineInspectionPointAlpha;
            var locationFormat = Wkmk.InLineSurveyFolder.LocationFormat;

            _actions.Add(Wkmk.InLineInspection.InLineInspectionMilepost, "OutputExpression", (object input, IExpressionScope cx, Action callback) => { MilepostExpressions.SetContinuousMilepostInput(input, readingPoint, readingPointAlpha, locationFormat, cx, callback); });
        }

        /// <summary>
        /// DCVG variant; only the source of the three keys changes, and the forwarding order stays
        /// input, point, alpha, format, scope, callback.
        /// </summary>
        private void ConfigureDCVGMilepostInput()
        {
            var readingPoint = Wkmk.DCVGInspection.DCVGInspectionPoint;
            var readingPointAlpha = Wkmk.DCVGInspection.DCVGInspectionPointAlpha;
            var locationFormat = Wkmk.DCVGSurveyFolder.LocationFormat;

            _actions.Add(Wkmk.DCVGInspection.DCVGInspectionMilepost, "OutputExpression", (object input, IExpressionScope cx, Action callback) => { MilepostExpressions.SetContinuousMilepostInput(input, readingPoint, readingPointAlpha, locationFormat, cx, callback); });
        }

        /// <summary>
        /// CI variant, built from CIInspection point keys and the CISurveyFolder format key.
        /// </summary>
        private void ConfigureCIMilepostInput()
        {
            var readingPoint = Wkmk.CIInspection.CIInspectionPoint;
            var readingPointAlpha = Wkmk.CIInspection.CIInspectionPointAlpha;
            var locationFormat = Wkmk.CISurveyFolder.LocationFormat;

            _actions.Add(Wkmk.CIInspection.CIInspectionMilepost, "OutputExpression", (object input, IExpressionScope cx, Action callback) => { MilepostExpressions.SetContinuousMilepostInput(input, readingPoint, readingPointAlpha, locationFormat, cx, callback); });
        }

        /// <summary>
        /// ACVG variant; its milepost key here matches the key its reading getter is registered
        /// under in ConfigureACVGMilepostOutput.
        /// </summary>
        private void ConfigureACVGMilepostInput()
        {
            var readingPoint = Wkmk.ACVGInspection.ACVGInspectionPoint;
            var readingPointAlpha = Wkmk.ACVGInspection.ACVGInspectionPointAlpha;
            var locationFormat = Wkmk.ACVGSurveyFolder.LocationFormat;

            _actions.Add(Wkmk.ACVGInspection.ACVGInspectionMilepost, "OutputExpression", (object input, IExpressionScope cx, Action callback) => { MilepostExpressions.SetContinuousMilepostInput(input, readingPoint, readingPointAlpha, locationFormat, cx, callback); });
        }

        /// <summary>
        /// ACCI variant, following the same capture-and-forward pattern.
        /// </summary>
        private void ConfigureACCIMilepostInput()
        {
            var readingPoint = Wkmk.ACCIInspection.ACCIInspectionPoint;
            var readingPointAlpha = Wkmk.ACCIInspection.ACCIInspectionPointAlpha;
            var locationFormat = Wkmk.ACCISurveyFolder.LocationFormat;

            _actions.Add(Wkmk.ACCIInspection.ACCIInspectionMilepost, "OutputExpression", (object input, IExpressionScope cx, Action callback) => { MilepostExpressions.SetContinuousMilepostInput(input, readingPoint, readingPointAlpha, locationFormat, cx, callback); });
        }

        /// <summary>
        /// ACCA variant; it runs first in the survey sequence, but each entry has its own key, so
        /// the order of these calls does not matter.
        /// </summary>
        private void ConfigureACCAMilepostInput()
        {
            var readingPoint = Wkmk.ACCAInspection.ACCAInspectionPoint;
            var readingPointAlpha = Wkmk.ACCAInspection.ACCAInspectionPointAlpha;
            var locationFormat = Wkmk.ACCASurveyFolder.LocationFormat;

            _actions.Add(Wkmk.ACCAInspection.ACCAInspectionMilepost, "OutputExpression", (object input, IExpressionScope cx, Action callback) => { MilepostExpressions.SetContinuousMilepostInput(input, readingPoint, readingPointAlpha, locationFormat, cx, callback); });
        }

        /// <summary>
        /// Registers the computed expressions: schedule and route display values, facility and
        /// stationary survey mileposts with their relative forms, nine shunt groups of enabled
        /// conditions, Series and Pipeline mileposts, and the per-survey milepost outputs.
        /// </summary>
        private void ConfigureFunctionalExpressions()
        {
            // These use the DisplayValueExpression attribute, so a caller finds them only when it
            // asks for that attribute, not OutputExpression. Both read from the scope through
            // SchedulingExpressions.
            _funcs.Add(Wkmk.Facility_OTDs.TimeBetweenSurveysFromSchedule, "DisplayValueExpression", SchedulingExpressions.GetTimeBetweenSurveysOutput);
            _funcs.Add(Wkmk.Facility_OTDs.TargetMonthFromSchedule, "DisplayValueExpression", SchedulingExpressions.GetTargetMonthFromSchedule);

            // Also a display value, and like the scheduling entries it has no input handler in
            // _actions.
            _funcs.Add(Wkmk.Facility.FacilityOtherRoutes, "DisplayValueExpression", FacilityRouteExpression.GetFacilityOtherRoutes);

            // Facility pipeline getters: the plain and end mileposts pair with input handlers in
            // _actions, while the two relative mileposts below are output-only.
            _funcs.Add(Wkmk.Facility_Pipeline.Facility_PipelineMilepost, "OutputExpression", FacilityPipelineMilepostExpression.GetMilepostOutput);
            _funcs.Add(Wkmk.Facility_Pipeline.Facility_PipelineEndMilepost, "OutputExpression", FacilityPipelineMilepostExpression.GetEndMilepostOutput);
            _funcs.Add(Wkmk.Facility_Pipeline.Facility_PipelineRelativeMilepost, "OutputExpression", FacilityPipelineMilepostExpression.GetRelativeMilepostOutput);
            _funcs.Add(Wkmk.Facility_Pipeline.Facility_PipelineEndRelativeMilepost, "OutputExpression", FacilityPipelineMilepostExpression.GetEndRelativeMilepostOutput);
            // The stationary survey milepost pairs with its input handler; its relative milepost
            // on the next line has none.
            _funcs.Add(Wkmk.StationarySurvey.Milepost, "OutputExpression", StationarySurveyMilepostExpression.GetMilepostOutput);
            _funcs.Add(Wkmk.StationarySurvey.RelativeMilepost, "OutputExpression", StationarySurveyMilepostExpression.GetRelativeMilepostOutput);

            // Each shunt method registers EnabledCondition on three sibling properties. Every
            // condition passes its own property first to
            // ShuntComboExpressions.GetEnabledCondition.
            ConfigureForeignBondShunt();

            ConfigureGalvanicAnodeShunt();

            ConfigureRectifierInformationShunt();

            ConfigureRectifierAnodeInformationShunt();

            ConfigureRectifierNegativeInformationShunt();

            ConfigureInsulatorShunt();

            ConfigurePipelineCurrentShunt();

            ConfigureTestPointACShunt();

            ConfigureTestPointDCShunt();

            // Series getters need Series keys besides the scope, so lambdas close over them; here
            // the argument order is point, alpha, PipelineId.
            _funcs.Add(Wkmk.Series.StartMilepost, "OutputExpression", (es) =>
            {
                return SeriesMilepostExpression.GetMilepostOutput(es, Wkmk.Series.StartPoint, Wkmk.Series.StartPointAlpha, Wkmk.Series.PipelineId);
            });
            // End variant, identical apart from the EndPoint and EndPointAlpha keys.
            _funcs.Add(Wkmk.Series.EndMilepost, "OutputExpression", (es) => { return SeriesMilepostExpression.GetMilepostOutput(es, Wkmk.Series.EndPoint, Wkmk.Series.EndPointAlpha, Wkmk.Series.PipelineId); });
            // Pipeline getters mirror the Pipeline input handlers and, like them, pass no pipeline
            // id.
            _funcs.Add(Wkmk.Pipeline.StartingMilepost, "OutputExpression", (es) => { return PipelineMilepostExpressions.GetMilepostOutput(es, Wkmk.Pipeline.PipelinePoint, Wkmk.Pipeline.PipelinePointAlpha); });
            _funcs.Add(Wkmk.Pipeline.EndingMilepost, "OutputExpression", (es) => { return PipelineMilepostExpressions.GetMilepostOutput(es, Wkmk.Pipeline.PipelineEndPoint, Wkmk.Pipeline.PipelineEndPointAlpha); });

            // Per-survey outputs. Each method registers five getters: the reading, maximum,
            // minimum and original mileposts, plus the relative milepost of the reading.
            ConfigureACCAMilepostOutput();
            ConfigureACCIMilepostOutput();
            ConfigureACVGMilepostOutput();
            ConfigureCIMilepostOutput();
            ConfigureDCVGMilepostOutput();
            ConfigurePearsonMilepostOutput();
            ConfigureInLineMilepostOutput();
            ConfigureSoilResistivityMilepostOutput();
        }

        /// <summary>
        /// Soil resistivity outputs. Each factory call creates a new OutputExpressionParams that
        /// the registered lambda captures, so no two entries share a params instance.
        /// </summary>
        private void ConfigureSoilResistivityMilepostOutput()
        {
            SetMilepostOutputExpression(SoilResistivityReadingMilepost());
            SetMilepostOutputExpression(SoilResistivityMaxMilepost());
            SetMilepostOutputExpression(SoilResistivityMinMilepost());
            SetMilepostOutputExpression(SoilResistivityOriginalMilepost());
            // Only the reading params set the relative fields, so only they can be used here. The
            // max, min and original factories leave RelativeMilepostPropertyKey and the series and
            // pipeline fields at their defaults.
            SetRelativeMilepostOutputExpression(SoilResistivityReadingMilepost());
        }

        /// <summary>
        /// Full key set for the reading milepost. Point, alpha and format feed the plain output;
        /// the relative point and alpha, series id and pipeline id are read only by the relative
        /// output.
        /// </summary>
        private static OutputExpressionParams SoilResistivityReadingMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.SoilResistivityInspection.SoilResistivityInspectionMilepost,
                ReadingPoint = Wkmk.SoilResistivityInspection.SoilResistivityInspectionPoint,
                ReadingPointAlpha = Wkmk.SoilResistivityInspection.SoilResistivityInspectionPointAlpha,
                LocationFormat = Wkmk.SoilResistivitySurveyFolder.LocationFormat,
                RelativeMilepostPropertyKey = Wkmk.SoilResistivityInspection.RelativeMilepost,
                RelativePoint = Wkmk.SoilResistivityInspection.RelativePoint,
                RelativePointAlpha = Wkmk.SoilResistivityInspection.RelativePointAlpha,
                PipelineId = Wkmk.SoilResistivitySurveyFolder.PipelineId,
                SeriesId = Wkmk.SoilResistivitySurveyFolder.SeriesId
            };
        }

        /// <summary>
        /// Maximum milepost keys live on the survey folder, not on the inspection, and use the
        /// folder's shared MinMaxAlpha key as their alpha.
        /// </summary>
        private static OutputExpressionParams SoilResistivityMaxMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMaximumMilepost,
                ReadingPoint = Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMaximumPoint,
                ReadingPointAlpha = Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMinMaxAlpha,
                LocationFormat = Wkmk.SoilResistivitySurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// The minimum milepost uses the same shared alpha key as the maximum, paired with the
        /// minimum point.
        /// </summary>
        private static OutputExpressionParams SoilResistivityMinMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMinimumMilepost,
                ReadingPoint = Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMinimumPoint,
                ReadingPointAlpha = Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMinMaxAlpha,
                LocationFormat = Wkmk.SoilResistivitySurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// The original milepost reads the inspection's original point and alpha but takes its
        /// format from the folder.
        /// </summary>
        private static OutputExpressionParams SoilResistivityOriginalMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.SoilResistivityInspection.SoilResistivityInspectionOriginalMilepost,
                ReadingPoint = Wkmk.SoilResistivityInspection.SoilResistivityInspectionOriginalPoint,
                ReadingPointAlpha = Wkmk.SoilResistivityInspection.SoilResistivityInspectionOriginalPointAlpha,
                LocationFormat = Wkmk.SoilResistivitySurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// Pearson outputs, built in the same five steps as the soil resistivity ones.
        /// </summary>
        private void ConfigurePearsonMilepostOutput()
        {
            SetMilepostOutputExpression(PearsonReadingMilepost());
            SetMilepostOutputExpression(PearsonMaxMilepost());
            SetMilepostOutputExpression(PearsonMinMilepost());
            SetMilepostOutputExpression(PearsonOriginalMilepost());
            SetRelativeMilepostOutputExpression(PearsonReadingMilepost());
        }

        /// <summary>
        /// Pearson reading keys: the inspection supplies the point, alpha and relative keys, and
        /// the folder supplies the format, pipeline id and series id.
        /// </summary>
        private static OutputExpressionParams PearsonReadingMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.PearsonInspection.PearsonInspectionMilepost,
                ReadingPoint = Wkmk.PearsonInspection.PearsonInspectionPoint,
                ReadingPointAlpha = Wkmk.PearsonInspection.PearsonInspectionPointAlpha,
                LocationFormat = Wkmk.PearsonSurveyFolder.LocationFormat,
                RelativeMilepostPropertyKey = Wkmk.PearsonInspection.RelativeMilepost,
                RelativePoint = Wkmk.PearsonInspection.RelativePoint,
                RelativePointAlpha = Wkmk.PearsonInspection.RelativePointAlpha,
                PipelineId = Wkmk.PearsonSurveyFolder.PipelineId,
                SeriesId = Wkmk.PearsonSurveyFolder.SeriesId
            };
        }

        /// <summary>
        /// Pearson maximum: the folder's maximum point combined with its MinMaxAlpha key.
        /// </summary>
        private static OutputExpressionParams PearsonMaxMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.PearsonSurveyFolder.PearsonSurveyMaximumMilepost,
                ReadingPoint = Wkmk.PearsonSurveyFolder.PearsonSurveyMaximumPoint,
                ReadingPointAlpha = Wkmk.PearsonSurveyFolder.PearsonSurveyMinMaxAlpha,
                LocationFormat = Wkmk.PearsonSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// Pearson minimum; it shares the MinMaxAlpha key with the maximum, so changing that key
        /// affects both getters.
        /// </summary>
        private static OutputExpressionParams PearsonMinMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.PearsonSurveyFolder.PearsonSurveyMinimumMilepost,
                ReadingPoint = Wkmk.PearsonSurveyFolder.PearsonSurveyMinimumPoint,
                ReadingPointAlpha = Wkmk.PearsonSurveyFolder.PearsonSurveyMinMaxAlpha,
                LocationFormat = Wkmk.PearsonSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// Pearson original milepost, taken from the inspection's original point and alpha.
        /// </summary>
        private static OutputExpressionParams PearsonOriginalMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.PearsonInspection.PearsonInspectionOriginalMilepost,
                ReadingPoint = Wkmk.PearsonInspection.PearsonInspectionOriginalPoint,
                ReadingPointAlpha = Wkmk.PearsonInspection.PearsonInspectionOriginalPointAlpha,
                LocationFormat = Wkmk.PearsonSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// In-line outputs. The reading params are built twice, once for each registration that
        /// needs them.
        /// </summary>
        private void ConfigureInLineMilepostOutput()
        {
            SetMilepostOutputExpression(InLineReadingMilepost());
            SetMilepostOutputExpression(InLineMaxMilepost());
            SetMilepostOutputExpression(InLineMinMilepost());
            SetMilepostOutputExpression(InLineOriginalMilepost());
            SetRelativeMilepostOutputExpression(InLineReadingMilepost());
        }

        /// <summary>
        /// In-line reading keys. Both the plain and the relative in-line reading getters are built
        /// from this factory, so a change here affects both.
        /// </summary>
        private static OutputExpressionParams InLineReadingMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.InLineInspection.InLineInspectionMilepost,
                ReadingPoint = Wkmk.InLineInspection.InLineInspectionPoint,
                ReadingPointAlpha = Wkmk.InLineInspection.InLineInspectionPointAlpha,
                LocationFormat = Wkmk.InLineSurveyFolder.LocationFormat,
                RelativeMilepostPropertyKey = Wkmk.InLineInspection.RelativeMilepost,
                RelativePoint = Wkmk.InLineInspection.RelativePoint,
                RelativePointAlpha = Wkmk.InLineInspection.RelativePointAlpha,
                PipelineId = Wkmk.InLineSurveyFolder.PipelineId,
                SeriesId = Wkmk.InLineSurveyFolder.SeriesId
            };
        }

        /// <summary>
        /// In-line maximum, read from folder-level keys only.
        /// </summary>
        private static OutputExpressionParams InLineMaxMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.InLineSurveyFolder.InLineSurveyMaximumMilepost,
                ReadingPoint = Wkmk.InLineSurveyFolder.InLineSurveyMaximumPoint,
                ReadingPointAlpha = Wkmk.InLineSurveyFolder.InLineSurveyMinMaxAlpha,
                LocationFormat = Wkmk.InLineSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// In-line minimum; like the maximum it sets only the four fields the plain getter reads.
        /// </summary>
        private static OutputExpressionParams InLineMinMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.InLineSurveyFolder.InLineSurveyMinimumMilepost,
                ReadingPoint = Wkmk.InLineSurveyFolder.InLineSurveyMinimumPoint,
                ReadingPointAlpha = Wkmk.InLineSurveyFolder.InLineSurveyMinMaxAlpha,
                LocationFormat = Wkmk.InLineSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// In-line original milepost from the inspection's original point keys.
        /// </summary>
        private static OutputExpressionParams InLineOriginalMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.InLineInspection.InLineInspectionOriginalMilepost,
                ReadingPoint = Wkmk.InLineInspection.InLineInspectionOriginalPoint,
                ReadingPointAlpha = Wkmk.InLineInspection.InLineInspectionOriginalPointAlpha,
                LocationFormat = Wkmk.InLineSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// DCVG outputs; the relative registration again reuses the reading factory.
        /// </summary>
        private void ConfigureDCVGMilepostOutput()
        {
            SetMilepostOutputExpression(DCVGReadingMilepost());
            SetMilepostOutputExpression(DCVGMaxMilepost());
            SetMilepostOutputExpression(DCVGMinMilepost());
            SetMilepostOutputExpression(DCVGOriginalMilepost());
            SetRelativeMilepostOutputExpression(DCVGReadingMilepost());
        }

        /// <summary>
        /// DCVG reading keys, the only DCVG params with relative, series and pipeline fields set.
        /// </summary>
        private static OutputExpressionParams DCVGReadingMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.DCVGInspection.DCVGInspectionMilepost,
                ReadingPoint = Wkmk.DCVGInspection.DCVGInspectionPoint,
                ReadingPointAlpha = Wkmk.DCVGInspection.DCVGInspectionPointAlpha,
                LocationFormat = Wkmk.DCVGSurveyFolder.LocationFormat,
                RelativeMilepostPropertyKey = Wkmk.DCVGInspection.RelativeMilepost,
                RelativePoint = Wkmk.DCVGInspection.RelativePoint,
                RelativePointAlpha = Wkmk.DCVGInspection.RelativePointAlpha,
                PipelineId = Wkmk.DCVGSurveyFolder.PipelineId,
                SeriesId = Wkmk.DCVGSurveyFolder.SeriesId
            };
        }

        /// <summary>
        /// DCVG maximum, keyed on the folder.
        /// </summary>
        private static OutputExpressionParams DCVGMaxMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.DCVGSurveyFolder.DCVGSurveyMaximumMilepost,
                ReadingPoint = Wkmk.DCVGSurveyFolder.DCVGSurveyMaximumPoint,
                ReadingPointAlpha = Wkmk.DCVGSurveyFolder.DCVGSurveyMinMaxAlpha,
                LocationFormat = Wkmk.DCVGSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// DCVG minimum, with the alpha key shared with the maximum.
        /// </summary>
        private static OutputExpressionParams DCVGMinMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.DCVGSurveyFolder.DCVGSurveyMinimumMilepost,
                ReadingPoint = Wkmk.DCVGSurveyFolder.DCVGSurveyMinimumPoint,
                ReadingPointAlpha = Wkmk.DCVGSurveyFolder.DCVGSurveyMinMaxAlpha,
                LocationFormat = Wkmk.DCVGSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// DCVG original milepost, with the format still drawn from DCVGSurveyFolder.
        /// </summary>
        private static OutputExpressionParams DCVGOriginalMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.DCVGInspection.DCVGInspectionOriginalMilepost,
                ReadingPoint = Wkmk.DCVGInspection.DCVGInspectionOriginalPoint,
                ReadingPointAlpha = Wkmk.DCVGInspection.DCVGInspectionOriginalPointAlpha,
                LocationFormat = Wkmk.DCVGSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// CI outputs, the same five registrations as the other survey types.
        /// </summary>
        private void ConfigureCIMilepostOutput()
        {
            SetMilepostOutputExpression(CIReadingMilepost());
            SetMilepostOutputExpression(CIMaxMilepost());
            SetMilepostOutputExpression(CIMinMilepost());
            SetMilepostOutputExpression(CIOriginalMilepost());
            SetRelativeMilepostOutputExpression(CIReadingMilepost());
        }

        /// <summary>
        /// CI reading keys; the SeriesId and PipelineId from CISurveyFolder reach only the relative
        /// getter.
        /// </summary>
        private static OutputExpressionParams CIReadingMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.CIInspection.CIInspectionMilepost,
                ReadingPoint = Wkmk.CIInspection.CIInspectionPoint,
                ReadingPointAlpha = Wkmk.CIInspection.CIInspectionPointAlpha,
                LocationFormat = Wkmk.CISurveyFolder.LocationFormat,
                RelativeMilepostPropertyKey = Wkmk.CIInspection.RelativeMilepost,
                RelativePoint = Wkmk.CIInspection.RelativePoint,
                RelativePointAlpha = Wkmk.CIInspection.RelativePointAlpha,
                PipelineId = Wkmk.CISurveyFolder.PipelineId,
                SeriesId = Wkmk.CISurveyFolder.SeriesId
            };
        }

        /// <summary>
        /// CI maximum from the folder's maximum point.
        /// </summary>
        private static OutputExpressionParams CIMaxMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.CISurveyFolder.CISurveyMaximumMilepost,
                ReadingPoint = Wkmk.CISurveyFolder.CISurveyMaximumPoint,
                ReadingPointAlpha = Wkmk.CISurveyFolder.CISurveyMinMaxAlpha,
                LocationFormat = Wkmk.CISurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// CI minimum from the folder's minimum point.
        /// </summary>
        private static OutputExpressionParams CIMinMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.CISurveyFolder.CISurveyMinimumMilepost,
                ReadingPoint = Wkmk.CISurveyFolder.CISurveyMinimumPoint,
                ReadingPointAlpha = Wkmk.CISurveyFolder.CISurveyMinMaxAlpha,
                LocationFormat = Wkmk.CISurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// CI original milepost from the inspection's original point and alpha.
        /// </summary>
        private static OutputExpressionParams CIOriginalMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.CIInspection.CIInspectionOriginalMilepost,
                ReadingPoint = Wkmk.CIInspection.CIInspectionOriginalPoint,
                ReadingPointAlpha = Wkmk.CIInspection.CIInspectionOriginalPointAlpha,
                LocationFormat = Wkmk.CISurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// ACVG outputs, paired with the ACVG input handler on the reading milepost key.
        /// </summary>
        private void ConfigureACVGMilepostOutput()
        {
            SetMilepostOutputExpression(ACVGReadingMilepost());
            SetMilepostOutputExpression(ACVGMaxMilepost());
            SetMilepostOutputExpression(ACVGMinMilepost());
            SetMilepostOutputExpression(ACVGOriginalMilepost());
            SetRelativeMilepostOutputExpression(ACVGReadingMilepost());
        }

        /// <summary>
        /// ACVG reading keys, the full set needed by both output helpers.
        /// </summary>
        private static OutputExpressionParams ACVGReadingMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACVGInspection.ACVGInspectionMilepost,
                ReadingPoint = Wkmk.ACVGInspection.ACVGInspectionPoint,
                ReadingPointAlpha = Wkmk.ACVGInspection.ACVGInspectionPointAlpha,
                LocationFormat = Wkmk.ACVGSurveyFolder.LocationFormat,
                RelativeMilepostPropertyKey = Wkmk.ACVGInspection.RelativeMilepost,
                RelativePoint = Wkmk.ACVGInspection.RelativePoint,
                RelativePointAlpha = Wkmk.ACVGInspection.RelativePointAlpha,
                PipelineId = Wkmk.ACVGSurveyFolder.PipelineId,
                SeriesId = Wkmk.ACVGSurveyFolder.SeriesId
            };
        }

        /// <summary>
        /// ACVG maximum, using folder keys and the shared MinMaxAlpha key.
        /// </summary>
        private static OutputExpressionParams ACVGMaxMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACVGSurveyFolder.ACVGSurveyMaximumMilepost,
                ReadingPoint = Wkmk.ACVGSurveyFolder.ACVGSurveyMaximumPoint,
                ReadingPointAlpha = Wkmk.ACVGSurveyFolder.ACVGSurveyMinMaxAlpha,
                LocationFormat = Wkmk.ACVGSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// ACVG minimum, built like the maximum but with the minimum point.
        /// </summary>
        private static OutputExpressionParams ACVGMinMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACVGSurveyFolder.ACVGSurveyMinimumMilepost,
                ReadingPoint = Wkmk.ACVGSurveyFolder.ACVGSurveyMinimumPoint,
                ReadingPointAlpha = Wkmk.ACVGSurveyFolder.ACVGSurveyMinMaxAlpha,
                LocationFormat = Wkmk.ACVGSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// ACVG original milepost, read from the inspection's original keys.
        /// </summary>
        private static OutputExpressionParams ACVGOriginalMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACVGInspection.ACVGInspectionOriginalMilepost,
                ReadingPoint = Wkmk.ACVGInspection.ACVGInspectionOriginalPoint,
                ReadingPointAlpha = Wkmk.ACVGInspection.ACVGInspectionOriginalPointAlpha,
                LocationFormat = Wkmk.ACVGSurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// ACCI outputs, following the common five-registration sequence.
        /// </summary>
        private void ConfigureACCIMilepostOutput()
        {
            SetMilepostOutputExpression(ACCIReadingMilepost());
            SetMilepostOutputExpression(ACCIMaxMilepost());
            SetMilepostOutputExpression(ACCIMinMilepost());
            SetMilepostOutputExpression(ACCIOriginalMilepost());
            SetRelativeMilepostOutputExpression(ACCIReadingMilepost());
        }

        /// <summary>
        /// ACCI reading keys; the relative point keys come from ACCIInspection, the ids from
        /// ACCISurveyFolder.
        /// </summary>
        private static OutputExpressionParams ACCIReadingMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACCIInspection.ACCIInspectionMilepost,
                ReadingPoint = Wkmk.ACCIInspection.ACCIInspectionPoint,
                ReadingPointAlpha = Wkmk.ACCIInspection.ACCIInspectionPointAlpha,
                LocationFormat = Wkmk.ACCISurveyFolder.LocationFormat,
                RelativeMilepostPropertyKey = Wkmk.ACCIInspection.RelativeMilepost,
                RelativePoint = Wkmk.ACCIInspection.RelativePoint,
                RelativePointAlpha = Wkmk.ACCIInspection.RelativePointAlpha,
                PipelineId = Wkmk.ACCISurveyFolder.PipelineId,
                SeriesId = Wkmk.ACCISurveyFolder.SeriesId
            };
        }

        /// <summary>
        /// ACCI maximum, keyed on folder fields.
        /// </summary>
        private static OutputExpressionParams ACCIMaxMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACCISurveyFolder.ACCISurveyMaximumMilepost,
                ReadingPoint = Wkmk.ACCISurveyFolder.ACCISurveyMaximumPoint,
                ReadingPointAlpha = Wkmk.ACCISurveyFolder.ACCISurveyMinMaxAlpha,
                LocationFormat = Wkmk.ACCISurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// ACCI minimum, sharing its alpha key with the maximum.
        /// </summary>
        private static OutputExpressionParams ACCIMinMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACCISurveyFolder.ACCISurveyMinimumMilepost,
                ReadingPoint = Wkmk.ACCISurveyFolder.ACCISurveyMinimumPoint,
                ReadingPointAlpha = Wkmk.ACCISurveyFolder.ACCISurveyMinMaxAlpha,
                LocationFormat = Wkmk.ACCISurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// ACCI original milepost from the inspection's original point and alpha.
        /// </summary>
        private static OutputExpressionParams ACCIOriginalMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACCIInspection.ACCIInspectionOriginalMilepost,
                ReadingPoint = Wkmk.ACCIInspection.ACCIInspectionOriginalPoint,
                ReadingPointAlpha = Wkmk.ACCIInspection.ACCIInspectionOriginalPointAlpha,
                LocationFormat = Wkmk.ACCISurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// ACCA outputs, the first survey type configured; the order of these survey methods does
        /// not matter because their keys differ.
        /// </summary>
        private void ConfigureACCAMilepostOutput()
        {
            SetMilepostOutputExpression(ACCAReadingMilepost());
            SetMilepostOutputExpression(ACCAMaxMilepost());
            SetMilepostOutputExpression(ACCAMinMilepost());
            SetMilepostOutputExpression(ACCAOriginalMilepost());
            SetRelativeMilepostOutputExpression(ACCAReadingMilepost());
        }

        /// <summary>
        /// ACCA reading keys, used for both the plain and the relative ACCA reading getter.
        /// </summary>
        private static OutputExpressionParams ACCAReadingMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACCAInspection.ACCAInspectionMilepost,
                ReadingPoint = Wkmk.ACCAInspection.ACCAInspectionPoint,
                ReadingPointAlpha = Wkmk.ACCAInspection.ACCAInspectionPointAlpha,
                LocationFormat = Wkmk.ACCASurveyFolder.LocationFormat,
                RelativeMilepostPropertyKey = Wkmk.ACCAInspection.RelativeMilepost,
                RelativePoint = Wkmk.ACCAInspection.RelativePoint,
                RelativePointAlpha = Wkmk.ACCAInspection.RelativePointAlpha,
                PipelineId = Wkmk.ACCASurveyFolder.PipelineId,
                SeriesId = Wkmk.ACCASurveyFolder.SeriesId
            };
        }

        /// <summary>
        /// ACCA maximum, read from the folder.
        /// </summary>
        private static OutputExpressionParams ACCAMaxMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACCASurveyFolder.ACCASurveyMaximumMilepost,
                ReadingPoint = Wkmk.ACCASurveyFolder.ACCASurveyMaximumPoint,
                ReadingPointAlpha = Wkmk.ACCASurveyFolder.ACCASurveyMinMaxAlpha,
                LocationFormat = Wkmk.ACCASurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// ACCA minimum, read from the folder with the shared alpha key.
        /// </summary>
        private static OutputExpressionParams ACCAMinMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACCASurveyFolder.ACCASurveyMinimumMilepost,
                ReadingPoint = Wkmk.ACCASurveyFolder.ACCASurveyMinimumPoint,
                ReadingPointAlpha = Wkmk.ACCASurveyFolder.ACCASurveyMinMaxAlpha,
                LocationFormat = Wkmk.ACCASurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// ACCA original milepost, with the format key from ACCASurveyFolder.
        /// </summary>
        private static OutputExpressionParams ACCAOriginalMilepost()
        {
            return new OutputExpressionParams
            {
                MilepostPropertyKey = Wkmk.ACCAInspection.ACCAInspectionOriginalMilepost,
                ReadingPoint = Wkmk.ACCAInspection.ACCAInspectionOriginalPoint,
                ReadingPointAlpha = Wkmk.ACCAInspection.ACCAInspectionOriginalPointAlpha,
                LocationFormat = Wkmk.ACCASurveyFolder.LocationFormat,
            };
        }

        /// <summary>
        /// Registers the plain getter under the params' milepost key, reading only ReadingPoint,
        /// ReadingPointAlpha and LocationFormat, so the partly filled max, min and original params
        /// are enough here.
        /// </summary>
        private void SetMilepostOutputExpression(OutputExpressionParams p)
        {
            // TrimEnd with an empty char array removes trailing white space. For example, a result
            // ending in two spaces loses both, while leading spaces stay. The final false goes to
            // the helper unchanged for every survey.
            _funcs.Add(p.MilepostPropertyKey, "OutputExpression", (IExpressionScope s) => MilepostExpressions.GetContinuousMilepostOutput(s, p.ReadingPoint, p.ReadingPointAlpha, p.LocationFormat, false).TrimEnd(Array.Empty<char>()));
        }

        /// <summary>
        /// Registers under RelativeMilepostPropertyKey, so p must come from a reading factory, the
        /// only one that sets the relative, series and pipeline fields.
        /// </summary>
        private void SetRelativeMilepostOutputExpression(OutputExpressionParams p)
        {
            // Unlike the plain output, this result is returned without trimming. SeriesId is
            // passed before PipelineId.
            _funcs.Add(p.RelativeMilepostPropertyKey, "OutputExpression", (IExpressionScope s) => MilepostExpressions.GetFormattedContinuousRelativeMilepost(s, p.ReadingPoint, p.ReadingPointAlpha, p.RelativeMilepostPropertyKey, p.RelativePoint, p.RelativePointAlpha, p.SeriesId, p.PipelineId, p.LocationFormat));
        }

        /// <summary>
        /// Pipeline current is the only group that passes two activate properties, one for the on
        /// mV drop and one for the off mV drop. The other groups that have an activate property
        /// pass null as the second one.
        /// </summary>
        private void ConfigurePipelineCurrentShunt()
        {
            // property1 to property3 are the group's three members. Each registration passes its
            // own property first and the other two after it in ascending order.
            var property1 = Wkmk.TestPointInformation.PipelineCurrentCalibrationFactor;
            var property2 = Wkmk.TestPointInformation.PipelineCurrentSpanResistance;
            var property3 = Wkmk.TestPointInformation.PipelineCurrentMeasurementRatio;
            // The two activation keys are passed unchanged to the condition of every member.
            var activateProperty1 = Wkmk.TestPointInformation.ActivatePipelineCurrentOnmVDrop;
            var activateProperty2 = Wkmk.TestPointInformation.ActivatePipelineCurrentOffmVDrop;

            // Condition for the calibration factor: itself first, then span resistance and
            // measurement ratio.
            _funcs.Add(Wkmk.TestPointInformation.PipelineCurrentCalibrationFactor, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property1, property2, property3,
                activateProperty1, activateProperty2));
            // Span resistance comes first here, followed by the calibration factor and the
            // measurement ratio.
            _funcs.Add(Wkmk.TestPointInformation.PipelineCurrentSpanResistance, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property2, property1, property3,
                activateProperty1, activateProperty2));
            // Measurement ratio comes first, then the other two in ascending order.
            _funcs.Add(Wkmk.TestPointInformation.PipelineCurrentMeasurementRatio, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property3, property1, property2,
                activateProperty1, activateProperty2));
        }

        /// <summary>
        /// Insulator group: one activate property, with null filling the second activate slot.
        /// </summary>
        private void ConfigureInsulatorShunt()
        {
            var property1 = Wkmk.TestPointInformation.InsulatorShuntFactor;
            var property2 = Wkmk.TestPointInformation.InsulatorShuntResistance;
            var property3 = Wkmk.TestPointInformation.InsulatorShuntRating;
            // This single activation key goes to all three insulator conditions.
            var activateProperty1 = Wkmk.TestPointInformation.ActivateInsulatorCurrent;


            // The same rotation as the other groups: the evaluated property first, its two
            // siblings after.
            _funcs.Add(Wkmk.TestPointInformation.InsulatorShuntFactor, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property1, property2, property3,
                activateProperty1, null));
            _funcs.Add(Wkmk.TestPointInformation.InsulatorShuntResistance, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property2, property1, property3,
                activateProperty1, null));
            _funcs.Add(Wkmk.TestPointInformation.InsulatorShuntRating, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property3, property1, property2,
                activateProperty1, null));
        }

        /// <summary>
        /// The rectifier negative group has no activate property, so its conditions use the
        /// three-key overload of GetEnabledCondition.
        /// </summary>
        private void ConfigureRectifierNegativeInformationShunt()
        {
            var property1 = Wkmk.RectifierNegativeInformation.RectifierNegativeInformationShuntFactor;
            var property2 = Wkmk.RectifierNegativeInformation.NegativeShuntResistance;
            var property3 = Wkmk.RectifierNegativeInformation.NegativeShuntRating;

            // The shunt factor's condition, given the resistance and rating as siblings.
            _funcs.Add(Wkmk.RectifierNegativeInformation.RectifierNegativeInformationShuntFactor, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property1, property2,
                property3));
            _funcs.Add(Wkmk.RectifierNegativeInformation.NegativeShuntResistance, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property2, property1,
                property3));
            _funcs.Add(Wkmk.RectifierNegativeInformation.NegativeShuntRating, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property3, property1,
                property2));
        }

        /// <summary>
        /// The impressed anode group also has no activate property and uses the same three-key
        /// overload.
        /// </summary>
        private void ConfigureRectifierAnodeInformationShunt()
        {
            var property1 = Wkmk.RectifierAnodeInformation.RectifierAnodeInformationImpressedAnodeShuntFactor;
            var property2 = Wkmk.RectifierAnodeInformation.ImpressedAnodeShuntResistance;
            var property3 = Wkmk.RectifierAnodeInformation.ImpressedAnodeShuntRating;

            // The anode shunt factor comes first; the split across lines does not change the
            // argument order.
            _funcs.Add(Wkmk.RectifierAnodeInformation.RectifierAnodeInformationImpressedAnodeShuntFactor, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property1,
                property2,
                property3));
            _funcs.Add(Wkmk.RectifierAnodeInformation.ImpressedAnodeShuntResistance, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property2, property1,
                property3));
            _funcs.Add(Wkmk.RectifierAnodeInformation.ImpressedAnodeShuntRating, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property3, property1,
                property2));
        }

        /// <summary>
        /// Rectifier output group: ActivateRectifierOutputCurrentFound is its only activate
        /// property, with null in the second slot.
        /// </summary>
        private void ConfigureRectifierInformationShunt()
        {
            var property1 = Wkmk.RectifierInformation.RectifierOutputShuntFactor;
            var property2 = Wkmk.RectifierInformation.RectifierOutputShuntResistance;
            var property3 = Wkmk.RectifierInformation.RectifierOutputShuntRating;
            var activateProperty1 = Wkmk.RectifierInformation.ActivateRectifierOutputCurrentFound;

            // The output shunt factor's condition, followed by resistance and rating.
            _funcs.Add(Wkmk.RectifierInformation.RectifierOutputShuntFactor, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property1,
                property2,
                property3, activateProperty1, null));
            _funcs.Add(Wkmk.RectifierInformation.RectifierOutputShuntResistance, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property2,
                property1,
                property3, activateProperty1, null));
            _funcs.Add(Wkmk.RectifierInformation.RectifierOutputShuntRating, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property3,
                property1,
                property2, activateProperty1, null));
        }

        /// <summary>
        /// Galvanic anode group, gated by ActivateGalvanicCurrent as its single activate property.
        /// </summary>
        private void ConfigureGalvanicAnodeShunt()
        {
            var property1 = Wkmk.GalvanicAnodeInformation.GalvanicAnodeShuntFactor;
            var property2 = Wkmk.GalvanicAnodeInformation.GalvanicAnodeShuntResistance;
            var property3 = Wkmk.GalvanicAnodeInformation.GalvanicAnodeShuntRating;
            var activateProperty1 = Wkmk.GalvanicAnodeInformation.ActivateGalvanicCurrent;

            // The galvanic shunt factor comes first, then resistance and rating.
            _funcs.Add(Wkmk.GalvanicAnodeInformation.GalvanicAnodeShuntFactor, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property1, property2, property3,
                activateProperty1, null));
            _funcs.Add(Wkmk.GalvanicAnodeInformation.GalvanicAnodeShuntResistance, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property2, property1, property3,
                activateProperty1, null));
            _funcs.Add(Wkmk.GalvanicAnodeInformation.GalvanicAnodeShuntRating, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property3, property1, property2,
                activateProperty1, null));
        }

        /// <summary>
        /// Foreign bond group, with ActivateBondCurrentFound as its single activate property.
        /// </summary>
        private void ConfigureForeignBondShunt()
        {
            var property1 = Wkmk.ForeignBondInformation.BondShuntFactor;
            var property2 = Wkmk.ForeignBondInformation.BondShuntResistance;
            var property3 = Wkmk.ForeignBondInformation.BondShuntRating;
            var activateProperty1 = Wkmk.ForeignBondInformation.ActivateBondCurrentFound;
            _funcs.Add(Wkmk.ForeignBondInformation.BondShuntFactor, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property1, property2, property3, activateProperty1, null ));
            _funcs.Add(Wkmk.ForeignBondInformation.BondShuntResistance, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property2, property1, property3, activateProperty1, null ));
            // Rating first, then factor and resistance, following the same rotation despite the
            // tight spacing.
            _funcs.Add(Wkmk.ForeignBondInformation.BondShuntRating, "EnabledCondition", scope => ShuntComboExpressions.GetEnabledCondition(scope, property3,property1, property2, activateProperty1, null));
        }

        /// <summary>
        /// AC coupon group on TestPointInformation, gated by ActivateACCouponCurrent.
        /// </summary>
        private void ConfigureTestPointACShunt()
        {
            var property1 = Wkmk.TestPointInformation.ACCouponShuntFactor;
            var property2 = Wkmk.TestPointInformation.ACCouponShuntResistance;
            var property3 = Wkmk.TestPointInformation.ACCouponShuntRating;
            var activateProperty1 = Wkmk.TestPointInformation.ActivateACCouponCurrent;
            // The chained call layout only wraps the line; the arguments rotate as in every other
            // group.
            _funcs.Add(Wkmk.TestPointInformation.ACCouponShuntFactor, "EnabledCondition",
                scope => ShuntComboExpressions
                    .GetEnabledCondition(scope, property1, property2, property3, activateProperty1, null));
            _funcs.Add(Wkmk.TestPointInformation.ACCouponShuntResistance, "EnabledCondition",
                scope => ShuntComboExpressions
                    .GetEnabledCondition(scope, property2, property1, property3, activateProperty1, null));
            _funcs.Add(Wkmk.TestPointInformation.ACCouponShuntRating, "EnabledCondition", scope => ShuntComboExpressions
                .GetEnabledCondition(scope, property3, property1, property2, activateProperty1, null));
        }

        /// <summary>
        /// DC coupon group on TestPointInformation, gated by ActivateCouponCurrent.
        /// </summary>
        private void ConfigureTestPointDCShunt()
        {
            var property1 = Wkmk.TestPointInformation.CouponShuntFactor;
            var property2 = Wkmk.TestPointInformation.CouponShuntResistance;
            var property3 = Wkmk.TestPointInformation.CouponShuntRating;
            var activateProperty1 = Wkmk.TestPointInformation.ActivateCouponCurrent;

            // The coupon shunt factor's condition, with resistance and rating as siblings.
            _funcs.Add(Wkmk.TestPointInformation.CouponShuntFactor, "EnabledCondition",
                scope => ShuntComboExpressions.GetEnabledCondition(scope, property1, property2, property3,
                    activateProperty1, null));
            _funcs.Add(Wkmk.TestPointInformation.CouponShuntResistance, "EnabledCondition",
                scope => ShuntComboExpressions.GetEnabledCondition(scope, property2, property1, property3,
                    activateProperty1, null));
            _funcs.Add(Wkmk.TestPointInformation.CouponShuntRating, "EnabledCondition",
                scope => ShuntComboExpressions.GetEnabledCondition(scope, property3, property1, property2,
                    activateProperty1, null));
        }

        /// <summary>
        /// Looks up the computed expression for a key and attribute. value is set to null first
        /// because an out parameter must be assigned on every path, so a miss returns false with
        /// value null.
        /// </summary>
        public bool TryGetAttributeFuncValue(MetaPropertyKey metaPropertyKey, string attribute, out Func<IExpressionScope, object> value)
        {
            value = null;
            // A single TryGet on the two-level table checks the key and the attribute together.
            if (!_funcs.TryGet(metaPropertyKey, attribute, out var val))
            {
                return false;
            }
            {
                // On a hit the stored delegate is handed out as is; callers invoke it with their
                // own scope each time.
                value = val;
                return true;
            }
        }

        /// <summary>
        /// The same lookup against the input-handler table. Only OutputExpression is registered
        /// there, so any other attribute misses.
        /// </summary>
        public bool TryGetAttributeActionValue(MetaPropertyKey metaPropertyKey, string attribute, out Action<object, IExpressionScope, Action> value)
        {
            // Null on a miss, for the same out-parameter reason as in TryGetAttributeFuncValue.
            value = null;
            if (!_actions.TryGet(metaPropertyKey, attribute, out var val))
            {
                return false;
            }
            {
                // The stored action is returned for the caller to run with its input, scope and
                // callback.
                value = val;
                return true;
            }
        }

        /// <summary>
        /// Bundles the keys one milepost getter needs, so the five registrations per survey type
        /// can share two registration methods. Fields are public and set through object
        /// initializers; any field a factory leaves out keeps its default value.
        /// </summary>
        private class OutputExpressionParams
        {
            /// <summary>
            /// Key that the plain milepost getter is registered under.
            /// </summary>
            public MetaPropertyKey MilepostPropertyKey;
            /// <summary>
            /// Point key passed to both the plain and the relative helper.
            /// </summary>
            public MetaPropertyKey ReadingPoint;
            /// <summary>
            /// Alpha key paired with ReadingPoint; the max and min factories share one MinMaxAlpha
            /// key per folder.
            /// </summary>
            public MetaPropertyKey ReadingPointAlpha;
            /// <summary>
            /// Format key, taken from the survey folder type by every factory.
            /// </summary>
            public MetaPropertyKey LocationFormat;
            /// <summary>
            /// Key the relative getter is registered under; it is also passed to the relative
            /// helper itself.
            /// </summary>
            public MetaPropertyKey RelativeMilepostPropertyKey;
            /// <summary>
            /// Read only by the relative output, together with RelativePointAlpha.
            /// </summary>
            public MetaPropertyKey RelativePoint;
            public MetaPropertyKey RelativePointAlpha;
            /// <summary>
            /// Series id, set only by the reading factories; the relative helper takes it before
            /// PipelineId.
            /// </summary>
            public MetaPropertyKey SeriesId;
            /// <summary>
            /// Pipeline id, also set only by the reading factories and read only by the relative
            /// output.
            /// </summary>
            public MetaPropertyKey PipelineId;
        }
    }
}
