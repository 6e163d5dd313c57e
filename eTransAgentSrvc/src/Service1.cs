/*
 * Runs as a Windows service that, on start, copies log settings from the config program's file
 * into its own config, creates the folders each profile names, and then starts long-running work:
 * a download polling thread per profile, a batch upload thread or a folder watcher for upload, and
 * one command polling thread for all profiles. Download and batch threads log in once and then
 * repeat their call on clsETransAgentUtil at the interval from getSleepTime, or run once when the
 * schedule text is not recognised. Settings are copied before logging starts, folders are created
 * before any worker starts, and passwords are decrypted before login. Most steps catch and log
 * their own exceptions so startup carries on.
 */
using nsETrans;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;

namespace eTransAgentSrvc {
	/// <summary>
	/// The static methods share no fields; each worker gets the clsSettings read for its profile
	/// and builds its own util and log objects.
	/// </summary>
	public class Service1 : System.ServiceProcess.ServiceBase {
		private System.ComponentModel.IContainer components = null;

		public Service1() {
			InitializeComponent();
		}

		/// <summary>
		/// Starts the service when the system starts (AUTOMATIC).
		/// </summary>
		/// <param name="args">Arguments</param>
		protected override void OnStart(string[] args) {
			// Runs first so the log settings are in place before serviceStart writes its first
			// line; if the config program's file lacks LOG_PATH or LOG_FILE, the exception leaves
			// OnStart before serviceStart runs.
			checkApplicationSettings();
			serviceStart();
		}

		/// <summary>
		/// Sets up the service.
		/// </summary>
		private static void serviceStart() {
			// The controller is bound to the name the installer registers; its properties are read
			// in a separate try below, so a lookup failure is only logged and startup goes on.
			ServiceController objServiceController = new ServiceController("eTransAgentSrvc1");
			clsLOG objLOG = new clsLOG();

			try {
				string strAppPath = Assembly.GetExecutingAssembly().Location;
				string strHostName = Dns.GetHostName();
				objLOG.Log("");
				objLOG.Log("- - - - - - - - eTransAgent log - - - - - - - - - - -");
				objLOG.Log("serviceStart START...");
				try {
					objLOG.Log("eTransAgentSrvc.MachineName: " + objServiceController.MachineName);
					objLOG.Log("eTransAgentSrvc.ServiceName: " + objServiceController.ServiceName);
				} catch (Exception eR) {
					objLOG.Log("serviceStart ServiceController ERROR: " + eR.Message);
				}
				objLOG.Log("HostName: " + strHostName);
				// The address lookup and the version read below sit in the outer try, so a failure
				// there skips folder creation and all three setup steps.
				IPAddress[] arrAddresses = Dns.GetHostAddresses(Dns.GetHostName());
				foreach (IPAddress objAddress in arrAddresses) {
					objLOG.Log("IP Address: " + objAddress.ToString());
				}

				objLOG.Log("eTransAgent EXE info: ");
				objLOG.Log(System.Diagnostics.FileVersionInfo.GetVersionInfo(strAppPath).ToString());

				// Folders are created before any worker starts, so watchers and download threads
				// begin against folders that already exist wherever creation succeeded.
				checkFolders();

				// Each setup catches and logs its own errors, so one failing does not stop the
				// next; all three only start threads or watchers and then return.
				setupDownload();
				setupUpload();
				setupCommands();

				objLOG.Log("serviceStart END.");
			} catch (Exception eR) {
				objLOG.Log("serviceStart ERROR: " + eR.Message);
			}
		}

		/// <summary>
		/// Logs that the service has stopped.
		/// </summary>
		protected override void OnStop() {
			// Only writes a log line.
			clsLOG objLOG = new clsLOG();
			objLOG.Log("eTransAgent service stopped");
		}

