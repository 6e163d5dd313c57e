/*
 * Page-side helpers. Two list loaders ask the host for LEV or BRE rows, keep the DataTable in the
 * HTTP session and write host errors into a page label. The download methods pull a file from the
 * eTRANS web service in chunks into memory and send it to the browser as an attachment, zipped if
 * asked. Both DownloadFile overloads overwrite the session object's SESSION_ID with the caller's
 * host name and address before fetchFile runs. fetchFile writes the response and calls
 * Response.End itself.
 */
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Data;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace nsETrans
{
	public class clsUTIL
	{
		public int CHUNK_SIZE = 1000;	// 1000 record per PCR
		
		public DataTable getTblDeliverance(System.Web.HttpContext context, Label lblError)
		{
			// retrieve LEV LIST and putting in TRTPW01 (Get Files) datagrid
			clsHOST host = new clsHOST(context);
			// The request body is two ALL fields padded to 8 and 30 characters, 38 characters in
			// all.
			String strReqBuffer = "ALL".PadRight(8) + "ALL".PadRight(30);
			
			XmlDocument xmlDoc = host.sendToHost("TRTPW14", strReqBuffer);

			if (host.isCommError(xmlDoc))
			{
	    		lblError.Text = host.getErrorText(xmlDoc);
				return null;
			}
				
			DataSet ds1 = new DataSet();
			host.LoadIntoDS(xmlDoc, ref ds1);
	
			// The method works on a copy, so the column added below does not change ds1.
			DataSet dsCopy = ds1.Copy();
			DataTable dt = dsCopy.Tables["GETLEV"];			
			// A missing GETLEV table gives null and leaves the session untouched. This includes an
			// empty host reply, where LoadIntoDS leaves ds1 with no tables.
			if (dt == null) return null;
			
			// We will get the id and name, and use as TEXT field in app
			dt.Columns.Add("ID_HEITI", typeof(String));
			// This computed column joins LEV_ID and HEITI with a space, so 123 and X give "123 X".
			dt.Columns["ID_HEITI"].Expression = "LEV_ID +' ' + HEITI";
 			context.Session["LEV_LIST"] = dt;

			return dt;
		}

		public DataTable getTblBreList(System.Web.HttpContext context, Label lblError)
		{
			// retrieve BRE LIST and putting in Admin Screen grid
			clsHOST host = new clsHOST(context);
			String strReqBuffer = "";
			
			// The body is empty, so the header carries a length of 0.
			XmlDocument xmlDoc = host.sendToHost("TRTPW18", strReqBuffer);

			if (host.isCommError(xmlDoc))
			{
	    		lblError.Text = host.getErrorText(xmlDoc);
				return null;
			}
				
			DataSet ds1 = new DataSet();
			host.LoadIntoDS(xmlDoc, ref ds1);
	
			DataSet dsCopy = ds1.Copy();
			DataTable dt = dsCopy.Tables["GETBRE"];			
			if (dt == null) return null;
			
 			context.Session["ADMIN_BRE_LIST"] = dt;
 			return dt;
		}
		
		/// <summary>
		/// Calls DownloadFile repeatedly with the current startPos. Each call returns a chunk,
		/// reports its real length in RECIEVE_CHUNK_SIZE and sets whether more data remains; the
		/// assembled bytes are then written to the response. The method returns false and sets
		/// errorTxt when a chunk comes back null or any exception is thrown.
		/// </summary>
		public bool fetchFile(eTransUtil.wsETRANS.clsHOSTSession objHOSTSession, 
							  String userType,
							  String etransFileName, 
							  String outputFilename, 
							  String fileDirection, 
							  bool doZip, 
							  System.Web.HttpContext context, 
							  ref String errorTxt)
		{
			try
			{
					eTransUtil.wsETRANS.clsETrans objETrans = new eTransUtil.wsETRANS.clsETrans();
					objETrans.Url = ConfigurationManager.AppSettings["WS_ETRANS_URL"];
					bool hasMoreData = true;
									
					long startPos = 0;
  				    // 1024 * 1000 = 1,024,000 bytes, the full chunk size that each received length
  				    // is compared with. The array allocated below is replaced by the one
  				    // DownloadFile returns.
  				    long DEFAULT_CHUNK_SIZE = (1024 * 1000); // 1MB chunks (= data transfers smoothly)
  				    long RECIEVE_CHUNK_SIZE = 0;
  				    
					byte[] buffer = new byte[DEFAULT_CHUNK_SIZE];				
					MemoryStream outputStream = new MemoryStream();
					
					while (hasMoreData)
					{
						// startPos always equals the number of bytes written so far, so this seek
						// keeps the writes sequential.
						outputStream.Seek(startPos, SeekOrigin.Begin);
                        buffer = objETrans.DownloadFile(
                                   objHOSTSession,
                                   userType,
                                   fileDirection,
                                   etransFileName,
                                   startPos,
                                   ref RECIEVE_CHUNK_SIZE,
                                   ref hasMoreData);

                        if (buffer == null)
						{
							errorTxt = "Error in download";
							return false;
						}
						
					    // reduce buffer to actual length of data received (if smaller than buffer)				
						if (!(RECIEVE_CHUNK_SIZE == DEFAULT_CHUNK_SIZE))
						{
						    DEFAULT_CHUNK_SIZE = RECIEVE_CHUNK_SIZE;
					        byte[] m_buffer = new byte[RECIEVE_CHUNK_SIZE];
						    System.Array.Copy(buffer, m_buffer, RECIEVE_CHUNK_SIZE);
						    buffer = m_buffer;
						    hasMoreData = false;
					    }
									
						outputStream.Write(buffer,0,buffer.Length);
						startPos = startPos + buffer.Length;
					}
					
					if(doZip)
					{
						// The zip entry is named outputFilename, and the download name gets .zip
						// appended.
						clsZip zipClass = new clsZip();
						
						// zip directly from memory
						MemoryStream outputZipStream = zipClass.ZipStream(outputStream,outputFilename);
	
						context.Response.ClearContent();
						context.Response.AddHeader ("Content-Disposition", "attachment; filename=" + outputFilename + ".zip");
						// Content-Length is the zipped size, not the size of the original file.
						context.Response.AddHeader("Content-Length", (outputZipStream.Length).ToString());
						context.Response.ContentType = "application/octet-stream";
		                context.Response.BinaryWrite(outputZipStream.ToArray());			
		                context.Response.Flush();
						context.Response.End();
					}
					else
					{
						// normal fil download
						context.Response.ClearContent();
						context.Response.AddHeader ("Content-Disposition", "attachment; filename=" + outputFilename);
						context.Response.AddHeader("Content-Length", (outputStream.Length).ToString());
						context.Response.ContentType = "application/octet-stream";
		                context.Response.BinaryWrite(outputStream.ToArray());			
		                context.Response.Flush();
						context.Response.End();
					}
					// Closing the stream
 					outputStream.Close();
			}
			catch (Exception ex)
			{
				errorTxt = getErrorText(ex.Message);
				return false;
			}
			return true;
		}
		
		private String getErrorText(String errorMessage)
		{
			// If the message contains this phrase after its first character, the result runs from
			// the phrase up to the next "at", even one inside a word. For example, "X: File does
			// not exist abc at Y" gives "File does not exist abc ". Any other message is returned
			// whole.
			String errStr = "File does not exist";
			int pos = errorMessage.IndexOf(errStr);
			if (pos > 0)
			{
				String str2 = errorMessage.Substring(pos);
				pos = str2.IndexOf("at");
				return (pos > 0) ? str2.Substring(0,pos) : str2;
			}
			else return errorMessage;
		}

		public bool DownloadFile(eTransUtil.wsETRANS.clsHOSTSession objHOSTSession, 
							String etransFileName, 
							String outputFilename, 
							String fileDirection, 
							bool doZip, 
							System.Web.HttpContext context, 
							ref String errorTxt)
		{
			// This overload always sends the user type NORMAL.
			objHOSTSession.SESSION_ID = getClientInfo();
			return fetchFile(objHOSTSession, "NORMAL", etransFileName, outputFilename, fileDirection, doZip, context, ref errorTxt);
		}
		
		public bool DownloadFile(eTransUtil.wsETRANS.clsHOSTSession objHOSTSession, 
							String userType, 
							String etransFileName, 
							String outputFilename, 
							String fileDirection, 
							bool doZip, 
							System.Web.HttpContext context, 
							ref String errorTxt)
		{
			objHOSTSession.SESSION_ID = getClientInfo();
			return fetchFile(objHOSTSession, userType, etransFileName, outputFilename, fileDirection, doZip, context, ref errorTxt);
		}

		public String getClientInfo()
		{
			try
			{
				// The result is the host name and the address joined by |. With no current
				// HttpContext the access throws, and the fixed text is returned instead.
				String clientws = HttpContext.Current.Request.UserHostName + "|"
					         	+ HttpContext.Current.Request.UserHostAddress;
                return clientws;
            }
            catch
            {
                return "No HttpContext";
            }
		}
		
		/// <summary>
		/// Produces GZip output of the whole input, closes fileMs and returns the compressed stream
		/// rewound to 0. The true argument keeps zipMemoryStream open when gzStream closes.
		/// </summary>
		private MemoryStream getZippedStream(System.IO.MemoryStream fileMs)
		{
            fileMs.Seek(0, SeekOrigin.Begin);
            byte[] byData = new byte[fileMs.Length];
            // Read file into memory
            fileMs.Read(byData, 0, byData.Length);
            // Close the input stream
            fileMs.Close();
            // create a memory stream to hold the ZIP file contents
			MemoryStream zipMemoryStream = new MemoryStream();
            // well use a GZip stream to wrap the MemoryStream in
            GZipStream gzStream = new GZipStream(zipMemoryStream,CompressionMode.Compress, true);
            // put the input file into the Zip
            gzStream.Write(byData, 0, byData.Length);
			// close the Zip file
            gzStream.Close();
            // move back to the start of the file
            zipMemoryStream.Position = 0;
            // return the Zip file, ready to save
            return zipMemoryStream;
		}
	}
}
