/*
 * Contract for setting credentials, then sending a mail with optional attachments and getting back
 * a result.
 */
namespace Ixrorio.Core.Services {
    public interface ISystemNetMail {
        void SetCredentials(string username, string password);

        SendMailResult SendMail(string to, string from, string subject, string message, string smtpHost,
            bool enableSsl, SystemNetAttachment[] attachments = null);
    }
}
