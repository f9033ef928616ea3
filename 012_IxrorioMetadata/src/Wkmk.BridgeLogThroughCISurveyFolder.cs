/*
 * Defines fixed metadata keys for a set of record types, each type nested under Wkmk. Every nested
 * class creates one private MetaParentKey from a string equal to the class name. It then builds
 * public static readonly MetaPropertyKey fields by passing that parent and a property name string
 * to the constructor. Most classes hand out their parent through AsMetaParentKey, so callers can
 * work with the whole group or with single properties. The same property name, such as Id, is
 * reused across classes, and the parent passed with it is what sets each key apart.
 */
using Ixrorio.Core.Primitives;
namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public partial class BridgeLog
        {
            /// <summary>
            /// BridgeLog's parent key is built from the string "BridgeLog". C# runs static field
            /// initializers in textual order, so this field must stay above every property key that
            /// reads it. If it were moved below them, those keys would be constructed while
            /// _parentKey is still null.
            /// </summary>
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("BridgeLog");

            /// <summary>
            /// Each key pairs the shared parent with a name string that matches the field name
            /// exactly. The key carries only the string, so renaming the C# field leaves the key
            /// unchanged, and editing the string changes the key even if the field name stays the
            /// same.
            /// </summary>
            public static readonly MetaPropertyKey BridgeLogStatus =
                new MetaPropertyKey(_parentKey, "BridgeLogStatus");

            public static readonly MetaPropertyKey DataTrans =
                new MetaPropertyKey(_parentKey, "DataTrans");

            /// <summary>
            /// End and Start (further down) are separate keys under the same parent, and
            /// declaration order does not pair them in any way. Their order in the source only sets
            /// the order in which they are initialized.
            /// </summary>
            public static readonly MetaPropertyKey End =
                new MetaPropertyKey(_parentKey, "End");

            public static readonly MetaPropertyKey ErrorLog =
                new MetaPropertyKey(_parentKey, "ErrorLog");

            public static readonly MetaPropertyKey Execution =
                new MetaPropertyKey(_parentKey, "Execution");

            public static readonly MetaPropertyKey ExternalSystem =
                new MetaPropertyKey(_parentKey, "ExternalSystem");

            public static readonly MetaPropertyKey FilePath =
                new MetaPropertyKey(_parentKey, "FilePath");

            /// <summary>
            /// The string "Id" is reused in nearly every class in this file. The keys stay distinct
            /// because each one is built with a different parent.
            /// </summary>
            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey SessionLog =
                new MetaPropertyKey(_parentKey, "SessionLog");

            public static readonly MetaPropertyKey Start =
                new MetaPropertyKey(_parentKey, "Start");

        }
        /// <summary>
        /// BridgeMap is not partial, so all of its keys are declared in this body. It follows the
        /// same layout as the other classes: an accessor, then a private parent named "BridgeMap",
        /// then the property keys that depend on it.
        /// </summary>
        public class BridgeMap
        {
            /// <summary>
            /// Returns the static readonly field, so every call gives back the same instance. It
            /// appears above the field, but method position does not matter: the type's static
            /// initializers finish before any static member of BridgeMap is used, so callers never
            /// see a null parent.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            /// <summary>
            /// This field must be assigned before the property keys below it, because they read it
            /// while they are being initialized. Keeping it first in textual order is what
            /// guarantees that.
            /// </summary>
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("BridgeMap");

            /// <summary>
            /// Same pattern as the other keys: the field name and the string match exactly, and the
            /// parent comes from this class alone.
            /// </summary>
            public static readonly MetaPropertyKey BridgeDataItemId =
                new MetaPropertyKey(_parentKey, "BridgeDataItemId");

            public static readonly MetaPropertyKey ExternalColumn =
                new MetaPropertyKey(_parentKey, "ExternalColumn");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            /// <summary>
            /// ImportVoltageConversion is also declared in BullhornAssetToIxrorioFacilityMap and in
            /// its log class. Each of those copies is a separate key because each has its own
            /// parent.
            /// </summary>
            public static readonly MetaPropertyKey ImportVoltageConversion =
                new MetaPropertyKey(_parentKey, "ImportVoltageConversion");

            public static readonly MetaPropertyKey IsFacilityKey =
                new MetaPropertyKey(_parentKey, "IsFacilityKey");

            public static readonly MetaPropertyKey MappedItemOrder =
                new MetaPropertyKey(_parentKey, "MappedItemOrder");

            /// <summary>
            /// ParentName and PropertyName are ordinary data keys under BridgeMap. They are not the
            /// parent or the name string that each MetaPropertyKey is built from.
            /// </summary>
            public static readonly MetaPropertyKey ParentName =
                new MetaPropertyKey(_parentKey, "ParentName");

            public static readonly MetaPropertyKey PickListRepresentation =
                new MetaPropertyKey(_parentKey, "PickListRepresentation");

            public static readonly MetaPropertyKey PropertyName =
                new MetaPropertyKey(_parentKey, "PropertyName");

        }
        /// <summary>
        /// BridgeExternalMap shares ExternalColumn, Id, MappedItemOrder, ParentName,
        /// PickListRepresentation and PropertyName with BridgeMap. It has no
        /// ImportVoltageConversion or IsFacilityKey, and it names its item key
        /// BridgeExternalDataItemId instead of BridgeDataItemId.
        /// </summary>
        public class BridgeExternalMap
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            /// <summary>
            /// Built from the string "BridgeExternalMap". That keeps the shared property names
            /// below apart from the BridgeMap keys that use the same strings.
            /// </summary>
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("BridgeExternalMap");

            /// <summary>
            /// This is the only key in BridgeExternalMap that BridgeMap lacks under the same
            /// string. Code that handles both maps must pick this key or BridgeMap.BridgeDataItemId
            /// depending on which class it is working with.
            /// </summary>
            public static readonly MetaPropertyKey BridgeExternalDataItemId =
                new MetaPropertyKey(_parentKey, "BridgeExternalDataItemId");

            public static readonly MetaPropertyKey ExternalColumn =
                new MetaPropertyKey(_parentKey, "ExternalColumn");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey MappedItemOrder =
                new MetaPropertyKey(_parentKey, "MappedItemOrder");

            public static readonly MetaPropertyKey ParentName =
                new MetaPropertyKey(_parentKey, "ParentName");

            public static readonly MetaPropertyKey PickListRepresentation =
                new MetaPropertyKey(_parentKey, "PickListRepresentation");

            public static readonly MetaPropertyKey PropertyName =
                new MetaPropertyKey(_parentKey, "PropertyName");

        }
        /// <summary>
        /// Declares three keys: Id, BridgeDefinitionId and UnitDataPointId. The string
        /// BridgeDefinitionId also appears in BullhornServiceRequestHistory, but there it is a
        /// separate key under that class's own parent.
        /// </summary>
        public class BridgeDefinitionBullhornDataPoint
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("BridgeDefinitionBullhornDataPoint");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey BridgeDefinitionId =
                new MetaPropertyKey(_parentKey, "BridgeDefinitionId");

            /// <summary>
            /// The string UnitDataPointId is repeated in the asset map, its log and the import data
            /// class. Each class's field must be used with that class's records, because the keys
            /// differ by parent.
            /// </summary>
            public static readonly MetaPropertyKey UnitDataPointId =
                new MetaPropertyKey(_parentKey, "UnitDataPointId");

        }
        /// <summary>
        /// The richest of the asset-map classes, declaring the full set of client unit, location,
        /// data point and mapping keys. Its log counterpart below reuses many of these strings
        /// under a different parent.
        /// </summary>
        public class BullhornAssetToIxrorioFacilityMap
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("BullhornAssetToIxrorioFacilityMap");

            public static readonly MetaPropertyKey ClientUnitId =
                new MetaPropertyKey(_parentKey, "ClientUnitId");

            public static readonly MetaPropertyKey ClientUnitName =
                new MetaPropertyKey(_parentKey, "ClientUnitName");

            public static readonly MetaPropertyKey ClientUnitSerial =
                new MetaPropertyKey(_parentKey, "ClientUnitSerial");

            public static readonly MetaPropertyKey DataPointName =
                new MetaPropertyKey(_parentKey, "DataPointName");

            public static readonly MetaPropertyKey DisplayUnitLabel =
                new MetaPropertyKey(_parentKey, "DisplayUnitLabel");

            /// <summary>
            /// The underscore is part of the name string. Any code that looks up this key by string
            /// has to match it exactly.
            /// </summary>
            public static readonly MetaPropertyKey Facility_PipelineId =
                new MetaPropertyKey(_parentKey, "Facility_PipelineId");

            /// <summary>
            /// SubFacilityId is declared here but not in BullhornAssetToIxrorioFacilityMapLog. Code
            /// that copies map values into the log cannot carry this property over.
            /// </summary>
            public static readonly MetaPropertyKey SubFacilityId =
                new MetaPropertyKey(_parentKey, "SubFacilityId");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey ImportVoltageConversion =
                new MetaPropertyKey(_parentKey, "ImportVoltageConversion");

            public static readonly MetaPropertyKey Latitude =
                new MetaPropertyKey(_parentKey, "Latitude");

            public static readonly MetaPropertyKey Longitude =
                new MetaPropertyKey(_parentKey, "Longitude");

            public static readonly MetaPropertyKey ParentName =
                new MetaPropertyKey(_parentKey, "ParentName");

            public static readonly MetaPropertyKey PropertyName =
                new MetaPropertyKey(_parentKey, "PropertyName");

            public static readonly MetaPropertyKey SerialNumber =
                new MetaPropertyKey(_parentKey, "SerialNumber");

            public static readonly MetaPropertyKey UnitDataPointId =
                new MetaPropertyKey(_parentKey, "UnitDataPointId");

            public static readonly MetaPropertyKey UnitDataPointName =
                new MetaPropertyKey(_parentKey, "UnitDataPointName");

            /// <summary>
            /// DoNotMap is declared last here, and the log class has no key with this string.
            /// Adding it to the log would need a new field built from the log's own parent.
            /// </summary>
            public static readonly MetaPropertyKey DoNotMap =
                new MetaPropertyKey(_parentKey, "DoNotMap");

        }
        /// <summary>
        /// The log keeps the client unit, data point, location, serial, label, Id and
        /// ImportVoltageConversion keys from the map. It leaves out Facility_PipelineId,
        /// SubFacilityId, ParentName, PropertyName and DoNotMap, and it adds LogDateTime.
        /// </summary>
        public class BullhornAssetToIxrorioFacilityMapLog
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            /// <summary>
            /// A separate parent from BullhornAssetToIxrorioFacilityMap, so the log's keys stay
            /// distinct from the map's keys even though most property names repeat.
            /// </summary>
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("BullhornAssetToIxrorioFacilityMapLog");

            public static readonly MetaPropertyKey ClientUnitId =
                new MetaPropertyKey(_parentKey, "ClientUnitId");

            public static readonly MetaPropertyKey ClientUnitName =
                new MetaPropertyKey(_parentKey, "ClientUnitName");

            public static readonly MetaPropertyKey ClientUnitSerial =
                new MetaPropertyKey(_parentKey, "ClientUnitSerial");

            public static readonly MetaPropertyKey DataPointName =
                new MetaPropertyKey(_parentKey, "DataPointName");

            public static readonly MetaPropertyKey DisplayUnitLabel =
                new MetaPropertyKey(_parentKey, "DisplayUnitLabel");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey ImportVoltageConversion =
                new MetaPropertyKey(_parentKey, "ImportVoltageConversion");

            public static readonly MetaPropertyKey Latitude =
                new MetaPropertyKey(_parentKey, "Latitude");

            public static readonly MetaPropertyKey Longitude =
                new MetaPropertyKey(_parentKey, "Longitude");

            public static readonly MetaPropertyKey SerialNumber =
                new MetaPropertyKey(_parentKey, "SerialNumber");

            public static readonly MetaPropertyKey UnitDataPointId =
                new MetaPropertyKey(_parentKey, "UnitDataPointId");

            public static readonly MetaPropertyKey UnitDataPointName =
                new MetaPropertyKey(_parentKey, "UnitDataPointName");

            /// <summary>
            /// LogDateTime is the only key in this class whose string does not also appear in
            /// BullhornAssetToIxrorioFacilityMap.
            /// </summary>
            public static readonly MetaPropertyKey LogDateTime =
                new MetaPropertyKey(_parentKey, "LogDateTime");

        }
        /// <summary>
        /// BullhornImportData declares six keys covering an Id, an inspection time, a missing-map
        /// marker, reading and shunt values, and a data point id. All six use the parent built from
        /// "BullhornImportData".
        /// </summary>
        public class BullhornImportData
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("BullhornImportData");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey InspectionDateTime =
                new MetaPropertyKey(_parentKey, "InspectionDateTime");

            /// <summary>
            /// MissingMap is a plain property key like its siblings. Its name string alone does not
            /// give it any special handling in this code.
            /// </summary>
            public static readonly MetaPropertyKey MissingMap =
                new MetaPropertyKey(_parentKey, "MissingMap");

            public static readonly MetaPropertyKey ReadingValue =
                new MetaPropertyKey(_parentKey, "ReadingValue");

            public static readonly MetaPropertyKey ShuntValue =
                new MetaPropertyKey(_parentKey, "ShuntValue");

            public static readonly MetaPropertyKey UnitDataPointId =
                new MetaPropertyKey(_parentKey, "UnitDataPointId");

        }
        /// <summary>
        /// Three of these keys repeat the class name inside their string, so their strings begin
        /// with "BullhornImportLog". Code that matches keys by name must include that prefix.
        /// </summary>
        public class BullhornImportLog
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("BullhornImportLog");

            public static readonly MetaPropertyKey BullhornImportLogDetail =
                new MetaPropertyKey(_parentKey, "BullhornImportLogDetail");

            public static readonly MetaPropertyKey BullhornImportLogImportDateTime =
                new MetaPropertyKey(_parentKey, "BullhornImportLogImportDateTime");

            public static readonly MetaPropertyKey BullhornImportLogReferenceNumber =
                new MetaPropertyKey(_parentKey, "BullhornImportLogReferenceNumber");

            /// <summary>
            /// FTPFilename and FTPSite keep the upper-case FTP prefix in their strings, so the
            /// names must be matched exactly as written.
            /// </summary>
            public static readonly MetaPropertyKey FTPFilename =
                new MetaPropertyKey(_parentKey, "FTPFilename");

            public static readonly MetaPropertyKey FTPSite =
                new MetaPropertyKey(_parentKey, "FTPSite");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey ImportStatus =
                new MetaPropertyKey(_parentKey, "ImportStatus");

            public static readonly MetaPropertyKey NumberOfRecordsProcessed =
                new MetaPropertyKey(_parentKey, "NumberOfRecordsProcessed");

        }
        /// <summary>
        /// BullhornServiceRequestHistory declares an Id, a BridgeDefinitionId and a pair of last
        /// start and end date keys. All of them use the parent built from
        /// "BullhornServiceRequestHistory".
        /// </summary>
        public class BullhornServiceRequestHistory
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("BullhornServiceRequestHistory");

            public static readonly MetaPropertyKey BridgeDefinitionId =
                new MetaPropertyKey(_parentKey, "BridgeDefinitionId");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey LastEndDate =
                new MetaPropertyKey(_parentKey, "LastEndDate");

            public static readonly MetaPropertyKey LastStartDate =
                new MetaPropertyKey(_parentKey, "LastStartDate");

        }
        /// <summary>
        /// ChangeLog declares both ChangeLogId and Id, which are two different keys with different
        /// strings. Code must choose one of them deliberately, because the presence of one says
        /// nothing about the other.
        /// </summary>
        public class ChangeLog
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("ChangeLog");

            public static readonly MetaPropertyKey ChangeLogId =
                new MetaPropertyKey(_parentKey, "ChangeLogId");

            /// <summary>
            /// StartLsn, TransactionId, Operation, TableObjectId and TableName are plain keys under
            /// this parent. The constructor is given only the name string, with no type
            /// information.
            /// </summary>
            public static readonly MetaPropertyKey StartLsn =
                new MetaPropertyKey(_parentKey, "StartLsn");

            public static readonly MetaPropertyKey TransactionId =
                new MetaPropertyKey(_parentKey, "TransactionId");

            public static readonly MetaPropertyKey Operation =
                new MetaPropertyKey(_parentKey, "Operation");

            public static readonly MetaPropertyKey TableObjectId =
                new MetaPropertyKey(_parentKey, "TableObjectId");

            public static readonly MetaPropertyKey TableName =
                new MetaPropertyKey(_parentKey, "TableName");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey ColumnName =
                new MetaPropertyKey(_parentKey, "ColumnName");

            public static readonly MetaPropertyKey BeforeValue =
                new MetaPropertyKey(_parentKey, "BeforeValue");

            public static readonly MetaPropertyKey AfterValue =
                new MetaPropertyKey(_parentKey, "AfterValue");

            /// <summary>
            /// The name string here is ChangedDatetimeOffset with a lower-case "t" in "time". Code
            /// that matches keys by name must use that casing.
            /// </summary>
            public static readonly MetaPropertyKey ChangedDatetimeOffset =
                new MetaPropertyKey(_parentKey, "ChangedDatetimeOffset");

            public static readonly MetaPropertyKey ChangedByUsername =
                new MetaPropertyKey(_parentKey, "ChangedByUsername");

            public static readonly MetaPropertyKey ApplicationName =
                new MetaPropertyKey(_parentKey, "ApplicationName");

            public static readonly MetaPropertyKey AuditRecord =
                new MetaPropertyKey(_parentKey, "AuditRecord");

            /// <summary>
            /// AuditRecordHydrated is its own key, separate from AuditRecord. The shared prefix
            /// does not link the two keys in any way.
            /// </summary>
            public static readonly MetaPropertyKey AuditRecordHydrated =
                new MetaPropertyKey(_parentKey, "AuditRecordHydrated");

        }
        /// <summary>
        /// ChangeLogSettings declares three keys, Id, Property and Value, all under the parent
        /// built from "ChangeLogSettings".
        /// </summary>
        public class ChangeLogSettings
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("ChangeLogSettings");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey Property =
                new MetaPropertyKey(_parentKey, "Property");

            public static readonly MetaPropertyKey Value =
                new MetaPropertyKey(_parentKey, "Value");

        }
        /// <summary>
        /// The largest class in this file. Most of its strings carry a "CIInspection" prefix, but
        /// some do not: Id, CISurveyFolderId, the created and last-update keys, IsDeleted,
        /// IsGpsTime, the Meets keys, GraphClass, CompensationRunId and the Relative keys. Code
        /// that matches keys by name cannot assume the prefix is there.
        /// </summary>
        public class CIInspection
        {
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            private static readonly MetaParentKey _parentKey =
                new MetaParentKey("CIInspection");

            public static readonly MetaPropertyKey CIInspectionEffectiveNativePS =
                new MetaPropertyKey(_parentKey, "CIInspectionEffectiveNativePS");

            public static readonly MetaPropertyKey CIInspectionElevation =
                new MetaPropertyKey(_parentKey, "CIInspectionElevation");

            public static readonly MetaPropertyKey CIInspectionGPSAccuracy =
                new MetaPropertyKey(_parentKey, "CIInspectionGPSAccuracy");

            public static readonly MetaPropertyKey CIInspectionIndicationClassification =
                new MetaPropertyKey(_parentKey, "CIInspectionIndicationClassification");

            public static readonly MetaPropertyKey CIInspectionIndicationScore =
                new MetaPropertyKey(_parentKey, "CIInspectionIndicationScore");

            public static readonly MetaPropertyKey CIInspectionInspectionDate =
                new MetaPropertyKey(_parentKey, "CIInspectionInspectionDate");

            public static readonly MetaPropertyKey CIInspectionLatitude =
                new MetaPropertyKey(_parentKey, "CIInspectionLatitude");

            public static readonly MetaPropertyKey CIInspectionLongitude =
                new MetaPropertyKey(_parentKey, "CIInspectionLongitude");

            public static readonly MetaPropertyKey CIInspectionMilepost =
                new MetaPropertyKey(_parentKey, "CIInspectionMilepost");

            public static readonly MetaPropertyKey CIInspectionNativePS =
                new MetaPropertyKey(_parentKey, "CIInspectionNativePS");

            /// <summary>
            /// CIInspectionNativePSPlus100mV and CIInspectionEffectiveNativePSPlus100mV below are
            /// separate keys. So are the plain NativePS and EffectiveNativePS keys, even though
            /// their names differ by only one word.
            /// </summary>
            public static readonly MetaPropertyKey CIInspectionNativePSPlus100mV =
                new MetaPropertyKey(_parentKey, "CIInspectionNativePSPlus100mV");

            public static readonly MetaPropertyKey CIInspectionEffectiveNativePSPlus100mV =
                new MetaPropertyKey(_parentKey, "CIInspectionEffectiveNativePSPlus100mV");

            public static readonly MetaPropertyKey CIInspectionOriginalMilepost =
                new MetaPropertyKey(_parentKey, "CIInspectionOriginalMilepost");

            public static readonly MetaPropertyKey CIInspectionOriginalPoint =
                new MetaPropertyKey(_parentKey, "CIInspectionOriginalPoint");

            public static readonly MetaPropertyKey CIInspectionOriginalPointAlpha =
                new MetaPropertyKey(_parentKey, "CIInspectionOriginalPointAlpha");

            public static readonly MetaPropertyKey CIInspectionPlotThisPoint =
                new MetaPropertyKey(_parentKey, "CIInspectionPlotThisPoint");

            public static readonly MetaPropertyKey CIInspectionPoint =
                new MetaPropertyKey(_parentKey, "CIInspectionPoint");

            public static readonly MetaPropertyKey CIInspectionPointAlpha =
                new MetaPropertyKey(_parentKey, "CIInspectionPointAlpha");

            public static readonly MetaPropertyKey CIInspectionStructureIRF =
                new MetaPropertyKey(_parentKey, "CIInspectionStructureIRF");

            public static readonly MetaPropertyKey CIInspectionStructurePS =
                new MetaPropertyKey(_parentKey, "CIInspectionStructurePS");

            public static readonly MetaPropertyKey CIInspectionSurveyRemark =
                new MetaPropertyKey(_parentKey, "CIInspectionSurveyRemark");

            /// <summary>
            /// This key belongs to CIInspection's parent, not CISurveyFolder's. It is distinct from
            /// any key declared in CISurveyFolder.
            /// </summary>
            public static readonly MetaPropertyKey CISurveyFolderId =
                new MetaPropertyKey(_parentKey, "CISurveyFolderId");

            public static readonly MetaPropertyKey CreatedDateTime =
                new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId =
                new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            public static readonly MetaPropertyKey Id =
                new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsDeleted =
                new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey IsGpsTime =
                new MetaPropertyKey(_parentKey, "IsGpsTime");

            public static readonly MetaPropertyKey LastUpdateDateTime =
                new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId =
                new MetaPropertyKey(_parentKey, "LastUserProfileId");

            /// <summary>
            /// The three Meets keys have no CIInspection prefix. Their strings start with "Meets"
            /// followed by the digits shown.
            /// </summary>
            public static readonly MetaPropertyKey Meets100mVCriteria =
                new MetaPropertyKey(_parentKey, "Meets100mVCriteria");

            public static readonly MetaPropertyKey Meets85OffCriteria =
                new MetaPropertyKey(_parentKey, "Meets85OffCriteria");

            public static readonly MetaPropertyKey Meets85OnCriteria =
                new MetaPropertyKey(_parentKey, "Meets85OnCriteria");

            public static readonly MetaPropertyKey CIInspectionAttachedDocument =
                new MetaPropertyKey(_parentKey, "CIInspectionAttachedDocument");

            public static readonly MetaPropertyKey CIInspectionDepthOfCover =
                new MetaPropertyKey(_parentKey, "CIInspectionDepthOfCover");

            public static readonly MetaPropertyKey GraphClass =
                new MetaPropertyKey(_parentKey, "GraphClass");

            public static readonly MetaPropertyKey CompensationRunId =
                new MetaPropertyKey(_parentKey, "CompensationRunId");

            /// <summary>
            /// This string ends in "IRFUnCompensated" with a capital C. The sibling key below
            /// spells "Ps" in mixed case, while CIInspectionStructurePS uses "PS", so a
            /// case-sensitive search for one form will miss the other.
            /// </summary>
            public static readonly MetaPropertyKey CIInspectionStructureIRFUnCompensated =
                new MetaPropertyKey(_parentKey, "CIInspectionStructureIRFUnCompensated");

            public static readonly MetaPropertyKey CIInspectionStructurePsUnCompensated =
                new MetaPropertyKey(_parentKey, "CIInspectionStructurePsUnCompensated");

            /// <summary>
            /// The Delta keys and the ReadingDateTime keys are declared with the same
            /// "CIInspectionStructure" prefix as StructureIRF and StructurePS. Each one is still
            /// its own key.
            /// </summary>
            public static readonly MetaPropertyKey CIInspectionStructureIRFDelta =
                new MetaPropertyKey(_parentKey, "CIInspectionStructureIRFDelta");

            public static readonly MetaPropertyKey CIInspectionStructurePSDelta =
                new MetaPropertyKey(_parentKey, "CIInspectionStructurePSDelta");

            public static readonly MetaPropertyKey CIInspectionStructureIRFReadingDateTime =
                new MetaPropertyKey(_parentKey, "CIInspectionStructureIRFReadingDateTime");

            public static readonly MetaPropertyKey CIInspectionStructurePSReadingDateTime =
                new MetaPropertyKey(_parentKey, "CIInspectionStructurePSReadingDateTime");

            /// <summary>
            /// RelativeMilepost, RelativePoint and RelativePointAlpha have no CIInspection prefix.
            /// The Original and plain Milepost and Point keys above do carry it.
            /// </summary>
            public static readonly MetaPropertyKey RelativeMilepost =
                new MetaPropertyKey(_parentKey, "RelativeMilepost");

            public static readonly MetaPropertyKey RelativePoint =
                new MetaPropertyKey(_parentKey, "RelativePoint");

            public static readonly MetaPropertyKey RelativePointAlpha =
                new MetaPropertyKey(_parentKey, "RelativePointAlpha");

        }
        public partial class CISurveyFolder
        {
            /// <summary>
            /// Returns CISurveyFolder's parent key, following the same accessor pattern as the
            /// other classes. The field is static readonly, so every call returns the same
            /// instance.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
