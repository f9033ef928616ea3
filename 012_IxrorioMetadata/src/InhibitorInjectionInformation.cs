/*
 * Declares the InhibitorInjectionInformation parent key and forty-four property keys, each built
 * from that shared parent and a name string equal to the field name, with AsMetaParentKey
 * returning the parent. Keys are listed in alphabetical order ignoring case, so
 * ActivateIntervalBetweenDoses comes before ActivateIPMaxRate; keeping that order makes the
 * Activate switches, their matching Maximum/Minimum pairs and the audit keys easy to find.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class InhibitorInjectionInformation
        {
            /// <summary>
            /// Must stay above all forty-four keys: C# runs static initializers in textual order,
            /// so declared lower it would still be null when the first MetaPropertyKey constructor
            /// reads it, and every key above it would get a null parent.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("InhibitorInjectionInformation");

            /// <summary>
            /// Fourteen Activate keys run from here to ActivateSwitchStatusLeft. Six of them share
            /// their suffix with a Maximum/Minimum pair declared further down: ActualInjectionRate,
            /// BulkStorageBottomGauge, BulkStorageTopGauge, CurrentMeterRead, IntervalBetweenDoses
            /// and PreviousMeterRead; the other eight, such as ActivateQuantity, stand alone.
            /// </summary>
            public static readonly MetaPropertyKey ActivateActualInjectionRate = new MetaPropertyKey(_parentKey, "ActivateActualInjectionRate");
            public static readonly MetaPropertyKey ActivateBulkStorageBottomGauge = new MetaPropertyKey(_parentKey, "ActivateBulkStorageBottomGauge");
            public static readonly MetaPropertyKey ActivateBulkStorageTopGauge = new MetaPropertyKey(_parentKey, "ActivateBulkStorageTopGauge");
            public static readonly MetaPropertyKey ActivateCurrentMeterRead = new MetaPropertyKey(_parentKey, "ActivateCurrentMeterRead");
            public static readonly MetaPropertyKey ActivateInhibitorBrand = new MetaPropertyKey(_parentKey, "ActivateInhibitorBrand");
            public static readonly MetaPropertyKey ActivateInhibitorType = new MetaPropertyKey(_parentKey, "ActivateInhibitorType");
            public static readonly MetaPropertyKey ActivateIntervalBetweenDoses = new MetaPropertyKey(_parentKey, "ActivateIntervalBetweenDoses");
            public static readonly MetaPropertyKey ActivateIPMaxRate = new MetaPropertyKey(_parentKey, "ActivateIPMaxRate");
            public static readonly MetaPropertyKey ActivateIPMinRate = new MetaPropertyKey(_parentKey, "ActivateIPMinRate");
            public static readonly MetaPropertyKey ActivatePreviousMeterRead = new MetaPropertyKey(_parentKey, "ActivatePreviousMeterRead");
            public static readonly MetaPropertyKey ActivateQuantity = new MetaPropertyKey(_parentKey, "ActivateQuantity");
            public static readonly MetaPropertyKey ActivateQuantityUnit = new MetaPropertyKey(_parentKey, "ActivateQuantityUnit");
            public static readonly MetaPropertyKey ActivateSwitchStatusFound = new MetaPropertyKey(_parentKey, "ActivateSwitchStatusFound");
            public static readonly MetaPropertyKey ActivateSwitchStatusLeft = new MetaPropertyKey(_parentKey, "ActivateSwitchStatusLeft");
            /// <summary>
            /// Each pair is declared Maximum first, then Minimum, because Maximum sorts ahead of
            /// Minimum; a new limit pair keeps that order and sits next to its siblings.
            /// </summary>
            public static readonly MetaPropertyKey ActualInjectionRateMaximum = new MetaPropertyKey(_parentKey, "ActualInjectionRateMaximum");
            public static readonly MetaPropertyKey ActualInjectionRateMinimum = new MetaPropertyKey(_parentKey, "ActualInjectionRateMinimum");
            public static readonly MetaPropertyKey BulkStorageBottomGaugeMaximum = new MetaPropertyKey(_parentKey, "BulkStorageBottomGaugeMaximum");
            public static readonly MetaPropertyKey BulkStorageBottomGaugeMinimum = new MetaPropertyKey(_parentKey, "BulkStorageBottomGaugeMinimum");
            public static readonly MetaPropertyKey BulkStorageTopGaugeMaximum = new MetaPropertyKey(_parentKey, "BulkStorageTopGaugeMaximum");
            public static readonly MetaPropertyKey BulkStorageTopGaugeMinimum = new MetaPropertyKey(_parentKey, "BulkStorageTopGaugeMinimum");
            /// <summary>
            /// CreatedDateTime, CreatedUserProfileId, IsDeleted, LastUpdateDateTime and
            /// LastUserProfileId use the same name strings as the keys in GalvanicAnodeMaintenance,
            /// but each is built on this class's parent key, not that one.
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey CurrentMeterReadMaximum = new MetaPropertyKey(_parentKey, "CurrentMeterReadMaximum");
            public static readonly MetaPropertyKey CurrentMeterReadMinimum = new MetaPropertyKey(_parentKey, "CurrentMeterReadMinimum");
            public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IntervalBetweenDosesMaximum = new MetaPropertyKey(_parentKey, "IntervalBetweenDosesMaximum");
            public static readonly MetaPropertyKey IntervalBetweenDosesMinimum = new MetaPropertyKey(_parentKey, "IntervalBetweenDosesMinimum");
            /// <summary>
            /// IntervalUnit sorts after the IntervalBetweenDoses pair, so it does not sit beside
            /// ActivateIntervalBetweenDoses even though the names share a stem.
            /// </summary>
            public static readonly MetaPropertyKey IntervalUnit = new MetaPropertyKey(_parentKey, "IntervalUnit");
            public static readonly MetaPropertyKey IPModel = new MetaPropertyKey(_parentKey, "IPModel");
            public static readonly MetaPropertyKey IPSerialNumber = new MetaPropertyKey(_parentKey, "IPSerialNumber");
            public static readonly MetaPropertyKey IPType = new MetaPropertyKey(_parentKey, "IPType");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            /// <summary>
            /// ModeOfInjection sorts just ahead of the five Motor keys; MotorPlateACAmp and
            /// MotorPlateACVolt keep their capital AC in both field and string, so a rename has to
            /// change the two together.
            /// </summary>
            public static readonly MetaPropertyKey ModeOfInjection = new MetaPropertyKey(_parentKey, "ModeOfInjection");
            public static readonly MetaPropertyKey MotorClassDivisionRating = new MetaPropertyKey(_parentKey, "MotorClassDivisionRating");
            public static readonly MetaPropertyKey MotorModel = new MetaPropertyKey(_parentKey, "MotorModel");
            public static readonly MetaPropertyKey MotorPlateACAmp = new MetaPropertyKey(_parentKey, "MotorPlateACAmp");
            public static readonly MetaPropertyKey MotorPlateACVolt = new MetaPropertyKey(_parentKey, "MotorPlateACVolt");
            public static readonly MetaPropertyKey MotorSN = new MetaPropertyKey(_parentKey, "MotorSN");
            public static readonly MetaPropertyKey PreviousMeterReadMaximum = new MetaPropertyKey(_parentKey, "PreviousMeterReadMaximum");
            public static readonly MetaPropertyKey PreviousMeterReadMinimum = new MetaPropertyKey(_parentKey, "PreviousMeterReadMinimum");
            /// <summary>
            /// TargetInjectionRate is the only InjectionRate key with neither an Activate switch
            /// nor a Maximum/Minimum pair of its own.
            /// </summary>
            public static readonly MetaPropertyKey TargetInjectionRate = new MetaPropertyKey(_parentKey, "TargetInjectionRate");

            /// <summary>
            /// Returns the static instance created during type initialization, the same reference
            /// on every call.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
