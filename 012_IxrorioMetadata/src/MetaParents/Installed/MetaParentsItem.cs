#pragma warning disable 1591

namespace Ixrorio.Metadata.MetaParents.Installed
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class MetaParentsItem
    {

        private System.Nullable<bool> allowChangeLogField;

        private string bridgeImportOrderField;

        private string captionField;

        private System.Nullable<DataLevel> dataLevelField;

        private System.Nullable<bool> disableAutoGenerationDuringV7MigrationField;

        private string facilityTypeField;

        private System.Nullable<bool> filterUsingHierarchySecurityOnSubscriptionsField;

        private System.Nullable<bool> isBackedUpField;

        private System.Nullable<bool> isInactiveField;

        private System.Nullable<bool> isVirtualField;

        private string miniGridFilterField;

        private System.Nullable<bool> miniGridNoDeleteField;

        private string otherImportParentsField;

        private string parentField;

        private string securitySettingsField;

        private string synchronizationKeyField;

        private string threeLetterAliasField;

        private System.Nullable<bool> userCanAddPropertiesField;

        private string version7MigrationHelperNameField;

        private string version7NameField;

        private string nameField;

        public MetaParentsItem()
        {
            this.allowChangeLogField = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> AllowChangeLog
        {
            get
            {
                return this.allowChangeLogField;
            }
            set
            {
                this.allowChangeLogField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string BridgeImportOrder
        {
            get
            {
                return this.bridgeImportOrderField;
            }
            set
            {
                this.bridgeImportOrderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Caption
        {
            get
            {
                return this.captionField;
            }
            set
            {
                this.captionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<DataLevel> DataLevel
        {
            get
            {
                return this.dataLevelField;
            }
            set
            {
                this.dataLevelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> DisableAutoGenerationDuringV7Migration
        {
            get
            {
                return this.disableAutoGenerationDuringV7MigrationField;
            }
            set
            {
                this.disableAutoGenerationDuringV7MigrationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string FacilityType
        {
            get
            {
                return this.facilityTypeField;
            }
            set
            {
                this.facilityTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> FilterUsingHierarchySecurityOnSubscriptions
        {
            get
            {
                return this.filterUsingHierarchySecurityOnSubscriptionsField;
            }
            set
            {
                this.filterUsingHierarchySecurityOnSubscriptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public bool? IsBackedUp
        {
            get
            {
                return this.isBackedUpField;
            }
            set
            {
                this.isBackedUpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> IsInactive
        {
            get
            {
                return this.isInactiveField;
            }
            set
            {
                this.isInactiveField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> IsVirtual
        {
            get
            {
                return this.isVirtualField;
            }
            set
            {
                this.isVirtualField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string MiniGridFilter
        {
            get
            {
                return this.miniGridFilterField;
            }
            set
            {
                this.miniGridFilterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public System.Nullable<bool> MiniGridNoDelete
        {
            get
            {
                return this.miniGridNoDeleteField;
            }
            set
            {
                this.miniGridNoDeleteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string OtherImportParents
        {
            get
            {
                return this.otherImportParentsField;
            }
            set
            {
                this.otherImportParentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Parent
        {
            get
            {
                return this.parentField;
            }
            set
            {
                this.parentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string SecuritySettings
        {
            get
            {
                return this.securitySettingsField;
            }
            set
            {
                this.securitySettingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string SynchronizationKey
        {
            get
            {
                return this.synchronizationKeyField;
            }
            set
            {
                this.synchronizationKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string ThreeLetterAlias
        {
            get
            {
                return this.threeLetterAliasField;
            }
            set
            {
                this.threeLetterAliasField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public bool? UserCanAddProperties
        {
            get
            {
                return this.userCanAddPropertiesField;
            }
            set
            {
                this.userCanAddPropertiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Version7MigrationHelperName
        {
            get
            {
                return this.version7MigrationHelperNameField;
            }
            set
            {
                this.version7MigrationHelperNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string Version7Name
        {
            get
            {
                return this.version7NameField;
            }
            set
            {
                this.version7NameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }
}
#pragma warning restore 1591
