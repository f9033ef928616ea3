/*
 * Defines static read-only metadata keys for a set of record kinds nested in Wkmk, so other code
 * can name a record kind or one of its properties through a field rather than a bare string. Each
 * nested class that declares keys here first builds one MetaParentKey from its own name string. It
 * then builds every MetaPropertyKey from that parent key plus a property name string. All of these
 * objects are created once, during the nested class's static initialization, and the same
 * instances are then shared by every caller. Classes that expose AsMetaParentKey return the same
 * parent key object that their property keys were constructed with.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Ixrorio.Core;
using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public partial class ACVGSurveyFolder
        {
            /// <summary>
            /// This field must stay above the property keys that use it. Static field initializers
            /// in one file run in textual order, so a key placed above this line would be
            /// constructed while _parentKey is still null. Across the files of a partial class that
            /// order is not specified by the language, so keys that depend on _parentKey belong in
            /// this file, below this line.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("ACVGSurveyFolder");
            /// <summary>
            /// Every key in this file passes a name string equal to its own field name, for example
            /// ACVGSurveyMaximumMilepost here. Keeping the two identical when adding or renaming a
            /// key lets a maintainer find a property by either spelling.
            /// </summary>
            public static readonly MetaPropertyKey ACVGSurveyMaximumMilepost = new MetaPropertyKey(_parentKey, "ACVGSurveyMaximumMilepost");
            public static readonly MetaPropertyKey ACVGSurveyMinimumMilepost = new MetaPropertyKey(_parentKey, "ACVGSurveyMinimumMilepost");
            public static readonly MetaPropertyKey ACVGSurveyName = new MetaPropertyKey(_parentKey, "ACVGSurveyName");
            public static readonly MetaPropertyKey ACVGSurveyNumberOfReadingsInSurvey = new MetaPropertyKey(_parentKey, "ACVGSurveyNumberOfReadingsInSurvey");
            public static readonly MetaPropertyKey ACVGSurveyStartDate = new MetaPropertyKey(_parentKey, "ACVGSurveyStartDate");
            public static readonly MetaPropertyKey ACVGSurveySurveyor = new MetaPropertyKey(_parentKey, "ACVGSurveySurveyor");
            public static readonly MetaPropertyKey ACVGSurveyVendor = new MetaPropertyKey(_parentKey, "ACVGSurveyVendor");
            /// <summary>
            /// CreatedDateTime, CreatedUserProfileId, Id, IsDeleted and the LastUpdate pair reuse
            /// names that other classes below also declare. Here they are paired with the
            /// ACVGSurveyFolder parent key, so each is a separate object from the keys of the same
            /// name in other classes.
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");
            /// <summary>
            /// These keys come after PipelineId rather than in alphabetical order. Field order only
            /// decides the order of construction, which is harmless as long as each key sits below
            /// _parentKey, so new keys can be appended at the end.
            /// </summary>
            public static readonly MetaPropertyKey ACVGSurveyMinimumPoint = new MetaPropertyKey(_parentKey, "ACVGSurveyMinimumPoint");
            public static readonly MetaPropertyKey ACVGSurveyMaximumPoint = new MetaPropertyKey(_parentKey, "ACVGSurveyMaximumPoint");
            public static readonly MetaPropertyKey ACVGSurveyMinMaxAlpha = new MetaPropertyKey(_parentKey, "ACVGSurveyMinMaxAlpha");
            public static readonly MetaPropertyKey LocationFormat = new MetaPropertyKey(_parentKey, "LocationFormat");
            public static readonly MetaPropertyKey SeriesId = new MetaPropertyKey(_parentKey, "SeriesId");
        }

        /// <summary>
        /// Key set for AtmosphericInformation records. Unlike the partial ACVGSurveyFolder part
        /// above, this class is complete here and exposes its parent key through AsMetaParentKey.
        /// </summary>
        public class AtmosphericInformation
        {
            /// <summary>
            /// This method sits above _parentKey, which is harmless. By the time its body reads the
            /// field, the runtime has run this type's static field initializers, so callers receive
            /// the constructed parent key and never null.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// This is the single parent key for this class. It is constructed before every
            /// property key below and passed to each of their constructors, so all thirteen keys
            /// share this one instance.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("AtmosphericInformation");
            public static readonly MetaPropertyKey ActivateCorrosion = new MetaPropertyKey(_parentKey, "ActivateCorrosion");
            public static readonly MetaPropertyKey AtmosphericFacilityType = new MetaPropertyKey(_parentKey, "AtmosphericFacilityType");
            public static readonly MetaPropertyKey AtmosphericInformationActivateCoatingCondition = new MetaPropertyKey(_parentKey, "AtmosphericInformationActivateCoatingCondition");
            public static readonly MetaPropertyKey AtmosphericInformationActivateSurveyType = new MetaPropertyKey(_parentKey, "AtmosphericInformationActivateSurveyType");
            public static readonly MetaPropertyKey AtmosphericMeterNumber = new MetaPropertyKey(_parentKey, "AtmosphericMeterNumber");
            public static readonly MetaPropertyKey Coating = new MetaPropertyKey(_parentKey, "Coating");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// FacilityInformationId is the field that the parallel Inspection and Maintenance
            /// classes replace with FacilityInspectionId and FacilityMaintenanceId. Code copying
            /// keys between these classes has to switch that one name.
            /// </summary>
            public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
        }

        /// <summary>
        /// Key set for AtmosphericInspection records, following the same layout as
        /// AtmosphericInformation: a parent key, then property keys built from it.
        /// </summary>
        public class AtmosphericInspection
        {
            /// <summary>
            /// Returns the AtmosphericInspection parent key, which is the same instance on every
            /// call because the field is static and read-only.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            static readonly MetaParentKey _parentKey = new MetaParentKey("AtmosphericInspection");
            public static readonly MetaPropertyKey AtmosphericInspectionCoatingCondition = new MetaPropertyKey(_parentKey, "AtmosphericInspectionCoatingCondition");
            public static readonly MetaPropertyKey AtmosphericInspectionSurveyType = new MetaPropertyKey(_parentKey, "AtmosphericInspectionSurveyType");
            public static readonly MetaPropertyKey Corrosion = new MetaPropertyKey(_parentKey, "Corrosion");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// FacilityInspectionId holds this class's reference key. Its string differs from the
            /// FacilityInformationId and FacilityMaintenanceId keys in the neighbouring Atmospheric
            /// classes.
            /// </summary>
            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
        }

        /// <summary>
        /// Key set for AtmosphericMaintenance records. Apart from the shared Id and
        /// created/updated/IsDeleted names, it declares AtmosphericRepairCode and
        /// FacilityMaintenanceId.
        /// </summary>
        public class AtmosphericMaintenance
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Built before the eight property keys below, which all receive it. Moving a key above
            /// this line would hand that key a null parent during initialization.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("AtmosphericMaintenance");
            public static readonly MetaPropertyKey AtmosphericRepairCode = new MetaPropertyKey(_parentKey, "AtmosphericRepairCode");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey FacilityMaintenanceId = new MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
        }

        /// <summary>
        /// Key set for AttachedDocument records. It declares no IsDeleted, CreatedDateTime,
        /// CreatedUserProfileId, LastUpdateDateTime or LastUserProfileId key, so generic code that
        /// expects those names from other classes finds none here.
        /// </summary>
        public class AttachedDocument
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            static readonly MetaParentKey _parentKey = new MetaParentKey("AttachedDocument");
            /// <summary>
            /// AttachedToId and Parent are two separate keys with different name strings. A caller
            /// has to pick the one it means, because neither field refers to the other.
            /// </summary>
            public static readonly MetaPropertyKey AttachedToId = new MetaPropertyKey(_parentKey, "AttachedToId");
            public static readonly MetaPropertyKey Description = new MetaPropertyKey(_parentKey, "Description");
            public static readonly MetaPropertyKey DocumentType = new MetaPropertyKey(_parentKey, "DocumentType");
            public static readonly MetaPropertyKey DocumentUri = new MetaPropertyKey(_parentKey, "DocumentUri");
            public static readonly MetaPropertyKey EmbeddedDocumentId = new MetaPropertyKey(_parentKey, "EmbeddedDocumentId");
            public static readonly MetaPropertyKey FileName = new MetaPropertyKey(_parentKey, "FileName");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey Parent = new MetaPropertyKey(_parentKey, "Parent");
        }

        /// <summary>
        /// Key set for AttachedImage records. It repeats AttachedDocument's AttachedToId,
        /// Description, FileName, Id and Parent names under its own parent key. It adds image
        /// ordering, coordinate and created/updated keys, but has no IsDeleted key.
        /// </summary>
        public class AttachedImage
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            static readonly MetaParentKey _parentKey = new MetaParentKey("AttachedImage");
            public static readonly MetaPropertyKey AttachedToId = new MetaPropertyKey(_parentKey, "AttachedToId");
            public static readonly MetaPropertyKey Description = new MetaPropertyKey(_parentKey, "Description");
            public static readonly MetaPropertyKey EmbeddedImageId = new MetaPropertyKey(_parentKey, "EmbeddedImageId");
            public static readonly MetaPropertyKey FileName = new MetaPropertyKey(_parentKey, "FileName");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey Parent = new MetaPropertyKey(_parentKey, "Parent");
            /// <summary>
            /// PrimaryImage and ImageOrder are plain keys like the rest. Nothing in this class
            /// constrains their values; it only supplies the names under the AttachedImage parent.
            /// </summary>
            public static readonly MetaPropertyKey PrimaryImage = new MetaPropertyKey(_parentKey, "PrimaryImage");
            public static readonly MetaPropertyKey ImageOrder = new MetaPropertyKey(_parentKey, "ImageOrder");
            public static readonly MetaPropertyKey AttachedImageLatitude = new MetaPropertyKey(_parentKey, "AttachedImageLatitude");
            public static readonly MetaPropertyKey AttachedImageLongitude = new MetaPropertyKey(_parentKey, "AttachedImageLongitude");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
        }

        /// <summary>
        /// Key set for AttributeLayoutThemeAddition records. Its five property names are identical
        /// to those of AttributeLayoutThemeOverride below. The only difference is the parent name
        /// string, so each class's keys are paired with a different parent.
        /// </summary>
        public class AttributeLayoutThemeAddition
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Its parent string is AttributeLayoutThemeAddition, the one thing that separates
            /// these keys from the Override class's keys of the same names.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("AttributeLayoutThemeAddition");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
            public static readonly MetaPropertyKey SerializedContent = new MetaPropertyKey(_parentKey, "SerializedContent");
            public static readonly MetaPropertyKey ThemeAccessLevel = new MetaPropertyKey(_parentKey, "ThemeAccessLevel");
        }

        /// <summary>
        /// Key set for AttributeLayoutThemeOverride records, with the same five property names as
        /// the Addition class above but built from its own parent key.
        /// </summary>
        public class AttributeLayoutThemeOverride
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Its parent string is AttributeLayoutThemeOverride. Copying this block to make a new
            /// class without changing the string would give it the same parent name as this one.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("AttributeLayoutThemeOverride");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
            public static readonly MetaPropertyKey SerializedContent = new MetaPropertyKey(_parentKey, "SerializedContent");
            public static readonly MetaPropertyKey ThemeAccessLevel = new MetaPropertyKey(_parentKey, "ThemeAccessLevel");
        }

        /// <summary>
        /// Key set for AuditLog records: five keys covering time, detail, id, originating computer
        /// and user profile. It has no created/updated or IsDeleted keys.
        /// </summary>
        public class AuditLog
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            static readonly MetaParentKey _parentKey = new MetaParentKey("AuditLog");
            public static readonly MetaPropertyKey AuditDateTime = new MetaPropertyKey(_parentKey, "AuditDateTime");
            public static readonly MetaPropertyKey AuditDetail = new MetaPropertyKey(_parentKey, "AuditDetail");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey OriginatingComputer = new MetaPropertyKey(_parentKey, "OriginatingComputer");
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
        }

        /// <summary>
        /// Key set for BridgeDataItem records. BridgeDefinitionId is a key whose name also appears
        /// in BridgeExternalDataItem and BridgeImportStatusLog, each time under that class's own
        /// parent.
        /// </summary>
        public class BridgeDataItem
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            static readonly MetaParentKey _parentKey = new MetaParentKey("BridgeDataItem");
            public static readonly MetaPropertyKey AssignAnnualSurvey = new MetaPropertyKey(_parentKey, "AssignAnnualSurvey");
            public static readonly MetaPropertyKey AssignPeriodicSurvey = new MetaPropertyKey(_parentKey, "AssignPeriodicSurvey");
            public static readonly MetaPropertyKey BridgeDefinitionId = new MetaPropertyKey(_parentKey, "BridgeDefinitionId");
            public static readonly MetaPropertyKey CreateNewRecordForEachRecord = new MetaPropertyKey(_parentKey, "CreateNewRecordForEachRecord");
            public static readonly MetaPropertyKey DataLevel = new MetaPropertyKey(_parentKey, "DataLevel");
            public static readonly MetaPropertyKey FacilityType = new MetaPropertyKey(_parentKey, "FacilityType");
            public static readonly MetaPropertyKey Filter = new MetaPropertyKey(_parentKey, "Filter");
            /// <summary>
            /// FromIXRORIOFilename and ToIXRORIOFilename keep their capitalisation exactly as
            /// written. The string passed in matches the field name character for character.
            /// </summary>
            public static readonly MetaPropertyKey FromIXRORIOFilename = new MetaPropertyKey(_parentKey, "FromIXRORIOFilename");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey ToIXRORIOFilename = new MetaPropertyKey(_parentKey, "ToIXRORIOFilename");
        }

        /// <summary>
        /// Key set for BridgeExternalDataItem records. It shares BridgeDefinitionId, DataLevel,
        /// FacilityType, Filter and Id names with BridgeDataItem and adds ExternalDestination.
        /// </summary>
        public class BridgeExternalDataItem
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            static readonly MetaParentKey _parentKey = new MetaParentKey("BridgeExternalDataItem");
            public static readonly MetaPropertyKey BridgeDefinitionId = new MetaPropertyKey(_parentKey, "BridgeDefinitionId");
            public static readonly MetaPropertyKey DataLevel = new MetaPropertyKey(_parentKey, "DataLevel");
            public static readonly MetaPropertyKey FacilityType = new MetaPropertyKey(_parentKey, "FacilityType");
            public static readonly MetaPropertyKey Filter = new MetaPropertyKey(_parentKey, "Filter");
            public static readonly MetaPropertyKey ExternalDestination = new MetaPropertyKey(_parentKey, "ExternalDestination");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
        }

        /// <summary>
        /// Key set for BridgeDefinition records, the largest class here with twenty-seven property
        /// keys, all built from the one parent key declared first.
        /// </summary>
        public class BridgeDefinition
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Constructed before all the property keys in this class. That holds only while this
            /// line stays first among the static fields.
            /// </summary>
            static readonly MetaParentKey _parentKey = new MetaParentKey("BridgeDefinition");
            public static readonly MetaPropertyKey ImportJobScheduleDefinitionId = new MetaPropertyKey(_parentKey, "ImportJobScheduleDefinitionId");
            public static readonly MetaPropertyKey ExportJobScheduleDefinitionId = new MetaPropertyKey(_parentKey, "ExportJobScheduleDefinitionId");
            public static readonly MetaPropertyKey AccessLevel = new MetaPropertyKey(_parentKey, "AccessLevel");
            /// <summary>
            /// ApiToken is only a key that names a property; this class stores no value for it.
            /// </summary>
            public static readonly MetaPropertyKey ApiToken = new MetaPropertyKey(_parentKey, "ApiToken");
            public static readonly MetaPropertyKey BullhornAssignAnnualSurvey = new MetaPropertyKey(_parentKey, "BullhornAssignAnnualSurvey");
            public static readonly MetaPropertyKey BullhornAssignPeriodicSurvey = new MetaPropertyKey(_parentKey, "BullhornAssignPeriodicSurvey");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey ExportMode = new MetaPropertyKey(_parentKey, "ExportMode");
            public static readonly MetaPropertyKey ExternalSystem = new MetaPropertyKey(_parentKey, "ExternalSystem");
            public static readonly MetaPropertyKey Filter = new MetaPropertyKey(_parentKey, "Filter");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey IsExportScheduled = new MetaPropertyKey(_parentKey, "IsExportScheduled");
            public static readonly MetaPropertyKey IsImportScheduled = new MetaPropertyKey(_parentKey, "IsImportScheduled");
            public static readonly MetaPropertyKey IsInstalled = new MetaPropertyKey(_parentKey, "IsInstalled");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            /// <summary>
            /// LastUpdatedDateTime differs by one letter from LastUpdateDateTime on the line above.
            /// LastUpdatedUserProfileId and LastUserProfileId likewise differ, and each passes its
            /// own string, so choosing the wrong field addresses a different property name.
            /// </summary>
            public static readonly MetaPropertyKey LastUpdatedDateTime = new MetaPropertyKey(_parentKey, "LastUpdatedDateTime");
            public static readonly MetaPropertyKey LastUpdatedUserProfileId = new MetaPropertyKey(_parentKey, "LastUpdatedUserProfileId");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey NextExportDateTime = new MetaPropertyKey(_parentKey, "NextExportDateTime");
            public static readonly MetaPropertyKey NextImportDateTime = new MetaPropertyKey(_parentKey, "NextImportDateTime");
            public static readonly MetaPropertyKey RenameImportFile = new MetaPropertyKey(_parentKey, "RenameImportFile");
            public static readonly MetaPropertyKey ReindexAfterImport = new MetaPropertyKey(_parentKey, "ReindexAfterImport");
            public static readonly MetaPropertyKey TransferMethod = new MetaPropertyKey(_parentKey, "TransferMethod");
            public static readonly MetaPropertyKey UseFacilityKey = new MetaPropertyKey(_parentKey, "UseFacilityKey");
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
        }

        /// <summary>
        /// Key set for BridgeImportStatusLog records. BridgeDefinitionId and BridgeDefinitionName
        /// are separate keys, and Rejections and Warnings are declared alongside ImportStartDate.
        /// </summary>
        public class BridgeImportStatusLog
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            static readonly MetaParentKey _parentKey = new MetaParentKey("BridgeImportStatusLog");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey BridgeDefinitionId = new MetaPropertyKey(_parentKey, "BridgeDefinitionId");
            public static readonly MetaPropertyKey BridgeDefinitionName = new MetaPropertyKey(_parentKey, "BridgeDefinitionName");
            public static readonly MetaPropertyKey ImportStartDate = new MetaPropertyKey(_parentKey, "ImportStartDate");
            public static readonly MetaPropertyKey Rejections = new MetaPropertyKey(_parentKey, "Rejections");
            public static readonly MetaPropertyKey Warnings = new MetaPropertyKey(_parentKey, "Warnings");
        }

        /// <summary>
        /// Key set for BridgeImportStatusLogDetail records. BridgeImportStatusLogId carries the
        /// name of the BridgeImportStatusLog class above, and FacilityType and DataLevel reuse
        /// names from the Bridge data item classes under this class's own parent.
        /// </summary>
        public class BridgeImportStatusLogDetail
        {
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            static readonly MetaParentKey _parentKey = new MetaParentKey("BridgeImportStatusLogDetail");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey BridgeImportStatusLogId = new MetaPropertyKey(_parentKey, "BridgeImportStatusLogId");
            public static readonly MetaPropertyKey FacilityType = new MetaPropertyKey(_parentKey, "FacilityType");
            public static readonly MetaPropertyKey DataLevel = new MetaPropertyKey(_parentKey, "DataLevel");
            public static readonly MetaPropertyKey ImportMarking = new MetaPropertyKey(_parentKey, "ImportMarking");
            public static readonly MetaPropertyKey Detail = new MetaPropertyKey(_parentKey, "Detail");
        }

        public partial class BridgeLog
        {
            /// <summary>
            /// Returns the BridgeLog parent key held in the class's static _parentKey. Because that
            /// field is static and read-only, every call yields the same instance.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }
        }
    }
}
