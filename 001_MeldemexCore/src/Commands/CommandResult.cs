/*
 * Carries a command's outcome: a status, validation details, an error message, created ids, a
 * long-running status identifier and a schema-changed flag. Each constructor fixes the status from
 * the kind of argument it gets. A message or exception gives Error, a status identifier gives
 * Successful, and a validation result gives Successful or FailedValidation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Primitives;

namespace Meldemex.Core.Commands
{
    public class CommandResult
    {
        /// <summary>
        /// One shared instance with an empty validation result; OkWithIds builds a separate result
        /// when ids must be attached.
        /// </summary>
        public static CommandResult Ok = new CommandResult(new ValidationResult(), false);
        
        /// <summary>
        /// Only the exception's message is kept; the exception itself is not stored.
        /// </summary>
        public CommandResult(Exception exception, bool metadataSchemaChanged = false)
            : this(exception.Message, metadataSchemaChanged)
        {
        }

        public CommandResult(string errorMessage, bool metadataSchemaChanged = false)
        {
            ErrorMessage = errorMessage;
            Status = CommandStatus.Error;
            // The message is also wrapped as a validation error, so callers that only read
            // Validation still see it.
            Validation = new ValidationResult(new ValidationException(errorMessage));
            MetadataSchemaChanged = metadataSchemaChanged;
        }

        public CommandResult(LongRunningCommandStatusIdentifier statusIdentifier, bool metadataSchemaChanged = false)
        {
            // Validation and ErrorMessage stay null on this path.
            StatusIdentifier = statusIdentifier;
            Status = CommandStatus.Successful;
            MetadataSchemaChanged = metadataSchemaChanged;
        }

        public CommandResult(ValidationResult validationResult, bool metadataSchemaChanged = false)
        {
            Validation = validationResult;
            // The result converts to bool: true gives Successful, false gives FailedValidation.
            Status = validationResult ? CommandStatus.Successful : CommandStatus.FailedValidation;
            MetadataSchemaChanged = metadataSchemaChanged;
        }

        public CommandStatus Status { get; private set; }
        public ValidationResult Validation { get; private set; }
        public string ErrorMessage { get; private set; }
        public IdPair[] Ids { get; set; }
        public bool MetadataSchemaChanged { get; private set; }

        public LongRunningCommandStatusIdentifier StatusIdentifier { get; set; }

        public static CommandResult OkWithIds(IEnumerable<IdPair> ids)
        {
            // ToArray copies the ids now, so later changes to the source sequence do not show up
            // in the result.
            return new CommandResult(new ValidationResult(), false) {Ids = ids.ToArray()};
        }
    }
}
