/*
 * Hook that TypeActivator calls in place of its compiled constructor, receiving the concrete type
 * and resolved arguments; it also carries a per-type match test.
 */
using System;

namespace Meldemex.Core.Container
{
	public interface IActivatorInterceptor
	{
		object Process(Type type, object[] resolvedParams);
		bool MatchesType(Type type);
	}
}