		/// <summary>
		/// Copies Log parameters from eTransAgentCfg to eTransAgentSrvc config
		/// </summary>
       private static void checkApplicationSettings() {
			// The config program's exe is found in the same directory as this service's running
			// assembly.
			string strAppPath = Assembly.GetExecutingAssembly().Location;
			FileInfo objectFileInfo = new FileInfo(strAppPath);
			string strExePath = objectFileInfo.DirectoryName+"\\eTransAgentCfg.exe";

			// Opening by path gives that exe's .config file; the next call opens this service's
			// own config.
			Configuration objNewConfig = ConfigurationManager.OpenExeConfiguration(strExePath);
			Configuration objOldConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

			// Each key is removed before it is added so the entry holds only the value copied from
			// the config program.
			objOldConfig.AppSettings.Settings.Remove("LOG_PATH");
			objOldConfig.AppSettings.Settings.Add("LOG_PATH", objNewConfig.AppSettings.Settings["LOG_PATH"].Value);
			objOldConfig.AppSettings.Settings.Remove("LOG_FILE");
			objOldConfig.AppSettings.Settings.Add("LOG_FILE", objNewConfig.AppSettings.Settings["LOG_FILE"].Value);
			// Writes the copied values back to this service's config file on disk.
			objOldConfig.Save();

			// The log folder is created if missing, using the path just copied.
			checkFolder(objOldConfig.AppSettings.Settings["LOG_PATH"].Value);
       }

		/// <summary>
		/// Creates every folder named by the enabled upload and download sections of every profile;
		/// disabled sections are skipped, and one try covers the loop, so an exception reading one
		/// profile leaves later profiles' folders uncreated.
		/// </summary>
		private static void checkFolders() {
			clsLOG objLOG = new clsLOG();
			try {
				clsETransAgentUtil objUtil = new clsETransAgentUtil();
				string[] arrSetting = objUtil.getConfigList();

				for (int i = 0; i < arrSetting.Length; i++) {
					clsSettings objSetting = objUtil.getSetting(arrSetting[i]);
					if (objSetting.Upload.Enabled) {
						checkFolder(objSetting.Upload.UploadAdvanced.Folder);
						checkFolder(objSetting.Upload.UploadAdvanced.OioXmlFolder);
						checkFolder(objSetting.Upload.UploadAdvanced.FileCopyFolder);
						checkFolder(objSetting.Upload.UploadRejected.RejectedFolder);
					}
					if (objSetting.Download.Enabled) {
						checkFolder(objSetting.Download.DownloadAdvanced.Folder);
						checkFolder(objSetting.Download.DownloadAdvanced.Folder01);
						checkFolder(objSetting.Download.DownloadAdvanced.Folder02);
						checkFolder(objSetting.Download.DownloadAdvanced.Folder03);
						checkFolder(objSetting.Download.DownloadAdvanced.Folder04);
						checkFolder(objSetting.Download.DownloadAdvanced.Folder05);
					} 
				}
			} catch (Exception eR) {
				objLOG.Log("checkFolders, ERROR: " + eR.Message);
			}
		}
		private static void checkFolder(string path) {
			// Blank or whitespace-only paths are skipped; a creation error is logged with the path
			// and does not stop the caller.
			if (path.Trim() == "") return;
			if (!Directory.Exists(path)) {
				try {
					Directory.CreateDirectory(path);
				} catch (Exception eR) {
					clsLOG objLOG = new clsLOG();
					objLOG.Log("checkFolder, ERROR: path=" + path + ", " + eR.Message);
				}
			}
		}

		//Download        ********************
		/// <summary>
		/// Sets up download polling, one thread per profile
		/// </summary>
		private static void setupDownload() {
			// One thread per profile is started whether or not download is enabled; handleDownload
			// checks the flag itself and exits.
			clsLOG objLOG = new clsLOG();
			try {
				objLOG.Log("Starting handleDownload ...");
				clsETransAgentUtil objUtil = new clsETransAgentUtil();
				objLOG.Log("SecurityProtocol=" + objUtil.SecurityProtocol);

				string[] strarrSetting = objUtil.getConfigList();
				// A single try covers the loop, so an exception reading one profile stops threads
				// for the later ones.
				for (int i = 0; i < strarrSetting.Length; i++) {
					clsSettings objSetting = objUtil.getSetting(strarrSetting[i]);
					Random rand = new Random(234);
					// Pauses 0 to 1999 ms before each thread starts, spacing out the logins.
					Thread.Sleep(rand.Next(2000));
					Thread DownloadThread = new Thread(new ParameterizedThreadStart(handleDownload));
					DownloadThread.Start(objSetting);
				}
				objLOG.Log("Starting handleDownload finished");
			} catch (Exception eR) {
				objLOG.Log("setupDownload ERROR: " + eR.Message);
			}
		}

