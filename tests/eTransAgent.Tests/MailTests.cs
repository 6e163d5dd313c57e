/*
 * One test runs a real SMTP server process, sends a mail with an attachment through clsMail and
 * checks the message stored in the server's maildir. The other checks that Send, with no server
 * set, throws a general exception that wraps the actual cause.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using nsETrans;
using Xunit;

namespace eTransAgent.Tests
{
	public class MailTests
	{
		[Fact]
		public void SendDeliversTheMailWithItsAttachmentToTheSMTPServer()
		{
			string mailbox = Path.Combine(TestUtil.NewFolder(), "mailbox");
			// The SMTP stand-in: Debian's aiosmtpd, storing each mail it gets in a maildir (clsMail sends to port 25).
			Process smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + mailbox) { UseShellExecute = false });
			try
			{
				// The server process takes a moment to start, so the test polls until port 25
				// accepts a connection.
				Assert.True(TestUtil.WaitFor(() => { try { new TcpClient("127.0.0.1", 25).Close(); return true; } catch (SocketException) { return false; } }));
				string attachment = Path.Combine(TestUtil.NewFolder(), "report.txt");
				File.WriteAllText(attachment, "attached lines");
				clsMail mail = new clsMail();
				mail.SMTPServer = "127.0.0.1";
				mail.From = "etrans@example.com";
				mail.To.Add("ops@example.com");
				mail.Subject = "Test mail";
				mail.Body = "See the attachment.";
				mail.AddAttachment(attachment);

				Assert.True(mail.Send());

				// The maildir's "new" folder must hold exactly one message.
				string stored = File.ReadAllText(Directory.GetFiles(Path.Combine(mailbox, "new")).Single());
				Assert.Contains("Subject: Test mail", stored);
				Assert.Contains("To: ops@example.com", stored);
				Assert.Contains("attachment; filename=report.txt", stored);
			}
			finally
			{
				// The server process is killed even when an assert fails.
				smtp.Kill();
			}
		}

		[Fact]
		public void SendWithoutSMTPServerThrows()
		{
			clsMail mail = new clsMail();
			mail.SMTPServer = null;
			mail.From = "etrans@example.com";
			// The outer message is always the same general text, and the cause is in
			// InnerException.
			Exception ex = Assert.Throws<Exception>(() => mail.Send());
			Assert.Equal("An error occured in the send mail", ex.Message);
			Assert.Equal("No SMTP Server supplied", ex.InnerException.Message);
		}
	}
}
