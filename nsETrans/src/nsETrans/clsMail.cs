/*
 * Collects sender, recipients, subject, body and attachments for one e-mail and sends it with
 * System.Net.Mail. Addresses, subject and body stay in this class's own fields until Send copies
 * them into the MailMessage. IsBodyHtml, Priority and attachments go straight onto that message.
 * The SMTP host comes from the SMTPServer app setting unless set in code. Send disposes the
 * message whether or not sending works, so attachments must be added before it is called.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace nsETrans
{
	public class clsMail
	{
		private System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();

		//////////////////////////////////////////////////////
		#region Members


		#region mySMTPServer
		private string _SMTPServer = ConfigurationManager.AppSettings["SMTPServer"];

		/// <summary>
		/// Read from AppSettings["SMTPServer"] when the object is built. A missing key leaves it
		/// null, and Send then fails.
		/// </summary>
		public string SMTPServer
		{
			get{return _SMTPServer;}
			set{_SMTPServer = value;}
		}

		#endregion


		#region MailFrom
		private System.Net.Mail.MailAddress _MailFrom;
		public string From
		{
			// Reading From before any sender is set throws, since _MailFrom starts null. Setting
			// it parses the text with MailAddress, which throws FormatException for a malformed
			// address.
			get{return _MailFrom.Address;}
			set{_MailFrom = new System.Net.Mail.MailAddress(value);}
		}

		#endregion MailFrom

		#region MailTo
		private System.Net.Mail.MailAddressCollection _MailTo = new System.Net.Mail.MailAddressCollection();
		/// <summary>
		/// The address collections start empty. Send skips any collection that has been set to
		/// null.
		/// </summary>
		public System.Net.Mail.MailAddressCollection To
		{
			get{return _MailTo;}
			set{_MailTo = value;}
		}

		#endregion MailTo

		#region MailCC
		private System.Net.Mail.MailAddressCollection _MailCC = new System.Net.Mail.MailAddressCollection();
		public System.Net.Mail.MailAddressCollection CC
		{
            get { return _MailCC; }
            set { _MailCC = value; }
		}

		#endregion MailCC

		#region MailBcc
		private System.Net.Mail.MailAddressCollection _MailBcc = new System.Net.Mail.MailAddressCollection();
		public System.Net.Mail.MailAddressCollection Bcc
		{
            get { return _MailBcc; }
            set { _MailBcc = value; }
		}

		#endregion MailBcc

		#region MailSubject
		private  string _MailSubject = String.Empty;
		public string Subject
		{
			get{return _MailSubject;}
			set{_MailSubject = value;}
		}

		#endregion MailSubject

		#region MailBody
		private  string _MailBody = String.Empty;
		public string Body
		{
			get{return _MailBody;}
			set{_MailBody = value;}
		}
        public bool IsBodyHtml
        {
            get { return message.IsBodyHtml; }
            set { message.IsBodyHtml = value; }
        }
		#endregion MailBody


		#region MailPriority
		public System.Net.Mail.MailPriority Priority
		{
			get{return message.Priority ;}
            set {message.Priority = value;}
		}

		#endregion

		#endregion Members

		public clsMail()
		{
            // Body and subject use Encoding.Default, the system ANSI code page. Mail defaults to
            // plain text at normal priority.
            message.IsBodyHtml = false;
            message.Priority = System.Net.Mail.MailPriority.Normal;
            message.BodyEncoding = System.Text.Encoding.Default;
            message.SubjectEncoding = System.Text.Encoding.Default;

		} 



		public bool Send()
		{
			try
			{
                // This failure, like every other one in the block, is rethrown below wrapped in
                // one generic message with the cause as InnerException, so Send never returns
                // false.
                if (SMTPServer== null) throw new Exception("No SMTP Server supplied");

				// A missing sender is passed on as null, and the SMTP send then fails on it.
				message.From = _MailFrom;

                if (To != null)
                {
                    foreach (System.Net.Mail.MailAddress mail in To)
                        message.To.Add(mail);
                }
                if (CC != null)
                {
                    foreach (System.Net.Mail.MailAddress mail in CC)
                        message.CC.Add(mail);
                }
                if (Bcc != null)
                {
                    foreach (System.Net.Mail.MailAddress mail in Bcc)
                        message.Bcc.Add(mail);
                }

				message.Subject = Subject;
				message.Body = Body;


                // The client takes port and other options from the system.net mailSettings
                // configuration; only Host is overridden here.
                using (System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient())
                {
                    smtp.Host = SMTPServer;
                    smtp.Send(message);
                }
			}
			catch(Exception ex)
			{
                throw new System.Exception("An error occured in the send mail", ex);
			}
			finally
			{
                // Releases the attachments, so their files are no longer held open.
                message.Dispose();
			}
			return true;
		}

		#region AddAttachment
		public void AddAttachment(MemoryStream ms,string AttachmentName)
		{
			try
			{
				// The attachment reads ms when Send runs, starting from its current position, so
				// the stream must stay open and positioned at the data until then. Disposing the
				// message in Send disposes it.
				message.Attachments.Add(new System.Net.Mail.Attachment (ms,AttachmentName));
			}
			catch(Exception ex)
			{
                throw new System.Exception("An error occured in the send mail", ex);
			}
		}

        public void AddAttachment(string FilePath)
        {
            try
            {
                // The file is opened here and its file name becomes the attachment name. A missing
                // or unreadable file raises an error that is wrapped like the others.
                message.Attachments.Add(new System.Net.Mail.Attachment(FilePath));
            }
            catch (Exception ex)
            {
                throw new System.Exception("An error occured in the send mail", ex);
            }
        }
        #endregion AddAttachment

        // Set the From attribute of the mail message
        public void SetFromAddress(string address, string displayName)
        {
            // Unlike the From setter, this also stores a display name shown beside the address.
            _MailFrom = new System.Net.Mail.MailAddress(address, displayName);
        }

	}
}
