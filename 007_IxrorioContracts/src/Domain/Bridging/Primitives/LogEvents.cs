using System;
using System.Linq;

namespace Ixrorio.Contracts.Domain.Bridging.Primitives
{
    /// <summary>
    /// Declared order is not ascending severity: Warning is 0, below Info at 1. Compare levels by
    /// member, never by numeric range.
    /// </summary>
    public enum LogLevel // SQL30 SkyLogLvl Equivalent
    {
        Warning = 0, // Equivalent to SQL30 SkyLvlWarning
        Info = 1, // Equivalent to SQL30 SkyLvlInfo (issue + reqmt), Skylvl65
        ErrorAbortRow = 2, // Equivalent to SQL30 SkyLvlVioEDIAll, or Skylvl39
        ErrorAbortDataItem = 3, // Equivalent to SQL30 SkyLvlVioEDIStep, reqmt 10356
        ErrorAbortImport = 4, // Equivalent to SQL30 SkyLvlVioEDIProcess, reqmt 10356
        ErrorAbortValue = 5, // There is no equivalent SQL30 SkyLogLvl for this, it is the default assigned.
        /// <summary>
        /// Has no comment tying it to a legacy level, unlike the other levels.
        /// </summary>
        ErrorAbortJob = 6,
    }

    /// <summary>
    /// Values run without gaps from 0. The LogEventID numbers in the summaries are separate
    /// identifiers and do not equal the enum values.
    /// </summary>
    public enum LogEvent // Ported from SQL30 "SkyLog Event" Table, but excludes all "ErrorAbort" Events
    {
        /// <summary>
        /// LogEventID 1
        /// </summary>
        GeneralExceptionError = 0, // None of the other events applied, but something unexpected occured regardless hence the general exception error.

        /// <summary>
        /// LogEventID 2, WarnLstInvalidDataType - "Invalid data type.  <<system don't know what updo do>>"
        /// </summary>
        DataTypeConverstionError = 1, // Importer is unable to convert the external data to the internal data type in IXRORIO.  The row had to be aborted.

        /// <summary>
        /// LogEventID 3, WarnIntelKeyMissingRequiredField - "Missing required intelligent matching fields required for''{0}''"
        /// </summary>
        MissingRequiredIntelligentKeyError = 2, // Intelligent Key Match cannot be processed since some of the fields aren't set or their values are missing.

        /// <summary>
        /// LogEventID 10, ReqmtInfoRedundantMatch - "Intelligent key matched {0} record corresponding to: {1}."
        /// </summary>
        RedundantIntelligentKeyMatchInfo = 3, // Variable number of record corresponding to the intelligent key to match on.

        /// <summary>
        /// LogEventID 12, WarnDuplicateUniqueKey - "Transaction received more than one staged record that will match while attempting to commit"
        /// </summary>
        DuplicateIntelligentKeyMatchWarning = 4, // Two or more origins within the same data item transaction contain exactly the same values for fields mapped and flagged as intelligent key fields.  The assumption is that they will matching the same record so the data item transaction will not proceed.

        /// <summary>
        /// LogEventID 6, WarnMissingRequiredField - "Missing required field"
        /// </summary>
        MissingRequiredFieldWarning = 5, // One or more fields are not mapped and defaults were not found.

        /// <summary>
        /// LogEventID 7, WarnProtectCriterion - "Protection Criteria violated"
        /// </summary>
        ProtectionCriteriaViolationWarning = 6, // This row is flagged to be rejected when "WarnProcectCriterion" criteria violation found.

        /// <summary>
        /// LogEventID 9, WarnRange - "Range Violation"
        /// </summary>
        RangeViolationWarning = 7, // This row is flagged to be rejected when "WarnRange" violation found.

        /// <summary>
        /// LogEventID 4, WarnPicklistItem - "Value not in pick list"
        /// </summary>
        InvalidPickListItemError = 8, // The external value in the data item did not find a version in the allowed picklist values for the target property in IXRORIO.

        /// <summary>
        /// LogEventID 11, WarnTextTruncated - "Text truncated"
        /// </summary>
        TextTruncatedWarning = 9, // The value in the data item was too long for the internal property type in IXRORIO the value was truncated.

        /// <summary>
        /// LogEventID 13, ErrGreaterThanAbsoluteRange - "Absolute range violation" :: There is no SQL30 Skylvl this can map to, so we aren't really sure if Skylvl is right.  Just put it into warning for now
        /// </summary>
        GreaterThanAbsoluteRangeError = 10,

        /// <summary>
        /// LogEventID 23, InfoDIImportStarting - "Entering staging for DI file"
        /// </summary>
        StagingStarting = 11, // Top level staging log message.

