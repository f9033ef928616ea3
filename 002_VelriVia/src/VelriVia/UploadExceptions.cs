using System;
using System.Text;

namespace VelriVia
{
	/// <summary>
	/// This is a separate root from ElvavelException and TaskException. Code is 0 for the
	/// message-only constructors unless set afterward.
	/// </summary>
	public abstract class UploadException : Exception
	{
		private int _Code;

		protected UploadException()
			: base()
		{
		}

		/// <summary>
		/// Without a message, base.Message is the framework default, and it becomes the first line
		/// of ToString.
		/// </summary>
		internal UploadException(int code)
		{
			_Code = code;
		}

		internal UploadException(string msg)
			: base(msg)
		{
		}

		internal UploadException(int code, string msg)
			: base(msg)
		{
			_Code = code;
		}

		internal UploadException(string msg, Exception inner)
			: base(msg, inner)
		{
		}

		internal UploadException(int code, string msg, Exception inner)
			: base(msg, inner)
		{
			_Code = code;
		}

		public int Code
		{
			get { return _Code; }
			set { _Code = value; }
		}

		public override string Message
		{
			get { return this.ToString(); }
		}

		/// <summary>
		/// Every line, including the last, ends with a line break. Inner messages follow from
		/// outermost to innermost.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(base.Message);

			Exception ex = InnerException;
			while (ex != null)
			{
				sb.AppendLine(ex.Message);
				ex = ex.InnerException;
			}

			return sb.ToString();
		}
	}

	/// <summary>
	/// Thrown whenever some upload limits have been reached.
	/// </summary>
	/// <remarks>
	/// Possible limits could be: Space Limit, All Tasks Limit, Files Limit, Directories Limit, Revisions Limit
	/// </remarks>
	public class UploadPolicyException : UploadException
	{
		/// <summary>
		/// Only message and inner-exception constructors exist, so this type's Code is 0 unless it
		/// is set after construction.
		/// </summary>
		private UploadPolicyException()
		{
		}

		internal UploadPolicyException(string msg)
			: base(msg)
		{
		}

		internal UploadPolicyException(string msg, Exception inner)
			: base(msg, inner)
		{
		}
	}

	/// <summary>
	/// Thrown whenever some error occurs while trying to upload a snapshot. 
	/// </summary>
	/// <remarks>
	/// You may check specific errors by checking internal codes on the Message string.
	/// To check inner exception, use InnerException property.
	/// </remarks>
	public class UploadFailureException : UploadException
	{
		private UploadFailureException()
		{
		}

		internal UploadFailureException(int code)
			: base(code)
		{
		}

		internal UploadFailureException(int code, string msg)
			: base(code, msg)
		{
		}

		internal UploadFailureException(string msg)
			: base(msg)
		{
		}

		internal UploadFailureException(string msg, Exception inner)
			: base(msg, inner)
		{
		}

		internal UploadFailureException(int code, string msg, Exception inner)
			: base(code, msg, inner)
		{
		}
	}
}
