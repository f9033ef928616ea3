/*
 * Result of one property check: a null message means valid, and any other message, even an empty
 * one, means invalid.
 */
namespace Meldemex.Core.ProxyGeneration
{
    public class PropertyIsValidResult
    {
        public static readonly PropertyIsValidResult Ok = new PropertyIsValidResult(null);

        public PropertyIsValidResult(string message = null)
        {
            IsValid = message == null;
            Message = message;
        }

        public bool IsValid { get; private set; }

        public string Message { get; private set; }

        /// <summary>
        /// Returns the shared Ok instance when the condition holds, otherwise a new result carrying
        /// the message.
        /// </summary>
        public static PropertyIsValidResult Assert(bool isTrue, string message)
        {
            if (!isTrue)
            {
                return new PropertyIsValidResult(message);
            }

            return Ok;
        }
    }
}
