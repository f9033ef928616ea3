/*
 * Holds validation errors: ValidationException is an IValidationError, not a System.Exception,
 * carrying only a message with no parent, property or id, and ValidationResult gathers errors and
 * succeeds when there are none.
 */
using System;
 using System.Linq;
 using System.Text;
 using Meldemex.Core.Primitives;
using Meldemex.Core.Collections;
using Meldemex.Core.Extensions;

namespace Meldemex.Core.Commands
{
    public class ValidationException : IValidationError
    {
        public ValidationException(
            string message) {
            Message = message;
        }
        public string Message { get; private set; }
        public string Parent => null;
        public string Property => null;
        public IdPair Id => null;
    }
    public class ValidationResult : IConvertible<bool>
    {
        public ValidationResult(
            params IValidationError[] errors) {
            Errors = errors;
        }
        /// <summary>
        /// Any throws on a null Errors array, as does the implicit bool that reads this; the
        /// explicit IConvertible&lt;bool&gt; conversion instead counts null as success.
        /// </summary>
        public virtual bool Successful => !Errors.Any();

        public virtual IValidationError[] Errors { get; private set; }

        public virtual string ErrorMessages {
            get {
                var errorMessages = new StringBuilder();
                // Each message is followed by a line break, so the text ends with a newline; no
                // errors give an empty string.
                Errors.Select(x => x.Message).ForEach(errorMessage => {
                    errorMessages.AppendLine(errorMessage);
                });
                return errorMessages.ToString();
            }
        }

        public static readonly ValidationResult Ok = new ValidationResult(new IValidationError[0]);

        public static implicit operator bool(ValidationResult result) => result.Successful;
        bool IConvertible<bool>.Convert() => Errors == null || Errors.Length == 0;
    }
}
