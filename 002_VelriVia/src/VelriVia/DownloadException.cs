using System;
using System.Text;

namespace VelriVia
{
	/// <summary>
	/// Base of the download exceptions, shaped like UploadException.
	/// </summary>
	public abstract class DownloadException : Exception
	{
		private int _Code;

		protected DownloadException()
			: base()
		{
		}

		internal DownloadException(int code)
		{
			_Code = code;
		}

		internal DownloadException(string msg)
			: base(msg)
		{
		}

		internal DownloadException(int code, string msg)
			: base(msg)
		{
			_Code = code;
		}

		internal DownloadException(string msg, Exception inner)
			: base(msg, inner)
		{
		}

		internal DownloadException(int code, string msg, Exception inner)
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
}
