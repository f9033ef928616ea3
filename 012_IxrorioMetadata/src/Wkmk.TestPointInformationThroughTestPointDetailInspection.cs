/*
 * Defines named metadata keys for three test-point record kinds nested in Wkmk.
 * TestPointInformation and TestPointDetailInformation each build one MetaParentKey from their own
 * type-name string, then one MetaPropertyKey per property, passing that shared parent key and a
 * string literal equal to the field name. Callers reach a property key through its public static
 * field. For TestPointDetailInformation and TestPointDetailInspection, callers reach the parent
 * key through AsMetaParentKey. No method here takes arguments or changes state: everything shared
 * is static and assigned during type initialization. The one required order is that a class's
 * parent key is initialized before the property keys that pass it in.
 */
namespace Ixrorio.Metadata
{
    using System.Xml.XPath;


    public partial class Wkmk
    {
        public partial class TestPointInformation
        {
            /// <summary>
            /// Every key below passes this field to its constructor. C# runs static field
            /// initializers in textual order, so it must stay above them; a key declared above it
            /// would receive null instead of this instance. Keep it in this declaration as well,
            /// because C# leaves the initializer order between partial declarations of one class
            /// unspecified. It is private, so code outside the class sees it only through the keys
            /// that carry it.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("TestPointInformation");
            /// <summary>
            /// Each key in this class is built the same way: the shared parent key plus a literal
            /// that spells the field name exactly, checked for every line down to the last. The
            /// literal, not the C# identifier, is what the key receives. A rename must change both
            /// together, or the field will carry a different name than it shows.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACPSMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACPSMinimum");
            /// <summary>
            /// Many names here form a trio of Activate&lt;Name&gt;, &lt;Name&gt;Maximum and
            /// &lt;Name&gt;Minimum, as with ACPS on these three lines and ACIRF just below. The
            /// pairing exists only in the names. Nothing in this class links the three objects, and
            /// each is an independent instance built from the shared parent key.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateACPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateACPS");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACIRFMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACIRFMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACIRFMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACIRFMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateACIRF = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateACIRF");
            /// <summary>
            /// From here to TestPointReferencePS the keys run in alphabetical order, so an Activate
            /// key and its range pair can sit far apart. ActivateAveragePS is here, while
            /// AveragePSMaximum and AveragePSMinimum come further down. Each key depends only on
            /// _parentKey, so moving keys among themselves changes nothing in initialization.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateAveragePS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateAveragePS");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCasingIRF = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCasingIRF");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCasingPs = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCasingPs");
            /// <summary>
            /// ActivateCasingStatus, like ActivateInsulatorStatus a few lines down, has no matching
            /// Maximum or Minimum key in this class. Code that builds key names by appending those
            /// suffixes would not find one for it.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCasingStatus = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCasingStatus");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateForeignIRF = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateForeignIRF");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateForeignPs = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateForeignPs");
            /// <summary>
            /// ActivateInsulatorCurrent pairs by name with InsulatorCurrentMaximum and
            /// InsulatorCurrentMinimum further down. ActivateInsulatorIRF and ActivateInsulatorPs
            /// pair with InsulatorIRF and InsulatorPS keys in the same way, though the Ps and PS
            /// casing differs between the two names.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateInsulatorCurrent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateInsulatorCurrent");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateInsulatorIRF = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateInsulatorIRF");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateInsulatorPs = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateInsulatorPs");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateInsulatorStatus = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateInsulatorStatus");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateMaxPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateMaxPS");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateMinPS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateMinPS");
            /// <summary>
            /// ActivatePipelineCurrentDirection has no range keys. The two mVDrop Activate keys
            /// that follow pair with PipelineCurrentOffmVDrop and PipelineCurrentOnmVDrop Maximum
            /// and Minimum below. The Off and On Maximum and Minimum keys have no Activate key of
            /// their own.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivatePipelineCurrentDirection = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePipelineCurrentDirection");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivatePipelineCurrentOffmVDrop = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePipelineCurrentOffmVDrop");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivatePipelineCurrentOnmVDrop = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePipelineCurrentOnmVDrop");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivatePSSampleTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivatePSSampleTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateStructureIRF = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateStructureIRF");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateStructurePs = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateStructurePs");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AveragePSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AveragePSMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AveragePSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AveragePSMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CasingIRFMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CasingIRFMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CasingIRFMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CasingIRFMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CasingPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CasingPSMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CasingPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CasingPSMinimum");
            /// <summary>
            /// CreatedDateTime, CreatedUserProfileId, Id, IsDeleted, LastUpdateDateTime and
            /// LastUserProfileId appear again in TestPointDetailInformation with the same literals.
            /// Those are separate objects built from a different parent key, so the class a key is
            /// read from decides which parent it carries.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// TestPointDetailInformation has SubFacilityInformationId in this position rather than
            /// FacilityInformationId. The two are distinct keys with distinct names.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "FacilityInformationId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ForeignIRFMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ForeignIRFMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ForeignIRFMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ForeignIRFMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ForeignPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ForeignPSMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ForeignPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ForeignPSMinimum");
            /// <summary>
            /// Id shares its name literal with the Id key of TestPointDetailInformation. Its
            /// constructor receives this class's parent key instead, so the two keys differ in
            /// their first argument.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorCurrentMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorCurrentMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorCurrentMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorCurrentMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorIRFMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorIRFMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorIRFMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorIRFMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorPSMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorPSMinimum");
            /// <summary>
            /// The InsulatorShunt keys (Factor, Rating, ReadingMaximum, ReadingMinimum, Resistance)
            /// have no Activate key. The ACCouponShunt and CouponShunt groups further down repeat
            /// Factor, Rating and Resistance but have no Reading pair.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorShuntFactor = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorShuntFactor");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorShuntRating = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorShuntRating");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorShuntReadingMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorShuntReadingMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorShuntReadingMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorShuntReadingMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey InsulatorShuntResistance = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "InsulatorShuntResistance");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaxPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaxPSMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaxPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaxPSMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MinPSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MinPSMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MinPSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MinPSMinimum");
            /// <summary>
            /// NativePSMaximum and NativePSMinimum form a range pair with no ActivateNativePS key
            /// in this class, unlike most Maximum and Minimum pairs here.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NativePSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NativePSMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NativePSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NativePSMinimum");
            /// <summary>
            /// The PipelineCurrent keys with no Maximum or Minimum suffix (CalibrationFactor,
            /// MeasurementRatio, SpanResistance) stand alone. The rest of the group are Off, On and
            /// mVDrop range pairs.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentCalibrationFactor = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentCalibrationFactor");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentMeasurementRatio = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentMeasurementRatio");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentOffMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentOffMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentOffMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentOffMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentOffmVDropMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentOffmVDropMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentOffmVDropMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentOffmVDropMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentOnMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentOnMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentOnMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentOnMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentOnmVDropMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentOnmVDropMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentOnmVDropMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentOnmVDropMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PipelineCurrentSpanResistance = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PipelineCurrentSpanResistance");
            /// <summary>
            /// PSOffset, Readable and the three TestPoint-prefixed keys below are single keys with
            /// no Activate key and no range pair.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PSOffset = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PSOffset");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PSSampleTimeMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PSSampleTimeMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey PSSampleTimeMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "PSSampleTimeMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Readable = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Readable");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey StructureIRFMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "StructureIRFMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey StructureIRFMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "StructureIRFMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey StructurePSMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "StructurePSMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey StructurePSMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "StructurePSMinimum");
            /// <summary>
            /// TestPointMeterNumber, TestPointProtectionCriteria and TestPointReferencePS end the
            /// alphabetical run. The keys after them are not sorted.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TestPointMeterNumber = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TestPointMeterNumber");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TestPointProtectionCriteria = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TestPointProtectionCriteria");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey TestPointReferencePS = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "TestPointReferencePS");
            /// <summary>
            /// From here on the order is no longer alphabetical. A new key can go anywhere below
            /// _parentKey, since each one reads only that field while initializing.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCouponSurfaceArea = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCouponSurfaceArea");
            /// <summary>
            /// ACCouponShuntFactor, ACCouponShuntRating and ACCouponShuntResistance match by name
            /// the CouponShuntFactor, CouponShuntRating and CouponShuntResistance keys further
            /// down. They are separate instances with different literals.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCouponShuntFactor = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCouponShuntFactor");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCouponShuntRating = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCouponShuntRating");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCouponShuntResistance = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCouponShuntResistance");
            /// <summary>
            /// The five AC Activate keys here come first, and their Maximum and Minimum pairs
            /// follow in the same order: ACCurrentDensity, ACCouponCurrent, NativeACCouponPs,
            /// ACCouponPs, ACDrainCurrent.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateACCurrentDensity = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateACCurrentDensity");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateACCouponCurrent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateACCouponCurrent");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateNativeACCouponPs = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateNativeACCouponPs");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateACCouponPs = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateACCouponPs");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateACDrainCurrent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateACDrainCurrent");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCurrentDensityMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCurrentDensityMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCurrentDensityMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCurrentDensityMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCouponCurrentMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCouponCurrentMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCouponCurrentMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCouponCurrentMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NativeACCouponPsMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NativeACCouponPsMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NativeACCouponPsMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NativeACCouponPsMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCouponPsMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCouponPsMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACCouponPsMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACCouponPsMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACDrainCurrentMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACDrainCurrentMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ACDrainCurrentMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ACDrainCurrentMinimum");
            /// <summary>
            /// CouponSurfaceArea and the three CouponShunt keys repeat the AC coupon group above
            /// without the AC prefix. No Activate key goes with them.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponSurfaceArea = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponSurfaceArea");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponShuntFactor = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponShuntFactor");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponShuntRating = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponShuntRating");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponShuntResistance = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponShuntResistance");
            /// <summary>
            /// ActivateAverageIRF is declared right next to its AverageIRFMaximum and
            /// AverageIRFMinimum keys, unlike the alphabetized Activate keys near the top.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateAverageIRF = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateAverageIRF");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AverageIRFMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AverageIRFMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey AverageIRFMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "AverageIRFMinimum");
            /// <summary>
            /// Five Activate keys (DCCurrentDensity, CouponCurrent, NativeCouponPs, CouponPs,
            /// CouponIRF) and ActivateMaxIRF come before their range pairs. The pairs below are
            /// interleaved and do not follow one block order.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateDCCurrentDensity = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateDCCurrentDensity");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCouponCurrent = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCouponCurrent");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateNativeCouponPs = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateNativeCouponPs");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCouponPs = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCouponPs");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateCouponIRF = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateCouponIRF");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateMaxIRF = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateMaxIRF");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCCurrentDensityMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCCurrentDensityMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey DCCurrentDensityMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "DCCurrentDensityMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponCurrentMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponCurrentMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponCurrentMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponCurrentMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NativeCouponPsMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NativeCouponPsMaximum");
            /// <summary>
            /// MaxIRFMaximum sits between NativeCouponPsMaximum and NativeCouponPsMinimum, and
            /// MaxIRFMinimum follows after them. The interleaving has no effect on initialization
            /// because every key depends only on _parentKey.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaxIRFMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaxIRFMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey NativeCouponPsMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "NativeCouponPsMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MaxIRFMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MaxIRFMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponPsMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponPsMaximum");
            /// <summary>
            /// ActivateMinIRF is declared among range keys, ahead of its MinIRFMaximum and
            /// MinIRFMinimum pair a few lines down.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey ActivateMinIRF = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "ActivateMinIRF");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponPsMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponPsMinimum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponIRFMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponIRFMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MinIRFMaximum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MinIRFMaximum");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CouponIRFMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CouponIRFMinimum");
            /// <summary>
            /// MinIRFMinimum is the last key in this class. It completes the MinIRF trio begun by
            /// ActivateMinIRF and MinIRFMaximum above.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey MinIRFMinimum = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "MinIRFMinimum");
        }

