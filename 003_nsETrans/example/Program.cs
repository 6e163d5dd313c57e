using System;
using System.IO;
using nsETrans;

namespace eTransUtilExample
{
	/// <summary>
	/// What a caller of eTransUtil.dll writes: each job of the library on input made here, against
	/// the eTrans stand-in (host gateway, WS_HOST_URL) and an SMTP server on this machine.
	/// </summary>
	class Program
	{
		static void Main()
		{
			string dir = Path.Combine(Path.GetTempPath(), "etrans-example");
			Directory.CreateDirectory(dir);
			string txt = Path.Combine(dir, "payments.txt");
			File.WriteAllText(txt, "PAYMENT 1 100.00\r\nPAYMENT 2 250.00\r\n");

			// L1: pack a text file into an ETR file, then unpack it
			clsETPak pak = new clsETPak(txt, "00001234", "00005678", "EXAMPLE");
			Console.WriteLine("L1 clsETPak.eTPak: " + pak.eTPak() + " -> " + pak.ETRFilePath);
			clsETPak unpak = new clsETPak(pak.ETRFilePath, "", "", "");
			Console.WriteLine("L1 clsETPak.eTUnPak: " + unpak.eTUnPak() + " -> " + string.Join(" | ", File.ReadAllLines(unpak.ETRFilePath)));

			// L2: validate the ETR file against the host's LEV list
			string errorNo = "", errorTxt = "";
			bool valid = new clsValidation("00001234", "0000777", "example").isValid(pak.ETRFilePath, ref errorNo, ref errorTxt);
			Console.WriteLine("L2 clsValidation.isValid, LEV 00005678: " + valid);
			clsETPak otherLev = new clsETPak(txt, "00001234", "00009999", "EXAMPLE");
			otherLev.eTPak();
			valid = new clsValidation("00001234", "0000777", "example").isValid(otherLev.ETRFilePath, ref errorNo, ref errorTxt);
			Console.WriteLine("L2 clsValidation.isValid, LEV 00009999: " + valid + ", error " + errorNo + ": " + errorTxt);

			// L3: zip and unzip
			clsZip zip = new clsZip();
			string zipPath = zip.Zip(txt);
			File.Delete(txt);
			Console.WriteLine("L3 clsZip.Zip: " + zipPath + ", UnZip: " + string.Join(" | ", File.ReadAllLines(zip.UnZip(zipPath))));

			// L4: a UBL invoice to OIOXML
			string ubl = Path.Combine(dir, "invoice.xml");
			File.WriteAllText(ubl, "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">"
				+ "<cbc:ID>EX-1</cbc:ID><cbc:IssueDate>2026-12-14</cbc:IssueDate><cbc:DocumentCurrencyCode>DKK</cbc:DocumentCurrencyCode></Invoice>");
			OIOTransformer transformer = new OIOTransformer();
			string oio = transformer.fileTransform_OIOXML(ubl, dir);
			Console.WriteLine("L4 OIOTransformer: " + transformer.getOIOXMLTypeFromFile(ubl) + " -> " + transformer.getOIOXMLTypeFromFile(oio) + " " + oio);

			// L5: encrypt and decrypt
			clsEncrypt encrypt = new clsEncrypt();
			string cipher = encrypt.Encrypt("example password");
			Console.WriteLine("L5 clsEncrypt: " + cipher + " -> " + encrypt.Decrypt(cipher));

			// L6: a mail with the zip file attached, to the SMTP server of SMTPServer
			clsMail mail = new clsMail();
			mail.From = "etrans@example.com";
			mail.To.Add("ops@example.com");
			mail.Subject = "eTransUtil example";
			mail.Body = "The zipped file is attached.";
			mail.AddAttachment(zipPath);
			Console.WriteLine("L6 clsMail.Send: " + mail.Send());
		}
	}
}