        /// <summary>
        /// LogEventID 36, InfoDataItemStagingStart - "Entering staging for data item {0}"
        /// </summary>
        DataItemStagingStarting = 12, // Data Item transaction.

        /// <summary>
        /// LogEventID 38, InfoDataItemStagingComplete - "Completed staging for data item {0}"
        /// </summary>
        DataItemStagingComplete = 13, // Log message to mark the conclusion of a data item stating transaction.

        /// <summary>
        /// LogEventID 35, ErrorDataItemStaging - "Staging failed for data item {0}"
        /// </summary>
        DataItemStagingFailure = 14, // Log message to mark the failure of a data item stating transaction.

        /// <summary>
        /// LogEventID 58, LogDataItemMappingStart - "Data item {0}: Entering mapping phase"
        /// </summary>
        DataItemMappingStarting = 15, // Data Item transaction.

        /// <summary>
        /// LogEventID 59, LogDataItemMappingComplete - "Data item {0}: Completed mapping phase"
        /// </summary>
        DataItemMappingComplete = 16, // Log message to mark the conclusion of a data item mapping transaction.

        /// <summary>
        /// LogEventID 62, LogDataItemConvertValueStart - "Data item {0}: Entering convert values phase"
        /// </summary>
        DataItemConvertValuesStarting = 17, // Data Item transaction.

        /// <summary>
        /// LogEventID 63, LogDataItemConvertValueComplete - "Data item {0}: Completed convert values phase"
        /// </summary>
        DataItemConvertValuesComplete = 18, // Log message to mark the conclusion of a data item convert values transaction.

        /// <summary>
        /// LogEventID 81, LogDataItemTypeValidationStart - "Data item {0}: Entering type validation phase"
        /// </summary>
        DataItemTypeValidationStarting = 19, // Data Item transaction.

        /// <summary>
        /// LogEventID 82, LogDataItemTypeValidationComplete - "Data item {0}: Completed type validation phase"
        /// </summary>
        DataItemTypeValidationComplete = 20, // Log message to mark the conclusion of a data item type validation transaction.

        /// <summary>
        /// LogEventID 85, LogDataItemIntelKeyPrepStart - "Data item {0}: Entering intelligent key preparation phase"
        /// </summary>
        DataItemIntelligentKeyPrepStarting = 21, // Data Item transaction.

        /// <summary>
        /// LogEventID 86, LogDataItemIntelKeyPrepComplete - "Data item {0}: Completed intelligent key preparation phase"
        /// </summary>
        DataItemIntelligentKeyPrepComplete = 22, // Log message to mark the conclusion of a data item intelligent key preparation transaction.

        /// <summary>
        /// LogEventID 89, LogDataItemCommitStart - "Data item {0}: Entering commit phase"
        /// </summary>
        DataItemCommitStarting = 23, // Data Item transaction.

        /// <summary>
        /// LogEventID 90, LogDataItemCommitComplete - "Data item {0}: Completed commit phase"
        /// </summary>
        DataItemCommitComplete = 24, // Log message to mark the conclusion of a data item commit transaction.

        /// <summary>
        /// LogEventID 60, ErrorDataItemMapping - "Error mapping data item {0}"
        /// </summary>
        DataItemMappingFailure = 25, // Log message to mark the failure during mapping of a data item.

        /// <summary>
        /// LogEventID 64, ErrorConvertValueProcessing - "Error in convert value processing"
        /// </summary>
        DataItemConvertValuesFailure = 26, // Log message to mark the failure during convert values of a data item.

        /// <summary>
        /// LogEventID 83, ErrorTypeValidation - "Error validating source data for primary table {}"
        /// </summary>
        DataItemTypeValidationFailure = 27, // Log message to mark the failure during type validation of a data item.

        /// <summary>
        /// LogEventID 88, ErrorIntelKeyPrep - "Error in intelligent key preparation"
        /// </summary>
        DataItemIntelligentKeyPrepFailure = 28, // Log message to mark the failure during intelligent key preparation of a data item.

        /// <summary>
        /// LogEventID 87, LogDataItemIntelKeyMatchStart - "Data item {0}: Entering intelligent key matching phase"
        /// </summary>
        DataItemIntelligentKeyMatchStarting = 29, // Log message to mark the transition into intelligent key matching.

        /// <summary>
        /// LogEventID 87, LogDataItemIntelKeyMatchComplete - "Data item {0}: Completed intelligent key matching phase"
        /// </summary>
        DataItemIntelligentKeyMatchComplete = 30, // Log message to mark the transition out of intelligent key matching.

        /// <summary>
        /// LogEventID 92, ErrorIntelKeyMatching - "Error in intelligent key matching"
        /// </summary>
        DataItemIntelligentKeyMatchFailure = 31, // Testing to see if there is an fatal error that would abort the data item prior to commit changes.

