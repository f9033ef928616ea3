/*
 * Sends one plain-text email over SMTP with System.Net.Mail, using the process's default
 * credentials or a username and password set earlier with SetCredentials. Failures do not
 * propagate. Every exception is caught and returned as a SendMailResult whose text holds the error
 * message, the inner exception and the stack trace. SMTP errors are also prefixed with a localized
 * heading.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Text;
using Meldemex.Core.Localization;

namespace Ixrorio.Core.Services
{
    public class SystemNetMail : ISystemNetMail
    {
        readonly ILocalizedStrings _localizedStrings;

        public SystemNetMail(ILocalizedStrings localizedStrings)
        {
            _localizedStrings = localizedStrings;
        }
        
        /// <summary>
        /// Credentials stay on the instance across SendMail calls until SetCredentials runs again,
        /// so one shared instance sends every message with the last credentials set.
        /// </summary>
        string _username;
        string _password;
        
        public void SetCredentials(string username, string password)
        {
            _username = username;
            _password = password;
        }

        public SendMailResult SendMail(string to, string from, string subject, string message, string smtpHost, bool enableSsl, SystemNetAttachment[] attachments = null)
        {
            try
            {
                var smtpClient = new SmtpClient();
                var mailMessage = new MailMessage();
                // An invalid or missing from address throws here and comes back as a failure
                // result from the general handler, before any SMTP work.
                var fromEmail = new MailAddress(from);

                smtpClient.Host = smtpHost;
                smtpClient.EnableSsl = enableSsl;

                // With no username the process identity is used; enableSsl applies either way.
                if (string.IsNullOrEmpty(_username))
                {
                    smtpClient.UseDefaultCredentials = true;
                }
                else
                {
                    var credential = new System.Net.NetworkCredential(_username, _password);
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = credential;
                }

                mailMessage.From = fromEmail;
                mailMessage.Sender = fromEmail;
                mailMessage.Subject = subject;
                mailMessage.Body = message;
                // MailAddressCollection.Add parses the string, so a comma-separated list in to
                // yields several recipients.
                mailMessage.To.Add(to);

                if (attachments != null)
                {
                    foreach (var attachment in attachments)
                    {
                        // The caller owns each attachment stream; it must stay open and positioned
                        // at its data until Send has run.
                        mailMessage.Attachments.Add(new Attachment(attachment.Stream, attachment.Name, attachment.MediaType));
                    }
                }

                smtpClient.Send(mailMessage);
            }
            catch (SmtpException exception)
            {
                var errorMessage = new StringBuilder(_localizedStrings["smtp_exception"]).AppendLine().AppendLine().AppendLine(exception.Message).AppendLine().AppendLine().AppendLine(exception.InnerException != null ? exception.InnerException.ToString(): "").AppendLine().AppendLine().AppendLine(exception.StackTrace);
                return new SendMailResult(errorMessage.ToString());
            }
            catch (Exception exception)
            {
                var errorMessage = new StringBuilder(exception.Message).AppendLine().AppendLine().AppendLine(exception.InnerException != null ? exception.InnerException.ToString() : "").AppendLine().AppendLine().AppendLine(exception.StackTrace);
                return new SendMailResult(errorMessage.ToString());
            }
            // Reached only when Send returns without throwing.
            return SendMailResult.Successful;
        }
    }

    public class SystemNetAttachment
    {
        public string Name { get; set; }
        public Stream Stream { get; set; }
        public string MediaType { get; set; }
    }
}
