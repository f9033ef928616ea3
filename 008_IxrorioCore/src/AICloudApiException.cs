/*
 * Exception type for failures of an AI cloud API call; one constructor wraps an inner exception,
 * the other formats the message with its arguments first.
 */
using System;

namespace Ixrorio.Core
{
    [Serializable()]
    public class AICloudApiException : IxrorioException
    {
        public AICloudApiException(Exception innerException, string message, params object[] args)
            : base(innerException, message, args)
        {
        }

        public AICloudApiException(string message, params object[] args)
            : base(string.Format(message, args))
        {
        }
    }
}