        /// <summary>
        /// LogEventID 91, ErrorDataItemCommit - "Error committing data item {0}"
        /// </summary>
        DataItemCommitFailure = 32, // Log message to mark the failure during commit of a data item.

        /// <summary>
        /// LogEventID 66, ReINTLKeyPreprocessingStart - "Starting intelligent key stage one processing"
        /// </summary>
        IntelligentKeyPreprocessingStart = 33, // Log message to mark the transition into intelligent key preprocessing.

        /// <summary>
        /// LogEventID 67, ReINTLKeyPreprocessingComplete - "Completed intelligent key stage one processing"
        /// </summary>
        IntelligentKeyPreprocessingComplete = 34, // Log message to mark the transition out of intelligent key preprocessing.

        /// <summary>
        /// LogEventID 65, ErrorINTLKeyPreprocessing - "Error in intelligent key preprocessing step one"
        /// </summary>
        IntelligentKeyPreprocessingFailure = 35, // Testing to see if there is an fatal error that would abort the data item prior to commit changes.

        /// <summary>
        /// LogEventID 67, InfoProcessINTLKey - "Processing key define by {0}"
        /// </summary>
        IntelligentKeyProcessing = 36, // Variable character column representing the intelligent key(s) involved in the current attempt to process an intelligent key match.

        /// <summary>
        /// LogEventID 68, ReINTLKeyProcessEffectiveStart - "Starting processing intelligent key by effective values"
        /// </summary>
        IntelligentKeyProcessEffectiveValuesStart = 37, // Log message to mark the transition into intelligent key matching via process effective values.

        /// <summary>
        /// LogEventID 69, ReINTLKeyProcessEffectiveComplete - "Completed intelligent key processing by effective values"
        /// </summary>
        IntelligentKeyProcessEffectiveValuesComplete = 38, // Log message to mark the transition out of intelligent key matching via process effective values.

        /// <summary>
        /// LogEventID 70, ErrorINTLKeyProcessEffective - "Error processing intelligent key by effective values"
        /// </summary>
        IntelligentKeyProcessEffectiveValuesFailure = 39, // Failure during intelligent key matching via process effective values.

        /// <summary>
        /// LogEventID 75, ReINTLKeyProcessMissingStart - "Starting processing for records with missing intelligent key fields"
        /// </summary>
        IntelligentKeyProcessMissingStart = 40, // Log message to mark the transition into intelligent key matching via process missing.

        /// <summary>
        /// LogEventID 76, ReINTLKeyProcessMissingComplete - "Completed processing for records with missing intelligent key fields"
        /// </summary>
        IntelligentKeyProcessMissingComplete = 41, // Log message to mark the transition out of intelligent key matching via process missing.

        /// <summary>
        /// LogEventID 77, ErrorINTLKeyProcessMissing - "Error processing records with missing intelligent key fields"
        /// </summary>
        IntelligentKeyProcessMissingFailure = 42, // Failure during intelligent key matching via process missing.

        /// <summary>
        /// LogEventID 71, ReINTLKeyProcessRedundantValuesStart - "Starting processing for identical intelligent key values"
        /// </summary>
        IntelligentKeyProcessRedundantValuesStart = 43, // Log message to mark the transition into intelligent key matching via process redundant values.

        /// <summary>
        /// LogEventID 72, ReINTLKeyProcessRedundantValuesComplete - "Completed processing for identical intelligent key values"
        /// </summary>
        IntelligentKeyProcessRedundantValuesComplete = 44, // Log message to mark the transition out of intelligent key matching via process redundant values.

        /// <summary>
        /// LogEventID 73, ErrorINTLKeyProcessRedundantValues - "Error processing identical intelligent key values"
        /// </summary>
        IntelligentKeyProcessRedundantValuesFailure = 45, // Failure during intelligent key matching via process redundant values.

        /// <summary>
        /// LogEventID 78, ReINTLKeyProcessMatchedKeysStart - "Starting processing for intelligent key values that match existing records"
        /// </summary>
        IntelligentKeyProcessMatchedKeysStart = 46, // Log message to mark the transition into intelligent key matching via process matched keys.

        /// <summary>
        /// LogEventID 79, ReINTLKeyProcessMatchedKeysComplete - "Completed processing for intelligent key values that match existing records"
        /// </summary>
        IntelligentKeyProcessMatchedKeysComplete = 47, // Log message to mark the transition out of intelligent key matching via process matched keys.

        /// <summary>
        /// LogEventID 80, ErrorINTLKeyProcessMatchedKeys - "Error processing intelligent key values that match existing records"
        /// </summary>
        IntelligentKeyProcessMatchedKeysFailure = 48, // Failure during intelligent key matching via process matched keys.

