using eTransAgentSrvc.wsETransAgent;
using nsETrans;
using System;
using System.IO;
using System.Net;

namespace eTransAgentSrvc {
	/// <summary>
	/// Does upload of files when new files are created in an upload folder
	/// </summary>
	class clsFolderWatcher {
		private clsLOG objLOG = new clsLOG();

		public clsSettings objSetting;

		/// <summary>
		/// Constructor of the class clsFolderWatcher
		/// </summary>
		/// <param name="inObjSetting">Settings</param>
		public clsFolderWatcher(clsSettings inObjSetting) {
			objSetting = inObjSetting;
			objLOG.Log("Upload Profile " + objSetting.Title + " started. Watching folder " + inObjSetting.Upload.UploadAdvanced.Folder);
		}

		/// <summary>
		/// Handles event "a new file is created in a folder".
		/// Logs in and uploads the files of the profile.
		/// </summary>
		/// <param name="source">FileSystemWatcher source</param>
		/// <param name="e">FileSystemEventArgs e</param>
		public void watcherFileCreated(object source, FileSystemEventArgs e) {
			// Each created file or folder triggers a full login and HandleUpload for the whole
			// profile, not just for e.Name.
			if (e.ChangeType == WatcherChangeTypes.Created) {

				clsETransAgentUtil objUtil = new clsETransAgentUtil();

				//File created. Auto upload.
				objLOG.Log("Profile " + objSetting.Title + ", started handling file " + e.Name);
				try {
					clsETransAgent myClient = new clsETransAgent();
					// A Server value other than PROD, TEST or CONFIG leaves the proxy class's
					// default Url in place.
					switch (objSetting.General.Authentication.Server) {
						case "PROD":
							myClient.Url = objUtil.URL_PROD;
							break;
						case "TEST":
							myClient.Url = objUtil.URL_TEST;
							break;
						case "CONFIG":
							myClient.Url = objSetting.General.Authentication.ServerURL;
							break;
					}

					eTransAgentSrvc.wsETransAgent.clsHOSTSession objLoginData;

					if (objSetting.General.Authentication.Proxy.Trim() != "") {
						// The second argument true makes the proxy bypass local addresses.
						WebProxy myProxy = new WebProxy(objSetting.General.Authentication.Proxy.Trim(), true);
						myClient.Proxy = myProxy;
					}

					// Logs in per event; the password here is already decrypted by setupUpload.
					objLoginData = myClient.Login(objSetting.General.Authentication.Username, objSetting.General.Authentication.Password);

					if (objLoginData.IS_LOGGED_IN) {
						//Only upload to address / Capacicy / Mailbox which the user is logged into
						objLoginData.LEV_ID = objSetting.Upload.UploadAdvanced.LEV_ID;
						if (objSetting.Upload.Enabled)
							objUtil.HandleUpload(objLoginData, objSetting);
						objLOG.Log("Profile " + objSetting.Title + ", finished handling file " + e.Name);
					} else
						objLOG.Log("Login failed.");
				} catch (Exception eR) {
					objLOG.Log("ERROR in watcherFileCreated: " + eR.Message);
				}
			}
		}
	}
}
