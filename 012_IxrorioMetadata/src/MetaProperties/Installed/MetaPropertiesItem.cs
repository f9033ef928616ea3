namespace Ixrorio.Metadata.MetaProperties.Installed
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    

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
