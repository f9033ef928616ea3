namespace Ixrorio.Metadata.MetaProperties.Installed
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    

    /// <summary>
    /// One installed (product) property: its parent and name, and one member for each attribute of
    /// the installed attribute catalogue (InstalledMetaPropertyAttributesDataLoader), which
    /// MetaPropertiesProviderBase.ChangeProperty and MetadataAttributeProviderExtensions find by
    /// name. An expression attribute holds the expression text; an unset attribute is null.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType = true, Namespace = "http://www.w3schools.com")]
    public class MetaPropertiesItem
    {
        public string CaptionExpression { get; set; }
        public string UserEnabledExpression { get; set; }
        public FieldType? FieldType { get; set; }
        public decimal? Size { get; set; }
        public decimal? Decimals { get; set; }
        public string Name { get; set; }
        public string Parent { get; set; }
        public string Version7Name { get; set; }
        public string Version7Type { get; set; }
        public string Version7ReadOnly { get; set; }
        public string Version7Caption { get; set; }
        public string Version7EntryRequired { get; set; }
        public string Version7DefaultValue { get; set; }
        public bool? Version7AvailableInDataEntryUiThemes { get; set; }
        public bool? Version7AvailableInReportThemes { get; set; }
        public bool? Version7AvailableInFieldComputerThemes { get; set; }
        public string Version7ValuesNotApplicableInByFacilityView { get; set; }
        public string AvailableInDataEntryUiThemes { get; set; }
        public string AvailableInReportThemes { get; set; }
        public string AvailableInFieldComputerThemes { get; set; }
        public string AvailableInGraphThemes { get; set; }
        public string Version7ExcludeFromReport { get; set; }
        public string Version7ExcludeFromDataEntry { get; set; }
        public SqlDataType? SqlDataType { get; set; }
        public FieldEditorType? FieldEditorType { get; set; }
        public bool? Nullable { get; set; }
        public bool? AffectsSurveyedStatus { get; set; }
        public string AlwaysInDataEntry { get; set; }
        public string AlwaysInDataRetrieval { get; set; }
        public string AlwaysInFieldComputerRetrieval { get; set; }
        public bool? DefaultNegative { get; set; }
        public bool? DefinesEndOfRange { get; set; }
        public string EntryRequiredExpression { get; set; }
        public bool? ForceUpperCase { get; set; }
        public bool? WarnOnFutureDate { get; set; }
        public bool? IsTimeFrame { get; set; }
        public bool? IsIntelligentKey { get; set; }
        public string ReadOnlyExpression { get; set; }
        public bool? SkipOnEnterKey { get; set; }
        public MetaPropertiesItemPickListDefinition PickListDefinition { get; set; }
        public string Version7PickListDefaultReadStyle { get; set; }
        public string Version7PickListDefaultEditStyle { get; set; }
        public string Version7PickListAllowMultipleSelections { get; set; }
        public string Version7PickListAllowSelectionOfOtherOption { get; set; }
        public string Version7PickListListOrderMode { get; set; }
        public string Version7PickListBuilder { get; set; }
        public string Version7PickListIsContextSensitive { get; set; }
        public decimal? RangeCheckingBaseMinValue { get; set; }
        public decimal? RangeCheckingBaseMaxValue { get; set; }
        public bool? RangeCheckingEnabled { get; set; }
        public bool? RecalculatesSiblingRecords { get; set; }
        public bool? RequiredIfSeries { get; set; }
        public string FieldComputerDataType { get; set; }
        public string FieldComputerDisplayLines { get; set; }
        public FieldComputerSurveyGroupMergeMethodType? FieldComputerSurveyGroupMergeMethod { get; set; }
        public string RequireVoltageReadingSetting { get; set; }
        public bool? GraphPlotMostRecentValue { get; set; }
        public bool? ReportAllowResize { get; set; }
        public string DefaultReportFieldWidthTemplate { get; set; }
        public decimal? DisplayDecimalsInSummaryReport { get; set; }
        public bool? LimitDecimalsInSummaryReport { get; set; }
        public bool? SuppressRepeatedValues { get; set; }
        public string ColumnDefinition { get; set; }
        public string Version7Calculation { get; set; }
        public string DefaultValueExpression { get; set; }
        public GraphLineStyle? GraphLineStyle { get; set; }
        public string BridgeMappingRequired { get; set; }
        public string UnitOfMeasure { get; set; }
        public string AfterChanged { get; set; }
        public string BeforeChanged { get; set; }
        public string Version7ConditionallyEnabled { get; set; }
        public string EnabledCondition { get; set; }
        public string Version7InheritedValue { get; set; }
        public string GraphDistanceEventFields { get; set; }
        public string GraphDistanceEvents { get; set; }
        public string GraphEventCode { get; set; }
        public string ToolTip { get; set; }
        public string ActivateField { get; set; }
        public string ChangeConfirmationExpression { get; set; }
        public string ChangeConfirmationWarningExpression { get; set; }
        public string DenyChanges { get; set; }
        public string RangeCheckingMinimumField { get; set; }
        public string RangeCheckingMaximumField { get; set; }
        public string ShuntFactor { get; set; }
        public string ShuntRead { get; set; }
        public string ShuntRating { get; set; }
        public string ShuntResistance { get; set; }
        public string BullhornInspectionType { get; set; }
        public FieldComputerACDC? FieldComputerACDC { get; set; }
        public string FieldComputerPostProcessing { get; set; }
        public string GraphTimeEventFields { get; set; }
        public string GraphTimeEvents { get; set; }
        public bool? ExcludeFromReport { get; set; }
        public bool? ExcludeFromDataEntry { get; set; }
        public string PickListFilter { get; set; }
        public string ExcludeFromBridge { get; set; }
        public string FieldComputerShortCaption { get; set; }
        public string GraphShortCaption { get; set; }
        public string AlertSpecification { get; set; }
        public string MiniGridFilterCursor { get; set; }
        public string MiniGridFilterField { get; set; }
        public string FieldComputerSubTableSortField { get; set; }
        public string FieldComputerSurveyGroupCaptionSuffixField { get; set; }
        public string FieldComputerOnOffLabel { get; set; }
        public string OutputExpression { get; set; }
        public string InheritedOutputExpression { get; set; }
        public string PriorityInheritedOutputExpression { get; set; }
        public string DisplayValueExpression { get; set; }
        public FieldOriginType? FieldOriginType { get; set; }
        public string DerivedField { get; set; }
        public string MilepostPointColumn { get; set; }
        public string MilepostAlphaColumn { get; set; }
        public string MilepostPipelineIdColumn { get; set; }
        public string DateTimeHasTimeExpression { get; set; }
        public bool? AutomaticallyAddAsFilter { get; set; }
        public string NonConstrainedForeignKey { get; set; }
        public FilterOperatorType? FilterOperator { get; set; }
        public string ForeignTargetOverride { get; set; }
        public string Version7MigrationHelperName { get; set; }
        public bool? Hide { get; set; }
        public FieldComputerDVMSetting? FieldComputerDVMSetting { get; set; }
        public MilepostFormat? MilepostFormat { get; set; }
        public FieldComputerMinimumVoltmeterRangeType? FieldComputerMinimumVoltmeterRange { get; set; }
        public string ResolvedValueExpression { get; set; }
        public bool? IsXmlDerivedType { get; set; }
        public bool? ExcludeFromFilters { get; set; }
        public bool? IsNonIntelligentKeyMilepostForBridgeImport { get; set; }
        public string AsFoundAdjustedColumn { get; set; }
        public string AsLeftAdjustedColumn { get; set; }
        public bool? IsDetailInspectionOnColumn { get; set; }
        public bool? IsDetailInspectionOffColumn { get; set; }
        public string DetailInspectionOnOffPair { get; set; }
        public string UserDefinedDerivationDefinition { get; set; }
        public bool? IsTelluricProperty { get; set; }
        public bool? EnableChangeLog { get; set; }
        public bool? ShowTimeInMilliseconds { get; set; }
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum FieldOriginType
    {
        System,
        UserDefined,
        SystemUserDefined,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum FieldType
    {
        Database,
        Virtual,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum FieldEditorType
    {
        Normal,
        Calculation,
        MilePost,
        Picklist,
        AttachedDocument,
        AttachedImage,
        Derived,
        SurveySettings,
        CompensationRun,
        DefaultValueOnlyEditor,
        CalculatedFieldAttachedDocument,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum SqlDataType
    {
        bigint,

        bit,

        @char,

        date,

        datetime2,

        datetimeoffset,

        @decimal,

        @int,

        nchar,

        numeric,

        nvarchar,

        [XmlEnum("nvarchar(max)")]
        nvarcharmax,

        tinyint,

        sql_variant,

        sysname,

        time,

        uniqueidentifier,

        varbinary,

        [XmlEnum("varbinary(max)")]
        varbinarymax,

        varchar,

        [XmlEnum("varchar(max)")]
        varcharmax,

        xml,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum MilepostFormat
    {
        MM,
        SF,
        SI,
        SM,
        SP,
        SR,
        SS,
        SW,
        M6,
        Auto,
        Relative,
        Absolute,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum GraphLineStyle
    {
        Line,
        Vertical,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum FilterOperatorType
    {
        IsExpectedButNotRecorded,

        IsExpectedButNoInspectionOccurred,

        IsMissing,

        IsEqualTo,

        DoesNotEqual,

        IsGreaterThan,

        IsGreaterThanOrEqualTo,

        IsLessThan,

        IsLessThanOrEqualTo,

        IsNotMissing,

        IsBetween,

        IsYes,

        IsNo,

        IsMoreNegativeThan,

        IsMoreNegativeOrEqualTo,

        IsLessNegativeThan,

        IsLessNegativeOrEqualTo,

        Contains,

        DoesNotContain,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum FieldComputerACDC
    {
        AC,

        DC,
    }



    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum FieldComputerDVMSetting
    {
        UseSystemSetting,

        RequireDVMReading,

        AllowManualEntry,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum FieldComputerSurveyGroupMergeMethodType
    {

        SeparatePromptPerFacility,

        OnePromptAppliedToAllFacilities,

        OnePromptAppliedToFirstFacilityOnly,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "4.6.1055.0")]
    public enum FieldComputerMinimumVoltmeterRangeType
    {

        TwentyMilliVolts,  
        TwoHundredMilliVolts, 
        TwoVolts,  
        TwentyFiveVolts,  
        TwoHundredFiftyVolts,
    }
}
