using Ixrorio.Domain.Mail;

namespace Ixrorio.Core.Services
{
    /// <summary>
    /// Sends one message to one recipient. Implementations may ignore smtpHost, enableSsl or from.
    /// Unlike the net mailer, this contract has no credentials step before sending.
    /// </summary>
    public interface ISystemCloudMail
    {
        /// <summary>
        /// Sends a mail.
        /// </summary>
        /// <param name="to">The intended recipient.</param>
        /// <param name="from">The senders email address.</param>
        /// <param name="subject">The email subject.</param>
        /// <param name="message">The email message.</param>
        /// <param name="smtpHost">Thr smtp host to send the email from.</param>
        /// <param name="enableSsl">True if SSL is required between the client and SMTP server.</param>
        /// <param name="attachments">
        /// Attachments to include in the email.
        /// </param>
        /// <returns>
        /// The <see cref="SendMailResult" />.
        /// </returns>
        SendMailResult SendMail(string to, string from, string subject, string message,
            string smtpHost, bool enableSsl, SystemNetAttachment[] attachments = null);
    }
}
