using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Mapper;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
	/// <summary>
	/// Maps a licence client feature to the application's feature; TryMap refuses unknown and empty features.
	/// </summary>
	public interface IFlexeraFeatureToLicensedApplicationFeatureMapper : IConditionalPropertyMapper<IFeature, LicensedApplicationFeature>
	{
	}
}
