/*
 * Splits a dotted field reference into parent name, property and attribute, and bundles the three
 * as a DslProperty.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class SystemFieldNode : AstNode
	{
		#region Properties

		public string ParentName { get; private set; }

		public string Property { get; private set; }

		public string Attribute { get; private set; }

		public bool IsAttributeSpecified { get; private set; }

		public DslProperty DslProperty { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			var nodes = treeNode.GetMappedChildNodes();

			this.ParentName = nodes[0].FindTokenAndGetText();
			this.Property = nodes[1].FindTokenAndGetText();
			// The attribute is optional: without a third mapped child it defaults to "Value", and
			// IsAttributeSpecified stays false so the default can be told from an explicit Value.
			this.IsAttributeSpecified = nodes.Count > 2;
			this.Attribute = this.IsAttributeSpecified ? nodes[2].FindTokenAndGetText() : "Value";
			this.DslProperty = new DslProperty(this.ParentName, this.Property, this.Attribute);
			// For parent Order and property Total with no attribute, this gives
			// Order.Total.Value(systemField).
			this.AsString = string.Format("{0}.{1}.{2}(systemField)", this.ParentName, this.Property, this.Attribute);
		}

		#endregion
	}
}
