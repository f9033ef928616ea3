// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable InconsistentNaming
#pragma warning disable 1591

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Ixrorio.Metadata.MetaFacilities.Installed
{
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    public partial class MetaFacilitiesItem
    {
        private string parentField;
        
        private string nameField;
        
        private string longNameField;
        
        private string shortNameField;
        
        private string version7ImageField;
        
        private System.Nullable<bool> isSeriesAvailableField;
        
        private System.Nullable<int> orderField;
        
        private System.Nullable<bool> isRangeDataField;
        
        private System.Nullable<FacilityTypeMode> modeField;
        
        private string version7PrimaryTableField;
        
        private string version7SurveyTableField;
        
        private System.Nullable<bool> allowMultipleLinksField;
        
        private System.Nullable<bool> isSchedulableField;
        
        private System.Nullable<bool> isRoutableField;
        
        private string version7SystemRoutesField;
        
        private System.Nullable<bool> isSendableToFieldComputerField;
        
        private System.Nullable<bool> isReceivableFromFieldComputerField;
        
        private string parentFacilityCodeField;

        private System.Nullable<bool> isVirtualField;

        private string codeField;

        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string LongName {
            get {
                return this.longNameField;
            }
            set {
                this.longNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Version7Image {
            get {
                return this.version7ImageField;
            }
            set {
                this.version7ImageField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> IsSeriesAvailable {
            get {
                return this.isSeriesAvailableField;
            }
            set {
                this.isSeriesAvailableField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<int> Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> IsRangeData {
            get {
                return this.isRangeDataField;
            }
            set {
                this.isRangeDataField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<FacilityTypeMode> Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Version7PrimaryTable {
            get {
                return this.version7PrimaryTableField;
            }
            set {
                this.version7PrimaryTableField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Version7SurveyTable {
            get {
                return this.version7SurveyTableField;
            }
            set {
                this.version7SurveyTableField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> AllowMultipleLinks {
            get {
                return this.allowMultipleLinksField;
            }
            set {
                this.allowMultipleLinksField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> IsSchedulable {
            get {
                return this.isSchedulableField;
            }
            set {
                this.isSchedulableField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> IsRoutable {
            get {
                return this.isRoutableField;
            }
            set {
                this.isRoutableField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Version7SystemRoutes {
            get {
                return this.version7SystemRoutesField;
            }
            set {
                this.version7SystemRoutesField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> IsSendableToFieldComputer {
            get {
                return this.isSendableToFieldComputerField;
            }
            set {
                this.isSendableToFieldComputerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> IsReceivableFromFieldComputer {
            get {
                return this.isReceivableFromFieldComputerField;
            }
            set {
                this.isReceivableFromFieldComputerField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string ParentFacilityCode
        {
            get { return parentFacilityCodeField; }
            set { parentFacilityCodeField = value; }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public System.Nullable<bool> IsVirtual
        {
            get { return isVirtualField; }
            set { isVirtualField = value; }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Code
        {
            get { return codeField; }
            set { codeField = value; }
        }
    }
}
