using System;
using Ixrorio.Domain.Mail;
using System.Net.Mail;
using System.Net;
using Meldemex.Core.Localization;
using Meldemex.Core.Extensions;
using System.Net.Configuration;
using System.Net.Mime;
using System.Text.RegularExpressions;

namespace Ixrorio.Core.Services
{
    public class SystemIxrorioMail : ISystemCloudMail
    {
        /// <summary>
        /// Send system mail.
        /// </summary>
        /// <param name="to">The intended recipient.</param>
        /// <param name="from">The senders email address.</param>
        /// <param name="subject">The email subject.</param>
        /// <param name="message">The email message.</param>
        /// <param name="smtpHost">Thr smtp host to send the email from.</param>
        /// <param name="enableSsl">True if SSL is required between the client and SMTP server.</param>
        /// <param name="attachments">Attachments to include in the email.</param>
        public SendMailResult SendMail(string to, string from, string subject, 
            string message, string smtpHost, bool enableSsl, SystemNetAttachment[] attachments = null)
        {
            var msg = new MailMessage(from, to);

            msg.Subject = subject;
            // HTML bodies are sent as two alternate views, plain text first, so that clients
            // prefer the HTML view, which is listed last.
            if (message.IsHtml())
            {
                AlternateView plainText =
                    AlternateView.CreateAlternateViewFromString(
                        Regex.Replace(message, "<.*?>", String.Empty), null, MediaTypeNames.Text.Plain);

                AlternateView html =
                    AlternateView.CreateAlternateViewFromString(
                        message, null, MediaTypeNames.Text.Html);

                msg.AlternateViews.Add(plainText);
                msg.AlternateViews.Add(html);
            }
            else
            {
                msg.Body = message;
            }

            if (attachments != null)
            {
                foreach (SystemNetAttachment a in attachments)
                    msg.Attachments.Add(new Attachment(a.Stream, a.Name, a.MediaType));
            }

            // Port 587 is fixed; only the host varies.
            var client = new SmtpClient(smtpHost, 587);

            client.UseDefaultCredentials = false;
            client.Credentials = new NetworkCredential("<SMTP_USER>", "<SMTP_PASSWORD>", "<SMTP_DOMAIN>");

            client.EnableSsl = enableSsl;
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            
            // Sends synchronously; exceptions from Send reach the caller and skip the attachment
            // disposal below.
            client.Send(msg);

            // Disposing each attachment also closes the stream the caller supplied.
            foreach (Attachment att in msg.Attachments)
                att.Dispose();

            return SendMailResult.Successful;
        }
    }
}
