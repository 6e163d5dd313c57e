using System;
using System.Xml;

namespace nsETrans
{
	/// <summary>
	/// Recognises OIOXML and UBL invoices and credit notes, and transforms one format into the
	/// other through clsUBL and the stylesheets beside eTransUtil.dll.
	/// </summary>
	public class OIOTransformer
	{
		public String FILE_PATH_PIE2UBL = "PIE_2_UBL.xslt";
		public String FILE_PATH_PCM2UBL = "PCM_2_UBL.xslt";

		public enum OIOXML_TYPE { NOT_OIO, PIE, PCM, UBL_INVOICE, UBL_CREDITNOTE }

		public enum OIO_or_UBL { OIO, UBL }

		public OIOXML_TYPE getOIOXMLTypeFromFile(String filePath)
		{
			try
			{
				String rootNamespace;
				using (XmlReader reader = XmlReader.Create(filePath))
				{
					reader.MoveToContent();
					rootNamespace = reader.NamespaceURI;
				}
				switch (rootNamespace)
				{
					case "http://rep.oio.dk/ubl/xml/schemas/0p71/pie/": return OIOXML_TYPE.PIE;
					case "http://rep.oio.dk/ubl/xml/schemas/0p71/pcm/": return OIOXML_TYPE.PCM;
					case "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2": return OIOXML_TYPE.UBL_INVOICE;
					case "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2": return OIOXML_TYPE.UBL_CREDITNOTE;
					default: return OIOXML_TYPE.NOT_OIO;
				}
			}
			catch	// not XML at all
			{
				return OIOXML_TYPE.NOT_OIO;
			}
		}

		public OIO_or_UBL getOIOMainType(OIOXML_TYPE oioXmlType)
		{
			if (oioXmlType == OIOXML_TYPE.UBL_INVOICE || oioXmlType == OIOXML_TYPE.UBL_CREDITNOTE)
				return OIO_or_UBL.UBL;
			return OIO_or_UBL.OIO;
		}

		/// <summary>
		/// Writes the file in the other format into folder and returns its path; "" when the file
		/// is neither OIOXML nor UBL. The new name carries PIE or PCM, the kind of document.
		/// </summary>
		public String fileTransform_OIOXML(String filePath, String folder)
		{
			clsUBL objUBL = new clsUBL();
			switch (getOIOXMLTypeFromFile(filePath))
			{
				case OIOXML_TYPE.UBL_INVOICE:
					return objUBL.fileTransform_UBL_2_OIOXML(filePath, clsUBL.OIOXML_TYPE.PIE, folder);
				case OIOXML_TYPE.UBL_CREDITNOTE:
					return objUBL.fileTransform_UBL_2_OIOXML(filePath, clsUBL.OIOXML_TYPE.PCM, folder);
				case OIOXML_TYPE.PIE:
					objUBL.FILE_PATH_UBL2PIE = FILE_PATH_PIE2UBL;
					return objUBL.fileTransform_UBL_2_OIOXML(filePath, clsUBL.OIOXML_TYPE.PIE, folder);
				case OIOXML_TYPE.PCM:
					objUBL.FILE_PATH_UBL2PCM = FILE_PATH_PCM2UBL;
					return objUBL.fileTransform_UBL_2_OIOXML(filePath, clsUBL.OIOXML_TYPE.PCM, folder);
				default:
					return "";
			}
		}
	}
}
