/*
 * Finds every concrete class in this provider's own assembly that implements ISystemOption, and
 * the loader instantiates each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.SystemOptions;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
	public class SystemOptionsTypeProvider : ISystemOptionsTypeProvider
	{
		public IEnumerable<Type> GetSystemOptionTypes()
		{
			return GetType().Assembly.GetTypes().Where(x => typeof(ISystemOption).IsAssignableFrom(x) && !x.IsInterface && !x.IsAbstract);
		}
	}
}
