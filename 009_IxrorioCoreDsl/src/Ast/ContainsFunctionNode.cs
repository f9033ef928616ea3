/*
 * Adds only the IBooleanExpressionNode marker to FunctionNode's name and argument handling.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	public class ContainsFunctionNode : FunctionNode, IBooleanExpressionNode
	{
	}
}
