// Stand-in for the eTrans servers that can't be had here: the eTrans agent service
// (clsETransAgent.asmx), the eTrans file service (wsETrans.asmx) and the host gateway (ehost.asmx).
// An HttpListener on 127.0.0.1 that answers the SOAP contract written in README.md, working on the
// files of a data folder:
//   accounts.txt                     username;password;BRE_NR;BRK_NR;BRK_NAVN;BRE_STOVNUR;LEV_ID=HEITI,LEV_ID=HEITI
//   outbox/BRE_NR/DOK_ID/FILE_NAME   files waiting (READY) for that BRE_NR; moved to downloaded/ after the agent's last chunk
//                                    (the file service's DownloadFile, a web page's download, leaves them in place)
//   inbox/BRE_NR/                    files received by Upload and taken in by HandleInboundFile
//   rejected/BRE_NR/                 files refused by HandleInboundFile (its one rule: an empty file)
//   commands/BRE_NR.txt              queued commands, Command;Parameter1;Parameter2;Parameter3 a line, each given once
//   mail/                            mails sent with SendEmail, a file each
// Start: mono eTransServer.exe PORT DATAFOLDER
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace eTransServer
{
	public class clsServer
	{
		private const int CHUNK_SIZE = 1024000;
		private HttpListener listener = new HttpListener();
		private Dictionary<string, string[]> sessions = new Dictionary<string, string[]>();
		private string dataFolder;

		public clsServer(int port, string inDataFolder)
		{
			dataFolder = Path.GetFullPath(inDataFolder);
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Prefixes.Add("http://localhost:" + port + "/");
		}

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 1161;
			clsServer server = new clsServer(port, args.Length > 1 ? args[1] : "data");
			server.Start();
			Console.WriteLine("eTrans stand-in listening on http://127.0.0.1:" + port + "/, data folder " + server.dataFolder);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			listener.Start();
			Thread listen = new Thread(Listen);
			listen.IsBackground = true;
			listen.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Listen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch { return; }
				ThreadPool.QueueUserWorkItem(delegate { Handle(context); });
			}
		}

		private void Handle(HttpListenerContext context)
		{
			string body;
			try
			{
				XmlDocument request = new XmlDocument();
				request.Load(context.Request.InputStream);
				XmlElement call = (XmlElement)request.SelectSingleNode("/*[local-name()='Envelope']/*[local-name()='Body']/*");
				string result;
				lock (sessions) result = Dispatch(call);
				body = "<" + call.LocalName + "Response xmlns=\"http://tempuri.org/\">" + result + "</" + call.LocalName + "Response>";
			}
			catch (Exception ex)
			{
				context.Response.StatusCode = 500;
				body = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
			}
			byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private string Dispatch(XmlElement call)
		{
			switch (call.LocalName)
			{
				case "Login":
					return Login(Arg(call, "username"), Arg(call, "password"));
				case "getFileList":
					return Element("getFileListResult", HostResponse("", "GETFILELIST", FileRows(Account(call))), false);
				case "Download":
					return Download(Account(call), Arg(call, "fileName"), long.Parse(Arg(call, "position")), "Download", "length", "hasMoreData");
				case "DownloadFile":
					return Download(BreAccount(call), Arg(call, "fileName"), long.Parse(Arg(call, "startPos")), "DownloadFile", "chunkSize", "hasMore");
				case "Upload":
					return Upload(Account(call), Arg(call, "fileName"), Convert.FromBase64String(Arg(call, "buffer")), long.Parse(Arg(call, "offset")));
				case "HandleInboundFile":
					return Element("HandleInboundFileResult", HandleInboundFile(Account(call), Arg(call, "fileName")), true);
				case "getCommands":
					return Element("getCommandsResult", Element("Commands", Commands(Arg(call, "BRE_NR")), false), false);
				case "SendEmail":
					return Element("SendEmailResult", SendEmail(Account(call), Arg(call, "sendTo"), Arg(call, "fromSystem"), Arg(call, "subject"), Arg(call, "body")), true);
				case "sendToHost":
					return Element("sendToHostResult", Host(Arg(call, "funka"), Arg(call, "brkNr"), Arg(call, "reqBuffer")), false);
				case "HostRequest":
					// The request starts with clsHOST.reqHeader: BRK_NR at 17, the function at 57, the data at 89.
					string reqBuffer = Arg(call, "reqBuffer");
					return Element("HostRequestResult", Host(reqBuffer.Substring(57, 7).Trim(), reqBuffer.Substring(17, 7).Trim(), reqBuffer.Substring(89)), true);
				default:
					throw new Exception("Unknown method: " + call.LocalName);
			}
		}

		private static string Arg(XmlElement call, string name)
		{
			XmlNode node = call.SelectSingleNode("*[local-name()='" + name + "']");
			return node == null ? "" : node.InnerText;
		}

		private static string Element(string name, string content, bool escape)
		{
			return "<" + name + ">" + (escape ? SecurityElement.Escape(content) : content) + "</" + name + ">";
		}

		private string DataPath(params string[] parts)
		{
			string path = dataFolder;
			foreach (string part in parts) path = Path.Combine(path, Path.GetFileName(part));
			return path;
		}

		private List<string[]> Accounts()
		{
			List<string[]> accounts = new List<string[]>();
			foreach (string line in File.ReadAllLines(DataPath("accounts.txt")))
				if (line.Trim() != "" && !line.StartsWith("#")) accounts.Add(line.Split(';'));
			return accounts;
		}

		private static string SessionArg(XmlElement call, string name)
		{
			return Arg((XmlElement)call.SelectSingleNode("*[local-name()='objHOSTSession']") ?? call, name);
		}

		// The account of the session named in the call's objHOSTSession, as Login gave it.
		private string[] Account(XmlElement call)
		{
			string sessionId = SessionArg(call, "SESSION_ID");
			if (!sessions.ContainsKey(sessionId)) throw new Exception("Session not logged in");
			return sessions[sessionId];
		}

		// The account of the objHOSTSession's BRE_NR, without a login: clsUTIL.DownloadFile puts the client's host
		// and address into SESSION_ID.
		private string[] BreAccount(XmlElement call)
		{
			string breNr = SessionArg(call, "BRE_NR");
			foreach (string[] account in Accounts())
				if (account[2] == breNr) return account;
			throw new Exception("Unknown BRE_NR " + breNr);
		}

		private string Login(string username, string password)
		{
			string session = "<IS_LOGGED_IN>false</IS_LOGGED_IN><ERRORTEXT>Wrong username or password</ERRORTEXT>";
			foreach (string[] account in Accounts())
			{
				if (account[0] != username || account[1] != password) continue;
				string sessionId = Guid.NewGuid().ToString("N");
				sessions[sessionId] = account;
				session = "<IS_LOGGED_IN>true</IS_LOGGED_IN><ERRORTEXT></ERRORTEXT>" + Element("LOGONNAVN", username, true) + "<STATUS>OK</STATUS>"
					+ Element("BRK_NR", account[3], true) + Element("BRK_NAVN", account[4], true) + Element("BRE_NR", account[2], true)
					+ Element("BRE_STOVNUR", account[5], true) + Element("SESSION_ID", sessionId, true) + "<LEV_ID></LEV_ID>";
			}
			return Element("LoginResult", session, false);
		}

		private static string HostResponse(string errorText, string listName, string rows)
		{
			return "<HostResponse xmlns=\"\"><Header>" + Element("ERRORTEXT", errorText, true) + Element("ERRORSOURCE", errorText == "" ? "" : "eTrans stand-in", false)
				+ "</Header><Data><Response>" + (rows == "" ? "" : Element(listName, rows, false)) + "</Response></Data></HostResponse>";
		}

		private static string Row(string name, params string[] columnsAndValues)
		{
			string row = "";
			for (int i = 0; i < columnsAndValues.Length; i += 2) row += Element(columnsAndValues[i], columnsAndValues[i + 1], true);
			return Element(name, row, false);
		}

		private string FileRows(string[] account)
		{
			string rows = "";
			string outbox = DataPath("outbox", account[2]);
			if (!Directory.Exists(outbox)) return rows;
			foreach (string docFolder in Directory.GetDirectories(outbox))
				foreach (string file in Directory.GetFiles(docFolder))
					rows += Row("GETFILE", "BRE_NR", account[2], "DOK_ID", Path.GetFileName(docFolder), "FILE_STATUS", "READY", "FILE_NAME", Path.GetFileName(file));
			return rows;
		}

		// TRTPW03: the LEVs of a BRE_NR; TRTPW14: the LEVs of a BRK_NR; TRTPW18: every BRE.
		private string Host(string funka, string brkNr, string request)
		{
			string rows = "";
			bool found = false;
			foreach (string[] account in Accounts())
			{
				bool match = funka == "TRTPW18" || (funka == "TRTPW14" && account[3] == brkNr)
					|| (funka == "TRTPW03" && account[2].TrimStart('0') == request.Trim().TrimStart('0'));
				if (!match) continue;
				found = true;
				if (funka == "TRTPW18")
				{
					rows += Row("GETBRE", "BRE_NR", account[2], "BRE_STOVNUR", account[5], "BRK_NR", account[3]);
					continue;
				}
				foreach (string lev in account[6].Split(','))
					if (lev.Trim() != "") rows += Row("GETLEV", "LEV_ID", lev.Split('=')[0], "HEITI", lev.Split('=')[1]);
			}
			if (funka != "TRTPW03" && funka != "TRTPW14" && funka != "TRTPW18")
				return HostResponse("Unknown function " + funka, "", "");
			if (!found)
				return HostResponse("Unknown BRE_NR/BRK_NR for " + funka, "", "");
			return HostResponse("", funka == "TRTPW18" ? "GETBRELIST" : "GETLEVLIST", rows);
		}

		// A document's bytes from position, at most CHUNK_SIZE; after the agent's last chunk it is no longer READY.
		private string Download(string[] account, string fileName, long position, string method, string lengthName, string moreName)
		{
			string docFolder = DataPath("outbox", account[2], Path.GetFileNameWithoutExtension(fileName));
			if (!Directory.Exists(docFolder)) throw new Exception("File does not exist: " + fileName);
			string file = Directory.GetFiles(docFolder)[0];
			byte[] buffer;
			long total;
			using (FileStream fs = File.OpenRead(file))
			{
				total = fs.Length;
				fs.Position = Math.Min(position, total);
				buffer = new byte[Math.Min(CHUNK_SIZE, total - fs.Position)];
				fs.Read(buffer, 0, buffer.Length);
			}
			bool hasMore = position + buffer.Length < total;
			if (!hasMore && method == "Download")
			{
				string done = DataPath("downloaded", account[2], Path.GetFileName(docFolder));
				Directory.CreateDirectory(Path.GetDirectoryName(done));
				if (Directory.Exists(done)) Directory.Delete(done, true);
				Directory.Move(docFolder, done);
			}
			return Element(method + "Result", Convert.ToBase64String(buffer), false) + Element(lengthName, buffer.Length.ToString(), false)
				+ Element(moreName, hasMore ? "true" : "false", false);
		}

		private string Upload(string[] account, string fileName, byte[] buffer, long offset)
		{
			Directory.CreateDirectory(DataPath("inbox", account[2]));
			using (FileStream fs = new FileStream(DataPath("inbox", account[2], fileName + ".part"), FileMode.OpenOrCreate))
			{
				fs.Position = offset;
				fs.Write(buffer, 0, buffer.Length);
			}
			return "";
		}

		private string HandleInboundFile(string[] account, string fileName)
		{
			string part = DataPath("inbox", account[2], fileName + ".part");
			bool empty = !File.Exists(part) || new FileInfo(part).Length == 0;
			string target = empty ? DataPath("rejected", account[2], fileName) : DataPath("inbox", account[2], fileName);
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			if (File.Exists(target)) File.Delete(target);
			if (File.Exists(part)) File.Move(part, target); else File.WriteAllText(target, "");
			return empty ? "424#The file " + Path.GetFileName(fileName) + " is empty" : "";
		}

		private string Commands(string breNr)
		{
			string commands = "";
			string file = DataPath("commands", breNr + ".txt");
			if (!File.Exists(file)) return commands;
			foreach (string line in File.ReadAllLines(file))
			{
				if (line.Trim() == "") continue;
				string[] p = (line + ";;;").Split(';');
				commands += Row("eTransAgentCommand", "Command", p[0], "Parameter1", p[1], "Parameter2", p[2], "Parameter3", p[3]);
			}
			File.Delete(file);
			return commands;
		}

		private string SendEmail(string[] account, string sendTo, string fromSystem, string subject, string body)
		{
			Directory.CreateDirectory(DataPath("mail"));
			File.WriteAllText(DataPath("mail", DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + account[2] + ".txt"),
				"To: " + sendTo + "\nFrom: " + fromSystem + "\nSubject: " + subject + "\n\n" + body);
			return "";
		}
	}
}
