/*
 * Resolves the handler for the command type and runs every registered validation for that type.
 * The handler is called only when all validations succeed. A missing handler throws
 * InvalidOperationException before any validation runs.
 */
using System;
using Meldemex.Core.Container;

namespace Meldemex.Core.Commands
{
    public class CommandToHandlerProcessor : ICommandToHandlerProcessor
    {
        public CommandResult Process<T>(IContainer container, T command)
        {
            ICommandHandler<T> commandHandler;
            if (!container.TryGet(out commandHandler) || commandHandler == null)
            {
                throw new InvalidOperationException(string.Format("Could not find registered CommandHandler for command type {0}", typeof(T)));
            }

            IValidation<T>[] validations;
            container.TryGetAll(out validations);

            // With a null array or no validations, the handler runs directly.
            if (validations != null && validations.Length != 0)
            {
                var result = new CompositeValidationResult();
                // Every validation runs even after one fails, so the combined result gathers all
                // the errors.
                foreach (var validation in validations)
                {
                    var validationResult = validation.Validate(command);
                    result.Add(validationResult);
                }
                    
                if (!result.Successful)
                    return new CommandResult(result);
            }

            return commandHandler.HandleCommand(command);
        }

    }
}
