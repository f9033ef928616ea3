namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Reuses LiteralNode unchanged; only the type marks the literal as numeric.
	/// </summary>
	public class NumberNode : LiteralNode
	{
	}
}
