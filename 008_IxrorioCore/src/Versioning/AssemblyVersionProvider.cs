/*
 * Returns the version of the assembly declaring this object's runtime type.
 */
using System;
using Meldemex.Core.Versioning;

namespace Ixrorio.Core.Versioning
{
	public class AssemblyVersionProvider : IAssemblyVersionProvider
	{
		public Version GetCurrentVersion()
		{
			return this.GetType().Assembly.GetName().Version;
		}
	}
}
