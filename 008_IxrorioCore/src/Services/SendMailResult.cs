/*
 * Outcome of sending a mail: a status, plus an error message when built from text.
 */
namespace Ixrorio.Core.Services
{
    public class SendMailResult
    {
        public SendMailResult(SendMailStatus status)
        {
            Status = status;
        }

        /// <summary>
        /// Building from a message always sets Error; the status constructor leaves ErrorMessage
        /// null.
        /// </summary>
        public SendMailResult(string errorMessage)
        {
            ErrorMessage = errorMessage;
            Status = SendMailStatus.Error;
        }

        public SendMailStatus Status { get; private set; }


        public string ErrorMessage { get; private set; }

        public static SendMailResult Successful = new SendMailResult(SendMailStatus.Successful);
    }
}
