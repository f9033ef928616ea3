/*
 * Declares looking up a .NET Type by object name and property name.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	using System;

	public interface IDslObjectPropertyTypeResolver
	{
		Type GetType(string objectName, string propertyName);
	}
}
