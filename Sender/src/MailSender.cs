/*
 * Sends one fixed test message from a local client mailbox to a local server mailbox through an
 * SMTP server on this machine.
 */
using System;

namespace Sender
{
	class MailSender
	{
		[STAThread]
		static void Main(string[] args)
		{
			System.Web.Mail.MailMessage objEmail = new System.Web.Mail.MailMessage();
			objEmail.From = "client_1@localhost";
			objEmail.To = "server_1@localhost";
			objEmail.Subject = "REQUEST: 4711";
			objEmail.Body = "Hello World!\n\nThis is a test ...";
			// The server is a static SmtpMail setting, so it has to be assigned before Send is
			// called.
			System.Web.Mail.SmtpMail.SmtpServer = "localhost";
			System.Web.Mail.SmtpMail.Send(objEmail);
		}
	}
}
