/*
 * Three exception types for a missing header, pick list or sort items file, each a thin
 * IxrorioException subclass with the same four constructors. The two message-taking constructors
 * pass the message and args through string.Format before handing the text to the base.
 * SelectDatFileViewModel catches HeaderFileMissingException around header loading and treats it as
 * having no header content.
 */
using Ixrorio.Core;
using System;
using System.Runtime.Serialization;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    /// <summary>
    /// HeaderFileMissingException is thrown when the header file is missing
    /// </summary>
    public class HeaderFileMissingException : IxrorioException
    {
        public HeaderFileMissingException()
        {
        }

        /// <summary>
        /// message is a composite format string even when args is empty, so a literal brace must be
        /// doubled; "{0}" with no args makes string.Format throw FormatException instead of
        /// building the exception.
        /// </summary>
        public HeaderFileMissingException(string message, params object[] args)
            : base(string.Format(message, args))
        {
        }

        /// <summary>
        /// The inner exception comes first so that the params args can trail the message.
        /// </summary>
        public HeaderFileMissingException(Exception innerException, string message, params object[] args)
            : base(string.Format(message, args), innerException)
        {
        }

        /// <summary>
        /// Serialization constructor, used when an exception object is rebuilt from
        /// SerializationInfo.
        /// </summary>
        public HeaderFileMissingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// PickListFileMissingException is thrown when the pick list file is missing
    /// </summary>
    public class PickListFileMissingException : IxrorioException
    {
        public PickListFileMissingException()
        {
        }

        public PickListFileMissingException(string message, params object[] args)
            : base(string.Format(message, args))
        {
        }

        public PickListFileMissingException(Exception innerException, string message, params object[] args)
            : base(string.Format(message, args), innerException)
        {
        }

        public PickListFileMissingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// SortItemsFileMissingException is thrown when the sort items file is missing
    /// </summary>
    public class SortItemsFileMissingException : IxrorioException
    {
        public SortItemsFileMissingException()
        {
        }

        public SortItemsFileMissingException(string message, params object[] args)
            : base(string.Format(message, args))
        {
        }

        public SortItemsFileMissingException(Exception innerException, string message, params object[] args)
            : base(string.Format(message, args), innerException)
        {
        }

        public SortItemsFileMissingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
