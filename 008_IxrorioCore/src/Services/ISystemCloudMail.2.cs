namespace Ixrorio.Core.Services {
    /// <summary>
    /// Unlike the net mailer, this contract has no credentials step before sending.
    /// </summary>
    public interface ISystemCloudMail {
        SendMailResult SendMail(string to, string from, string subject, string message, string smtpHost,
            bool enableSsl, SystemNetAttachment[] attachments = null);
    }
}
