/*
 * Declares resolving the .NET Type for an expression given as text.
 */
namespace Ixrorio.Core.Dsl.Compiler
{
	using System;

	public interface IRuntimeExpressionTypeResolver
	{
		Type GetTypeFor(string expression);
	}
}
