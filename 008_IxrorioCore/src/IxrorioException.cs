/*
 * Base exception for the code here; its message constructors build the text with string.Format.
 */
using System;
using System.Runtime.Serialization;


namespace Ixrorio.Core
{
    [Serializable()]
    public class IxrorioException : Exception
    {
        public IxrorioException()
            : base()
        {
        }

        /// <summary>
        /// The message is a format string even with no arguments, so a literal brace must be
        /// doubled or string.Format throws FormatException.
        /// </summary>
        public IxrorioException(string message, params object[] args) :
            base(string.Format(message, args))
        {
        }

        public IxrorioException(Exception innerException, string message, params object[] args) :
            base(string.Format(message, args), innerException)
        {

        }

        public IxrorioException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
