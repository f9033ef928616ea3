using System;

namespace Meldemex.Core.Container.Scanning
{
	/// <summary>
	///   a strategy to scan assemblies for concrete class types.
	///   assume IFoo -> Foo. and IBar -> Foo
	///   first attempt to resolve to the target is to resolve to Foo;
	///   continued attempts to resolve target will resolve to Foo;
	/// </summary>
	public class AllInterfacesConvention : IConvention
	{
		/// <summary>
		/// create a one[non-generic interface]-to-one[concrete type] registration
		/// </summary>
		/// <param name="container"> </param>
		/// <param name="type"> </param>
		public void Register(IConfigContainer container, Type type)
		{
			// Only concrete, non-open-generic classes can be registered.
			if (type.IsInterface) return;
			if (type.IsAbstract) return;
			if (type.IsValueType) return;
			if (type.IsGenericTypeDefinition) return;
			// Registers the type as itself and under every interface it implements, including
			// inherited and generic ones.
			container.Set(type);
			var interfaces = type.GetInterfaces();
			foreach (var contract in interfaces)
				container.Set(contract, type);
		}
	}
}
