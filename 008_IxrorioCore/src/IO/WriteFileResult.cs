/*
 * Outcome of a file write: a status, plus a message when built from an error, which forces status
 * Error.
 */
namespace Ixrorio.Core.IO
{
	public class WriteFileResult
	{
		public WriteFileResult(WriteFileStatus status)
		{
			Status = status;
		}

		public WriteFileResult(string errorMessage)
		{
			Status = WriteFileStatus.Error;
			ErrorMessage = errorMessage;
		}

		public WriteFileStatus Status { get; private set; }
		public string ErrorMessage { get; private set; }

		/// <summary>
		/// One shared success instance, with no ErrorMessage.
		/// </summary>
		public static WriteFileResult Successful = new WriteFileResult(WriteFileStatus.Successful);
	}
}
