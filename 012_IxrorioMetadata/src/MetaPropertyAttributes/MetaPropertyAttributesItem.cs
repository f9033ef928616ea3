namespace Ixrorio.Metadata.MetaPropertyAttributes
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum PropertyCustomizationEditType
    {
        Normal,
        Expression,
        PickList,
        DefaultValue,
        DetailField,
        DerivedField
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum AttributeExpressionType
    {
        Boolean,

        DateTime,

        Integer,

        String,

        Decimal,

        GraphLineStyle,

        FilterOperatorType,

        FieldComputerACDC,

        FieldComputerDVMSetting,

        MilepostFormat,

        FieldComputerMinimumVoltmeterRangeType,
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum PropertyCustomizationGroup
    {
        Bridge,

        Bullhorn,

        General,

        FieldComputer,

        Graph,

        Grids,

        PickListOption,

        Reports,

        System
    }

    [Serializable()]
    [XmlType(Namespace = "http://www.w3schools.com")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public enum EvaluationScopeType
    {
        Global,
        PropertyTemplateContext,
        GridRow,
        Cell
    }
}
