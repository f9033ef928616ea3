/*
 * Validation contracts: an error carries a message, parent, property and id, and validators check
 * either a command alone or a command against an entity.
 */
using Meldemex.Core.Primitives;

namespace Meldemex.Core.Commands
{
	public interface IValidationError
	{
		string Message { get; }
		string Parent { get; }
		string Property { get; }
		IdPair Id { get; }
	}

	public interface IValidation<TCommand> : IValidation
	{
		ValidationResult Validate(TCommand command);
	}

	public interface IValidation<TEntity, TCommand> : IValidation
	{
		ValidationResult Validate(TEntity entity, TCommand command);
	}
}
