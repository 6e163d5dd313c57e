/*
 * Runs the agent's side of the exchange with the eTrans agent web service. It builds SOAP client
 * proxies for the server chosen in a settings profile, pulls READY files down in chunks and pushes
 * files from an upload folder up in chunks. Downloads can go through an OIO/UBL transformation and
 * zipping before routing rules move them into target folders. Uploads go through the same optional
 * transformation, and the result decides whether each local file is deleted, archived or moved to
 * a rejected folder with an e-mail notice. Server commands are polled per session and answered by
 * uploading files, and the constructor sets the process-wide TLS protocol before any call.
 */
using System;
using System.Data;
using System.Configuration;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Net;

using System.Text.RegularExpressions;
using System.Security.Cryptography;
using Microsoft.Win32;
using nsETrans;
using eTransAgentSrvc.wsETransAgent;
using clsHOSTSession = eTransAgentSrvc.wsETransAgent.clsHOSTSession;
using System.Net.Mime;
using System.Data.Common;
using System.Web.Services.Protocols;

namespace eTransAgentSrvc
{
    /// <summary>
    /// Holds no session state between calls: every public method takes the session and settings it
    /// needs, and the only shared members are the URL fields, the protocol label and two helper
    /// objects.
    /// </summary>
    public class clsETransAgentUtil
    {
        /// <summary>
        /// Readable label of the TLS version that SetSecurityProtocol managed to set, or "NOT SET"
        /// if all three attempts failed.
        /// </summary>
        public string SecurityProtocol { get; set; }

        public string URL_TEST = "http://172.16.20.150/elk/eTrans/wsETransAgent/clsETransAgent.asmx";
        public string URL_PROD = "https://www.finance-office.example/elk/wsETransAgent/clsETransAgent.asmx";
        /// <summary>
        /// Evaluated once per instance when the field initializers run, so a missing
        /// URL_ETRANS_CONFIG key leaves this null and a later "CONFIG" client gets a null Url.
        /// </summary>
        public string URL_CONFIG = getUrlConfig();

        /// <summary>
        /// Prefix put in front of the names of files uploaded in answer to server commands, joined
        /// with "_", so the server can tell them apart from ordinary uploads.
        /// </summary>
        private string ETRANS_AGENT_COMMAND = "ETRANS_AGENT_COMMAND";

        /// <summary>
        /// Used to split '#'-separated strings returned by the web service and stored in session
        /// fields.
        /// </summary>
        private clsSTR objSTR = new clsSTR();
        /// <summary>
        /// Only read for its CONFIG_PRE value, which gives the file-name prefix of settings
        /// profiles in getConfigList and getSetting.
        /// </summary>
        private clsSettings tmpSettings = new clsSettings();

        public clsETransAgentUtil()
        {
            // Runs on every construction, and because ServicePointManager is static, each new
            // instance resets the protocol for the whole process.
            SetSecurityProtocol();
        }

        private void SetSecurityProtocol()
        {
            // Stays as the label if every assignment below throws, so callers can log that no
            // protocol was set.
            SecurityProtocol = "NOT SET";

            // eTrans/eTransAgent requires TLS 1.2, set the protocol explicitly
            // If TLS 1.2 is not supported, fallback to TLS 1.1
            // If TLS 1.1 is not supported, fallback to TLS 1.0

            try
            {
                // Assignment replaces the whole protocol set instead of adding to it; a runtime
                // that does not support the value throws NotSupportedException, which sends
                // control to the next attempt.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                SecurityProtocol = "TLS 1.2";
                return;
            }
            catch { }
            try
            {
                // 768, the value of Tls11, is used in place of the named member so this also
                // compiles against frameworks whose enum lacks it.
                ServicePointManager.SecurityProtocol = (SecurityProtocolType)768;
                SecurityProtocol = "TLS 1.1";
                return;
            }
            catch { }

            try
            {
                // Last fallback; if this also throws, the label stays "NOT SET" and the framework
                // default stays in force.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                SecurityProtocol = "TLS 1.0";
            }
            catch { }
        }

        private static string getUrlConfig()
        {
            // Returns null when the key is absent from the application configuration.
            return System.Configuration.ConfigurationManager.AppSettings["URL_ETRANS_CONFIG"];
        }

        public void handleSetting(clsSettings objSetting)
        {
        }

        public string[] getConfigList()
        {
            // Profiles are searched next to the running assembly, not in the current directory, so
            // the result does not depend on how the service was started.
            FileInfo objExeFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
            string exePath = objExeFile.DirectoryName;
            string searchPattern = tmpSettings.CONFIG_PRE + "*.xml";
            string[] fileList = Directory.GetFiles(exePath, searchPattern);
            // Sorted case-insensitively so the profile order is stable whatever order the file
            // system returns, e.g. "CFG_b.xml" before "cfg_C.xml".
            Array.Sort(fileList, StringComparer.OrdinalIgnoreCase);
            return fileList;
        }

