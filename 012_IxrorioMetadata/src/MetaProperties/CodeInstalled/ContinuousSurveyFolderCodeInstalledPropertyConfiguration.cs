/*
 * Registers derived milepost fields for eight continuous survey types, each made of a folder plus
 * its inspection readings. The constructor calls one helper per survey type with sixteen keys in
 * fixed positions. The helper uses the inherited For builder to attach expressions to five
 * milepost keys. Each expression yields only fixed placeholder text, so what a registration
 * carries is its list of keys the milepost depends on: point, alpha, location format and sometimes
 * series. The calls share no state apart from what the base class collects through For.
 */
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    /// <summary>
    /// Has no fields of its own; every registration is made in the constructor through the
    /// inherited For builder.
    /// </summary>
    public class ContinuousSurveyFolderCodeInstalledPropertyConfiguration : MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        /// <summary>
        /// Each call below passes its keys by position in the helper's order: five folder range
        /// keys (max milepost, min milepost, max point, min point, shared alpha), six inspection
        /// reading keys (milepost, point, alpha, then their original counterparts), then location
        /// format, series and three relative keys. All sixteen are MetaPropertyKey, so nothing
        /// catches a key placed in the wrong slot, and that key would be wired as the wrong
        /// dependency.
        /// </summary>
        public ContinuousSurveyFolderCodeInstalledPropertyConfiguration()
        {

            // ACCA survey: range keys from the folder, reading keys from its inspection, and
            // format and series from the folder.
            ConfigMaxAndMinMilepostFields(
                Wkmk.ACCASurveyFolder.ACCASurveyMaximumMilepost,
                Wkmk.ACCASurveyFolder.ACCASurveyMinimumMilepost,
                Wkmk.ACCASurveyFolder.ACCASurveyMaximumPoint,
                Wkmk.ACCASurveyFolder.ACCASurveyMinimumPoint,
                Wkmk.ACCASurveyFolder.ACCASurveyMinMaxAlpha,
                
                Wkmk.ACCAInspection.ACCAInspectionMilepost,
                Wkmk.ACCAInspection.ACCAInspectionPoint,
                Wkmk.ACCAInspection.ACCAInspectionPointAlpha,
                Wkmk.ACCAInspection.ACCAInspectionOriginalMilepost,
                Wkmk.ACCAInspection.ACCAInspectionOriginalPoint,
                Wkmk.ACCAInspection.ACCAInspectionOriginalPointAlpha,

                Wkmk.ACCASurveyFolder.LocationFormat, 
                Wkmk.ACCASurveyFolder.SeriesId, 
                Wkmk.ACCAInspection.RelativeMilepost, 
                Wkmk.ACCAInspection.RelativePoint, 
                Wkmk.ACCAInspection.RelativePointAlpha);

            // ACCI survey, with the same slot layout as the ACCA call above.
            ConfigMaxAndMinMilepostFields(
                Wkmk.ACCISurveyFolder.ACCISurveyMaximumMilepost,
                Wkmk.ACCISurveyFolder.ACCISurveyMinimumMilepost,
                Wkmk.ACCISurveyFolder.ACCISurveyMaximumPoint,
                Wkmk.ACCISurveyFolder.ACCISurveyMinimumPoint,
                Wkmk.ACCISurveyFolder.ACCISurveyMinMaxAlpha,

                Wkmk.ACCIInspection.ACCIInspectionMilepost,
                Wkmk.ACCIInspection.ACCIInspectionPoint,
                Wkmk.ACCIInspection.ACCIInspectionPointAlpha,
                Wkmk.ACCIInspection.ACCIInspectionOriginalMilepost,
                Wkmk.ACCIInspection.ACCIInspectionOriginalPoint,
                Wkmk.ACCIInspection.ACCIInspectionOriginalPointAlpha,

                Wkmk.ACCISurveyFolder.LocationFormat,
                Wkmk.ACCISurveyFolder.SeriesId,
                Wkmk.ACCIInspection.RelativeMilepost,
                Wkmk.ACCIInspection.RelativePoint,
                Wkmk.ACCIInspection.RelativePointAlpha);
            // ACVG survey, with the same slot layout.
            ConfigMaxAndMinMilepostFields(
                Wkmk.ACVGSurveyFolder.ACVGSurveyMaximumMilepost,
                Wkmk.ACVGSurveyFolder.ACVGSurveyMinimumMilepost,
                Wkmk.ACVGSurveyFolder.ACVGSurveyMaximumPoint,
                Wkmk.ACVGSurveyFolder.ACVGSurveyMinimumPoint,
                Wkmk.ACVGSurveyFolder.ACVGSurveyMinMaxAlpha,

                Wkmk.ACVGInspection.ACVGInspectionMilepost,
                Wkmk.ACVGInspection.ACVGInspectionPoint,
                Wkmk.ACVGInspection.ACVGInspectionPointAlpha,
                Wkmk.ACVGInspection.ACVGInspectionOriginalMilepost,
                Wkmk.ACVGInspection.ACVGInspectionOriginalPoint,
                Wkmk.ACVGInspection.ACVGInspectionOriginalPointAlpha,

                Wkmk.ACVGSurveyFolder.LocationFormat,
                Wkmk.ACVGSurveyFolder.SeriesId,
                Wkmk.ACVGInspection.RelativeMilepost,
                Wkmk.ACVGInspection.RelativePoint,
                Wkmk.ACVGInspection.RelativePointAlpha);

            // CI survey, with the same slot layout.
            ConfigMaxAndMinMilepostFields(
                Wkmk.CISurveyFolder.CISurveyMaximumMilepost,
                Wkmk.CISurveyFolder.CISurveyMinimumMilepost,
                Wkmk.CISurveyFolder.CISurveyMaximumPoint,
                Wkmk.CISurveyFolder.CISurveyMinimumPoint,
                Wkmk.CISurveyFolder.CISurveyMinMaxAlpha,

                Wkmk.CIInspection.CIInspectionMilepost,
                Wkmk.CIInspection.CIInspectionPoint,
                Wkmk.CIInspection.CIInspectionPointAlpha,
                Wkmk.CIInspection.CIInspectionOriginalMilepost,
                Wkmk.CIInspection.CIInspectionOriginalPoint,
                Wkmk.CIInspection.CIInspectionOriginalPointAlpha,

                Wkmk.CISurveyFolder.LocationFormat,
                Wkmk.CISurveyFolder.SeriesId,
                Wkmk.CIInspection.RelativeMilepost,
                Wkmk.CIInspection.RelativePoint,
                Wkmk.CIInspection.RelativePointAlpha);

            // DCVG survey, with the same slot layout.
            ConfigMaxAndMinMilepostFields(
                Wkmk.DCVGSurveyFolder.DCVGSurveyMaximumMilepost,
                Wkmk.DCVGSurveyFolder.DCVGSurveyMinimumMilepost,
                Wkmk.DCVGSurveyFolder.DCVGSurveyMaximumPoint,
                Wkmk.DCVGSurveyFolder.DCVGSurveyMinimumPoint,
                Wkmk.DCVGSurveyFolder.DCVGSurveyMinMaxAlpha,

                Wkmk.DCVGInspection.DCVGInspectionMilepost,
                Wkmk.DCVGInspection.DCVGInspectionPoint,
                Wkmk.DCVGInspection.DCVGInspectionPointAlpha,
                Wkmk.DCVGInspection.DCVGInspectionOriginalMilepost,
                Wkmk.DCVGInspection.DCVGInspectionOriginalPoint,
                Wkmk.DCVGInspection.DCVGInspectionOriginalPointAlpha,

                Wkmk.DCVGSurveyFolder.LocationFormat,
                Wkmk.DCVGSurveyFolder.SeriesId,
                Wkmk.DCVGInspection.RelativeMilepost,
                Wkmk.DCVGInspection.RelativePoint,
                Wkmk.DCVGInspection.RelativePointAlpha);

            // InLine survey, with the same slot layout.
            ConfigMaxAndMinMilepostFields(
                Wkmk.InLineSurveyFolder.InLineSurveyMaximumMilepost,
                Wkmk.InLineSurveyFolder.InLineSurveyMinimumMilepost,
                Wkmk.InLineSurveyFolder.InLineSurveyMaximumPoint,
                Wkmk.InLineSurveyFolder.InLineSurveyMinimumPoint,
                Wkmk.InLineSurveyFolder.InLineSurveyMinMaxAlpha,

                Wkmk.InLineInspection.InLineInspectionMilepost,
                Wkmk.InLineInspection.InLineInspectionPoint,
                Wkmk.InLineInspection.InLineInspectionPointAlpha,
                Wkmk.InLineInspection.InLineInspectionOriginalMilepost,
                Wkmk.InLineInspection.InLineInspectionOriginalPoint,
                Wkmk.InLineInspection.InLineInspectionOriginalPointAlpha,

                Wkmk.InLineSurveyFolder.LocationFormat,
                Wkmk.InLineSurveyFolder.SeriesId,
                Wkmk.InLineInspection.RelativeMilepost,
                Wkmk.InLineInspection.RelativePoint,
                Wkmk.InLineInspection.RelativePointAlpha);

            // Pearson survey, with the same slot layout.
            ConfigMaxAndMinMilepostFields(
                Wkmk.PearsonSurveyFolder.PearsonSurveyMaximumMilepost,
                Wkmk.PearsonSurveyFolder.PearsonSurveyMinimumMilepost,
                Wkmk.PearsonSurveyFolder.PearsonSurveyMaximumPoint,
                Wkmk.PearsonSurveyFolder.PearsonSurveyMinimumPoint,
                Wkmk.PearsonSurveyFolder.PearsonSurveyMinMaxAlpha,

                Wkmk.PearsonInspection.PearsonInspectionMilepost,
                Wkmk.PearsonInspection.PearsonInspectionPoint,
                Wkmk.PearsonInspection.PearsonInspectionPointAlpha,
                Wkmk.PearsonInspection.PearsonInspectionOriginalMilepost,
                Wkmk.PearsonInspection.PearsonInspectionOriginalPoint,
                Wkmk.PearsonInspection.PearsonInspectionOriginalPointAlpha,

                Wkmk.PearsonSurveyFolder.LocationFormat,
                Wkmk.PearsonSurveyFolder.SeriesId,
                Wkmk.PearsonInspection.RelativeMilepost,
                Wkmk.PearsonInspection.RelativePoint,
                Wkmk.PearsonInspection.RelativePointAlpha);

            // Soil resistivity survey, with the same slot layout; this is the last of the eight
            // registrations.
            ConfigMaxAndMinMilepostFields(
                Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMaximumMilepost,
                Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMinimumMilepost,
                Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMaximumPoint,
                Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMinimumPoint,
                Wkmk.SoilResistivitySurveyFolder.SoilResistivitySurveyMinMaxAlpha,

                Wkmk.SoilResistivityInspection.SoilResistivityInspectionMilepost,
                Wkmk.SoilResistivityInspection.SoilResistivityInspectionPoint,
                Wkmk.SoilResistivityInspection.SoilResistivityInspectionPointAlpha,
                Wkmk.SoilResistivityInspection.SoilResistivityInspectionOriginalMilepost,
                Wkmk.SoilResistivityInspection.SoilResistivityInspectionOriginalPoint,
                Wkmk.SoilResistivityInspection.SoilResistivityInspectionOriginalPointAlpha,

                Wkmk.SoilResistivitySurveyFolder.LocationFormat,
                Wkmk.SoilResistivitySurveyFolder.SeriesId,
                Wkmk.SoilResistivityInspection.RelativeMilepost,
                Wkmk.SoilResistivityInspection.RelativePoint,
                Wkmk.SoilResistivityInspection.RelativePointAlpha);
        }

        /// <summary>
        /// Wires five milepost keys of one survey type to the keys they depend on. The parameter
        /// groups mirror the call sites: folder range keys, inspection reading keys with their
        /// original copies, location format and series, and relative reading keys. Only the
        /// milepost keys get a For registration; the point and alpha keys appear here only as
        /// dependencies.
        /// </summary>
        void ConfigMaxAndMinMilepostFields(
            MetaPropertyKey maxMilepostKey,
            MetaPropertyKey minMilepostKey,

            MetaPropertyKey maxPointKey,
            MetaPropertyKey minPointKey,
            MetaPropertyKey minPointAlphaKey,

            MetaPropertyKey readingMilepost,
            MetaPropertyKey readingPoint,
            MetaPropertyKey readingPointAlpha,
            MetaPropertyKey readingOriginalMilepost,
            MetaPropertyKey readingOriginalPoint,
            MetaPropertyKey readingOriginalPointAlpha,

            MetaPropertyKey locationFormat,
            MetaPropertyKey series,

            MetaPropertyKey relativeMilepost,
            MetaPropertyKey relativePoint,
            MetaPropertyKey relativePointAlpha
            )
        {
            // Folder maximum milepost is output only. It depends on the maximum point, the
            // location format and the single alpha key passed for the range.
            For(maxMilepostKey)
                .OutputExpression(
                    cx => "<late resolving>",
                    d => {

                        // The DependsOn calls chain, so one lambda adds all three dependencies to
                        // the builder d.
                        d.DependsOn(maxPointKey).DependsOn(locationFormat).DependsOn(minPointAlphaKey);
                    });

            // Folder minimum milepost mirrors the maximum one, swapping in the minimum point but
            // keeping the same alpha key.
            For(minMilepostKey)
                .OutputExpression(
                    cx => "<late resolving>",
                    d => {

                        // Format and alpha are the same as in the maximum registration, so the two
                        // range mileposts differ only in their point key.
                        d.DependsOn(minPointKey).DependsOn(locationFormat).DependsOn(minPointAlphaKey);
                    });

            // Inspection reading milepost is the only key here registered with both an output and
            // an input expression.
            For(readingMilepost)
                .OutputExpression(
                    cx => "<late resolving>",
                    d => {
                        // The output side adds series after point, format and alpha.
                        d.DependsOn(readingPoint).DependsOn(locationFormat).DependsOn(readingPointAlpha).DependsOn(series);
                    })
                .InputExpression(
                       (input, cx, callback) => {
                                              },
                       d => {
                           // The input side lists point, format and alpha but not series, unlike
                           // the output side above.
                           d.DependsOn(readingPoint).DependsOn(locationFormat).DependsOn(readingPointAlpha);
                       });

            // Relative milepost is output only, built from the relative point and relative alpha
            // keys together with format and series.
            For(relativeMilepost)
                .OutputExpression(
                    cx => "<late resolving>",
                    d => {
                        // The relative point and alpha keys come from the inspection type, while
                        // format and series come from the folder type, as passed at each call
                        // site.
                        d.DependsOn(locationFormat).DependsOn(series).DependsOn(relativePoint).DependsOn(relativePointAlpha);
                    });

            // Original reading milepost is output only. It is tied to the original point and
            // original alpha rather than to the current reading's keys.
            For(readingOriginalMilepost)
               .OutputExpression(
                   cx => "<late resolving>",
                   d => {
                       // Unlike the output of the current reading milepost, no series dependency
                       // is added here.
                       d.DependsOn(readingOriginalPoint).DependsOn(locationFormat).DependsOn(readingOriginalPointAlpha);
                   });
        }
    }
}
