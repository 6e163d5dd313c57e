/*
 * Transforms a UBL XML file with one of two XSLT stylesheets, chosen by the PIE or PCM value of
 * OIOXML_TYPE and loaded from the directory of the running assembly. fileTransform_UBL_2_OIOXML
 * picks an output name in a temp folder, gets the transformed bytes from transform_UBL_2_OIOXML
 * and writes them out. It returns the new path, or an empty string when the type is NOT_SET. isUBL
 * separately checks a file's first lines for the matching root element and the UBL namespace.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Reflection;
using System.Text;

namespace nsETrans
{
    public class clsUBL
    {
        /// <summary>
        /// These are bare file names; transform_UBL_2_OIOXML prefixes them with the assembly's
        /// directory.
        /// </summary>
        public String FILE_PATH_UBL2PIE = "UBL_2_PIE.xslt";
        public String FILE_PATH_UBL2PCM = "UBL_2_PCM.xslt";

		public enum OIOXML_TYPE{ NOT_SET, PIE, PCM }

		public String fileTransform_UBL_2_OIOXML(String ublXmlFilePath, OIOXML_TYPE oioXmlType, String oioxmlTempFolder)
		{
			String oioXmlFilePath = getOIOXMLFilePath(ublXmlFilePath, oioXmlType, oioxmlTempFolder);

			MemoryStream ms = this.transform_UBL_2_OIOXML(ublXmlFilePath, oioXmlType);
			
			if(ms != null)
			{
				// File.Create overwrites any file already at this path. MemoryStream.WriteTo
				// copies the whole buffer, whatever the stream's position.
				FileStream fs = System.IO.File.Create(oioXmlFilePath);
				ms.WriteTo(fs);
				fs.Close();
				return oioXmlFilePath;
			} 
			else 
			{
				return "";
			}
		}
		
		public MemoryStream transform_UBL_2_OIOXML(String ublXmlFilePath, OIOXML_TYPE oioXmlType)
		{
			//Load UBL XML
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(ublXmlFilePath);

			//Prepare xslt
			XslCompiledTransform xslTransform = new XslCompiledTransform(true);
			
			String xslFilePath = "";
			switch (oioXmlType)
			{
				case OIOXML_TYPE.PCM: xslFilePath = FILE_PATH_UBL2PCM; break;
				case OIOXML_TYPE.PIE: xslFilePath = FILE_PATH_UBL2PIE; break;
				default: return null;
			}
			String binDirectoryPath = getPath(Assembly.GetExecutingAssembly().Location);
			xslFilePath = binDirectoryPath + "\\" + xslFilePath;
			// TrustedXslt allows the document() function and embedded script in the stylesheet.
			// The XmlUrlResolver resolves its includes and imports.
			xslTransform.Load(xslFilePath, XsltSettings.TrustedXslt, new XmlUrlResolver());
        	
			//Do transform and create result stream
			MemoryStream result = new MemoryStream();
			StreamWriter writer = new StreamWriter(result, System.Text.Encoding.UTF8);
			XmlWriter xmlWriter = XmlWriter.Create(writer);
        	xslTransform.Transform(new XmlNodeReader(xmlDoc), xmlWriter);
        	
            return result;
		}
		
		private String getPath(String filePath)
		{
			// Returns the text before the last directory separator, so dir\bin\x.dll gives
			// dir\bin. A path with no separator, or with one only at index 0, gives an empty
			// string.
			int pos = filePath.LastIndexOf(Path.DirectorySeparatorChar);
			if (pos > 0)
			{
				return filePath.Substring(0,pos);
			}
			return "";
		}

		public bool isUBL(OIOXML_TYPE oioXmlType, String filePath)
		{
			try
			{
        		// Reads up to ten lines, upper-cased and joined without separators, so the match
        		// ignores case and the tag and namespace must appear near the top. Any exception,
        		// such as a missing or empty file, returns false.
        		int lineCount = 10;
        		String pieString = "";
        		switch (oioXmlType)
        		{
					case OIOXML_TYPE.PIE:	pieString = "INVOICE"; break;
        			case OIOXML_TYPE.PCM:	pieString = "CREDITNOTE"; break;
        			default: return false;
        		}
	        	String txt = "";
	        	using (StreamReader sr = new StreamReader(filePath, Encoding.UTF8))
	        	{
	        		for (int i = 0; i < lineCount; i++)
	        		{
	        			String line = sr.ReadLine();
	        			txt += line.ToUpper();
	        			// Setting i past lineCount ends the loop once the last line has been read.
	        			if (sr.EndOfStream) i = lineCount + 1;
	        		}
	        	}
	        	
				if (txt.IndexOf("<" + pieString) >= 0 && txt.IndexOf("URN:OASIS:NAMES:SPECIFICATION:UBL") > 0)
					return true;
				else 
	        		return false; 
			}
	        catch	// exception generated => must be PIE
	        {
	        	return false;
	        }			
		}

		private String getOIOXMLFilePath(String ublXmlFilePath, OIOXML_TYPE oioXmlType, String oioxmlTempFolder)
		{
			// Get path and filename of UBL
			FileInfo fi = new FileInfo(ublXmlFilePath);
			String fileName = fi.Name;
				// Drops the text after the last dot, cuts the name to 80 characters and appends
				// the type and a timestamp, so invoice.xml becomes invoice_PIE_<timestamp>.xml.
				// Two calls in the same second with the same input name give the same path.
				int pos = fileName.LastIndexOf(".");
				if (pos > 0) fileName = fileName.Substring(0, pos);
				if (fileName.Length>80) fileName = fileName.Substring(0, 80);
			//Format date for filename - yyyyMMdd HHmmss
			String fileDate =  DateTime.Now.ToString("yyyyMMdd HHmmss");
			// construct file name as PIE, PCM and Date_Time
			fileName = fileName + "_" + oioXmlType.ToString() + "_" + fileDate + ".xml";
			fileName = oioxmlTempFolder + "\\" + fileName;
			
			return fileName;
		}
	}
}
