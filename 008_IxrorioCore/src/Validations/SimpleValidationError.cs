/*
 * Validation error carrying only a message; its parent, property and id are always null.
 */
using Meldemex.Core.Commands;
using Meldemex.Core.Primitives;

namespace Ixrorio.Core.Validations
{
	public class SimpleValidationError : IValidationError
	{
		/// <summary>
		/// Unlike ValidationError, the message is stored as given, not formatted.
		/// </summary>
		public SimpleValidationError(string message)
		{
			Message = message;
		}

		public string Message { get; set; }
		public string Parent { get { return null; } }
		public string Property { get { return null; } }
		public IdPair Id { get { return null; } }
	}
}
