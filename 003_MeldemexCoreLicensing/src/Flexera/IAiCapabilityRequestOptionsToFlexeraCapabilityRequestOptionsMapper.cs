using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Mapper;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
	/// <summary>
	/// Maps the application's capability request to the licence client's request options.
	/// </summary>
	public interface IAiCapabilityRequestOptionsToFlexeraCapabilityRequestOptionsMapper : IPropertyMapper<IAiCapabilityRequestOptions, ICapabilityRequestOptions>
	{
	}
}
