/*
 * Declares mapping a DslProperty to the .NET Type that represents it.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	using System;

	public interface IDslPropertyTypeResolver
	{
		Type GetDotNetTypeFor(DslProperty dslProperty);
	}
}
