/*
 * Exposes a fixed byte array as identity data for licensing code in this assembly.
 */
using Meldemex.Core.Licensing.Contracts;

using Meldemex.Core.Licensing;

namespace Meldemex.Core.Licensing.Flexera
{
	internal static class IdentityClientProd
	{ 
		/// <summary>
		/// The readonly keyword fixes only the array reference; its elements can still be changed.
		/// </summary>
		internal static readonly byte[] IdentityData = new byte[]
		{
			0 // IDENTITY_DATA_PLACEHOLDER
		};
	} 
}
