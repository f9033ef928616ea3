using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace VelriVia
{
	/// <summary>
	/// This does not derive from ElvavelException, so a catch on that hierarchy misses it. Code
	/// stays 0 unless a code-taking constructor or the setter supplies one.
	/// </summary>
	public abstract class TaskException : Exception
	{
		private int _Code;

		protected TaskException()
			: base()
		{
		}

		/// <summary>
		/// No message is passed, so base.Message is the framework's default text, and that text
		/// heads ToString.
		/// </summary>
		internal TaskException(int code)
		{
			_Code = code;
		}

		internal TaskException(string msg)
			: base(msg)
		{
		}

		internal TaskException(int code, string msg)
			: base(msg)
		{
			_Code = code;
		}

		internal TaskException(string msg, Exception inner)
			: base(msg, inner)
		{
		}

		internal TaskException(int code, string msg, Exception inner)
			: base(msg, inner)
		{
			_Code = code;
		}

		public int Code
		{
			get { return _Code; }
			set { _Code = value; }
		}

		/// <summary>
		/// ToString reads base.Message, because reading Message there would recurse.
		/// </summary>
		public override string Message
		{
			get { return this.ToString(); }
		}

		/// <summary>
		/// The output is this exception's message, then each inner exception's Message, outermost
		/// to innermost, one per line. The result always ends with a line break.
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
	/// Thrown whenever Task specific methods have insufficient information validate an operation.
	/// </summary>
	/// <remarks>
	/// The instance message holds information related to invalid parms.
	/// </remarks>
	public class TaskInsufficientInformationException : TaskException
	{
		private TaskInsufficientInformationException()
		{
		}

		internal TaskInsufficientInformationException(string msg)
			: base(msg)
		{
		}
	}
	/// <summary>
	/// This has the same layout and code rules as TaskException, but it is a separate root, so
	/// catching one never catches the other.
	/// </summary>
	public abstract class TaskManagerException : Exception
	{
		private int _Code;

		protected TaskManagerException()
			: base()
		{
		}

		internal TaskManagerException(int code)
		{
			_Code = code;
		}

		internal TaskManagerException(string msg)
			: base(msg)
		{
		}

		internal TaskManagerException(int code, string msg)
			: base(msg)
		{
			_Code = code;
		}

		internal TaskManagerException(string msg, Exception inner)
			: base(msg, inner)
		{
		}

		internal TaskManagerException(int code, string msg, Exception inner)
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
	/// Thrown by TaskManager's StartTask() method when no new thread is available for a new task.
	/// </summary>
	/// <remarks>
	/// The instance message describes how many tasks the TaskManager instance is remaining to process before making any new task available.
	/// </remarks>
	public class TaskManagerBusyException : TaskManagerException
	{
		private TaskManagerBusyException()
		{
		}

		internal TaskManagerBusyException(string msg)
			: base(msg)
		{
		}
	}
}