        /// <summary>
        /// Declared without partial, so this block is the whole of the class. It holds a parent
        /// key, an accessor for it, and eight property keys built the same way as those above, each
        /// literal matching its field name.
        /// </summary>
        public class TestPointDetailInformation
        {
            /// <summary>
            /// Returns the private static _parentKey. The field is assigned once during type
            /// initialization and is readonly, so every call returns the same instance. C#
            /// completes static field initialization before the first static field is read, so a
            /// caller never sees null here.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            /// <summary>
            /// This field is declared after AsMetaParentKey but before every property key. Method
            /// position plays no part in initialization; only its place among the field
            /// initializers matters, and it must stay above the keys that pass it in.
            /// </summary>
            private static readonly Ixrorio.Core.Primitives.MetaParentKey _parentKey = new Ixrorio.Core.Primitives.MetaParentKey("TestPointDetailInformation");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// SubFacilityInformationId occupies the place FacilityInformationId has in
            /// TestPointInformation. It is built from this class's parent key.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey SubFacilityInformationId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "SubFacilityInformationId");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey Id = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            /// <summary>
            /// IxrorioFieldName, like every key in this class, passes _parentKey and a literal
            /// equal to its field name. It has no counterpart in TestPointInformation.
            /// </summary>
            public static readonly Ixrorio.Core.Primitives.MetaPropertyKey IxrorioFieldName = new Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey, "IxrorioFieldName");
        }

        public partial class TestPointDetailInspection
        {
            /// <summary>
            /// Returns the class's static _parentKey. Unlike the two classes above, this
            /// declaration holds only the accessor and no property keys. Each call reads the field
            /// afresh.
            /// </summary>
            public static Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }

        }
    }
}
