/*
 * Validation error tied to a matrix owner and optionally a property; the location getters read
 * through those keys and return null when a key is null.
 */
using Meldemex.Core.Commands;
using Meldemex.Core.Extensions;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Validations
{
	public class ValidationError : IValidationError
	{
		/// <summary>
		/// Chains with a null property key, so Parent and Property return null.
		/// </summary>
		public ValidationError(MatrixOwnerKey ownerKey, string messageFormat, params object[] formatArgs)
			: this(ownerKey, null, messageFormat, formatArgs)
		{
		}

		public ValidationError(MatrixOwnerKey ownerKey, MatrixProperty propertyKey, string messageFormat, params object[] formatArgs)
		{
			OwnerKey = ownerKey;
			PropertyKey = propertyKey;
			// The message is formatted once here; later changes to the keys do not change it.
			Message = messageFormat.FormatWith(formatArgs);
		}

		public MatrixOwnerKey OwnerKey { get; set; }

		public MatrixProperty PropertyKey { get; set; }

		public string Message { get; private set; }

		public string Parent
		{
			get { return PropertyKey == null ? null : PropertyKey.Parent; }
		}
		public string Property
		{
			get { return PropertyKey == null ? null : PropertyKey.Property; }
		}

		public IdPair Id
		{
			get { return OwnerKey == null ? null : OwnerKey.Id; }
		}
	}
}
