using System;
using System.Runtime.Serialization;

namespace Ixrorio.Core
{
    /// <summary>
    /// Exception for duplicated caption expression
    /// </summary>
    [Serializable()]
    public class DuplicatedCaptionExpression : IxrorioException
    {
        /// <summary>
        /// Thrown when a caption expression is duplicated. The constructors mirror IxrorioException so
        /// all the usual construction paths are available.
        /// </summary>
        public DuplicatedCaptionExpression()
            : base()
        {
        }

        /// <summary>
        /// The message is formatted twice, here and again in the base, so the text after the first
        /// pass must not contain stray braces.
        /// </summary>
        public DuplicatedCaptionExpression(string message, params object[] args) :
            base(string.Format(message, args))
        {
        }

        public DuplicatedCaptionExpression(Exception innerException, string message, params object[] args) :
            base(innerException, message, args)
        {

        }

        public DuplicatedCaptionExpression(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
