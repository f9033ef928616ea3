/*
 * Declares building a string from a parsed root node, with an overload also taking an index and
 * parent keys.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	using Irony.Interpreter.Ast;

	using Ixrorio.Core.Primitives;

	public interface IFieldComputerExpressionBuilder
	{
		string Build(AstNode rootNode);

		string Build(AstNode rootNode, int? index, MetaParentKey[] indexParentKeys);
	}
}
