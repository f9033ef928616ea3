/*
 * Contract for a factory whose Create call supplies an ILicensing instance.
 */
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
	public interface IFlexeraLicensingFactory
	{
		ILicensing Create();
	}
}
