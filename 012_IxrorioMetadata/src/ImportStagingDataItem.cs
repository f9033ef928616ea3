/*
 * Declares the ImportStagingDataItem parent key and fourteen property keys built from it, exposed
 * through public static fields and AsMetaParentKey. Its ImportStagingId name string also appears
 * in BridgeImportLog, and DataLevel and FacilityCode also appear in BridgeExportLog, yet each key
 * is built on its own class's parent.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class ImportStagingDataItem
        {
            /// <summary>
            /// Has to precede the fourteen keys below, since static initializers run in textual
            /// order and each key reads this field.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ImportStagingDataItem");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey ImportStagingId = new MetaPropertyKey(_parentKey, "ImportStagingId");
            public static readonly MetaPropertyKey DataLevel = new MetaPropertyKey(_parentKey, "DataLevel");
            public static readonly MetaPropertyKey FacilityCode = new MetaPropertyKey(_parentKey, "FacilityCode");
            /// <summary>
            /// Keys here are not in name order; their order among themselves has no effect on
            /// construction, since each depends only on the parent key above.
            /// </summary>
            public static readonly MetaPropertyKey AssignAnnualSurvey = new MetaPropertyKey(_parentKey, "AssignAnnualSurvey");
            public static readonly MetaPropertyKey AssignPeriodicSurvey = new MetaPropertyKey(_parentKey, "AssignPeriodicSurvey");
            public static readonly MetaPropertyKey IsFieldComputerImport = new MetaPropertyKey(_parentKey, "IsFieldComputerImport");
            public static readonly MetaPropertyKey CreateNewRecordForEachRecord = new MetaPropertyKey(_parentKey, "CreateNewRecordForEachRecord");
            public static readonly MetaPropertyKey AnnualSurvey = new MetaPropertyKey(_parentKey, "AnnualSurvey");
            public static readonly MetaPropertyKey PeriodicSurvey = new MetaPropertyKey(_parentKey, "PeriodicSurvey");
            public static readonly MetaPropertyKey PeriodicSurveyYear = new MetaPropertyKey(_parentKey, "PeriodicSurveyYear");
            public static readonly MetaPropertyKey BridgeDataItemDefinitionId = new MetaPropertyKey(_parentKey, "BridgeDataItemDefinitionId");
            public static readonly MetaPropertyKey BridgeLog = new MetaPropertyKey(_parentKey, "BridgeLog");
            public static readonly MetaPropertyKey ProcessedCount = new MetaPropertyKey(_parentKey, "ProcessedCount");

            /// <summary>
            /// Returns the single static parent instance, identical across calls.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
