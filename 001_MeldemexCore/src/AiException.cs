/*
 * Exception type whose constructors format the message with string.Format, optionally wrap an
 * inner exception, and support serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Meldemex.Core
{
    [Serializable]
    public class AiException : Exception
    {
        public AiException()
        {
        }

        /// <summary>
        /// The message is a format string, so literal braces must be doubled or string.Format
        /// throws a FormatException.
        /// </summary>
        public AiException(String message, params object[] args)
            : base(string.Format(message, args))
        {
        }


        public AiException(Exception innerException, String message, params object[] args)
            : base(string.Format(message, args), innerException)
        {
        }


        public AiException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
