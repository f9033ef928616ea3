namespace Ixrorio.Core.Dsl
{
	/// <summary>
	/// Parser for field-computer expressions (FieldComputerExpressionGrammar).
	/// </summary>
	public interface IFieldComputerDslParser : IDslParser
	{
	}
}
