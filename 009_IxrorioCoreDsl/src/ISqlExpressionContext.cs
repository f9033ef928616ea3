/*
 * Supplies strings for a field by owner, property and trait, and for a derived value's expression
 * by property key.
 */
namespace Ixrorio.Core.Dsl
{
	using Ixrorio.Core.Primitives;


	public interface ISqlExpressionContext
	{
		string GetFieldValue(string owner, string property, string trait);

		string GetDerivedValueExpression(MetaPropertyKey propertyKey);
	}
}
