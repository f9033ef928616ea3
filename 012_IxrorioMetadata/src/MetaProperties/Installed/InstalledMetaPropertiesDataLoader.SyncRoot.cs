/*
 * Gives each loader instance one private object field, visible to every part of this partial
 * class.
 */
#region usings


using Meldemex.Core.Container.Scanning;


#endregion


namespace Ixrorio.Metadata.MetaProperties.Installed
{
	public partial class InstalledMetaPropertiesDataLoader :
		IInstalledMetaPropertiesDataLoader
	{
		/// <summary>
		/// Readonly keeps this object's identity fixed for the instance's lifetime.
		/// </summary>
		private readonly object syncRoot = new object();
	}
}
