using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using nsETrans;

namespace eTransUtilExample
{
	/// <summary>
	/// What a caller of eTransUtil.dll writes: each job of the library on input made here, against
	/// the eTrans stand-in (host gateway, WS_HOST_URL; file service, WS_ETRANS_URL) and an SMTP server on this machine.
	/// </summary>
	class Program
	{
		static void Main()
		{
			string dir = Path.Combine(Path.GetTempPath(), "etrans-example");
			Directory.CreateDirectory(dir);
			string txt = Path.Combine(dir, "payments.txt");
			File.WriteAllText(txt, "PAYMENT 1 100.00\r\nPAYMENT 2 250.00\r\n");

			// pack a text file into an ETR file, then unpack it
			clsETPak pak = new clsETPak(txt, "00001234", "00005678", "EXAMPLE");
			Console.WriteLine("clsETPak.eTPak: " + pak.eTPak() + " -> " + pak.ETRFilePath);
			clsETPak unpak = new clsETPak(pak.ETRFilePath, "", "", "");
			Console.WriteLine("clsETPak.eTUnPak: " + unpak.eTUnPak() + " -> " + string.Join(" | ", File.ReadAllLines(unpak.ETRFilePath)));

			// validate the ETR file against the host's LEV list
			string errorNo = "", errorTxt = "";
			bool valid = new clsValidation("00001234", "0000777", "example").isValid(pak.ETRFilePath, ref errorNo, ref errorTxt);
			Console.WriteLine("clsValidation.isValid, LEV 00005678: " + valid);
			clsETPak otherLev = new clsETPak(txt, "00001234", "00009999", "EXAMPLE");
			otherLev.eTPak();
			valid = new clsValidation("00001234", "0000777", "example").isValid(otherLev.ETRFilePath, ref errorNo, ref errorTxt);
			Console.WriteLine("clsValidation.isValid, LEV 00009999: " + valid + ", error " + errorNo + ": " + errorTxt);

			// zip and unzip
			clsZip zip = new clsZip();
			string zipPath = zip.Zip(txt);
			File.Delete(txt);
			Console.WriteLine("clsZip.Zip: " + zipPath + ", UnZip: " + string.Join(" | ", File.ReadAllLines(zip.UnZip(zipPath))));

			// a UBL invoice to OIOXML
			string ubl = Path.Combine(dir, "invoice.xml");
			File.WriteAllText(ubl, "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">"
				+ "<cbc:ID>EX-1</cbc:ID><cbc:IssueDate>2026-12-14</cbc:IssueDate><cbc:DocumentCurrencyCode>DKK</cbc:DocumentCurrencyCode></Invoice>");
			OIOTransformer transformer = new OIOTransformer();
			string oio = transformer.fileTransform_OIOXML(ubl, dir);
			Console.WriteLine("OIOTransformer: " + transformer.getOIOXMLTypeFromFile(ubl) + " -> " + transformer.getOIOXMLTypeFromFile(oio) + " " + oio);

			// encrypt and decrypt
			clsEncrypt encrypt = new clsEncrypt();
			string cipher = encrypt.Encrypt("example password");
			Console.WriteLine("clsEncrypt: " + cipher + " -> " + encrypt.Decrypt(cipher));

			// a mail with the zip file attached, to the SMTP server of SMTPServer
			clsMail mail = new clsMail();
			mail.From = "etrans@example.com";
			mail.To.Add("ops@example.com");
			mail.Subject = "eTransUtil example";
			mail.Body = "The zipped file is attached.";
			mail.AddAttachment(zipPath);
			Console.WriteLine("clsMail.Send: " + mail.Send());

			// the web-page helpers, as a logged-in page calls them (BRK_NR 0000777 of the sample account)
			StringWriter output = new StringWriter();
			HttpContext context = Page(dir, output);
			clsUTIL util = new clsUTIL();
			Label lblError = new Label();
			DataTable levs = util.getTblDeliverance(context, lblError);
			Console.WriteLine("clsUTIL.getTblDeliverance: " + Rows(levs, "ID_HEITI") + lblError.Text + ", in the session: " + (context.Session["LEV_LIST"] == levs));
			DataTable bres = util.getTblBreList(context, lblError);
			Console.WriteLine("clsUTIL.getTblBreList: " + Rows(bres, "BRE_NR") + lblError.Text + ", in the session: " + (context.Session["ADMIN_BRE_LIST"] == bres));
			eTransUtil.wsETRANS.clsHOSTSession session = new eTransUtil.wsETRANS.clsHOSTSession();
			session.BRE_NR = "00001234";
			string downloadError = "";
			bool done = util.DownloadFile(session, "DOK0001", "sample.txt", "O", false, context, ref downloadError);
			Console.WriteLine("clsUTIL.DownloadFile: " + done + downloadError + ", response: " + output.ToString().Trim());
			output = new StringWriter();
			done = util.DownloadFile(session, "DOK0001", "sample.txt", "O", true, Page(dir, output), ref downloadError);
			Console.WriteLine("clsUTIL.DownloadFile zipped: " + done + downloadError + ", response is a zip holding sample.txt: " + (output.ToString().StartsWith("PK") && output.ToString().Contains("sample.txt")));
			clsAPPL appl = new clsAPPL();
			appl.resetSession(context);
			Console.WriteLine("clsAPPL.resetSession: WEB_CONTENT " + context.Session["WEB_CONTENT"] + ", getHOMEURL: " + appl.getHOMEURL() + ", getFileSizeText(2500000): " + appl.getFileSizeText("2500000"));
		}

		// The web host's part, done in-process: the application's folder and virtual path, as ASP.NET's host
		// gives them to the application's domain (System.Web maps paths and reads the settings through them),
		// a request to default.aspx whose response goes to output, and a session that holds what a logged-in
		// page holds; HttpContext.Current for clsAPPL and clsUTIL.
		static HttpContext Page(string dir, StringWriter output)
		{
			AppDomain.CurrentDomain.SetData(".appPath", dir);
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			HttpContext context = new HttpContext(new SimpleWorkerRequest("default.aspx", "", output));
			SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("id", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
			context.Session["BRK_NR"] = "0000777";
			context.Session["SESSION_ID"] = "example";
			HttpContext.Current = context;
			return context;
		}

		static string Rows(DataTable table, string column)
		{
			return table == null ? "none" : string.Join(" | ", Array.ConvertAll(table.Select(), row => row[column].ToString()));
		}
	}
}
