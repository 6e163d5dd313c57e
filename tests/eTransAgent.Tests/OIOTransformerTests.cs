/*
 * Round trips a UBL invoice and a UBL credit note through OIOTransformer, to OIOXML and back. Each
 * step checks the detected document type and compares the business values read by local name.
 * Plain text and XML in an unknown namespace are reported as not OIO.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using nsETrans;
using Xunit;

namespace eTransAgent.Tests
{
	public class OIOTransformerTests
	{
		// The values a transformation must keep, read by local name so both formats compare alike.
		static string[] Values(string path)
		{
			XDocument doc = XDocument.Load(path);
			string[] names = { "ID", "IssueDate", "DocumentCurrencyCode", "InvoiceCurrencyCode", "CreditNoteCurrencyCode", "Name",
				"InvoicedQuantity", "CreditedQuantity", "LineExtensionAmount", "Description", "PayableAmount", "ToBePaidTotalAmount" };
			// The values are sorted, so a different element order in the two formats does not
			// matter. Duplicates are kept, so a lost repeat still shows.
			return doc.Descendants().Where(e => names.Contains(e.Name.LocalName)).Select(e => e.Value.Trim()).OrderBy(v => v).ToArray();
		}

		[Theory]
		[InlineData("ubl_invoice.xml", OIOTransformer.OIOXML_TYPE.UBL_INVOICE, OIOTransformer.OIOXML_TYPE.PIE)]
		[InlineData("ubl_creditnote.xml", OIOTransformer.OIOXML_TYPE.UBL_CREDITNOTE, OIOTransformer.OIOXML_TYPE.PCM)]
		public void UBLGoesToOIOXMLAndBackWithTheSameValues(string file, OIOTransformer.OIOXML_TYPE ublType, OIOTransformer.OIOXML_TYPE oioType)
		{
			string dir = TestUtil.NewFolder();
			string ubl = Path.Combine("data", file);
			OIOTransformer t = new OIOTransformer();
			// Type detection reads the file's content, and getOIOMainType groups the types into
			// UBL or OIO.
			Assert.Equal(ublType, t.getOIOXMLTypeFromFile(ubl));
			Assert.Equal(OIOTransformer.OIO_or_UBL.UBL, t.getOIOMainType(ublType));

			// The transformer writes into the given folder and returns the path of the file it
			// wrote.
			string oio = t.fileTransform_OIOXML(ubl, dir);
			Assert.Equal(oioType, t.getOIOXMLTypeFromFile(oio));
			Assert.Equal(OIOTransformer.OIO_or_UBL.OIO, t.getOIOMainType(oioType));
			Assert.Equal(Values(ubl), Values(oio));

			// The way back goes into another new folder, so the result never lands beside the
			// first output.
			string back = t.fileTransform_OIOXML(oio, TestUtil.NewFolder());
			Assert.Equal(ublType, t.getOIOXMLTypeFromFile(back));
			Assert.Equal(Values(ubl), Values(back));
		}

		[Fact]
		public void PlainTextAndOtherXmlAreNotOIO()
		{
			string dir = TestUtil.NewFolder();
			File.WriteAllText(Path.Combine(dir, "a.txt"), "just text");
			File.WriteAllText(Path.Combine(dir, "b.xml"), "<Invoice xmlns=\"urn:other\"/>");
			OIOTransformer t = new OIOTransformer();
			Assert.Equal(OIOTransformer.OIOXML_TYPE.NOT_OIO, t.getOIOXMLTypeFromFile(Path.Combine(dir, "a.txt")));
			Assert.Equal(OIOTransformer.OIOXML_TYPE.NOT_OIO, t.getOIOXMLTypeFromFile(Path.Combine(dir, "b.xml")));
			// A file that is not OIO is not transformed, and the call returns an empty string.
			Assert.Equal("", t.fileTransform_OIOXML(Path.Combine(dir, "a.txt"), dir));
		}
	}
}
