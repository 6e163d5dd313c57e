/*
 * Runs the request and reply exchange with the host. sendToHost either reads a stored XML reply
 * for the function codes listed in its switch, or puts a fixed-width header from reqHeader in
 * front of the request and posts it through the EHost web service. Callers then test the reply
 * with isCommError, read the error nodes with getErrorText, and turn the Data/Response part into a
 * DataSet with LoadIntoDS. The identity fields and the two private settings go into every header
 * that the instance builds, so they must be set before sendToHost is called.
 */
using System;
using System.Configuration;
using System.Xml;
using System.Web;
using System.Data;
using System.IO;

namespace nsETrans
{
	/// <summary>
	/// Description of Global Interface Logic for eTRANS
	/// </summary>
	public class clsHOST
	{
		public String BRK_NR = "";
		public String SESSION_ID = "";
		public String IP_ADDRESS = "";

		/// <summary>
		/// These defaults go into every header. Only the two-string constructor replaces them, and
		/// that constructor leaves BRK_NR, SESSION_ID and IP_ADDRESS empty.
		/// </summary>
		private String KUNDA_STYTTING = "ELK";
		private String SKIPAN_STYTTING = "ETRA";

		public clsHOST(String inBrkNr, String inSessionID, String inIPAddress)
		{
			if (inBrkNr == null) BRK_NR = ""; else BRK_NR = inBrkNr;
			if (inSessionID == null) SESSION_ID = ""; else SESSION_ID = inSessionID;
			// IP_ADDRESS is not null-checked like the other two values. reqHeader calls PadRight
			// on it, so callers must pass a string; clsValidation passes an empty one.
			IP_ADDRESS = inIPAddress;
		}
		
		public clsHOST(HttpContext h)
		{
			BRK_NR = (String)h.Session["BRK_NR"];
			if (BRK_NR == null) BRK_NR = "";
			SESSION_ID = (String)h.Session["SESSION_ID"];
			if (SESSION_ID == null) SESSION_ID = "";
			IP_ADDRESS = h.Request.UserHostAddress;
		}
		
		public clsHOST(String inKundaStytting, String inSkipanStytting)
		{
			KUNDA_STYTTING = inKundaStytting;
			SKIPAN_STYTTING = inSkipanStytting;
		}

		private XmlDocument loadLocal(String funka)
		{
			XmlDocument xmlDoc = new XmlDocument();

			clsAPPL app = new clsAPPL();
			
			String txt = app.getTextFromFile("xml\\" + funka + ".xml");
			xmlDoc.LoadXml(txt);
			
			return xmlDoc;
		}

		public XmlDocument sendToHost(String funka, String inReqBuffer)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
			