		/// <summary>
		/// Decides when batch upload is scheduled (until eternity)
		/// </summary>
		/// <param name="batchUploadSetting">clsSettings</param>
		private static void setupBatchUpload(clsSettings batchUploadSetting) {
			// Returns quietly for non-batch profiles; setupUpload already branches on Batch, so
			// this repeats that guard.
			if (!batchUploadSetting.Upload.UploadAdvanced.Batch) return;

			clsLOG objLOG = new clsLOG();
			try {
				objLOG.Log("BatchUpload for folder " + batchUploadSetting.Upload.UploadAdvanced.Folder + " starting ...");

				clsETransAgentUtil objUtil = new clsETransAgentUtil();
				objLOG.Log("SecurityProtocol=" + objUtil.SecurityProtocol);
				// The thread receives the settings object whose password setupUpload has already
				// decrypted.
				Thread BatchUploadThread = new Thread(new ParameterizedThreadStart(handleBatchUpload));
				BatchUploadThread.Start(batchUploadSetting);

				objLOG.Log("BatchUpload for folder " + batchUploadSetting.Upload.UploadAdvanced.Folder + " is ready");
			} catch (Exception eR) {
				objLOG.Log("BatchUpload for folder " + batchUploadSetting.Upload.UploadAdvanced.Folder + " ERROR: " + eR.Message);
			}
		}

		/// <summary>
		/// Runs the scheduled batch upload for one profile
		/// </summary>
		/// <param name="data">clsSettings</param>
		private static void handleBatchUpload(object data) {
			// Each guard below logs a reason and ends the thread before any login, so a
			// misconfigured profile gets no batch loop.
			clsETransAgentUtil objUtil = new clsETransAgentUtil();
			clsSettings objSetting = (clsSettings)data;
			clsLOG objLOG = new clsLOG();

			objLOG.Log("BatchUpload starting. Profile=" + objSetting.Title);

			if (!objSetting.Upload.Enabled) {
				objLOG.Log("BatchUpload '" + objSetting.Title + "' bailout. Upload not enabled.");
				return;
			}

			if (!objSetting.Upload.UploadAdvanced.Batch) {
				objLOG.Log("BatchUpload '" + objSetting.Title + "' bailout. UploadAdvanced.Batch not enabled.");
				return;
			}

			if (objSetting.Upload.UploadAdvanced.Folder.Trim() == "") {
				objLOG.Log("BatchUpload '" + objSetting.Title + "' bailout. UploadAdvanced.Folder is empty.");
				return;
			}

			if (objSetting.Upload.UploadAdvanced.LEV_ID.Trim() == "") {
				objLOG.Log("BatchUpload '" + objSetting.Title + "' bailout. UploadAdvanced.LEV_ID is empty");
				return;
			}

			// A LEV_ID of eight zeros is rejected just like a blank one.
			if (objSetting.Upload.UploadAdvanced.LEV_ID.Trim() == "00000000") {
				objLOG.Log("BatchUpload '" + objSetting.Title + "' bailout. UploadAdvanced.LEV_ID is 8 zero's");
				return;
			}

			// The password was decrypted by setupUpload, so this tests the plain value.
			if (objSetting.General.Authentication.Username.Trim() == "" || objSetting.General.Authentication.Password.Trim() == "") {
				objLOG.Log("handleDownload, profile " + objSetting.Title + ":  Username or Password not specified! Exiting ...");
				return;
			}

			eTransAgentSrvc.wsETransAgent.clsHOSTSession objLoginData;
			try {
				wsETransAgent.clsETransAgent myClient = objUtil.getETransAgentClient(objSetting);
				// Login happens once per thread; the returned session is reused on every pass of
				// the loop.
				objLoginData = myClient.Login(objSetting.General.Authentication.Username, objSetting.General.Authentication.Password);
			} catch (Exception eR) {
				objLOG.Log("BatchUpload '" + objSetting.Title + "' bailout. Login ERROR: " + eR.Message);
				return;
			}
			// The profile's LEV_ID is set on the session so each upload pass runs under that id.
			objLoginData.LEV_ID = objSetting.Upload.UploadAdvanced.LEV_ID;

			// For example "15 minutes" gives 900000 ms, logged as 900 sec's; an unrecognised
			// schedule gives 1, so the loop below makes a single upload pass and the thread ends.
			int swSleepTime = getSleepTime(objSetting.Upload.UploadAdvanced.BatchSCHEDULE);

			objLOG.Log(string.Format("BatchUpload starting. Sleeptime={0} sec's", swSleepTime / 1000));

			if (objLoginData.IS_LOGGED_IN) {
				Boolean swQuitPolling = false;
				while (!swQuitPolling) {
					try {
						// An exception in one pass is logged and the loop continues after the
						// sleep.
						objUtil.HandleUpload(objLoginData, objSetting);
					} catch (Exception eR) {
						objLOG.Log("ERROR in handleBatchUpload: " + eR.Message);
					}
					// 1 is the marker getSleepTime returns for an unknown schedule, not a real
					// interval.
					if (swSleepTime == 1) {
						swQuitPolling = true;
					} else {
						Thread.Sleep(swSleepTime);
					}
				}
			} else {
				objLOG.Log("BatchUpload '" + objSetting.Title + "' bailout. Login failed.");
			}
		}
		//Commands        ********************
		private static void setupCommands() {
			// Starts a single thread for all profiles, after the same pause of up to 2 seconds
			// used for downloads.
			clsLOG objLOG = new clsLOG();
			try {
				objLOG.Log("Starting handleCommands ...");
				Random rand = new Random(234);
				Thread.Sleep(rand.Next(2000));
				Thread CommandsThread = new Thread(handleCommands);
				CommandsThread.Start();
				objLOG.Log("Starting handleCommands finished.");
			} catch (Exception eR) {
				objLOG.Log("setupCommands ERROR: " + eR.Message);
			}
		}