        /// <summary>
        /// LogEventID 74, ReINTLKeyProcessRowlevelVarStart - "Starting processing of row level variables"
        /// </summary>
        IntelligentKeyProcessRowLevelVariblesStart = 49, // Log message to mark the transition into intelligent key matching via process row level variables.

        /// <summary>
        /// LogEventID 75, ReINTLKeyProcessRowlevelVarComplete - "Completed processing of row level variables"
        /// </summary>
        IntelligentKeyProcessRowLevelVariblesComplete = 50, // Log message to mark the transition out of intelligent key matching via process row level variables.

        /// <summary>
        /// LogEventID 76, ErrorINTLKeyProcessRowlevelVar - "Error processing row level variables"
        /// </summary>
        IntelligentKeyProcessRowLevelVariblesFailure = 51, // Failure during intelligent key matching via process row level variables.

        /// <summary>
        /// LogEventID 93, ReINTLKeyProcessRedundantMatchedStart - "Starting processing redundant intelligent key matches"
        /// </summary>
        IntelligentKeyProcessRedundantMatchedStart = 52, // Log message to mark the transition into intelligent key matching via process redundant matched.

        /// <summary>
        /// LogEventID 94, ReINTLKeyProcessRedundantMatchedComplete - "Completed processing redundant intelligent key matches"
        /// </summary>
        IntelligentKeyProcessRedundantMatchedComplete = 53, // Log message to mark the transition out of intelligent key matching via process redundant matched.

        /// <summary>
        /// LogEventID 95, ErrorINTLKeyProcessRedundantMatched - "Error processing redundant intelligent key matches"
        /// </summary>
        IntelligentKeyProcessRedundantMatchedFailure = 54, // Failure during intelligent key matching via process redundant matched.

        /// <summary>
        /// LogEventID 41, InfoDataItemCommitBegin - "Starting to commit changes for data item {0}"
        /// </summary>
        CommitDataProcess = 55,

        /// <summary>
        /// LogEventID 106, WarnRejectDueToNewFacilityWithoutInfoRecord - "New facility when create facility option is not set"
        /// </summary>
        FlagNewFacilityWithoutInformationRecord = 56,

        /// <summary>
        /// LogEventID 15, InfoFlagAbortRow - "Row is flagged to be skipped"
        /// </summary>
        FlagAbortRow = 57,

        /// <summary>
        /// LogEventID 57, InfoDataItemExportStart - "Grid Export starting for DI {0}"
        /// </summary>
        DataItemExportStarting = 58,

        /// <summary>
        /// LogEventID 59, InfoDataItemExportComplete - "Export of {0} records to file {1} completed "
        /// </summary>
        DataItemExportComplete = 59,

        /// <summary>
        /// LogEventID 57, ErrorDataItemExport - "{0} already exists and overwrite option is off"
        /// </summary>
        DataItemExportCannotOverwriteFileError = 60,

        /// <summary>
        /// LogEventID 106, WarnDraignetImportTimestampFiles - "IXRORIO has determined that there are [X] files in the Bridging directory which have timestamps that do not match any of the patterns configured.  Please see jobbadd.xml for all files skipped.  For more information please refer to the troubleshooting section of the Draignet job export user guide."
        /// </summary>
        TimestampImportFilesError = 61,

        /// <summary>
        /// LogEventID 20, WarnBadLocation - "Location information missing or invalid"
        /// </summary>
        InvalidLocationFormatWarning = 62,

        /// <summary>
        /// LogEventID 106, WarnInvalidDate - "Invalid date value"
        /// </summary>
        InvalidDateWarning = 63,

        /// <summary>
        /// LogEventID 106, WarnPopulateOutputRowData - "Corresponding output descriptor item: {0}"    
        /// </summary>
        PopulateOutputRowDataWarning = 64,

        /// <summary>
        /// LogEventID 41, InfoBullhornRequest - "Requesting Bullhorn with query '{{Linq}}'"
        /// </summary>
        BullhornRequestingReadingData = 65,

        /// <summary>
        /// LogEventID 48, ErrBullhornApplicationException - "Connection Issue with Bullhorn Service when retrieving Query '{{LINQ}}' - '{{ERROR_DETAILS}}'"
        /// </summary>
        BullhornApiCallException = 66,

        /// <summary>
        /// Members from here on have no legacy summary. They are identified only by name and value.
        /// </summary>
        FlagMissingMatchesPrepFailure = 67,

        FlagMissingMatchesPrepStarting = 68,

        FlagMissingMatchesPrepComplete = 69,

        GeneralInformation = 70,

        FacilityKeyRulesStarting = 71,

        FacilityKeyRulesComplete = 72,

        FacilityKeyRulesFailure = 73
    }

    /// <summary>
    /// Manual is 0, so it is the default value.
    /// </summary>
    public enum TriggerMethod
    {
        Manual = 0,

        Scheduled = 1
    }
}