        /// <summary>
        /// Reads a profile from an explicit path as is; unlike getSetting it never sets Title.
        /// </summary>
        public clsSettings xGetSetting(string fileName)
        {

            // FileMode.Open throws if the file is missing, and the exception goes to the caller.
            using (FileStream objFS = new FileStream(fileName, FileMode.Open))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(clsSettings));
                return (clsSettings)serializer.Deserialize(objFS);
            }
        }

        /// <summary>
        /// Builds the download/upload client for a profile; getWebService below repeats the same
        /// logic for the other proxy namespace, so both must be kept in step.
        /// </summary>
        public clsETransAgent getETransAgentClient(clsSettings objSetting)
        {
            clsETransAgent objWebService = new clsETransAgent();
            // Any value other than PROD, TEST or CONFIG leaves the Url that the generated proxy
            // was built with.
            switch (objSetting.General.Authentication.Server)
            {
                case "PROD":
                    objWebService.Url = URL_PROD;
                    break;
                case "TEST":
                    objWebService.Url = URL_TEST;
                    break;
                case "CONFIG":
                    // With CONFIG the profile carries its own ServerURL, unlike the string
                    // overload, which takes the URL from the application configuration.
                    objWebService.Url = objSetting.General.Authentication.ServerURL;
                    break;
                default:
                    break;
            }
            // use proxy
            if (objSetting.General.Authentication.Proxy.Trim() != "")
            {
                // The second argument sets BypassOnLocal, so local addresses are reached directly
                // and not through the proxy.
                WebProxy myProxy = new WebProxy(objSetting.General.Authentication.Proxy.Trim(), true);
                objWebService.Proxy = myProxy;
            }

            return objWebService;
        }

        /// <summary>
        /// Gets the ETrans agent web service.
        /// </summary>
        /// <param name="environment">Environment to get web server for.  
        ///             Use CONFIG to read from app settings</param>
        /// <returns>Web Services client class for where the ETrans Web service is located</returns>
        public clsETransAgent getETransAgentClient(string environment)
        {
            clsETransAgent objWebService = new clsETransAgent();
            switch (environment)
            {
                case "PROD":
                    objWebService.Url = URL_PROD;
                    break;
                case "TEST":
                    objWebService.Url = URL_TEST;
                    break;
                case "CONFIG":
                    objWebService.Url = URL_CONFIG;
                    break;
                default:
                    break;
            }
            return objWebService;
        }

        /// <summary>
        /// Returns a status text and never throws: "Downloaded N file(s)" on success, or the logged
        /// error message if any step failed.
        /// </summary>
        public string HandleDownload(clsHOSTSession objHOSTSession, clsSettings objSetting, bool IS_CALLED_FROM_AGENT)
        {
            // A batch of exactly this size or more suggests the server had more waiting, so the
            // agent asks again; a smaller batch ends the run.
            int MAX_FILE_DOWNLOADED_AT_ONCE = 90;
            // Caps the number of list requests: counter is checked after increment, so at most 101
            // batches are fetched before the loop stops.
            int MAX_GETFILE_LOOP_ITERATIONS = 100;
            int n_downloaded = 0;
            try
            {
                clsLOG objLog = new clsLOG();
                // The download web method takes the clsHOSTSession1 shape, while the file list
                // call below takes the original session, so both are kept.
                clsHOSTSession1 objHOSTSession1 = convert2HostSession1(objHOSTSession);
                clsETransAgent eTransAgentClient = getETransAgentClient(objSetting);

                bool isFinished = false;
                int counter = 0;

                while (!isFinished)
                {
                    // Each pass asks the server afresh, so files downloaded in the previous batch
                    // are expected to be absent from the new list.
                    DataView dv = GetREADYFiles(objHOSTSession, eTransAgentClient);

                    if (dv == null || dv.Count == 0)
                    {
                        // we have nothing to download
                        isFinished = true;
                    }
                    else
                    {
                        objLog.Log("Downloading batch " + counter.ToString());
                        // Any file failure inside DownloadLoop throws, ends the whole run through
                        // the catch below and discards the count of earlier batches from the
                        // message.
                        int nBatchDownloaded = DownloadLoop(objHOSTSession1, objHOSTSession, objSetting, eTransAgentClient, dv);
                        if (IS_CALLED_FROM_AGENT)
                        {
                            // only loop if we can download more than chunk.
                            if (nBatchDownloaded < MAX_FILE_DOWNLOADED_AT_ONCE)
                            {
                                isFinished = true;
                            }
                        }
                        else
                        {
                            // if the HandleDownload() was called manually in ETransAgentTray
                            // only 1 run is needed.
                            isFinished = true;
                        }
                        // Added after the finish decision, so the last batch is counted too.
                        n_downloaded = n_downloaded + nBatchDownloaded;
                    }
                    counter++;
                    if (counter > MAX_GETFILE_LOOP_ITERATIONS)
                        isFinished = true;
                }
            }
            catch (Exception ex)
            {
                string msg = "HandleDownload ERROR: " + ex.Message;
                clsLOG objLog = new clsLOG();
                objLog.Log(msg);

                return (msg);
            }
            return ("Downloaded " + n_downloaded.ToString() + " file(s)");
        }

        /// <summary>
        /// Returns null when the server's reply has no GETFILE elements, which the caller treats
        /// the same as an empty list.
        /// </summary>
        private DataView GetREADYFiles(clsHOSTSession objHOSTSession, clsETransAgent ws)
        {
            // INIT XML
            XmlNode objInitXML1 = ws.getFileList(objHOSTSession, "READY", "", "", "", "", "");
            XmlDocument objInitXML = new XmlDocument();
            // The returned node is copied into its own XmlDocument through OuterXml so LoadIntoDS
            // gets a complete document instead of a node owned by the SOAP reply.
            objInitXML.LoadXml(objInitXML1.OuterXml);

            // PARSE XML INTO DataSet
            DataSet objDST = new DataSet();
            // The empty arguments only build an instance for its LoadIntoDS helper; no host
            // connection is used here.
            clsHOST objHOST = new clsHOST("", "", "");
            objHOST.LoadIntoDS(objInitXML, ref objDST);
            DataTable dt = objDST.Tables["GETFILE"];
            if (dt == null)
                return null;
            return (dt.DefaultView);
        }

        /// <summary>
        /// Processes every row in order and returns the number of rows handled; a row whose
        /// download returns an empty path is still counted, and any exception stops the batch.
        /// </summary>
        private int DownloadLoop(clsHOSTSession1 objHOSTSession1, clsHOSTSession objHOSTSession, clsSettings objSetting,
                                     clsETransAgent ws, DataView listOfREADYFiles)
        {
            clsLOG objLog = new clsLOG();
            OIOTransformer objOIOTransformer = new OIOTransformer();
            int n = 0;
            for (int i = 0; i < listOfREADYFiles.Count; i++)
            {
                try
                {
                    // The casts throw if a column holds DBNull, which is rethrown below and ends
                    // the batch.
                    string BRE_NR = (string)(listOfREADYFiles[i]["BRE_NR"]);
                    string DOK_ID = (string)(listOfREADYFiles[i]["DOK_ID"]);
                    string FILE_STATUS = (string)(listOfREADYFiles[i]["FILE_STATUS"]);
                    string FILE_NAME = (string)(listOfREADYFiles[i]["FILE_NAME"]);

                    objLog.Log(objSetting.Title + ": Downloading file: " + FILE_NAME + ",  doc_id=" + DOK_ID);
                    // The server file is addressed by DOK_ID, while FILE_NAME only names the local
                    // copy.
                    string downloadPath = DownloadFile(objHOSTSession1, DOK_ID, objSetting, FILE_NAME, ws);
                    objLog.Log(objSetting.Title + ": Downloaded to: " + downloadPath);

                    // An empty path means DownloadFile has already logged a failure, so the file
                    // is neither transformed nor moved.
                    if (downloadPath != "")
                    {
                        // check if file is oiosimple. If yes, replace downloadPath so OIOXML is transformed
                        if (objSetting.Download.DownloadAdvanced.OioTransformation == true)
                        {
                            // Only files of a recognised OIO or UBL type are considered; others go
                            // on to zipping and moving unchanged.
                            OIOTransformer.OIOXML_TYPE oioXmlType = objOIOTransformer.getOIOXMLTypeFromFile(downloadPath);
                            if (oioXmlType == OIOTransformer.OIOXML_TYPE.NOT_OIO)
                            {
                                // File is not oio in any form, just do nothing
                            }
                            else
                            {
                                string transOIOXML = "";
                                switch (objSetting.Download.DownloadAdvanced.OioTransformType)
                                {
                                    // Converts only in the direction that is needed: an OIO file
                                    // when UBL is wanted, and a UBL file when OIO is wanted; a
                                    // file already in the target form is left alone.
                                    case "UBL": // UBL
                                        if (objOIOTransformer.getOIOMainType(oioXmlType) == OIOTransformer.OIO_or_UBL.OIO)
                                        {
                                            transOIOXML = objOIOTransformer.fileTransform_OIOXML(downloadPath, objSetting.Download.DownloadAdvanced.OioXmlFolder);
                                            objLog.Log("HandleDownload: Transformed OIO file to UBL: " + transOIOXML);
                                        }
                                        break;
                                    case "OIO": // OIO
                                        if (objOIOTransformer.getOIOMainType(oioXmlType) == OIOTransformer.OIO_or_UBL.UBL)
                                        {
                                            transOIOXML = objOIOTransformer.fileTransform_OIOXML(downloadPath, objSetting.Download.DownloadAdvanced.OioXmlFolder);
                                            objLog.Log("HandleDownload: Transformed UBL file to OIO: " + transOIOXML);
                                        }
                                        break;
                                }
                                // replace the download file with the transformed file, if transformation was done
                                if (transOIOXML != "")
                                {
                                    // From here on the transformed file is what gets zipped and
                                    // routed.
                                    downloadPath = transOIOXML;
                                }
                            }
                        }

                        // check if file needs to be zipped
                        if (objSetting.Download.DownloadAdvanced.ZIP == true)
                            downloadPath = zipFile(downloadPath);

                        // MOVE THE FILE 
                        handleMoveFile(downloadPath, objSetting);
                    }
                    n = n + 1;
                }
                catch (Exception ex)
                {
                    string msg = "DownloadLoop, ERROR: " + ex.Message;
                    objLog.Log(msg);
                    // Wrapping in a new exception keeps only the message, so the original stack
                    // trace is lost in HandleDownload's log.
                    throw (new Exception(msg));
                }
            }
            return n; // number of files downloaded
        }

        #region handle commands
        /// <summary>
        /// sessionList and settingList are matched by index, so setting i must belong to session i;
        /// i advances for every session, also for those without commands.
        /// </summary>
        public void HandleCommands(clsETransAgent eTransAgentClient, clsHOSTSession[] sessionList, clsSettings[] settingList)
        {
            clsLOG objLog = new clsLOG();
            try
            {
                int i = 0;
                foreach (clsHOSTSession objHOSTSession in sessionList)
                {
                    // A null list means the session has no pending commands.
                    eTransAgentCommandList commandsList = eTransAgentClient.getCommands(objHOSTSession.BRE_NR);
                    if (commandsList != null)
                    {
                        clsSettings setting = settingList[i];
                        objLog.Log("BRE:" + objHOSTSession.BRE_NR + ": Received " + commandsList.Commands.Length.ToString() + " command(s)");
                        foreach (eTransAgentCommand command1 in commandsList.Commands)
                        {
                            objLog.Log("Command: " + command1.Command + ", p1=" + command1.Parameter1 + ", p2=" + command1.Parameter2 + ", p3=" + command1.Parameter3);
                            // Commands not named here are only logged as handled and otherwise
                            // ignored.
                            switch (command1.Command)
                            {
                                case "SEND_LOG":
                                    // Send the LOG file
                                    string logFilePath = System.Configuration.ConfigurationManager.AppSettings["LOG_FILE"].ToString();
                                    CommandSendFile(eTransAgentClient, objHOSTSession, logFilePath);
                                    break;

                                case "SEND_PROFILES":
                                    // Send all the profiles
                                    string[] profiles = getConfigList();
                                    // Sends every profile file found next to the assembly, one
                                    // upload per file; each failure is logged by CommandSendFile
                                    // and does not stop the others.
                                    foreach (string s in profiles)
                                    {
                                        CommandSendFile(eTransAgentClient, objHOSTSession, s);
                                    }
                                    break;

                                case "SEND_INFO":
                                    CommandSendInfo(eTransAgentClient, objHOSTSession, setting);
                                    break;
                            }
                            objLog.Log("Handled command: " + command1.Command);
                        }

                    }
                    i++;
                }

            }
            catch (Exception ex)
            {
                // One exception ends the handling of all remaining commands and sessions for this
                // call, but never reaches the caller.
                objLog.Log("HandleCommands ERROR: " + ex.Message);
            }
        }

        /// <summary>
        /// Starts the updater next to the running assembly and returns at once without waiting for
        /// it to finish.
        /// </summary>
        private void CommandUpdateAgent(clsETransAgent eTransAgentClient, clsHOSTSession HOSTSession, clsSettings setting)
        {
            clsLOG objLog = new clsLOG();
            objLog.Log("CommandUpdateAgent: Starting eTransAgentUpdate ... ");

            // start eTransUpdate.exe
            FileInfo objExeFile = new FileInfo(Assembly.GetExecutingAssembly().Location);
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = objExeFile.DirectoryName + "\\" + "eTransUpdate.exe";
            processStartInfo.WorkingDirectory = objExeFile.DirectoryName;
            // UseShellExecute must be false for the process to start from FileName and
            // WorkingDirectory directly.
            processStartInfo.UseShellExecute = false;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process.Start(processStartInfo);
            objLog.Log("CommandUpdateAgent: eTransAgentUpdate started.");
        }

        private void CommandSendInfo(clsETransAgent eTransAgentClient, clsHOSTSession objHOSTSession, clsSettings objSetting)
        {
            // The session's BRE_NR is part of the name, so reports for different sessions do not
            // overwrite each other in the temp folder.
            string FILE_INFO = "FILE_INFO_" + objHOSTSession.BRE_NR + ".txt";
            clsLOG objLog = new clsLOG();
            try
            {
                // The report is written first, then reopened for upload and deleted, so the
                // temporary file exists only for the length of this call.
                string fileNameInfo = Path.GetTempPath() + "\\" + FILE_INFO;
                // create a writer and open the file
                using (StreamWriter sw = new StreamWriter(fileNameInfo))
                {
                    // service info
                    ServiceController sc = new ServiceController("eTransAgentSrvc1");
                    string hostname = Dns.GetHostName();
                    string location = Assembly.GetExecutingAssembly().Location;
                    sw.WriteLine("BRE_NR=" + objHOSTSession.BRE_NR);
                    sw.WriteLine("BRE_STOVNUR=" + objHOSTSession.BRE_STOVNUR);
                    sw.WriteLine("BRK_NR=" + objHOSTSession.BRK_NR);
                    sw.WriteLine("BRK_NAVN=" + objHOSTSession.BRK_NAVN);
                    sw.WriteLine("LEV_ID=" + objHOSTSession.LEV_ID);
                    try
                    {
                        sw.WriteLine("eTransAgentSrvc.MachineName: " + sc.MachineName);
                        sw.WriteLine("eTransAgentSrvc.ServiceName: " + sc.ServiceName);
                    }
                    catch (Exception ex)
                    {
                        sw.WriteLine("ServiceController ERROR: " + ex.Message);
                    }
                    sw.WriteLine("HostName: " + hostname);
                    // Lists every address the host name resolves to, IPv4 and IPv6 alike.
                    IPAddress[] localIPs = Dns.GetHostAddresses(Dns.GetHostName());
                    foreach (IPAddress addr in localIPs)
                    {
                        sw.WriteLine("IP Address: " + addr.ToString());
                    }
                    sw.WriteLine("eTransAgent EXE info: ");
                    // FileVersionInfo.ToString prints the version fields of the running
                    // executable, one per line.
                    sw.WriteLine(FileVersionInfo.GetVersionInfo(location).ToString());
                }

                // Open the stream and read it back.
                clsHOSTSession1 HOSTSession1 = convert2HostSession1(objHOSTSession);
                // The writer's using block has closed the file by now, so it can be opened again
                // for reading.
                using (FileStream fs = new FileStream(fileNameInfo, FileMode.Open))
                {
                    UploadFile(HOSTSession1, ETRANS_AGENT_COMMAND + "_" + FILE_INFO, fs, eTransAgentClient);
                }
                // Runs even when the upload failed, because UploadFile reports errors as a return
                // value and does not throw.
                File.Delete(fileNameInfo);
            }
            catch (Exception ex)
            {
                objLog.Log("CommandSendFile ERROR: " + ex.Message);
            }
        }

        private void CommandSendFile(clsETransAgent eTransWebServiceClient, clsHOSTSession objHOSTSession, string filePath)
        {
            clsLOG objLog = new clsLOG();
            try
            {
                FileInfo fi = new FileInfo(filePath);
                // The stream is closed by UploadFile on every path it takes, so it is not closed
                // here.
                FileStream fs = File.Open(fi.FullName, FileMode.Open);
                clsHOSTSession1 HOSTSession1 = convert2HostSession1(objHOSTSession);
                // The file keeps its own name on the server behind the command prefix, e.g.
                // "ETRANS_AGENT_COMMAND_cfg1.xml".
                UploadFile(HOSTSession1, ETRANS_AGENT_COMMAND + "_" + fi.Name, fs, eTransWebServiceClient);

                objLog.Log("COMMAND: " + filePath + " sent to eTrans.");
            }
            catch (Exception ex)
            {
                objLog.Log("CommandSendFile ERROR: " + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Returns the archive path produced by clsZip and deletes the source; if Zip throws, the
        /// source stays and DownloadLoop rethrows.
        /// </summary>
        private string zipFile(string downloadPath)
        {
            clsZip objZipUtil = new clsZip();
            string newPath = objZipUtil.Zip(downloadPath);

            FileInfo fi = new FileInfo(downloadPath);
            fi.Delete();
            return newPath;
        }

        /// <summary>
        /// Tries the ten routing rules in order and stops at the first that moves the file, so an
        /// earlier rule wins when several patterns match.
        /// </summary>
        private void handleMoveFile(string downloadPath, clsSettings objSetting)
        {
            if (handleMoveFile2Folder(downloadPath,
                                objSetting.Download.DownloadAdvanced.FileName01,
                                objSetting.Download.DownloadAdvanced.Folder01,
                                objSetting.Download.DownloadAdvanced.Folder)) return;

            if (handleMoveFile2Folder(downloadPath,
                                objSetting.Download.DownloadAdvanced.FileName02,
                                objSetting.Download.DownloadAdvanced.Folder02,
                                objSetting.Download.DownloadAdvanced.Folder)) return;

            if (handleMoveFile2Folder(downloadPath,
                    objSetting.Download.DownloadAdvanced.FileName03,
                    objSetting.Download.DownloadAdvanced.Folder03,
                    objSetting.Download.DownloadAdvanced.Folder)) return;

            if (handleMoveFile2Folder(downloadPath,
                                objSetting.Download.DownloadAdvanced.FileName04,
                                objSetting.Download.DownloadAdvanced.Folder04,
                                objSetting.Download.DownloadAdvanced.Folder)) return;

            if (handleMoveFile2Folder(downloadPath,
                                objSetting.Download.DownloadAdvanced.FileName05,
                                objSetting.Download.DownloadAdvanced.Folder05,
                                objSetting.Download.DownloadAdvanced.Folder)) return;

            if (handleMoveFile2Folder(downloadPath,
                                objSetting.Download.DownloadAdvanced.FileName06,
                                objSetting.Download.DownloadAdvanced.Folder06,
                                objSetting.Download.DownloadAdvanced.Folder)) return;

            if (handleMoveFile2Folder(downloadPath,
                                objSetting.Download.DownloadAdvanced.FileName07,
                                objSetting.Download.DownloadAdvanced.Folder07,
                                objSetting.Download.DownloadAdvanced.Folder)) return;

            if (handleMoveFile2Folder(downloadPath,
                                objSetting.Download.DownloadAdvanced.FileName08,
                                objSetting.Download.DownloadAdvanced.Folder08,
                                objSetting.Download.DownloadAdvanced.Folder)) return;

            if (handleMoveFile2Folder(downloadPath,
                                objSetting.Download.DownloadAdvanced.FileName09,
                                objSetting.Download.DownloadAdvanced.Folder09,
                                objSetting.Download.DownloadAdvanced.Folder)) return;

            if (handleMoveFile2Folder(downloadPath,
                                objSetting.Download.DownloadAdvanced.FileName10,
                                objSetting.Download.DownloadAdvanced.Folder10,
                                objSetting.Download.DownloadAdvanced.Folder)) return;
        }

        // returns TRUE if the download file is moved, FALSE if nothing was done
        private bool handleMoveFile2Folder(string downloadPath, string fileName, string folder, string baseFolder)
        {
            clsLOG objLog = new clsLOG();
            try
            {
                // A blank path, pattern or folder disables the rule and lets handleMoveFile try
                // the next one.
                if (downloadPath.Trim() == "") return (false);
                if (fileName.Trim() == "") return (false);
                if (folder.Trim() == "") return (false);

                FileInfo fi = new FileInfo(downloadPath);
                // The pattern is used as a regular expression anchored at the start of the name,
                // case-insensitively, so "INV" matches "inv123.xml" and regex metacharacters in
                // FileNameNN keep their regex meaning.
                string EXPR = "^" + fileName;
                Regex regex = new Regex(EXPR,
                     RegexOptions.IgnoreCase);
                if (regex.IsMatch(fi.Name.Trim()))
                {
                    // determine folder
                    string newFolder = "";
                    // A colon after the first character marks an absolute drive path such as
                    // "D:\out"; anything else is taken as a subfolder of the download folder.
                    if (folder.IndexOf(":") > 0)
                        newFolder = folder;
                    else
                        newFolder = baseFolder + "\\" + folder;

                    // make sure newFolder exists
                    if (!Directory.Exists(newFolder))
                    {
                        Directory.CreateDirectory(newFolder);
                        objLog.Log("handleMoveFile2Folder, created directory: " + newFolder);
                    }

                    // move file to newFolder
                    fi.MoveTo(newFolder + "\\" + fi.Name);
                    objLog.Log("handleMoveFile2Folder, file '" + fi.Name + "' moved to folder:" + newFolder);

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                objLog.Log("handleMoveFile2Folder, ERROR: " + ex.Message);
                return false;
            }
        }

        #region web services METHODS
        /// <summary>
        /// Returns the local path of the written file, or "" after logging any error; a partial
        /// file may stay on disk in that case.
        /// </summary>
        private string DownloadFile(clsHOSTSession1 objHOSTSession1, string doc_id, clsSettings objSetting, string fileName, clsETransAgent ws)
        {
            clsLOG objLog = new clsLOG();
            clsUTIL objUTIL = new clsUTIL();
            string downloadFolder = objSetting.Download.DownloadAdvanced.Folder;
            // The server stores documents under the document id with an .ETR extension, whatever
            // name the list gives them.
            string FILE_NAME = doc_id + ".ETR";
            bool hasMoreData = true;
            long currpos = 0;
            // Expected size of a full chunk: CHUNK_SIZE is in kilobytes, so a value of 100 means
            // 102,400 bytes per call.
            long msg_length = objUTIL.CHUNK_SIZE * 1024;
            long ret_length = 0;
            Byte[] lsReturn = new Byte[0];
            bool isopen = false;
            FileStream objFS = null;
            FileStream fs1 = null;

            string local_fileName = "";
            try
            {
                if (!Directory.Exists(downloadFolder))
                {
                    Directory.CreateDirectory(downloadFolder);
                }

                // Built before the time stamp is added so a failure can still log which name was
                // being used.
                local_fileName = downloadFolder + "\\" + fileName;

                if (objSetting.Download.DownloadAdvanced.AppendTimeStamp == true)
                {
                    fileName = AppendTimeStamp(fileName);
                    local_fileName = downloadFolder + "\\" + fileName;
                }

                // Rejects names from the server list that resolve outside the download folder,
                // such as ones with "..\" parts; the throw is caught below and the file is skipped
                // with "".
                if (!IsInsideFolder(downloadFolder, local_fileName))
                    throw (new Exception("Invalid file name: " + fileName));

                // open file
                fs1 = new FileStream(local_fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs1.Close();

                while (hasMoreData)
                {
                    // we are not allowed to use the WEB METHOD Receive(), due to UTF-16 convertion
                    // and use Download() instead.
                    lsReturn = ws.Download(objHOSTSession1, FILE_NAME, currpos, ref ret_length, ref hasMoreData);

                    // A null buffer means the server found no such document, which ends the
                    // download with an error.
                    if (lsReturn == null) throw (new Exception("Buffer error: File not found on server!"));

                    // Any chunk shorter than a full one is taken as the last: the buffer is cut to
                    // the bytes received and the loop ends even if the server still reports more
                    // data.
                    if (ret_length != msg_length)
                    {
                        msg_length = ret_length;
                        Byte[] tmp = new byte[ret_length];
                        Array.Copy(lsReturn, tmp, ret_length);
                        lsReturn = tmp;
                        hasMoreData = false;
                    }

                    //write to file
                    objFS = new FileStream(local_fileName, FileMode.Append, FileAccess.Write, FileShare.None);
                    isopen = true;
                    objFS.Write(lsReturn, 0, lsReturn.Length);
                    objFS.Close();
                    isopen = false;

                    // Store current positions
                    currpos = currpos + lsReturn.Length;
                }
                return (local_fileName);
            }
            catch (Exception ex)
            {
                if (isopen) objFS.Close();
                objLog.Log("DownloadFile ERROR: " + ex.Message + ", downloadPath=" + local_fileName);
                return ("");
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // A trailing separator is forced onto the folder so "C:\in" accepts "C:\in\a.xml" but
            // not the sibling "C:\inbox\a.xml".
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            // Both paths are normalised by GetFullPath first, so ".." parts and relative forms are
            // resolved before the prefix test.
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Inserts a stamp before the extension, e.g. "invoice.xml" becomes "invoice_" plus 21
        /// digits of local time plus one letter, then ".xml".
        /// </summary>
        private string AppendTimeStamp(string fileName)
        {
            int MAX_STAMPED_FILENAME_LENGTH = 200;

            // append an unique timestamp
            System.Threading.Thread.Sleep(3); //just to be sure that 2 files does not get the same timestamp
            Random rnd = new Random();
            // Next's upper bound is exclusive, so the letter is one of 'A' to 'Y'.
            char upper = Convert.ToChar(rnd.Next(65, 90));

            string fileTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmssfffffff") + upper.ToString();
            int lastPos = fileName.LastIndexOf('.');
            string newRootFileName = "";
            string ext = "";

            // strip root part and extention
            if (lastPos > 0)
            {
                newRootFileName = fileName.Substring(0, lastPos);
                ext = fileName.Substring(lastPos);
            }
            else
            {
                newRootFileName = fileName;
                ext = "";
            }

            // take away some characters to keep the filename length safe
            if (newRootFileName.Length > MAX_STAMPED_FILENAME_LENGTH)
            {
                newRootFileName = newRootFileName.Substring(0, MAX_STAMPED_FILENAME_LENGTH);
            }

            return (newRootFileName + "_" + fileTimeStamp + ext);
        }

        /// <summary>
        /// Uploads every file in the top level of the upload folder; errors are only logged, and an
        /// error that escapes the per-file handling ends the run for all remaining files.
        /// </summary>
        public void HandleUpload(clsHOSTSession objHOSTSession, clsSettings objSetting)
        {
            clsLOG objLog = new clsLOG();
            try
            {
                OIOTransformer objOIOTransformer = new OIOTransformer();
                clsETransAgent eTransAgentClient = getETransAgentClient(objSetting);
                clsHOSTSession1 HOSTSession1 = convert2HostSession1(objHOSTSession);

                DirectoryInfo di = new DirectoryInfo(objSetting.Upload.UploadAdvanced.Folder);
                FileInfo[] files = di.GetFiles("*.*", SearchOption.TopDirectoryOnly);
                if (files.Length > 0)
                {
                    objLog.Log("HandleUpload: Found " + files.Length.ToString() + " files. Starting upload ...");
                }
                int count_ok = 0;
                int count_err = 0;
                FileStream fs = null;
                foreach (FileInfo fi in files)
                {
                    objLog.Log("HandleUpload: File=" + fi.FullName);
                    if (fi.Attributes.HasFlag(FileAttributes.Directory))
                    {
                        objLog.Log("HandleUpload: File '" + fi.FullName + "' is a directory. File is ignored.");
                        break;
                    }

                    bool gotStream = false;
                    // Counts failed attempts to open or transform this file; the same catch also
                    // handles transformation errors, so those are retried like a locked file.
                    int nWhile = 0;
                    bool opened = false;
                    while (!gotStream)
                    {
                        try
                        {
                            // check if file needs to be OIO transformed
                            if (objSetting.Upload.UploadAdvanced.OioTransformation == true)
                            {
                                OIOTransformer.OIOXML_TYPE oioXmlType = objOIOTransformer.getOIOXMLTypeFromFile(fi.FullName);
                                if (oioXmlType == OIOTransformer.OIOXML_TYPE.NOT_OIO)
                                {
                                    // File is not oio in any form, just open the stream from the physical file
                                }
                                else
                                {
                                    string transOIOXML = "";
                                    switch (objSetting.Upload.UploadAdvanced.OioTransformType)
                                    {
                                        case "UBL": // UBL
                                            if (objOIOTransformer.getOIOMainType(oioXmlType) == OIOTransformer.OIO_or_UBL.OIO)
                                            {
                                                transOIOXML = objOIOTransformer.fileTransform_OIOXML(fi.FullName, objSetting.Upload.UploadAdvanced.OioXmlFolder);
                                                objLog.Log("HandleUpload: Transformed OIO file to UBL: " + transOIOXML);
                                            }
                                            break;
                                        case "OIO": // OIO
                                            if (objOIOTransformer.getOIOMainType(oioXmlType) == OIOTransformer.OIO_or_UBL.UBL)
                                            {
                                                transOIOXML = objOIOTransformer.fileTransform_OIOXML(fi.FullName, objSetting.Upload.UploadAdvanced.OioXmlFolder);
                                                objLog.Log("HandleUpload: Transformed UBL file to OIO: " + transOIOXML);
                                            }
                                            break;
                                    }
                                    // open stream, if transformation was done
                                    if (transOIOXML != "")
                                    {
                                        // The transformed file is uploaded under the original name
                                        // fi.Name, and its handle replaces the one to the source.
                                        fs = File.Open(transOIOXML, FileMode.Open);
                                        gotStream = true;
                                        opened = true;
                                    }
                                }
                            }

                            // file has not been OIO transformated => just open the stream from the 
                            //                                         physical file
                            if (opened == false)
                            {
                                fs = File.Open(fi.FullName, FileMode.Open);
                                gotStream = true;
                                opened = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            nWhile = nWhile + 1;
                            // Failures one to nine wait 10 seconds each and retry, so a file can
                            // block the run for up to 90 seconds; the tenth failure rethrows.
                            if (nWhile < 10)
                            {
                                // Wait 10 seconds
                                objLog.Log("HandleUpload Exception (file in use?). Waiting ..." + Environment.NewLine + ex.Message);
                                System.Threading.Thread.Sleep(10000);
                            }
                            else
                            {
                                // Max reached
                                objLog.Log("HandleUpload FILE IN USE. MAX REACHED => BAILING OUT ...");
                                gotStream = true;
                                opened = false;
                                // The rethrow leaves the foreach, so the outer catch logs it and
                                // no further file in the folder is uploaded this run.
                                throw;
                            }
                        }
                    }
                    if (opened)
                    {
                        // Handle Stream
                        string status = UploadFile(HOSTSession1, fi.Name, fs, eTransAgentClient);
                        fs.Close();

                        // Check status
                        if (status == "OK")
                        {
                            // remove file from our local disk
                            if (objSetting.Upload.UploadAdvanced.FileCopy == false)
                            {
                                // DELETE FILE
                                fi.Delete();
                            }
                            else
                            {
                                // MOVE FILE
                                MoveFile(fi, objSetting.Upload.UploadAdvanced.FileCopyFolder);
                            }
                            count_ok = count_ok + 1;
                        }
                        else
                        {
                            // MOVE TO REJECTED FOLDER
                            MoveFile(fi, objSetting.Upload.UploadRejected.RejectedFolder);

                            // Send notification
                            SendEmail(objSetting, convert2HostSession(objHOSTSession),
                                objSetting.Upload.UploadRejected.RejectedEmail,
                                "EtransAgent Rejected files",
                                "The following file was rejected: " + fi.Name + "   ERROR: " + status);

                            objLog.Log("Moved to Rejected: " + fi.Name + " - Notification sent to " + objSetting.Upload.UploadRejected.RejectedEmail);
                            count_err++;
                        }
                    }
                    else
                    {
                        count_err++;
                    }
                }
                // Traceback
                if (files.Length > 0)
                {
                    objLog.Log(string.Format("HandleUpload: Found {0} files. Files uploaded ok:{1}, errors:{2}", files.Length.ToString(),
                                        count_ok, count_err));
                }
            }
            catch (Exception ex)
            {
                objLog.Log("HandleUpload ERROR:" + ex.Message);
            }
        }

        // fi = file to move, newPath = folder to move it to.
        private void MoveFile(FileInfo fi, string newPath)
        {
            // The stamp uses the 24 hour clock; a clash with a file moved in the same second throws
            // in MoveTo.
            int lastPos = fi.Name.LastIndexOf('.');
            string filePath = "";
            if (lastPos > 0)
                filePath = newPath + "\\" + fi.Name.Substring(0, lastPos) + "_" + DateTime.Now.ToString("yyyyMMdd HHmmss") + fi.Extension;
            else
                filePath = newPath + "\\" + fi.Name + "_" + DateTime.Now.ToString("yyyyMMdd HHmmss");
            try
            {
                fi.MoveTo(filePath);
            }
            catch (Exception ex)
            {
                clsLOG objLog = new clsLOG();
                objLog.Log("fi.FullName=" + fi.FullName);
                objLog.Log("newFilePath=" + filePath);
                objLog.Log("MoveFile ERROR: " + ex.Message);
                //its already there, delete it; on any other error the file stays where it is
                if (File.Exists(filePath)) fi.Delete();
            }
        }

        // use web services method to do the upload
        protected string UploadFile(clsHOSTSession1 objHOSTSession1, string strFileNameOnly, System.IO.Stream str, clsETransAgent ws)
        {
            string status = "";
            string errorId = "";

            clsLOG objLog = new clsLOG();
            // Write the data to the local file
            long currpos = 0;
            // Buffer size for each Upload call, 1,024,000 bytes.
            int CHUNK = 1024000;
            Byte[] buffer = new Byte[CHUNK];

            // Store current positions
            str.Position = currpos;
            Int32 length;
            do
            {
                length = str.Read(buffer, 0, CHUNK);

                // the last chunk must fit into the array 
                // else strem end up contaminated with \0's
                // otherwise, just ignore this if's
                if (length != buffer.Length)
                {
                    CHUNK = length;
                    byte[] tmp = new byte[length];
                    Array.Copy(buffer, tmp, length);
                    buffer = tmp;
                }

                // After the last data chunk the next read returns 0, which empties the buffer and
                // leaves the loop; an empty file makes no Upload call at all but is still handed
                // to HandleInboundFile.
                if (buffer.Length == 0)
                {
                    break;
                }

                try
                {
                    ws.Upload(objHOSTSession1, strFileNameOnly, buffer, currpos);
                    currpos += length;
                }
                catch (Exception ex)
                {
                    objLog.Log(ex.Message);
                    str.Close();
                    // A failed chunk ends the upload at once and its message becomes the status,
                    // so HandleInboundFile is not called for a partial file.
                    return ex.Message;
                }
            } while (length > 0);

            // End Do
            try
            {
                // now process incoming file
                status = ws.HandleInboundFile(objHOSTSession1, strFileNameOnly);
                // An empty reply means success; otherwise the reply is split at '#' into an error
                // id and a message, and only the message is returned.
                if (status != "")
                {
                    errorId = objSTR.Word(status, "#", 0);
                    status = objSTR.Word(status, "#", 1);
                    objLog.Log("ERROR: " + errorId + ": " + status);
                }
            }
            catch (Exception ex)
            {
                // An exception from HandleInboundFile becomes the status, so the caller treats it
                // as a rejection.
                status = ex.Message;
                objLog.Log("ERROR: " + status);
            }
            str.Close();

            if (status == "")
                return ("OK"); // success
            else
                return (status);
        }
        #endregion

        /// <summary>
        /// The two session types are separate classes declared by the client proxy, so the ten
        /// fields are copied by hand; a field added to the session must be added to all three
        /// converters.
        /// </summary>
        private clsHOSTSession1 convert2HostSession1(clsHOSTSession objHOSTSession)
        {
            clsHOSTSession1 objHOSTSession1 = new clsHOSTSession1();
            objHOSTSession1.BRE_NR = objHOSTSession.BRE_NR;
            objHOSTSession1.BRE_STOVNUR = objHOSTSession.BRE_STOVNUR;
            objHOSTSession1.BRK_NAVN = objHOSTSession.BRK_NAVN;
            objHOSTSession1.BRK_NR = objHOSTSession.BRK_NR;
            objHOSTSession1.LEV_ID = objHOSTSession.LEV_ID;
            objHOSTSession1.ERRORTEXT = objHOSTSession.ERRORTEXT;
            objHOSTSession1.IS_LOGGED_IN = objHOSTSession.IS_LOGGED_IN;
            objHOSTSession1.LOGONNAVN = objHOSTSession.LOGONNAVN;
            objHOSTSession1.SESSION_ID = objHOSTSession.SESSION_ID;
            objHOSTSession1.STATUS = objHOSTSession.STATUS;

            return objHOSTSession1;
        }

        /// <summary>
        /// Same copy for the types in the eTransUtil proxy namespace, used by SendEmail.
        /// </summary>
        private eTransUtil.wsETransAgent.clsHOSTSession1 convert2HostSession1(eTransUtil.wsETransAgent.clsHOSTSession objHOSTSession)
        {
            eTransUtil.wsETransAgent.clsHOSTSession1 objHOSTSession1 = new eTransUtil.wsETransAgent.clsHOSTSession1();
            objHOSTSession1.BRE_NR = objHOSTSession.BRE_NR;
            objHOSTSession1.BRE_STOVNUR = objHOSTSession.BRE_STOVNUR;
            objHOSTSession1.BRK_NAVN = objHOSTSession.BRK_NAVN;
            objHOSTSession1.BRK_NR = objHOSTSession.BRK_NR;
            objHOSTSession1.LEV_ID = objHOSTSession.LEV_ID;
            objHOSTSession1.ERRORTEXT = objHOSTSession.ERRORTEXT;
            objHOSTSession1.IS_LOGGED_IN = objHOSTSession.IS_LOGGED_IN;
            objHOSTSession1.LOGONNAVN = objHOSTSession.LOGONNAVN;
            objHOSTSession1.SESSION_ID = objHOSTSession.SESSION_ID;
            objHOSTSession1.STATUS = objHOSTSession.STATUS;
            return objHOSTSession1;
        }

        /// <summary>
        /// Converts from this namespace's session type to the eTransUtil one, keeping the same ten
        /// fields.
        /// </summary>
        private eTransUtil.wsETransAgent.clsHOSTSession convert2HostSession(clsHOSTSession objHOSTSession)
        {
            eTransUtil.wsETransAgent.clsHOSTSession objHOSTSession1 = new eTransUtil.wsETransAgent.clsHOSTSession();
            objHOSTSession1.BRE_NR = objHOSTSession.BRE_NR;
            objHOSTSession1.BRE_STOVNUR = objHOSTSession.BRE_STOVNUR;
            objHOSTSession1.BRK_NAVN = objHOSTSession.BRK_NAVN;
            objHOSTSession1.BRK_NR = objHOSTSession.BRK_NR;
            objHOSTSession1.LEV_ID = objHOSTSession.LEV_ID;
            objHOSTSession1.ERRORTEXT = objHOSTSession.ERRORTEXT;
            objHOSTSession1.IS_LOGGED_IN = objHOSTSession.IS_LOGGED_IN;
            objHOSTSession1.LOGONNAVN = objHOSTSession.LOGONNAVN;
            objHOSTSession1.SESSION_ID = objHOSTSession.SESSION_ID;
            objHOSTSession1.STATUS = objHOSTSession.STATUS;

            return objHOSTSession1;
        }

        /// <summary>
        /// Never throws from the login call: a failure comes back as a session with IS_LOGGED_IN
        /// false and the message in ERRORTEXT, so callers must check IS_LOGGED_IN.
        /// </summary>
        public eTransUtil.wsETransAgent.clsHOSTSession Login(clsSettings objSettings)
        {

            // Built before the try, so a settings error here, such as a null Proxy, still reaches
            // the caller.
            eTransUtil.wsETransAgent.clsETransAgent objAPIWebService = getWebService(objSettings);

            try
            {
                string username = objSettings.General.Authentication.Username;
                string password = objSettings.General.Authentication.Password;
                eTransUtil.wsETransAgent.clsHOSTSession HOSTSession = objAPIWebService.Login(username, password);
                return HOSTSession;
            }
            catch (Exception ex)
            {
                eTransUtil.wsETransAgent.clsHOSTSession objHOSTSession = new eTransUtil.wsETransAgent.clsHOSTSession();
                objHOSTSession.IS_LOGGED_IN = false;
                objHOSTSession.ERRORTEXT = ex.Message;
                return objHOSTSession;
            }
        }

        /// <summary>
        /// Returns the service's status text, or the client URL and the error message on a failure,
        /// so the caller can see which server was tried.
        /// </summary>
        public string SendEmail(clsSettings objSettings, eTransUtil.wsETransAgent.clsHOSTSession objHOSTSession, string sendTo, string subject, string body)
        {
            eTransUtil.wsETransAgent.clsETransAgent objAPIWebService = getWebService(objSettings);

            try
            {

                // remove special separator from BRE_STOVNUR
                string BRE_STOVNUR_b = objSTR.Word(objHOSTSession.BRE_STOVNUR, "#", 1);

                // Marks the sender with this agent's logon name so recipients can tell which
                // installation sent the mail.
                string fromSystem = "eTransAgent-" + objHOSTSession.LOGONNAVN;

                // prepend mail with eTransAgent info
                string head = "";
                head = head + "Setting: " + objSettings.Title + Environment.NewLine;
                head = head + "BRE_NR: " + objHOSTSession.BRE_NR + Environment.NewLine;
                head = head + "BRE_STOVNUR: " + BRE_STOVNUR_b + Environment.NewLine;
                head = head + "BRK_NR: " + objHOSTSession.BRK_NR + Environment.NewLine;
                head = head + "BRK_NAVN: " + objHOSTSession.BRK_NAVN + Environment.NewLine;
                head = head + "LEV_ID=" + objHOSTSession.LEV_ID + Environment.NewLine;
                // The session details come before the caller's text, separated by a blank line.
                body = head + Environment.NewLine + Environment.NewLine + body;

                string status = objAPIWebService.SendEmail(convert2HostSession1(objHOSTSession), sendTo, fromSystem, subject, body);
                return status;
            }
            catch (Exception ex)
            {
                string status = objAPIWebService.Url + Environment.NewLine + ex.Message;
                return status;
            }
        }

        /// <summary>
        /// Same server and proxy selection as getETransAgentClient(clsSettings), but it builds the
        /// eTransUtil proxy type used by Login and SendEmail.
        /// </summary>
        private eTransUtil.wsETransAgent.clsETransAgent getWebService(clsSettings objSettings)
        {
            eTransUtil.wsETransAgent.clsETransAgent objAPIWebService = new eTransUtil.wsETransAgent.clsETransAgent();
            switch (objSettings.General.Authentication.Server)
            {
                case "PROD":
                    objAPIWebService.Url = URL_PROD;
                    break;
                case "TEST":
                    objAPIWebService.Url = URL_TEST;
                    break;
                case "CONFIG":
                    objAPIWebService.Url = objSettings.General.Authentication.ServerURL;
                    break;
                default:
                    break;
            }
            // use proxy
            if (objSettings.General.Authentication.Proxy.Trim() != "")
            {
                WebProxy myProxy = new WebProxy(objSettings.General.Authentication.Proxy.Trim(), true);
                objAPIWebService.Proxy = myProxy;
            }
            return objAPIWebService;
        }

        /// <summary>
        /// Loads a profile either from a full path or from a profile name; a missing file or
        /// malformed XML throws to the caller.
        /// </summary>
        public clsSettings getSetting(string input)
        {
            string fileName = "";
            bool isProfileName = false;
            // A value without a directory separator is treated as a profile name: CONFIG_PRE plus the name
            // plus ".xml", looked up relative to the current directory, and the title is set to
            // the name.
            int lastbackslash = input.LastIndexOf(Path.DirectorySeparatorChar);
            if (lastbackslash >= 0) // full path, given
                fileName = input;
            else
            {
                fileName = tmpSettings.CONFIG_PRE + input + ".xml";
                isProfileName = true;
            }
            clsSettings objSettings;
            using (FileStream objFS = new FileStream(fileName, FileMode.Open))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(clsSettings));
                objSettings = (clsSettings)serializer.Deserialize(objFS);
            }
            if (isProfileName)
                objSettings.Title = input;
            return objSettings;
        }

    }
}
