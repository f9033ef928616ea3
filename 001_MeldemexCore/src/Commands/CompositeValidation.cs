/*
 * Presents a set of entity-and-command validations as one. It runs each against the same entity
 * and command and collects the results into a CompositeValidationResult.
 */
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Commands
{
    public class CompositeValidation<TEntity, TCommand> : IValidation<TEntity, TCommand>
    {
        private readonly IEnumerable<IValidation<TEntity, TCommand>> _validations;

        public CompositeValidation(IEnumerable<IValidation<TEntity, TCommand>> validations)
        {
            _validations = validations;
        }

        public ValidationResult Validate(TEntity entity, TCommand command)
        {
            // Aggregate runs every validation at once; an empty set gives a composite with no
            // errors that counts as successful.
            return _validations.Aggregate(new CompositeValidationResult(), (result, x) => result.Add(x.Validate(entity, command)));
        }
    }
}
