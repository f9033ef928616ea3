/*
 * Runs an entity-and-command validation and calls the given action only when the result converts
 * to true. The result is returned either way.
 */
using System;

namespace Meldemex.Core.Commands
{
    public static class ValidationExtension
    {
        public static ValidationResult Validate<TEntity, TCommand>(this IValidation<TEntity, TCommand> validation, TEntity entity, TCommand command, Action ifValid)
        {
            var result = validation.Validate(entity, command);
            if (result)
            {
                ifValid();
            }
            return result;
        }
    }
}
