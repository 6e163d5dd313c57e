/*
 * Checks a fixed-format text file against the numbers given to the constructor. isValid reads the
 * first two lines and compares the BRE number in the first line with the expected one. It then
 * asks isLEVnrOK whether the LEV number in the second line appears in the host's LEV list for that
 * BRE. isLEVnrOK answers with a pipe-separated status string, which isValid turns into error
 * number 421, 422 or 423 and a message.
 */
using System;
using System.Web;
using System.Configuration;
using System.IO;
using System.Text;
using System.Xml;
using System.Data;

namespace nsETrans
{
	/// <summary>
	/// Description of TRTPF31 Local Validation Logic for Parsed File
	/// </summary>
	public class clsValidation
	{
		private String _breNr = "";
		private String _brkNr = "";
		private String _sessionId = "";
		public clsValidation(String inBreNr, String inBrkNr, String inSessionId)
		{
			_breNr = inBreNr;
			_brkNr = inBrkNr;
			_sessionId = inSessionId;
		}
		
		public bool isValid(String filePath, ref String errorNo, ref String errorTxt)
		{
			errorTxt = "";
 			// Encoding.Default is the system's ANSI code page.
 			StreamReader sr = new StreamReader(filePath, System.Text.Encoding.Default);
			try
			{
				String bankTxFiri = sr.ReadLine();
				String bankTxFra = sr.ReadLine();
				// The BRE number is characters 11 to 18 of line one, and the LEV number is
				// characters 19 to 26 of line two. A short or missing line throws and is reported
				// as 423 with the exception text.
				String fileBreNr = bankTxFiri.Substring(10,8);
				String fileLEVNr = bankTxFra.Substring(18,8);
				sr.Close();
				// check bank data format, and that BRE is correct
				// OBS - if it was a LEV (not a BRE) the test below will not tell
				if (fileBreNr != _breNr)
				{
					errorNo = "421";
					errorTxt = "BRE ("+ fileBreNr + ") not valid";
					return false;
				}
				// BRE is valid, now check that LEV is valid;
				// returns a string of format "ERROR|errorno|errortxt" or "OK|errorno|errortxt"
						
 				String[] errorStr = (isLEVnrOK(fileLEVNr, _breNr)).Split('|');
 				switch (errorStr[0])		// OK/ERROR
				{
					case "OK":		return (true);
					case "ERROR":
						// Code 1 maps to 422 and any other code to 423. The third field becomes
						// errorTxt, so "ERROR|1|LevId (X) not valid" gives 422 with that text.
						String errorCode = errorStr.Length == 0 ? "" : errorStr[1];
						errorTxt = errorStr.Length > 1 ? errorStr[2] : "ERROR (3)";
						errorNo = errorCode == "1" ? "422" : "423";
						return (false);
				}
				// should not be anything else
				errorNo = "423";
				errorTxt = "ERROR (1) in control of LevId";
				return false;
 			} 
 			catch(Exception ex)
 			{
 				sr.Close();
 				
  				errorNo = "423";
  				errorTxt = ex.Message;
				return false;
 			}
		}
		
		//OK|0|
		//ERROR|1|LevId not valid
		//ERROR|2|ERROR in control of LevId
		//ERROR|3|ERROR getting LEVId list
		//ERROR|8|TIMEOUT from host
		//ERROR|9|ERROR communicating with host
		public String isLEVnrOK(String fileLEVNr, String sessionBreNr)
		{
			XmlDocument xmlDoc;

			// The BRE number is left-padded with zeros to 7 characters, so 1234 becomes 0001234;
			// longer numbers are sent whole.
			String reqBuffer = _breNr.PadLeft(7, '0');
			//send to host (new way)
			clsHOST host = new clsHOST(_brkNr, _sessionId, "");
			// if no URL - use the eTrans agent webservice
			if (ConfigurationManager.AppSettings["WS_HOST_URL"] == null)
						{
				eTransUtil.wsETransAgent.clsETransAgent wsAgent = new eTransUtil.wsETransAgent.clsETransAgent();
				System.Xml.XmlNode xmlNode = wsAgent.sendToHost(_brkNr, _sessionId, "TRTPW03", reqBuffer);
				xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(xmlNode.OuterXml);
			}
			else
			{
			xmlDoc = host.sendToHost("TRTPW03", reqBuffer);
			}
						
			if (host.isCommError(xmlDoc))
			{
				clsLOG log = new clsLOG();
				String err = host.getErrorText(xmlDoc);
				log.Log("isLEVnrOK ERROR: fileLEVNr=" + fileLEVNr + ", sessionBreNr=" + sessionBreNr + ", _breNr=" + _breNr  + ", _brkNr=" + _brkNr  + ", error=" + err);
				
				// MQRC_NO_MSG_AVAILABLE in the error text is reported as a timeout (code 8); any
				// other host error is code 9.
				if (err.Contains("MQRC_NO_MSG_AVAILABLE"))
				{
					return ("ERROR|8|TIMEOUT from HOST. Try again later.");
				}
				else
				{
					return ("ERROR|9|ERROR communicating with from HOST (" + err + "). Try again later.");
				}
			}
			
			try
			{
				DataSet ds = new DataSet();
				host.LoadIntoDS(xmlDoc, ref ds);
					
				DataTable dt = ds.Tables["GETLEV"];
				// An empty host reply leaves ds without tables, so it also ends here with code 3.
				if (dt == null) return ("ERROR|3|ERROR getting LEVId list");
			
				DataView dv = dt.DefaultView;
				// This is a linear scan, and LEV_ID must equal the file's value exactly, padding
				// included. A cell that is not a string throws on the cast and ends in the catch
				// as code 2.
				for (int r = 0; r < dv.Count; r++)
				{
					if ((String)dv[r]["LEV_ID"] == fileLEVNr)
					{
						return ("OK|0|");
					}
				}
				return ("ERROR|1|LevId (" + fileLEVNr + ") not valid");
			}
			catch(Exception)
			{
				return ("ERROR|2|ERROR (2) in control of LevId");
			}
		}
	}
}
