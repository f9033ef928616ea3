/*
 * Plain holder for a mail's recipient, sender, subject and body text.
 */
namespace Ixrorio.Domain.Mail
{
	public class MailData
	{
		public string MailTo { get; set; }
		public string MailFrom { get; set; }
		public string MailSubject { get; set; }
		public string MailMessageBody { get; set; }
	}
}