		/// <summary>
		/// Runs on its own thread with the settings for one profile; a folder of only spaces passes
		/// the first check but is skipped by the Trim test inside the loop.
		/// </summary>
		private static void handleDownload(object data) {
			clsETransAgentUtil objUtil = new clsETransAgentUtil();
			clsSettings objSetting = (clsSettings)data;
			clsLOG objLOG = new clsLOG();

			if (!objSetting.Download.Enabled || string.IsNullOrEmpty(objSetting.Download.DownloadAdvanced.Folder)) {
				objLOG.Log("handleDownload, profile " + objSetting.Title + ": Download not enabled or folder is empty => Exiting ...");
				return;
			}

			objLOG.Log("handleDownload started. Profile=" + objSetting.Title);

			if (objSetting.General.Authentication.Username.Trim() == "" || objSetting.General.Authentication.Password.Trim() == "") {
				objLOG.Log("handleDownload, profile " + objSetting.Title + ":  Username or Password not specified! Exiting ...");
				return;
			}

			//Decrypts password from cfg file
			clsEncrypt objEncrypt = new clsEncrypt();
			// The stored password is decrypted in place on this thread's settings object before
			// login.
			objSetting.General.Authentication.Password = objEncrypt.Decrypt(objSetting.General.Authentication.Password);

			eTransAgentSrvc.wsETransAgent.clsHOSTSession objLoginData;
			try {
				wsETransAgent.clsETransAgent myClient = objUtil.getETransAgentClient(objSetting);
				objLoginData = myClient.Login(objSetting.General.Authentication.Username, objSetting.General.Authentication.Password);
			} catch (Exception eR) {
				objLOG.Log("handleDownload, profile " + objSetting.Title + ": Login ERROR: " + eR.Message);
				return;
			}

			bool swQuitPolling = false;
			// The download interval comes from DownloadScheduler, separate from the batch upload
			// schedule.
			int swSleepTime = getSleepTime(objSetting.Download.DownloadScheduler.SCHEDULE);
			if (objLoginData.IS_LOGGED_IN) {
				while (!swQuitPolling) {
					try {
						// Enabled and folder are tested again on each pass before the download
						// call.
						if (objSetting.Download.Enabled && objSetting.Download.DownloadAdvanced.Folder.Trim() != "") {
							objUtil.HandleDownload(objLoginData, objSetting, true);
						}
					} catch (Exception eR) {
						objLOG.Log("ERROR in handleDownload: " + eR.Message);
					}
					// As in the batch loop, 1 means a single pass and the thread ends.
					if (swSleepTime == 1) {
						swQuitPolling = true;
					} else {
						Thread.Sleep(swSleepTime);
					}
				}
			} else {
				objLOG.Log("handleDownload: Login failed.");
			}
		}


