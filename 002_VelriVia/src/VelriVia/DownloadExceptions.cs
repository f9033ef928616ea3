using System;

namespace VelriVia
{
	/// <summary>
	/// Thrown whenever download can't proceed because download directory does not exist
	/// </summary>
	public class TargetDirectoryNotFoundException : DownloadException
	{
		/// <summary>
		/// The parameterless constructor is private, so outside code cannot create one without a
		/// message. Every constructor that can be called is internal, so only this assembly raises
		/// these.
		/// </summary>
		private TargetDirectoryNotFoundException()
		{
		}

		internal TargetDirectoryNotFoundException(string msg)
			: base(msg)
		{ 
		}

		internal TargetDirectoryNotFoundException(string msg, Exception inner)
			: base(msg, inner)
		{
		}
	}

	/// <summary>
	/// Thrown whenever download can't proceed because it could not create/access a file in the download directory
	/// </summary>
	/// <remarks>
	/// Exception's Message property holds information with the internal code of the whole exception, plus the inner exception(s), if any
	/// </remarks>
	public class TargetFileException : DownloadException
	{
		private TargetFileException()
		{
		}

		internal TargetFileException(string msg)
			: base(msg)
		{
		}

		internal TargetFileException(string msg, Exception inner)
			: base(msg, inner)
		{
		}
	}

	/// <summary>
	/// Thrown whenever EvvoDor cannot download patch in a given source/target pair due a package restriction
	/// </summary>
	/// <remarks>
	/// Exception's Message property holds information with the internal code of the whole exception, plus the inner exception(s), if any
	/// </remarks>
	public class UnsupportedPackageException : DownloadException
	{
		private UnsupportedPackageException()
		{
		}

		/// <summary>
		/// Only this type, FileSyncUnsupportedCompressionException and DownloadFailureException
		/// take a numeric code. The directory, file and central-directory types carry a message and
		/// an optional inner exception instead.
		/// </summary>
		internal UnsupportedPackageException(int code)
			: base(code)
		{
		}

		internal UnsupportedPackageException(string msg)
			: base(msg)
		{
		}

		internal UnsupportedPackageException(int code, string msg)
			: base(code, msg)
		{
		}
	}

	/// <summary>
	/// Thrown whenever download can't proceed due to invalid/unsupported ".filesync" file
	/// </summary>
	/// <remarks>
	/// This exception is always raised at download time, when it parses ".filesync" file
	/// Exception's Message property holds information with the internal code of the whole exception, plus the inner exception(s), if any
	/// </remarks>
	public class FileSyncCentralDirectoryException : DownloadException
	{
		private FileSyncCentralDirectoryException()
		{
		}

		internal FileSyncCentralDirectoryException(string msg)
			: base(msg)
		{
		}

		internal FileSyncCentralDirectoryException(string msg, Exception inner)
			: base(msg, inner)
		{
		}
	}

	/// <summary>
	/// Thrown whenever download can't proceed due to unsupported compression on ".filesync" file
	/// </summary>
	/// <remarks>
	/// This exception is always raised at download time, when it parses ".filesync" file
	/// Exception's Message property holds information with the internal code of the whole exception, plus the inner exception(s), if any
	/// </remarks>
	public class FileSyncUnsupportedCompressionException : DownloadException
	{
		private FileSyncUnsupportedCompressionException()
		{
		}

		internal FileSyncUnsupportedCompressionException(int code)
			: base(code)
		{
		}

		internal FileSyncUnsupportedCompressionException(string msg)
			: base(msg)
		{
		}

		internal FileSyncUnsupportedCompressionException(int code, string msg)
			: base(code, msg)
		{
		}
	}

	/// <summary>
	/// General expection thrown when download fails for any reason
	/// </summary>
	/// <remarks>
	/// Exception's Message property holds information with the internal code of the whole exception, plus the inner exception which holds the most detailed information, if any
	/// </remarks>
	public class DownloadFailureException : DownloadException
	{
		private DownloadFailureException()
		{
		}

		internal DownloadFailureException(int code)
			: base(code)
		{
		}

		internal DownloadFailureException(int code, string msg)
			: base(code, msg)
		{
		}

		internal DownloadFailureException(string msg)
			: base(msg)
		{
		}

		internal DownloadFailureException(string msg, Exception inner)
			: base(msg, inner)
		{
		}

		/// <summary>
		/// This is the only download type shown that takes a code, a message and an inner exception
		/// together.
		/// </summary>
		internal DownloadFailureException(int code, string msg, Exception inner)
			: base(code, msg, inner)
		{
		}
	}
	/// <summary>
	/// Thrown whenever ExecutionRequest was cancelled through CancelDownload() method
	/// </summary>
	public class ExecutionCancelledException : DownloadException
	{
		/// <summary>
		/// Unlike the other download types, this parameterless constructor is internal, so a
		/// cancellation can be raised with no message at all.
		/// </summary>
		internal ExecutionCancelledException()
		{
		}

		internal ExecutionCancelledException(string msg)
			: base(msg)
		{
		}
	}
}
