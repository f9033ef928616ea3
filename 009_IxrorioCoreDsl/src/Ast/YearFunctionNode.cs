/*
 * Adds nothing to FunctionNode; its own type is its only distinction.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	public class YearFunctionNode : FunctionNode
	{
	}
}
