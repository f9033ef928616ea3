using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Ixrorio.Metadata.MetaPropertyAttributes
{
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3schools.com")]
	[XmlRootAttribute(Namespace="http://www.w3schools.com", IsNullable=false)]
	public partial class MetaPropertyAttributes {
		
		private MetaPropertyAttributesItem[] itemsField;

		[XmlElementAttribute("Item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public MetaPropertyAttributesItem[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
	}

	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute]
	[DebuggerStepThroughAttribute]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public partial class MetaPropertyAttributesItem {
		
		private bool? valueIsExpressionField;
		
		private PropertyCustomizationGroup? propertyCustomizationGroupField;
		
		private PropertyCustomizationEditType? propertyCustomizationEditTypeField;
		
		private AttributeExpressionType? attributeExpressionTypeField;
		
		private bool? propertyCustomizationExpressionIsEvaluatedField;
		
		private bool? propertyCustomizationStripExpressionQuotesWhenDisplayingField;
		
		private string defaultAttributeValueField;
		
		private bool? canBeOverriddenField;
		
		private bool? fieldNotAvailableForCustomizationField;
		
		private bool? failOnCircularDependenciesField;
		
		private EvaluationScopeType? evaluationScopeField;
		
		private string nameField;

		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public bool? ValueIsExpression {
			get {
				return this.valueIsExpressionField;
			}
			set {
				this.valueIsExpressionField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public PropertyCustomizationGroup? PropertyCustomizationGroup {
			get {
				return this.propertyCustomizationGroupField;
			}
			set {
				this.propertyCustomizationGroupField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public PropertyCustomizationEditType? PropertyCustomizationEditType {
			get {
				return this.propertyCustomizationEditTypeField;
			}
			set {
				this.propertyCustomizationEditTypeField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public AttributeExpressionType? AttributeExpressionType {
			get {
				return this.attributeExpressionTypeField;
			}
			set {
				this.attributeExpressionTypeField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public bool? PropertyCustomizationExpressionIsEvaluated {
			get {
				return this.propertyCustomizationExpressionIsEvaluatedField;
			}
			set {
				this.propertyCustomizationExpressionIsEvaluatedField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public bool? PropertyCustomizationStripExpressionQuotesWhenDisplaying {
			get {
				return this.propertyCustomizationStripExpressionQuotesWhenDisplayingField;
			}
			set {
				this.propertyCustomizationStripExpressionQuotesWhenDisplayingField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string DefaultAttributeValue {
			get {
				return this.defaultAttributeValueField;
			}
			set {
				this.defaultAttributeValueField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public bool? CanBeOverridden {
			get {
				return this.canBeOverriddenField;
			}
			set {
				this.canBeOverriddenField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public bool? FieldNotAvailableForCustomization {
			get {
				return this.fieldNotAvailableForCustomizationField;
			}
			set {
				this.fieldNotAvailableForCustomizationField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public bool? FailOnCircularDependencies {
			get {
				return this.failOnCircularDependenciesField;
			}
			set {
				this.failOnCircularDependenciesField = value;
			}
		}
		
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public EvaluationScopeType? EvaluationScope {
			get {
				return this.evaluationScopeField;
			}
			set {
				this.evaluationScopeField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
	}
}
