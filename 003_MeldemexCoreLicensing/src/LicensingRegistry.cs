/*
 * Registers the licensing module's container bindings: IHostIdFactory is bound explicitly to
 * FlexeraLicensingFactory, then the calling assembly is scanned with the default convention.
 * Configure only delegates to ConfigureImmutables.
 */
namespace Meldemex.Core.Licensing
{
	#region using Directives

	using Container;
	using Container.Scanning;
	using Contracts;
	using Flexera;

	#endregion

	public class LicensingRegistry : IImmutableContainerModule
	{
		public void Configure(IConfigContainer c)
		{
			this.ConfigureImmutables(c);
		}

		public void ConfigureImmutables(IConfigContainer c)
		{
			c.Set<IHostIdFactory, FlexeraLicensingFactory>();

			new Scanner().Scan(
				c, s =>
					{
						s.TheCallingAssembly();
						s.WithDefaultConvention();
					});
		}
	}
}
