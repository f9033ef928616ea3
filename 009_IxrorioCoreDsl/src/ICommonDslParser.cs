namespace Ixrorio.Core.Dsl
{
	/// <summary>
	/// Parser for the general expression language (ExpressionGrammar); its own key, so each grammar
	/// gets its own parser.
	/// </summary>
	public interface ICommonDslParser : IDslParser
	{
	}
}
