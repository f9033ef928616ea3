using System;

namespace Meldemex.Core.Container.Scanning
{
	/// <summary>
	///   a strategy to scan an assembly for a concrete version of a type
	///   This is similar to AllInterfacesStrategy with 1 exception.
	///   IContainer -> Container. But Container is "commited" for resolution of IContainer.
	///   this way IContainer is not exposed to the developer. 
	/// </summary>
	public class AllTypesOfConvention<T> : IConvention
	{
		public void Register(IConfigContainer container, Type type)
		{
			if (type.IsInterface) return;
			if (type.IsAbstract) return;
			if (type.IsValueType) return;
			if (type.IsGenericTypeDefinition) return;
			// Applies the all-interfaces registration first, then also maps T to the type when it is a T,
			// so T resolves to the last such type scanned if registrations overwrite.
			new AllInterfacesConvention().Register(container, type);
			if (typeof (T).IsAssignableFrom(type))
				container.Set(typeof (T), type);
		}
	}
}
