namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Reuses LiteralNode unchanged; only the type marks the literal as text.
	/// </summary>
	public class StringNode : LiteralNode
	{
	}
}