		/// <summary>
		/// Setting Commands
		/// </summary>
		private static void handleCommands() {
			// Only profiles whose Server value equals this ENVIRONMENT setting get a command
			// session; others are skipped without a log line.
			string strENVIRONMENT = ConfigurationManager.AppSettings["ENVIRONMENT"];

			clsLOG objLOG = new clsLOG();
			objLOG.Log("handleCommands started ...");

			clsETransAgentUtil objUtil = new clsETransAgentUtil();
			clsEncrypt objEncrypt = new clsEncrypt();
			string[] strarrSetting = objUtil.getConfigList();
			// Holds the BRE_NR values that already have a session, used below to keep one session
			// per value.
			List<string> arrBREs = new List<string>();
			List<eTransAgentSrvc.wsETransAgent.clsHOSTSession> arrLoginDatas = new List<eTransAgentSrvc.wsETransAgent.clsHOSTSession>();
			List<clsSettings> arrValidSettings = new List<clsSettings>();

			wsETransAgent.clsETransAgent myClient = null;
			List<wsETransAgent.clsETransAgent> arrClients = new List<wsETransAgent.clsETransAgent>();
			for (int i = 0; i < strarrSetting.Length; i++) {
				try {
					clsSettings objSetting = objUtil.getSetting(strarrSetting[i]);
					// Each kept session keeps the client built for its own profile, and its commands
					// go through that client.
					myClient = objUtil.getETransAgentClient(objSetting);
					if (objSetting.General.Authentication.Username.Trim() != "" && objSetting.General.Authentication.Password.Trim() != "" && objSetting.General.Authentication.Server == strENVIRONMENT) {
						// Decryption comes after the blank checks, so those checks test the stored
						// text.
						objSetting.General.Authentication.Password = objEncrypt.Decrypt(objSetting.General.Authentication.Password);
						eTransAgentSrvc.wsETransAgent.clsHOSTSession objLoginData = myClient.Login(objSetting.General.Authentication.Username, objSetting.General.Authentication.Password);
						if (objLoginData.IS_LOGGED_IN) {
							// Only the first session for each BRE_NR is kept, so commands go once per
							// BRE_NR however many profiles share it; arrLoginDatas, arrValidSettings
							// and arrClients stay index-aligned.
							if (arrBREs.IndexOf(objLoginData.BRE_NR) == -1) {
								arrLoginDatas.Add(objLoginData);
								arrValidSettings.Add(objSetting);
								arrBREs.Add(objLoginData.BRE_NR);
								arrClients.Add(myClient);
							}
						}
					}
				} catch (Exception eR) {
					// An error in one profile, such as a failed login call, is logged with the
					// profile name and the loop moves on.
					objLOG.Log("handleCommands, profile " + strarrSetting[i] + ": ERROR: " + eR.Message);
				}
			}

			if (arrLoginDatas.Count > 0) {
				// The kept BRE_NR values are joined for the log, e.g. sessions with 12 and 34 give
				// "12, 34".
				string strCurrentBREs = "";
				foreach (string bre in arrBREs) {
					if (strCurrentBREs == "") strCurrentBREs = bre; else strCurrentBREs = strCurrentBREs + ", " + bre;
				}
				objLOG.Log("handleCommands: Current BRE list: " + strCurrentBREs);

				// Commands use a fixed 15 minute interval; no schedule setting applies and the
				// loop never ends.
				int swSleepTime = 900000;  // 900000 = 15 minutter
				bool swQuitPolling = false;
				while (!swQuitPolling) {
					try {
						// One try covers the whole round, so an exception for one session skips
						// the sessions after it until the next round.
						for (int i = 0; i < arrLoginDatas.Count; i++) {
							// Each call gets one-element arrays holding the session and settings
							// at index i, with that session's own client.
							objUtil.HandleCommands(arrClients[i], new[] { arrLoginDatas[i] }, new[] { arrValidSettings[i] });
						}
					} catch (Exception eR) {
						objLOG.Log("ERROR in handleCommands: " + eR.Message);
					}
					Thread.Sleep(swSleepTime);
				}
			} else {
				objLOG.Log("handleCommands: No valid session/settings found");
			}
		}