				switch (funka)
				{
					case "xTRTPW14":
					case "xTRTPW01":
					case "xTRTPW02":
					case "xTRTPW08":
					case "xTRTPW18":
						xmlDoc = loadLocal(funka);		
						break;
					default:
						//Get data from Host via Webservice
						eTransUtil.wsHOST.EHost wsHost = new eTransUtil.wsHOST.EHost();	// proxy dll for webservice
						wsHost.Url = ConfigurationManager.AppSettings["WS_HOST_URL"];
						String resBuffer;
						String reqBuffer = reqHeader(funka, inReqBuffer.Length) + inReqBuffer;
						resBuffer = wsHost.HostRequest(reqBuffer);
						// Every ampersand is escaped before parsing, so a bare & in host text
						// loads as XML. Text that is already escaped as &amp; becomes &amp;amp;.
						resBuffer = resBuffer.Replace("&", "&amp;");
						xmlDoc.LoadXml(resBuffer);
						break;
					}
				return xmlDoc;
			}
			catch (Exception ex)
			{
				clsLOG log = new clsLOG();
				log.Log("sendToHost ERROR: " + ex.Message);
				// The rethrow keeps the original stack trace, so callers still see the failure
				// after it is logged.
				throw;
			}
		}
 		
 		public bool isCommError(XmlDocument responseDoc)
 		{
 			if (responseDoc == null) return true;
 			XmlNode node = this.getErrorList(responseDoc);
 			// The reply must contain Header/ERRORTEXT. Any content in that node counts as an
 			// error, and an empty node means success.
 			if (node.InnerXml != "") return true;
 			return false;
 		}
 		
 		public XmlNode getErrorList(XmlDocument xmlDoc)
		{
			return xmlDoc.SelectSingleNode("//HostResponse/Header/ERRORTEXT");
		}

		public String getErrorText(XmlDocument xmlDoc)
		{
			String text;
			XmlNode errNode = xmlDoc.SelectSingleNode("//HostResponse/Header/ERRORTEXT");
			XmlNode errNodeSource = xmlDoc.SelectSingleNode("//HostResponse/Header/ERRORSOURCE");
			
			// Joins the error text and its source into one HTML fragment for display. Both header
			// nodes must exist.
			text = errNode.InnerText + "<p class=\"ErrorSource\">Kelda: " + errNodeSource.InnerText + "</p>";

			return text;
		}
		
		public XmlNode getResponseData(XmlDocument xmlDoc)
		{
			return xmlDoc.SelectSingleNode("//HostResponse/Data/Response");
		}

		public String reqHeader(String funka, long msgLen)
		{
			// The header is built from fixed widths: environment 10, the two settings 3 and 4,
			// BRK_NR 7, SESSION_ID 33, function code 7, body length 10 and IP 15, giving 89
			// characters. A longer value widens the header, except the IP, which is cut to 15. The
			// RUNTIMEENV setting must be present.
			String env = ConfigurationManager.AppSettings["RUNTIMEENV"].PadRight(10);
			String strReqBuffer = env;
			strReqBuffer += KUNDA_STYTTING.PadRight(3);
			strReqBuffer += SKIPAN_STYTTING.PadRight(4);
			strReqBuffer += BRK_NR.PadRight(7);
			strReqBuffer += SESSION_ID.PadRight(33);
			strReqBuffer += funka.PadRight(7);
			strReqBuffer += msgLen.ToString().PadRight(10);
			strReqBuffer += IP_ADDRESS.PadRight(15).Substring(0, 15);
			return strReqBuffer;
		}
 		
 		public void removeEmptyNodesRecusive(ref XmlNode node)
 		{
 			// Removing empty nodes, to avoid error when loading into data set
			// has to be done recursively because some nodes might be inner nodes
			for (int i=node.ChildNodes.Count-1;i>=0;i--)
			{
				// The loop walks from the last child down so that the indexes of unvisited
				// children stay valid when one is removed. Childless elements such as <A/> are
				// kept, because only a node that has children and blank text is removed.
				XmlNode child = node.ChildNodes[i];
				// must look deeper in list first
				removeEmptyNodesRecusive(ref child);
				// then remove if empty
				if (child.HasChildNodes)
					if (child.InnerText.Trim() == "") node.RemoveChild(child);
			}
 		}

		public System.Data.DataSet getInnerXmlDS(XmlNode node)
		{
			//Convert Host response into Dataset
			StringReader theReader = new StringReader(node.InnerXml);
			XmlTextReader myXmlTextReader = new XmlTextReader(theReader);
			// With no resolver, the reader does not fetch external DTDs or entities.
			myXmlTextReader.XmlResolver = null;
			XmlDataDocument myXmlDataDocument = new XmlDataDocument();
			// ReadXml infers tables from the element structure, so table names such as GETLEV come
			// from the element names the host sends.
			myXmlDataDocument.DataSet.ReadXml(myXmlTextReader);
			return myXmlDataDocument.DataSet;
		}
 		
 		public void LoadIntoDS(XmlDocument xmlDoc, ref DataSet ds)
 		{
 			// xmlDoc is changed in place by the pruning below. The Data/Response node must exist.
 			// When it holds no text, ds is left as the caller passed it, so callers must pass a
 			// DataSet.
 			XmlNode node = this.getResponseData(xmlDoc);
			this.removeEmptyNodesRecusive(ref node);
					
			// if no data - return an empty dataset (with no Tables)
 			if (node.InnerText.Trim() == "") return;
 		
 			ds = getInnerXmlDS(node);
 		}
	}
}
