using Microsoft.Win32;
using Ixrorio.Domain.Mail;
using SendGrid;
using SendGrid.Helpers.Mail;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;


namespace Ixrorio.Core.Services
{
    public class SystemCloudMail : ISystemCloudMail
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
            // If the registry has no key, this default value is used.
            string keyValue = (string)Registry.GetValue(Constants.SendGridKeyName, "ApiKey", null)
                ?? "<SENDGRID_API_KEY>";

            // The sender always comes from the registry or this default; the caller's from
            // argument is not used.
            string senderAddress = (string)Registry.GetValue(Constants.IxrorioHostedKeyName, "FromEmail", null)
                ?? "pcsmail@no-reply.example";

            var client = new SendGridClient(keyValue);

            var msg = new SendGridMessage()
            {
                From = new EmailAddress(senderAddress, "IXRORIO Mail"),
                Subject = subject,
                PlainTextContent = message
            };

            // A single recipient; to is not split on separators.
            msg.AddTo(new EmailAddress(to));

            if (attachments != null)
            {

                var attachList = new List<Attachment>();

                foreach (SystemNetAttachment a in attachments)
                {
                    Attachment att = new Attachment
                    {
                        Type = a.MediaType,
                        Filename = a.Name
                    };

                    using (var ms = new MemoryStream())
                    {
                        // Reads each stream from its current position to the end, so callers must
                        // rewind streams before passing them in.
                        a.Stream.CopyTo(ms);
                        // The mail API expects attachment content as base64 text.
                        att.Content = Convert.ToBase64String(ms.ToArray());
                    }

                    attachList.Add(att);
                }

                msg.AddAttachments(attachList);

            }

            // Blocks on the async call with .Result, so failures surface wrapped in an
            // AggregateException.
            var response = client.SendEmailAsync(msg, CancellationToken.None).Result;

            // Any status outside the 2xx range is returned as an error result; a 2xx status
            // returns Successful.
            if((int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
            {
                return new SendMailResult(response.Body.ToString());

            }

            return SendMailResult.Successful;
            

        }

    }
}