		/// <summary>
		/// Converts user input to sleep time
		/// </summary>
		/// <param name="schedulerValue">User input sleep time (45 seconds)</param>
		/// <returns>sleep time in milliseconds (45000 milliseconds)</returns>
		private static int getSleepTime(string schedulerValue) {
			// Only exact text matches a case, including spacing and case; anything else, null
			// included, falls to the default.
			int swSleepTime;
			switch (schedulerValue) {
				case "30 seconds":
					swSleepTime = 30000;
					break;
				case "1 minute":
					swSleepTime = 60000;
					break;
				case "5 minutes":
					swSleepTime = 300000; // 300000=5 minutter
					break;
				case "15 minutes":
					swSleepTime = 900000; // 900000=15 minutter
					break;
				case "½ hour":
					swSleepTime = 1800000; // 1800000=½ time
					break;
				case "hour":
					swSleepTime = 3600000;
					break;
				case "4 hours":
					swSleepTime = 14400000;
					break;
				case "day":
					swSleepTime = 86400000;
					break;
				default:
					// The polling loops read 1 as run once and stop, so an unknown schedule never
					// sleeps.
					swSleepTime = 1;
					break;
			}
			return swSleepTime;
		}

		/// <summary>
		/// Decrypts each profile's password before the Enabled check, and the decrypted settings
		/// are what the batch thread and the folder watcher use.
		/// </summary>
		private static void setupUpload() {
			clsLOG objLOG = new clsLOG();
			objLOG.Log("setupUpload Started ....");
			try {
				clsETransAgentUtil objUtil = new clsETransAgentUtil();
				string[] arrSetting = objUtil.getConfigList();

				for (int i = 0; i < arrSetting.Length; i++) {
					clsSettings objSetting = objUtil.getSetting(arrSetting[i]);

					//Decrypts password from cfg file
					clsEncrypt objEncrypt = new clsEncrypt();
					objSetting.General.Authentication.Password = objEncrypt.Decrypt(objSetting.General.Authentication.Password);

					if (objSetting.Upload.Enabled) {
						if (objSetting.Upload.UploadAdvanced.Batch) {
							setupBatchUpload(objSetting);
						} else {
							// Non-batch profiles need a folder to watch; without one the profile
							// gets only a log line.
							if (objSetting.Upload.UploadAdvanced.Folder.Trim() != "")
								setupWatcher(objSetting);
							else
								objLOG.Log("setupUpload ERROR, Profile:" + objSetting.Title + ": Upload folder is missing!");
						}
					} else {
						objLOG.Log("setupUpload, profile " + objSetting.Title + ": Upload not enabled.");
					}
				}
			} catch (Exception eR) {
				objLOG.Log("setupUpload ERROR: " + eR.Message);
			}
			objLOG.Log("setupUpload Finished");
		}

		private static void setupWatcher(clsSettings objSetting) {
			clsLOG objLOG = new clsLOG();

			// The password was decrypted by setupUpload, so this tests the plain value.
			if (objSetting.General.Authentication.Username.Trim() == "" || objSetting.General.Authentication.Password.Trim() == "") {
				objLOG.Log("setupWatcher, profile " + objSetting.Title + ":  Username or Password not specified! Exiting ...");
				return;
			}
			if (objSetting.Upload.UploadAdvanced.Folder.Trim() == "") {
				objLOG.Log("setupWatcher, profile " + objSetting.Title + ":  Upload folder not specified! Exiting ...");
				return;
			}

			Random rand = new Random(234);
			// Pauses up to 499 ms before each watcher is set up.
			Thread.Sleep(rand.Next(500));

			try {
				FileSystemWatcher objWatcher = new FileSystemWatcher();
				objWatcher.Path = objSetting.Upload.UploadAdvanced.Folder;
				// Directory name, file name and attribute changes are watched, but only the
				// Created event is handled, so work starts when a file or folder appears directly
				// in the watched folder.
				objWatcher.NotifyFilter = NotifyFilters.DirectoryName;
				objWatcher.NotifyFilter = objWatcher.NotifyFilter | NotifyFilters.FileName;
				objWatcher.NotifyFilter = objWatcher.NotifyFilter | NotifyFilters.Attributes;

				// clsFolderWatcher keeps the settings and logs in on each created entry, so every
				// new file brings its own login and upload pass for the profile.
				clsFolderWatcher objFolderWatcher = new clsFolderWatcher(objSetting);
				objWatcher.Created += new FileSystemEventHandler(objFolderWatcher.watcherFileCreated);

				// Events are raised only from here on, after the handler is attached.
				objWatcher.EnableRaisingEvents = true;
			} catch (Exception eR) {
				objLOG.Log("setupWatcher ERROR: " + eR.Message);
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			//
			// Service1
			//
			this.ServiceName = "Service1";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Disposes the container made in InitializeComponent only when called with disposing
			// true.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
