/*
 * Chooses whether a pick list is shown by its Description (0) or by its raw Value (1).
 */
using Meldemex.Core.Enumeration;
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.Bridging.Primitives
{
	[System.Runtime.Serialization.DataContract]
	public class PickListRepresentation : Enumeration<PickListRepresentation>
	{
		/// <summary>
		/// JsonConstructor lets Json.NET rebuild instances through this private constructor.
		/// </summary>
		[JsonConstructor]
		private PickListRepresentation(int value, string displayName) : base(value, displayName) { }

		public static readonly PickListRepresentation Description = new PickListRepresentation(0, "Description");
		public static readonly PickListRepresentation RawValue = new PickListRepresentation(1, "Value");
	}
}
