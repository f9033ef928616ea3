/*
 * Defines fixed metadata keys, with one nested class per record type inside the partial Wkmk
 * class. Each nested class first builds a single MetaParentKey from a type name string. It then
 * builds a MetaPropertyKey for each property name and passes that parent key to each one, so every
 * property key is tied to the parent it was built with. AsMetaParentKey returns the parent key
 * held in a static readonly field, so every call gets the same instance. All keys here are created
 * once by static field initializers, and callers use the public fields directly; this code does no
 * lookup or registration at run time.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        /// <summary>
        /// Holds the keys for records under the parent name "ACCAInspection". The class declares no
        /// instance members, so it is used only through its static fields and AsMetaParentKey.
        /// </summary>
        public class ACCAInspection
        {
            /// <summary>
            /// This field must stay above every property key field. Static field initializers run
            /// in textual order, so a property key declared above this line would be built while
            /// _parentKey is still null. The field is private so callers reach it only through
            /// AsMetaParentKey. It is readonly so it cannot be replaced after the type is
            /// initialized.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ACCAInspection");

            /// <summary>
            /// Returns the instance created by the static initializer rather than building a new
            /// one. Two calls give the same reference, so results from separate calls can be
            /// compared by reference.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }


            /// <summary>
            /// Each property key is built from the string argument, not from the C# field name.
            /// Renaming a field leaves its key unchanged, but editing the string changes the key
            /// passed to MetaPropertyKey. In this class every string matches its field name
            /// exactly.
            /// </summary>
            public static readonly MetaPropertyKey ACCAInspectionElevation = new MetaPropertyKey(_parentKey, "ACCAInspectionElevation");
            public static readonly MetaPropertyKey ACCAInspectionGPSAccuracy = new MetaPropertyKey(_parentKey, "ACCAInspectionGPSAccuracy");
            public static readonly MetaPropertyKey ACCAInspectionIndicationClassification = new MetaPropertyKey(_parentKey, "ACCAInspectionIndicationClassification");
            public static readonly MetaPropertyKey ACCAInspectionIndicationScore = new MetaPropertyKey(_parentKey, "ACCAInspectionIndicationScore");
            public static readonly MetaPropertyKey ACCAInspectionLatitude = new MetaPropertyKey(_parentKey, "ACCAInspectionLatitude");
            public static readonly MetaPropertyKey ACCAInspectionLongitude = new MetaPropertyKey(_parentKey, "ACCAInspectionLongitude");
            public static readonly MetaPropertyKey ACCAInspectionMilepost = new MetaPropertyKey(_parentKey, "ACCAInspectionMilepost");
            public static readonly MetaPropertyKey ACCAInspectionOriginalMilepost = new MetaPropertyKey(_parentKey, "ACCAInspectionOriginalMilepost");
            public static readonly MetaPropertyKey ACCAInspectionOriginalPoint = new MetaPropertyKey(_parentKey, "ACCAInspectionOriginalPoint");
            public static readonly MetaPropertyKey ACCAInspectionOriginalPointAlpha = new MetaPropertyKey(_parentKey, "ACCAInspectionOriginalPointAlpha");
            public static readonly MetaPropertyKey ACCAInspectionPlotThisPoint = new MetaPropertyKey(_parentKey, "ACCAInspectionPlotThisPoint");
            public static readonly MetaPropertyKey ACCAInspectionPoint = new MetaPropertyKey(_parentKey, "ACCAInspectionPoint");
            public static readonly MetaPropertyKey ACCAInspectionPointAlpha = new MetaPropertyKey(_parentKey, "ACCAInspectionPointAlpha");
            public static readonly MetaPropertyKey ACCAInspectionSurveyRemark = new MetaPropertyKey(_parentKey, "ACCAInspectionSurveyRemark");
            /// <summary>
            /// The name "ACCASurveyFolderId" is only a string here. Nothing in this code ties this
            /// key to the ACCASurveyFolder class or to that class's parent key.
            /// </summary>
            public static readonly MetaPropertyKey ACCASurveyFolderId = new MetaPropertyKey(_parentKey, "ACCASurveyFolderId");
            /// <summary>
            /// CreatedDateTime, CreatedUserProfileId, Id, IsDeleted, LastUpdateDateTime and
            /// LastUserProfileId appear with these same strings in each of the five classes that
            /// declare property keys. Each one is built with its own class's parent key, so the
            /// name string alone does not show which record type a key belongs to.
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey Depth = new MetaPropertyKey(_parentKey, "Depth");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey LocateCurrent = new MetaPropertyKey(_parentKey, "LocateCurrent");
            public static readonly MetaPropertyKey LogNumber = new MetaPropertyKey(_parentKey, "LogNumber");
            public static readonly MetaPropertyKey LossperDistance = new MetaPropertyKey(_parentKey, "LossperDistance");
            public static readonly MetaPropertyKey PCMCurrent = new MetaPropertyKey(_parentKey, "PCMCurrent");
            public static readonly MetaPropertyKey ACCAInspectionAttachedDocument = new MetaPropertyKey(_parentKey, "ACCAInspectionAttachedDocument");
            /// <summary>
            /// GraphClass, RelativeMilepost, RelativePoint and RelativePointAlpha are declared in
            /// all three inspection classes with identical strings. Each is still constructed
            /// against the parent key of the class that declares it.
            /// </summary>
            public static readonly MetaPropertyKey GraphClass = new MetaPropertyKey(_parentKey, "GraphClass");
            public static readonly MetaPropertyKey GraphLogNumber = new MetaPropertyKey(_parentKey, "GraphLogNumber");
            public static readonly MetaPropertyKey RelativeMilepost = new MetaPropertyKey(_parentKey, "RelativeMilepost");
            public static readonly MetaPropertyKey RelativePoint = new MetaPropertyKey(_parentKey, "RelativePoint");
            public static readonly MetaPropertyKey RelativePointAlpha = new MetaPropertyKey(_parentKey, "RelativePointAlpha");
        }

        /// <summary>
        /// Holds the keys for records under the parent name "ACCASurveyFolder". The pattern is the
        /// same as the inspection classes: one private parent key, one accessor and a list of
        /// property keys.
        /// </summary>
        public class ACCASurveyFolder
        {
            /// <summary>
            /// Like every parent key here, it is declared before the property keys. Without that
            /// order, those keys would receive a null parent during static initialization.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ACCASurveyFolder");

            /// <summary>
            /// Returns the stored parent key, so repeated calls yield one shared instance.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }


            /// <summary>
            /// The maximum and minimum milepost keys are two independent keys. Nothing in this code
            /// enforces any relation between the values stored under them.
            /// </summary>
            public static readonly MetaPropertyKey ACCASurveyMaximumMilepost = new MetaPropertyKey(_parentKey, "ACCASurveyMaximumMilepost");
            public static readonly MetaPropertyKey ACCASurveyMinimumMilepost = new MetaPropertyKey(_parentKey, "ACCASurveyMinimumMilepost");
            public static readonly MetaPropertyKey ACCASurveyName = new MetaPropertyKey(_parentKey, "ACCASurveyName");
            /// <summary>
            /// The string, with a lowercase "in", is passed exactly as written. Its casing differs
            /// from ACCISurveyNumberOfReadingsInSurvey in ACCISurveyFolder, so the two names are
            /// different strings.
            /// </summary>
            public static readonly MetaPropertyKey ACCASurveyNumberOfReadingsinSurvey = new MetaPropertyKey(_parentKey, "ACCASurveyNumberOfReadingsinSurvey");
            public static readonly MetaPropertyKey ACCASurveyStartDate = new MetaPropertyKey(_parentKey, "ACCASurveyStartDate");
            public static readonly MetaPropertyKey ACCASurveySurveyor = new MetaPropertyKey(_parentKey, "ACCASurveySurveyor");
            public static readonly MetaPropertyKey ACCASurveyVendor = new MetaPropertyKey(_parentKey, "ACCASurveyVendor");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            /// <summary>
            /// PipelineId appears in both survey folder classes with the same string. Each copy is
            /// bound to its own folder class's parent key.
            /// </summary>
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");
            public static readonly MetaPropertyKey ACCASurveyMinimumPoint = new MetaPropertyKey(_parentKey, "ACCASurveyMinimumPoint");
            public static readonly MetaPropertyKey ACCASurveyMaximumPoint = new MetaPropertyKey(_parentKey, "ACCASurveyMaximumPoint");
            public static readonly MetaPropertyKey ACCASurveyMinMaxAlpha = new MetaPropertyKey(_parentKey, "ACCASurveyMinMaxAlpha");
            /// <summary>
            /// LocationFormat and SeriesId are likewise declared with identical strings in both
            /// folder classes, each under its own parent key.
            /// </summary>
            public static readonly MetaPropertyKey LocationFormat = new MetaPropertyKey(_parentKey, "LocationFormat");
            public static readonly MetaPropertyKey SeriesId = new MetaPropertyKey(_parentKey, "SeriesId");
        }

        /// <summary>
        /// Holds the keys for records under the parent name "ACCIInspection". The structure is the
        /// same as ACCAInspection, but with its own parent key and its own set of property names.
        /// </summary>
        public class ACCIInspection
        {
            /// <summary>
            /// This field must precede the property keys below. Static initializers run top to
            /// bottom, and each key below reads this field when it is constructed.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ACCIInspection");

            /// <summary>
            /// Returns the single parent key instance built for this class.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }


            /// <summary>
            /// In this class, too, each field name equals the string passed to MetaPropertyKey.
            /// Adding a key means adding one more field built with _parentKey and its name string.
            /// </summary>
            public static readonly MetaPropertyKey ACCIInspectionACPS = new MetaPropertyKey(_parentKey, "ACCIInspectionACPS");
            public static readonly MetaPropertyKey ACCIInspectionElevation = new MetaPropertyKey(_parentKey, "ACCIInspectionElevation");
            public static readonly MetaPropertyKey ACCIInspectionGPSAccuracy = new MetaPropertyKey(_parentKey, "ACCIInspectionGPSAccuracy");
            public static readonly MetaPropertyKey ACCIInspectionIndicationClassification = new MetaPropertyKey(_parentKey, "ACCIInspectionIndicationClassification");
            public static readonly MetaPropertyKey ACCIInspectionIndicationScore = new MetaPropertyKey(_parentKey, "ACCIInspectionIndicationScore");
            public static readonly MetaPropertyKey ACCIInspectionInspectionDateTime = new MetaPropertyKey(_parentKey, "ACCIInspectionInspectionDateTime");
            public static readonly MetaPropertyKey ACCIInspectionLatitude = new MetaPropertyKey(_parentKey, "ACCIInspectionLatitude");
            public static readonly MetaPropertyKey ACCIInspectionLongitude = new MetaPropertyKey(_parentKey, "ACCIInspectionLongitude");
            public static readonly MetaPropertyKey ACCIInspectionMilepost = new MetaPropertyKey(_parentKey, "ACCIInspectionMilepost");
            public static readonly MetaPropertyKey ACCIInspectionOriginalMilepost = new MetaPropertyKey(_parentKey, "ACCIInspectionOriginalMilepost");
            public static readonly MetaPropertyKey ACCIInspectionOriginalPoint = new MetaPropertyKey(_parentKey, "ACCIInspectionOriginalPoint");
            public static readonly MetaPropertyKey ACCIInspectionOriginalPointAlpha = new MetaPropertyKey(_parentKey, "ACCIInspectionOriginalPointAlpha");
            public static readonly MetaPropertyKey ACCIInspectionPlotThisPoint = new MetaPropertyKey(_parentKey, "ACCIInspectionPlotThisPoint");
            public static readonly MetaPropertyKey ACCIInspectionPoint = new MetaPropertyKey(_parentKey, "ACCIInspectionPoint");
            public static readonly MetaPropertyKey ACCIInspectionPointAlpha = new MetaPropertyKey(_parentKey, "ACCIInspectionPointAlpha");
            public static readonly MetaPropertyKey ACCIInspectionSurveyRemark = new MetaPropertyKey(_parentKey, "ACCIInspectionSurveyRemark");
            /// <summary>
            /// "ACCISurveyFolderId" is stored only as a name string. The key holds no reference to
            /// the ACCISurveyFolder class or its parent key.
            /// </summary>
            public static readonly MetaPropertyKey ACCISurveyFolderId = new MetaPropertyKey(_parentKey, "ACCISurveyFolderId");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey ACCIInspectionAttachedDocument = new MetaPropertyKey(_parentKey, "ACCIInspectionAttachedDocument");
            /// <summary>
            /// ACCIInspectionDepthOfCover and ACCIInspectionACPS are declared only in this class
            /// among the keys here. ACCIInspectionInspectionDateTime is likewise unique to this
            /// class.
            /// </summary>
            public static readonly MetaPropertyKey ACCIInspectionDepthOfCover = new MetaPropertyKey(_parentKey, "ACCIInspectionDepthOfCover");
            public static readonly MetaPropertyKey GraphClass = new MetaPropertyKey(_parentKey, "GraphClass");
            public static readonly MetaPropertyKey RelativeMilepost = new MetaPropertyKey(_parentKey, "RelativeMilepost");
            public static readonly MetaPropertyKey RelativePoint = new MetaPropertyKey(_parentKey, "RelativePoint");
            public static readonly MetaPropertyKey RelativePointAlpha = new MetaPropertyKey(_parentKey, "RelativePointAlpha");
        }

        /// <summary>
        /// Holds the keys for records under the parent name "ACCISurveyFolder". Its keys largely
        /// follow ACCASurveyFolder, with a different prefix and some extra entries.
        /// </summary>
        public class ACCISurveyFolder
        {
            /// <summary>
            /// Declared before the property keys so it is already assigned when they are
            /// constructed.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ACCISurveyFolder");

            /// <summary>
            /// Returns the stored parent key, the same instance on every call.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }


            /// <summary>
            /// ACCISurveyAllegroSurveyInformation and ACCISurveyInterval have no counterpart in
            /// ACCASurveyFolder. Code that treats the two folder types alike cannot assume the same
            /// key sets.
            /// </summary>
            public static readonly MetaPropertyKey ACCISurveyAllegroSurveyInformation = new MetaPropertyKey(_parentKey, "ACCISurveyAllegroSurveyInformation");
            public static readonly MetaPropertyKey ACCISurveyInterval = new MetaPropertyKey(_parentKey, "ACCISurveyInterval");
            public static readonly MetaPropertyKey ACCISurveyMaximumMilepost = new MetaPropertyKey(_parentKey, "ACCISurveyMaximumMilepost");
            public static readonly MetaPropertyKey ACCISurveyMinimumMilepost = new MetaPropertyKey(_parentKey, "ACCISurveyMinimumMilepost");
            public static readonly MetaPropertyKey ACCISurveyName = new MetaPropertyKey(_parentKey, "ACCISurveyName");
            public static readonly MetaPropertyKey ACCISurveyNumberOfReadingsInSurvey = new MetaPropertyKey(_parentKey, "ACCISurveyNumberOfReadingsInSurvey");
            public static readonly MetaPropertyKey ACCISurveyStartDate = new MetaPropertyKey(_parentKey, "ACCISurveyStartDate");
            public static readonly MetaPropertyKey ACCISurveySurveyor = new MetaPropertyKey(_parentKey, "ACCISurveySurveyor");
            public static readonly MetaPropertyKey ACCISurveyVendor = new MetaPropertyKey(_parentKey, "ACCISurveyVendor");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");
            /// <summary>
            /// FieldComputerSurveySettingsId is declared only in this folder class. Its name string
            /// is unprefixed, like the shared keys, but it is bound to this class's parent key.
            /// </summary>
            public static readonly MetaPropertyKey FieldComputerSurveySettingsId = new MetaPropertyKey(_parentKey, "FieldComputerSurveySettingsId");
            public static readonly MetaPropertyKey ACCISurveyMinimumPoint = new MetaPropertyKey(_parentKey, "ACCISurveyMinimumPoint");
            public static readonly MetaPropertyKey ACCISurveyMaximumPoint = new MetaPropertyKey(_parentKey, "ACCISurveyMaximumPoint");
            public static readonly MetaPropertyKey ACCISurveyMinMaxAlpha = new MetaPropertyKey(_parentKey, "ACCISurveyMinMaxAlpha");
            public static readonly MetaPropertyKey LocationFormat = new MetaPropertyKey(_parentKey, "LocationFormat");
            public static readonly MetaPropertyKey SeriesId = new MetaPropertyKey(_parentKey, "SeriesId");
        }

        /// <summary>
        /// Holds the keys for records under the parent name "ACVGInspection". It has the same
        /// parent key, accessor and property key layout as the other inspection classes.
        /// </summary>
        public class ACVGInspection
        {
            /// <summary>
            /// This field must stay above the property keys. Otherwise, textual initialization
            /// order would hand them a null parent key.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ACVGInspection");

            /// <summary>
            /// Returns the instance built once during static initialization.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }


            /// <summary>
            /// Every field name in this class matches its string exactly. That is the string passed
            /// to MetaPropertyKey together with this class's parent key.
            /// </summary>
            public static readonly MetaPropertyKey ACVGInspectionElevation = new MetaPropertyKey(_parentKey, "ACVGInspectionElevation");
            public static readonly MetaPropertyKey ACVGInspectionGPSAccuracy = new MetaPropertyKey(_parentKey, "ACVGInspectionGPSAccuracy");
            public static readonly MetaPropertyKey ACVGInspectionIndicationClassification = new MetaPropertyKey(_parentKey, "ACVGInspectionIndicationClassification");
            public static readonly MetaPropertyKey ACVGInspectionIndicationScore = new MetaPropertyKey(_parentKey, "ACVGInspectionIndicationScore");
            public static readonly MetaPropertyKey ACVGInspectionLatitude = new MetaPropertyKey(_parentKey, "ACVGInspectionLatitude");
            public static readonly MetaPropertyKey ACVGInspectionAttachedDocument = new MetaPropertyKey(_parentKey, "ACVGInspectionAttachedDocument");
            public static readonly MetaPropertyKey ACVGInspectionLongitude = new MetaPropertyKey(_parentKey, "ACVGInspectionLongitude");
            public static readonly MetaPropertyKey ACVGInspectionMilepost = new MetaPropertyKey(_parentKey, "ACVGInspectionMilepost");
            public static readonly MetaPropertyKey ACVGInspectionOriginalMilepost = new MetaPropertyKey(_parentKey, "ACVGInspectionOriginalMilepost");
            public static readonly MetaPropertyKey ACVGInspectionOriginalPoint = new MetaPropertyKey(_parentKey, "ACVGInspectionOriginalPoint");
            public static readonly MetaPropertyKey ACVGInspectionOriginalPointAlpha = new MetaPropertyKey(_parentKey, "ACVGInspectionOriginalPointAlpha");
            public static readonly MetaPropertyKey ACVGInspectionPlotThisPoint = new MetaPropertyKey(_parentKey, "ACVGInspectionPlotThisPoint");
            public static readonly MetaPropertyKey ACVGInspectionPoint = new MetaPropertyKey(_parentKey, "ACVGInspectionPoint");
            public static readonly MetaPropertyKey ACVGInspectionPointAlpha = new MetaPropertyKey(_parentKey, "ACVGInspectionPointAlpha");
            public static readonly MetaPropertyKey ACVGInspectionSurveyRemark = new MetaPropertyKey(_parentKey, "ACVGInspectionSurveyRemark");
            public static readonly MetaPropertyKey ACVGSurveyFolderId = new MetaPropertyKey(_parentKey, "ACVGSurveyFolderId");
            /// <summary>
            /// AnomalyDirection, DecibelReading and Holiday are declared only in this inspection
            /// class. They sit alongside the shared audit keys and are built against the same
            /// parent key.
            /// </summary>
            public static readonly MetaPropertyKey AnomalyDirection = new MetaPropertyKey(_parentKey, "AnomalyDirection");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey DecibelReading = new MetaPropertyKey(_parentKey, "DecibelReading");
            public static readonly MetaPropertyKey Holiday = new MetaPropertyKey(_parentKey, "Holiday");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey GraphClass = new MetaPropertyKey(_parentKey, "GraphClass");
            /// <summary>
            /// GraphHoliday and GraphDirection are separate keys from Holiday and AnomalyDirection.
            /// Each has its own name string, and nothing here derives one value from another.
            /// </summary>
            public static readonly MetaPropertyKey GraphHoliday = new MetaPropertyKey(_parentKey, "GraphHoliday");
            public static readonly MetaPropertyKey GraphDirection = new MetaPropertyKey(_parentKey, "GraphDirection");
            public static readonly MetaPropertyKey RelativeMilepost = new MetaPropertyKey(_parentKey, "RelativeMilepost");
            public static readonly MetaPropertyKey RelativePoint = new MetaPropertyKey(_parentKey, "RelativePoint");
            public static readonly MetaPropertyKey RelativePointAlpha = new MetaPropertyKey(_parentKey, "RelativePointAlpha");
        }

        public partial class ACVGSurveyFolder
        {
            /// <summary>
            /// Returns the class's static readonly _parentKey, so each call gives the same
            /// instance. This matches AsMetaParentKey in the other key classes.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
