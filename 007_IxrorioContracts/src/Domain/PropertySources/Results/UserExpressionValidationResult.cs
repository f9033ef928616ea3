/*
 * Reports the outcome of validating a user expression, as separate flags for each kind of failure
 * plus a message.
 */
namespace Ixrorio.Contracts.Domain.PropertySources.Results
{
    /// <summary>
    /// Contains validation results for a user expression.
    /// </summary>
    public class UserExpressionValidationResult
    {
        /// <summary>
        /// HasErrors is a plain property, not computed from the specific flags below, so whoever
        /// fills in the result must set it separately.
        /// </summary>
        public bool HasErrors { get; set; }

        public bool HasSyntaxErrors { get; set; }

        public bool HasCompilerError { get; set; }

        public string Message { get; set; }

        public bool HasTranslationError { get; set; }

        public bool HasInvalidKeys { get; set; }

        public bool HasIllegalUseOfKeys { get; set; }

        public bool HasTypeErrors { get; set; }

        public bool HasCircularDependencies { get; set; }
    }
}
