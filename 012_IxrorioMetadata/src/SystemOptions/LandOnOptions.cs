/*
 * An ILandOnOptions implementation whose GetValue returns true on every call, with no state or
 * inputs.
 */
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Meldemex.Core.Container.Scanning;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;

namespace Ixrorio.Metadata.SystemOptions
{
	[ExcludeFromScan]
	public class LandOnOptions : ILandOnOptions
	{
		public bool GetValue()
		{
			return true;
		}
	}
}
