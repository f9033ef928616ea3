using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Ixrorio.Core.Bootstrapping
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public class DbConnections
    {
        private DbConnectionsItem[] itemsField;

        [XmlElementAttribute("Item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DbConnectionsItem[] Items { get { return this.itemsField; } set { this.itemsField = value; } }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    public class DbConnectionsItem
    {
        private string nameField;

        private string uniqueIdField;

        private bool selectedField;

        private LastConnectionMode lastModeField;

        private string primaryField;

        private string subscriptionField;

        public DbConnectionsItem()
        {
            this.selectedField = false;
            this.lastModeField = LastConnectionMode.Primary;
        }

        [XmlAttributeAttribute]
        public string Name { get { return this.nameField; } set { this.nameField = value; } }

        [XmlAttributeAttribute]
        public string UniqueId { get { return this.uniqueIdField; } set { this.uniqueIdField = value; } }

        [XmlAttributeAttribute]
        [DefaultValueAttribute(false)]
        public bool Selected { get { return this.selectedField; } set { this.selectedField = value; } }

        [XmlAttributeAttribute]
        [DefaultValueAttribute(LastConnectionMode.Primary)]
        public LastConnectionMode LastMode { get { return this.lastModeField; } set { this.lastModeField = value; } }

        [XmlAttributeAttribute]
        public string Primary { get { return this.primaryField; } set { this.primaryField = value; } }

        [XmlAttributeAttribute]
        public string Subscription { get { return this.subscriptionField; } set { this.subscriptionField = value; } }
    }
}
