using System;
using System.Linq;

namespace Meldemex.Core.Container.Scanning
{
	/// <summary>
	///   a strategy to scan an assembly for an interface and implementation set.
	///   this strategy assume the interface and implemenation follow the naming convention
	///   IFoo -> Foo.
	///   this strategy will only create 1 set per concrete type.
	///   IFoo, Foo and IBar, Foo will result in a registration for IFoo, Foo. but not IBar 
	/// </summary>
	public class DefaultConvention : IConvention
	{
		public void Register(IConfigContainer container, Type type)
		{
			if (type.IsInterface) return;
			if (type.IsAbstract) return;
			if (type.IsValueType) return;
			if (type.IsGenericTypeDefinition) return;
			var interfaces = type.GetInterfaces();
			//no interfaces
			if (!interfaces.Any()) return;

			// Matches on the simple name only, so the namespace and generic arity are ignored.
			// SingleOrDefault throws if two implemented interfaces share the name "I" + type name.
			var contract = interfaces.SingleOrDefault(x => x.Name == "I" + type.Name);

			//contract was not defined
			if (contract == null) return;
			// The concrete type is registered only when a matching contract exists.
			container.Set(type);
			container.Set(contract, type);
		}
	}
}
