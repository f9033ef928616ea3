/*
 * Exception for Bullhorn service calls. One constructor builds a multi-line report of the request
 * body, HTTP status and response content, another takes a format string, and the serialization
 * constructor restores a serialized instance.
 */
using System;
using System.Net;
using System.Runtime.Serialization;

namespace Ixrorio.Core
{
    [Serializable]
    public class BullhornApiException : IxrorioException
    {
        public BullhornApiException(string message, params object[] args)
            : base(message, args)
        {
        }

        /// <summary>
        /// The three values go in as format arguments, not into the format string, so braces inside
        /// a request or response body are copied as they are; the status code prints as its enum
        /// name, such as NotFound for 404.
        /// </summary>
        public BullhornApiException(string requestBody, HttpStatusCode statusCode, string responseContent)
            : base(
                "Error while calling Bullhorn service.\r\n" +
                "Request Data:\r\n{0}\r\n\r\n" +
                "Response Status Code: {1}\r\n\r\n" +
                "Response Content:\r\n{2}",
                requestBody, statusCode, responseContent)
        {
        }

        public BullhornApiException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
