using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ixrorio.Metadata.MetaProperties.Types;

namespace Ixrorio.Metadata.MetaProperties.Installed
{
    // deserialize instances of PickListDefinition found in the core metadata property XML, and serialize them for the GUI's consumption.
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [TypeConverter(typeof(MetaPropertiesItemPickListDefinitionConverter))]
    public class MetaPropertiesItemPickListDefinition
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ReadStyle { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string EditStyle { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool AllowMultiSelect { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool AllowOther { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool IsBuildOnFocus { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string SortOrder { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public int? MultiSelectOtherWidth { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public bool? IsDynamicPickList { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string DynamicPickListParent { get; set; }

        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("Item", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public MetaPropertiesItemPickListDefinitionItem[] Items { get; set; }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true)]
    public class MetaPropertiesItemPickListDefinitionItem
    {
        [XmlAttribute]
        public string Key { get; set; }

        [XmlAttribute]
        public string Display { get; set; }

        [XmlAttribute]
        public string DeprecationDate { get; set; }

        [XmlAttribute]
        public string FilterData { get; set; }
    }

    public class MetaPropertiesItemPickListDefinitionConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                return ((string) value).ToPickListDefinitionMetadata();
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return ((MetaPropertiesItemPickListDefinition) value).ToPickListDefinition((MetaPropertiesItemPickListDefinitionItem[]) null).Serialize();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
