/*
 * Registers each concrete class, skipping interfaces, abstract types, value types and open
 * generics, as its own implementation, with Singleton or Transient chosen for all of them by the
 * constructor flag.
 */
using System;

namespace Meldemex.Core.Container.Scanning
{
	/// <summary>
	/// a strategy to scan assemblies for concrete class types.
	/// </summary>
	public class ConcreteTypeConvention : IConvention
	{
		private readonly bool _singleton;
		public ConcreteTypeConvention(bool singleton)
		{
			_singleton = singleton;
		}

		public void Register(IConfigContainer container, Type type)
		{
			if (type.IsInterface) return;
			if (type.IsAbstract) return;
			if (type.IsValueType) return;
			if (type.IsGenericTypeDefinition) return;
			container.Set(type, type, _singleton ? Lifecycle.Singleton : Lifecycle.Transient);
		}
	}
}
