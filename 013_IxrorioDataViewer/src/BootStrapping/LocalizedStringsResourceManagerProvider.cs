/*
 * Creates a ResourceManager over this assembly, named from the full name of _string with every
 * underscore removed.
 */
using System.Resources;
using Meldemex.Core.Localization;
using Ixrorio.DataViewer.Strings;

namespace Ixrorio.DataViewer.BootStrapping
{
	public class LocalizedStringsResourceManagerProvider : ILocalizedStringsResourceManagerProvider
	{
		public ResourceManager GetResourceManager()
		{
			return new ResourceManager(typeof(_string).FullName.Replace("_", ""), GetType().Assembly);
		}
	}
}
