using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes
{
    [Serializable()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough()]
    public class MetaPromptField
    {
        private string codeField;
        private int orderField;
        private bool orderFieldSpecified;
        private PromptLocationType locationField;
        private bool locationFieldSpecified;
        private int pageField;
        private bool pageFieldSpecified;
        private string nameField;

        [XmlAttribute]
        public string Code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        [XmlAttribute]
        public int Order
        {
            get { return this.orderField; }
            set { this.orderField = value; }
        }

        [XmlIgnore]
        public bool OrderSpecified
        {
            get { return this.orderFieldSpecified; }
            set { this.orderFieldSpecified = value; }
        }

        [XmlAttribute]
        public PromptLocationType Location
        {
            get { return this.locationField; }
            set { this.locationField = value; }
        }

        [XmlIgnore]
        public bool LocationSpecified
        {
            get { return this.locationFieldSpecified; }
            set { this.locationFieldSpecified = value; }
        }

        [XmlAttribute]
        public int Page
        {
            get { return this.pageField; }
            set { this.pageField = value; }
        }

        [XmlIgnore]
        public bool PageSpecified
        {
            get { return this.pageFieldSpecified; }
            set { this.pageFieldSpecified = value; }
        }

        [XmlAttribute]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
    }
}
