/*
 * Edits the agent's configuration: one settings profile per XML file in the process's current
 * directory, plus a log folder kept in the application's config file. The constructor reads the
 * log folder, fills the profile list and loads the default profile into a set of page controls.
 * Picking a tree node puts the matching page into the right-hand panel. Saving copies every page
 * back into the loaded profile, can validate it, and then writes both the profile and the config
 * file. OK also starts or restarts the service. Add, Copy and Delete create or remove profile
 * files and then reload the list.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using eTransAgentCfg;
using System.ServiceProcess;

namespace eTransAgentCfg
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The profile pages below are created again by loadProfile on every profile switch.
        /// UpdateContent must run afterwards so that the panel shows the new instances, and
        /// saveSettings reads its values from whichever instances these fields hold at that moment.
        /// </summary>
        private GeneralSettings generalSettings;
        private GeneralFolderSettings generalFolderSettings;
        private GeneralAuthenticationSettings generalAuthenticationSettings;
        private UploadSettings uploadSettings;
        private UploadAdvancedSettings uploadAdvancedSettings;
        private UploadRejectedSettings uploadRejectedSettings;
        private DownloadSettings downloadSettings;
        private DownloadAdvancedSettings downloadAdvancedSettings;
        private DownloadSchedulerSettings downloadSchedulerSettings;
        /// <summary>
        /// Created once in InitializeGeneral and never re-created by loadProfile, so the log folder
        /// entered by the user survives profile switches.
        /// </summary>
        public LogSettings logSettings;
        /// <summary>
        /// Shared by every profile. checkService reads SERVICE_INSTALLED and SERVICE_NAME from this
        /// instance after UpdateContent has asked it for the service status.
        /// </summary>
        public StatusSettings statusSettings = new StatusSettings();
        /// <summary>
        /// Profile currently being edited. loadProfile replaces it, saveSettings writes the page
        /// values into it, and isValid and resetProfile work on it.
        /// </summary>
        public nsETrans.clsSettings objSettings;
        /// <summary>
        /// In this form it only supplies CONFIG_PRE, the file-name prefix. Each profile file is
        /// named CONFIG_PRE + profile name + ".xml".
        /// </summary>
        private nsETrans.clsSettings tmpSettings = new nsETrans.clsSettings();

        /// <summary>
        /// appSettings keys written by SaveGeneral. LOG_PATH holds the folder and LOG_FILE holds
        /// the folder joined with the log file name.
        /// </summary>
        private string LOG_PATH_KEY = "LOG_PATH";
        public string LOG_FILE_KEY = "LOG_FILE";
        private string LOG_FILE = "eTransAgentLog.txt";
        /// <summary>
        /// Profile loaded at start-up. It cannot be deleted and no new profile may use its name.
        /// Its file is the template that Add copies.
        /// </summary>
        private string DEFAULT_PROFILE = "--- Default ---";

        /// <summary>
        /// getSetting(profileName) supplies a clsSettings for a profile name. It is used for the
        /// edited profile and, in isValid, for every other profile.
        /// </summary>
        private eTransAgentSrvc.clsETransAgentUtil objEtransClientUtil = new eTransAgentSrvc.clsETransAgentUtil();
        private nsETrans.clsSTR objSTR = new nsETrans.clsSTR();

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox drpPROFILE;
        private System.Windows.Forms.Button btnADD;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCANCEL;
        private System.Windows.Forms.Button btnAPPLY;
        private System.Windows.Forms.GroupBox grpContent;
        private System.Windows.Forms.Button btnCOPY;
        private Label lblVERSION;
        private PictureBox pictureBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Order matters here. InitializeComponent must create the controls before anything fills
        /// them. InitializeConfig sets drpPROFILE.Text, which can already raise
        /// SelectedIndexChanged and load the profile. The explicit loadProfile then makes sure
        /// every page field holds an instance before the window is shown.
        /// </summary>
        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            InitializeGeneral();

            InitializeConfig(DEFAULT_PROFILE);
            loadProfile(DEFAULT_PROFILE);

            treeView1.ExpandAll();

        }

        #region public methods

        /// <summary>
        /// Reads the LOG_PATH appSettings value into the log page. If the key is missing,
        /// AppSettings returns null and assigning null to TextBox.Text leaves the box empty.
        /// </summary>
        private void InitializeGeneral()
        {
            logSettings = new LogSettings();
            string pathLog = System.Configuration.ConfigurationManager.AppSettings[this.LOG_PATH_KEY];
            logSettings.txtLOG.Text = pathLog;
        }


        /// <summary>
        /// Writes the log page's folder back to the executable's config file. The refresh before
        /// opening the file drops any cached section.
        /// </summary>
        private void SaveGeneral()
        {
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

            // Removing each key before adding it again leaves one entry that holds only the new
            // value.
            config.AppSettings.Settings.Remove(this.LOG_PATH_KEY);
            config.AppSettings.Settings.Add(this.LOG_PATH_KEY, logSettings.txtLOG.Text);
            config.AppSettings.Settings.Remove(this.LOG_FILE_KEY);
            // Built as folder + "\" + file name. For example, a folder of C:\Logs gives C:\Logs\
            // followed by LOG_FILE_NAME.
            config.AppSettings.Settings.Add(this.LOG_FILE_KEY, logSettings.txtLOG.Text + "\\" + logSettings.LOG_FILE_NAME);

            config.Save();
            // Refreshes again after saving, so that later ConfigurationManager.AppSettings reads
            // in this process see the new values instead of the ones cached at start-up.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Rebuilds the profile drop-down from the profile files on disk. The entry whose name
        /// matches selectedProfile, ignoring case, becomes the shown text.
        /// </summary>
        private void InitializeConfig(string selectedProfile)
        {
            string[] configList = getConfigList();

            drpPROFILE.Items.Clear();
            for (int i = 0; i < configList.Length; i++)
            {
                // Strips the folder. For C:\App\<prefix>Sales.xml this leaves <prefix>Sales.xml.
                // With no backslash, p is -1 and Substring(0) keeps the whole string.
                int p = configList[i].LastIndexOf(@"\");
                string tmp = configList[i].Substring(p + 1);

                // Every file matched the *.xml pattern, so a dot is present. Cutting at the last
                // dot turns <prefix>Sales.xml into <prefix>Sales.
                p = tmp.LastIndexOf(".");
                string profileName = tmp.Substring(0, p);
                // The result of objSTR.Word with the prefix and 1 is the name shown in the list.
                // Delete, Add and Copy rebuild it into CONFIG_PRE + name + ".xml".
                profileName = objSTR.Word(profileName, tmpSettings.CONFIG_PRE, 1);

                drpPROFILE.Items.Add(profileName);

                // Selecting an entry through Text on this drop-down list can raise
                // SelectedIndexChanged, which calls switchProfile and loads that profile.
                if (profileName.ToUpper() == selectedProfile.ToUpper())
                {
                    drpPROFILE.Text = profileName;
                }
            }
        }

        /// <summary>
        /// Loads the named profile and builds a fresh set of page controls filled with its values.
        /// Instances already in the panel keep their old values, so callers follow this with
        /// UpdateContent, as switchProfile does. The password is shown decrypted and saveSettings
        /// encrypts it again.
        /// </summary>
        public void loadProfile(string profileName)
        {
            objSettings = objEtransClientUtil.getSetting(profileName);

            generalSettings = new GeneralSettings();
            generalSettings.txtDescription.Text = objSettings.General.Description;

            generalAuthenticationSettings = new GeneralAuthenticationSettings();
            generalAuthenticationSettings.drpSERVER.Text = objSettings.General.Authentication.Server;
            generalAuthenticationSettings.txtServerUrl.Text = objSettings.General.Authentication.ServerURL;
            generalAuthenticationSettings.txtPROXY.Text = objSettings.General.Authentication.Proxy;
            generalAuthenticationSettings.txtUSERNAME.Text = objSettings.General.Authentication.Username;
            nsETrans.clsEncrypt objEncrypt = new nsETrans.clsEncrypt();
            generalAuthenticationSettings.txtPASSWORD.Text = objEncrypt.Decrypt(objSettings.General.Authentication.Password);

            generalFolderSettings = new GeneralFolderSettings();
            generalFolderSettings.txtUploadFolder.Text = objSettings.General.Folder.QueueUploadFolder;
            generalFolderSettings.txtDownloadFolder.Text = objSettings.General.Folder.QueueDownloadFolder;

            uploadSettings = new UploadSettings();
            uploadSettings.chkEnabled.Checked = objSettings.Upload.Enabled;

            uploadAdvancedSettings = new UploadAdvancedSettings();
            uploadAdvancedSettings.txtUploadFolder.Text = objSettings.Upload.UploadAdvanced.Folder;
            uploadAdvancedSettings.chkOIOTransform.Checked = objSettings.Upload.UploadAdvanced.OioTransformation;
            // The transformation group is shown or hidden to match the checkbox as loaded.
            uploadAdvancedSettings.grpTransform.Visible = objSettings.Upload.UploadAdvanced.OioTransformation;
            // The radio buttons are checked only for the exact strings "UBL" and "OIO". Any other
            // stored value, including the empty string saveSettings writes when transformation is
            // off, leaves both unchecked.
            uploadAdvancedSettings.radioUBL.Checked = (objSettings.Upload.UploadAdvanced.OioTransformType == "UBL");
            uploadAdvancedSettings.radioOIO.Checked = (objSettings.Upload.UploadAdvanced.OioTransformType == "OIO");
            uploadAdvancedSettings.txtOIOXMLfolder.Text = objSettings.Upload.UploadAdvanced.OioXmlFolder;
            uploadAdvancedSettings.chkEnableCopy.Checked = objSettings.Upload.UploadAdvanced.FileCopy;
            uploadAdvancedSettings.txtFolderCopy.Text = objSettings.Upload.UploadAdvanced.FileCopyFolder;
            // Padded to eight characters with leading zeros. For example, 1234 becomes 00001234,
            // and a value of eight or more characters is unchanged.
            uploadAdvancedSettings.txtUploadLEV_ID.Text = objSettings.Upload.UploadAdvanced.LEV_ID.PadLeft(8, '0');
            uploadAdvancedSettings.chkBatch.Checked = objSettings.Upload.UploadAdvanced.Batch;
            uploadAdvancedSettings.drpBatchSCHEDULE.Text = objSettings.Upload.UploadAdvanced.BatchSCHEDULE;

            // The advanced and rejected pages are disabled when upload is off as loaded. The same
            // is done for the download pages below.
            if (!uploadSettings.chkEnabled.Checked) uploadAdvancedSettings.Enabled = false;

            uploadRejectedSettings = new UploadRejectedSettings();
            uploadRejectedSettings.txtRejectedFolder.Text = objSettings.Upload.UploadRejected.RejectedFolder;
            uploadRejectedSettings.txtRejectedEmail.Text = objSettings.Upload.UploadRejected.RejectedEmail;

            if (!uploadSettings.chkEnabled.Checked) uploadRejectedSettings.Enabled = false;

            downloadSettings = new DownloadSettings();
            downloadSettings.chkEnabled.Checked = objSettings.Download.Enabled;

            downloadAdvancedSettings = new DownloadAdvancedSettings();
            downloadAdvancedSettings.txtDownloadFolder.Text = objSettings.Download.DownloadAdvanced.Folder;
            downloadAdvancedSettings.chkAppendTimeStamp.Checked = objSettings.Download.DownloadAdvanced.AppendTimeStamp;
            downloadAdvancedSettings.chkOIOTransform.Checked = objSettings.Download.DownloadAdvanced.OioTransformation;
            downloadAdvancedSettings.grpTransform.Visible = objSettings.Download.DownloadAdvanced.OioTransformation;
            downloadAdvancedSettings.radioUBL.Checked = (objSettings.Download.DownloadAdvanced.OioTransformType == "UBL");
            downloadAdvancedSettings.radioOIO.Checked = (objSettings.Download.DownloadAdvanced.OioTransformType == "OIO");
            downloadAdvancedSettings.txtOIOXMLfolder.Text = objSettings.Download.DownloadAdvanced.OioXmlFolder;
            downloadAdvancedSettings.txtFilename01.Text = objSettings.Download.DownloadAdvanced.FileName01;
            downloadAdvancedSettings.txtFolder01.Text = objSettings.Download.DownloadAdvanced.Folder01;
            downloadAdvancedSettings.txtFilename02.Text = objSettings.Download.DownloadAdvanced.FileName02;
            downloadAdvancedSettings.txtFolder02.Text = objSettings.Download.DownloadAdvanced.Folder02;
            downloadAdvancedSettings.txtFilename03.Text = objSettings.Download.DownloadAdvanced.FileName03;
            downloadAdvancedSettings.txtFolder03.Text = objSettings.Download.DownloadAdvanced.Folder03;
            downloadAdvancedSettings.txtFilename04.Text = objSettings.Download.DownloadAdvanced.FileName04;
            downloadAdvancedSettings.txtFolder04.Text = objSettings.Download.DownloadAdvanced.Folder04;
            downloadAdvancedSettings.txtFilename05.Text = objSettings.Download.DownloadAdvanced.FileName05;
            downloadAdvancedSettings.txtFolder05.Text = objSettings.Download.DownloadAdvanced.Folder05;
            downloadAdvancedSettings.txtFilename06.Text = objSettings.Download.DownloadAdvanced.FileName06;
            downloadAdvancedSettings.txtFolder06.Text = objSettings.Download.DownloadAdvanced.Folder06;
            downloadAdvancedSettings.txtFilename07.Text = objSettings.Download.DownloadAdvanced.FileName07;
            downloadAdvancedSettings.txtFolder07.Text = objSettings.Download.DownloadAdvanced.Folder07;
            downloadAdvancedSettings.txtFilename08.Text = objSettings.Download.DownloadAdvanced.FileName08;
            downloadAdvancedSettings.txtFolder08.Text = objSettings.Download.DownloadAdvanced.Folder08;
            downloadAdvancedSettings.txtFilename09.Text = objSettings.Download.DownloadAdvanced.FileName09;
            downloadAdvancedSettings.txtFolder09.Text = objSettings.Download.DownloadAdvanced.Folder09;
            downloadAdvancedSettings.txtFilename10.Text = objSettings.Download.DownloadAdvanced.FileName10;
            downloadAdvancedSettings.txtFolder10.Text = objSettings.Download.DownloadAdvanced.Folder10;

            if (!downloadSettings.chkEnabled.Checked) downloadAdvancedSettings.Enabled = false;

            downloadSchedulerSettings = new DownloadSchedulerSettings();
            downloadSchedulerSettings.drpSCHEDULE.Text = objSettings.Download.DownloadScheduler.SCHEDULE;

            if (!downloadSettings.chkEnabled.Checked) downloadSchedulerSettings.Enabled = false;
        }

        /// <summary>
        /// Searches Environment.CurrentDirectory, the process's working directory, for
        /// CONFIG_PRE*.xml. Every profile file operation in this form builds its path from the same
        /// directory.
        /// </summary>
        private string[] getConfigList()
        {
            string path = global::System.Environment.CurrentDirectory;
            return System.IO.Directory.GetFiles(path, tmpSettings.CONFIG_PRE + "*.xml");
        }

        /// <summary>
        /// Copies every page back into objSettings before any validation. objSettings therefore
        /// holds the edited values even when validation fails and nothing is written. It returns
        /// true only when the profile and the config file were both saved.
        /// </summary>
        public bool saveSettings(bool doValidate)
        {
            objSettings.General.Description = generalSettings.txtDescription.Text;
            objSettings.General.Authentication.Server = generalAuthenticationSettings.drpSERVER.Text;
            objSettings.General.Authentication.ServerURL = generalAuthenticationSettings.txtServerUrl.Text;
            objSettings.General.Authentication.Proxy = generalAuthenticationSettings.txtPROXY.Text;
            objSettings.General.Authentication.Username = generalAuthenticationSettings.txtUSERNAME.Text;
            nsETrans.clsEncrypt objEncrypt = new nsETrans.clsEncrypt();
            // The password is encrypted before it is stored, which mirrors the Decrypt in
            // loadProfile.
            objSettings.General.Authentication.Password = objEncrypt.Encrypt(generalAuthenticationSettings.txtPASSWORD.Text);
            // Folder fields pass through checkSpecialChars, which turns whitespace-only input into
            // "". File names are copied unchanged.
            objSettings.General.Folder.QueueUploadFolder = checkSpecialChars(generalFolderSettings.txtUploadFolder.Text);
            objSettings.General.Folder.QueueDownloadFolder = checkSpecialChars(generalFolderSettings.txtDownloadFolder.Text);

            objSettings.Upload.Enabled = uploadSettings.chkEnabled.Checked;
            objSettings.Upload.UploadAdvanced.Folder = checkSpecialChars(uploadAdvancedSettings.txtUploadFolder.Text);
            objSettings.Upload.UploadAdvanced.OioTransformation = uploadAdvancedSettings.chkOIOTransform.Checked;
            // If transformation is off, the type is stored as "". If it is on and UBL is checked,
            // the type is "UBL". In every other case it is "OIO", including when neither radio
            // button is checked.
            objSettings.Upload.UploadAdvanced.OioTransformType = (objSettings.Upload.UploadAdvanced.OioTransformation) ? (uploadAdvancedSettings.radioUBL.Checked) ? "UBL" : "OIO" : "";
            objSettings.Upload.UploadAdvanced.OioXmlFolder = checkSpecialChars(uploadAdvancedSettings.txtOIOXMLfolder.Text);
            objSettings.Upload.UploadAdvanced.FileCopy = uploadAdvancedSettings.chkEnableCopy.Checked;
            objSettings.Upload.UploadAdvanced.FileCopyFolder = checkSpecialChars(uploadAdvancedSettings.txtFolderCopy.Text);
            // Padded as in loadProfile, so an empty box is stored as 00000000.
            objSettings.Upload.UploadAdvanced.LEV_ID = uploadAdvancedSettings.txtUploadLEV_ID.Text.PadLeft(8, '0');
            objSettings.Upload.UploadAdvanced.Batch = uploadAdvancedSettings.chkBatch.Checked;
            objSettings.Upload.UploadAdvanced.BatchSCHEDULE = uploadAdvancedSettings.drpBatchSCHEDULE.Text;
            objSettings.Upload.UploadRejected.RejectedFolder = checkSpecialChars(uploadRejectedSettings.txtRejectedFolder.Text);
            objSettings.Upload.UploadRejected.RejectedEmail = checkSpecialChars(uploadRejectedSettings.txtRejectedEmail.Text);

            objSettings.Download.Enabled = downloadSettings.chkEnabled.Checked;
            objSettings.Download.DownloadAdvanced.Folder = checkSpecialChars(downloadAdvancedSettings.txtDownloadFolder.Text);
            objSettings.Download.DownloadAdvanced.AppendTimeStamp = downloadAdvancedSettings.chkAppendTimeStamp.Checked;
            objSettings.Download.DownloadAdvanced.OioTransformation = downloadAdvancedSettings.chkOIOTransform.Checked;
            objSettings.Download.DownloadAdvanced.OioTransformType = (objSettings.Download.DownloadAdvanced.OioTransformation) ? (downloadAdvancedSettings.radioUBL.Checked) ? "UBL" : "OIO" : "";
            objSettings.Download.DownloadAdvanced.OioXmlFolder = checkSpecialChars(downloadAdvancedSettings.txtOIOXMLfolder.Text);
            objSettings.Download.DownloadAdvanced.FileName01 = downloadAdvancedSettings.txtFilename01.Text;
            objSettings.Download.DownloadAdvanced.Folder01 = checkSpecialChars(downloadAdvancedSettings.txtFolder01.Text);
            objSettings.Download.DownloadAdvanced.FileName02 = downloadAdvancedSettings.txtFilename02.Text;
            objSettings.Download.DownloadAdvanced.Folder02 = checkSpecialChars(downloadAdvancedSettings.txtFolder02.Text);
            objSettings.Download.DownloadAdvanced.FileName03 = downloadAdvancedSettings.txtFilename03.Text;
            objSettings.Download.DownloadAdvanced.Folder03 = checkSpecialChars(downloadAdvancedSettings.txtFolder03.Text);
            objSettings.Download.DownloadAdvanced.FileName04 = downloadAdvancedSettings.txtFilename04.Text;
            objSettings.Download.DownloadAdvanced.Folder04 = checkSpecialChars(downloadAdvancedSettings.txtFolder04.Text);
            objSettings.Download.DownloadAdvanced.FileName05 = downloadAdvancedSettings.txtFilename05.Text;
            objSettings.Download.DownloadAdvanced.Folder05 = checkSpecialChars(downloadAdvancedSettings.txtFolder05.Text);
            objSettings.Download.DownloadAdvanced.FileName06 = downloadAdvancedSettings.txtFilename06.Text;
            objSettings.Download.DownloadAdvanced.Folder06 = checkSpecialChars(downloadAdvancedSettings.txtFolder06.Text);
            objSettings.Download.DownloadAdvanced.FileName07 = downloadAdvancedSettings.txtFilename07.Text;
            objSettings.Download.DownloadAdvanced.Folder07 = checkSpecialChars(downloadAdvancedSettings.txtFolder07.Text);
            objSettings.Download.DownloadAdvanced.FileName08 = downloadAdvancedSettings.txtFilename08.Text;
            objSettings.Download.DownloadAdvanced.Folder08 = checkSpecialChars(downloadAdvancedSettings.txtFolder08.Text);
            objSettings.Download.DownloadAdvanced.FileName09 = downloadAdvancedSettings.txtFilename09.Text;
            objSettings.Download.DownloadAdvanced.Folder09 = checkSpecialChars(downloadAdvancedSettings.txtFolder09.Text);
            objSettings.Download.DownloadAdvanced.FileName10 = downloadAdvancedSettings.txtFilename10.Text;
            objSettings.Download.DownloadAdvanced.Folder10 = checkSpecialChars(downloadAdvancedSettings.txtFolder10.Text);
            objSettings.Download.DownloadScheduler.SCHEDULE = downloadSchedulerSettings.drpSCHEDULE.Text;


            // Both save paths write the profile first and then the log settings. Apply and OK pass
            // true, so a failed isValid returns false after its warning and writes nothing.
            if (doValidate)
                if (isValid())
                {
                    objSettings.Save();
                    SaveGeneral();
                    return true;
                }
                else
                {
                    return false;
                }
            else
            {
                objSettings.Save();
                SaveGeneral();
                return true;
            }
        }

        /// <summary>
        /// Returns "" for null-free whitespace-only input and returns any other text unchanged,
        /// surrounding spaces included. For example, "   " gives "" and " C:\in " stays " C:\in ".
        /// A null argument throws at Trim.
        /// </summary>
        private string checkSpecialChars(string folderName)
        {
            if (folderName.Trim() == "") return "";

            return folderName;
        }

        /// <summary>
        /// Checks objSettings, which saveSettings has just filled, in a fixed order. Each later
        /// check runs only while msg is still empty, so at most one warning is shown: the first
        /// rule that fails.
        /// </summary>
        public bool isValid()
        {
            string msg = "";
            if (this.objSettings.Upload.Enabled || this.objSettings.Download.Enabled)
            {
                if (this.objSettings.General.Authentication.Username.Trim() == "" || this.objSettings.General.Authentication.Password.Trim() == "")
                {
                    msg = "Username and password must be specified!";
                }
            }
            if (msg == "")
            {
                if (this.objSettings.Upload.Enabled)
                {
                    if (this.objSettings.Upload.UploadAdvanced.Folder.Trim() == "")
                    {
                        msg = "Upload folder must be specified!";
                    }
                }
            }
            if (msg == "")
            {
                // Loads every other profile from disk and compares its upload folder with this
                // one, trimmed and ignoring case. It flags the first profile that has upload
                // enabled and uses the same folder.
                for (int i = 0; i < drpPROFILE.Items.Count; i++)
                {
                    // Skips the entry at the selected index, which is the profile being edited. If
                    // nothing is selected, SelectedIndex is -1 and every entry is compared.
                    if (i != drpPROFILE.SelectedIndex)
                    {
                        // This local hides the field of the same name. Inside the loop,
                        // this.objSettings is the profile being edited.
                        nsETrans.clsSettings objSettings = objEtransClientUtil.getSetting(drpPROFILE.Items[i].ToString());
                        if (objSettings.Upload.Enabled && objSettings.Upload.UploadAdvanced.Folder.Trim().ToUpper() == this.objSettings.Upload.UploadAdvanced.Folder.Trim().ToUpper())
                        {
                            msg = "Profile '" + drpPROFILE.Items[i].ToString() + "' is already uploading from folder '" + this.objSettings.Upload.UploadAdvanced.Folder + "'!";
                            // Setting i past the end stops the loop after the first clash.
                            i = drpPROFILE.Items.Count;
                        }
                    }
                }
            }
            if (msg == "")
            {
                if (this.objSettings.Upload.UploadAdvanced.OioTransformation)
                {
                    if (this.objSettings.Upload.UploadAdvanced.OioXmlFolder.Trim() == "")
                    {
                        msg = "Upload, Advanced settings: OIO/UBL transformation folder must be specified!";
                    }
                }
            }
            if (msg == "")
            {
                if (this.objSettings.Download.Enabled)
                {
                    if (this.objSettings.Download.DownloadAdvanced.Folder.Trim() == "")
                    {
                        msg = "Download folder must be specified!";
                    }
                }
            }
            if (msg == "")
            {
                if (this.objSettings.Download.DownloadAdvanced.OioTransformation)
                {
                    if (this.objSettings.Download.DownloadAdvanced.OioXmlFolder.Trim() == "")
                    {
                        msg = "Download, Advanced settings: OIO/UBL transformation folder must be specified!";
                    }
                }
            }
            if (msg != "")
            {
                MessageBox.Show(msg, "Save profile error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Replaces the right-hand panel with the page for the tree node Name given in contentName.
        /// An unknown name leaves the panel empty. The panel is captioned with the selected node's
        /// text, so callers select the page's node first.
        /// </summary>
        private void UpdateContent(string contentName)
        {
            grpContent.Text = treeView1.SelectedNode.Text;

            // Clearing only detaches the previous page. The page objects stay in their fields and
            // are added back when their node is chosen again.
            this.grpContent.Controls.Clear();
            switch (contentName)
            {
                case "GeneralSettings":
                    this.grpContent.Controls.Add(this.generalSettings);
                    break;
                case "AuthenticationSettings":
                    this.grpContent.Controls.Add(this.generalAuthenticationSettings);
                    break;
                case "GeneralFolderSettings":
                    this.grpContent.Controls.Add(this.generalFolderSettings);
                    break;
                case "UploadSettings":
                    this.grpContent.Controls.Add(this.uploadSettings);
                    break;
                case "UploadAdvancedSettings":
                    this.grpContent.Controls.Add(this.uploadAdvancedSettings);
                    break;
                case "UploadRejectedSettings":
                    this.grpContent.Controls.Add(this.uploadRejectedSettings);
                    break;
                case "DownloadSettings":
                    this.grpContent.Controls.Add(this.downloadSettings);
                    break;
                case "DownloadSettingsAdvanced":
                    this.grpContent.Controls.Add(this.downloadAdvancedSettings);
                    break;
                case "DownloadSettingsSchedule":
                    this.grpContent.Controls.Add(this.downloadSchedulerSettings);
                    break;
                case "LogSettings":
                    this.grpContent.Controls.Add(this.logSettings);
                    break;
                case "StatusSettings":
                    this.grpContent.Controls.Add(this.statusSettings);
                    // The status page is added first and then asked for the service status, so the
                    // status shown is fresh each time the node is picked.
                    statusSettings.getETransAgentServiceStatus();
                    break;
            }
            this.Refresh();
        }

        /// <summary>
        /// Node Name values are the keys of the switch in UpdateContent. The top
        /// "CurrentProfileSettings" node matches no case, so selecting it leaves the panel empty.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            UpdateContent(treeView1.SelectedNode.Name);
        }

        private void btnAPPLY_Click(object sender, System.EventArgs e)
        {
            // The result is not used. A failed validation has already shown its own warning.
            saveSettings(true);
        }

        private void btnCANCEL_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closes only when the save succeeds and the service is running again. Otherwise the
        /// window stays open and the Status page is shown.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (saveSettings(true))
            {
                if (checkService())
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Shows the Status page and then starts or restarts the service so that it runs with the
        /// saved settings. It returns false if the service is not installed, if a stop or start
        /// fails, or if the service is in any state other than Running or Stopped, such as a
        /// pending or paused state.
        /// </summary>
        private bool checkService()
        {
            // Looks up the top-level node by its Name key. Selecting it raises AfterSelect only
            // when the selection changes, so the explicit UpdateContent makes sure the status is
            // refreshed even if Status was already selected.
            treeView1.SelectedNode = treeView1.Nodes["StatusSettings"];
            UpdateContent("StatusSettings");
            if (!statusSettings.SERVICE_INSTALLED) return false;

            using (ServiceController sc = new ServiceController(statusSettings.SERVICE_NAME))
            {
                switch (sc.Status)
                {
                    case ServiceControllerStatus.Running:
                        // Restart the service
                        if (statusSettings.stopService())
                        {
                            // Waits two seconds between stop and start. Both this and the later
                            // pause run on the UI thread, so the window does not respond while
                            // they last.
                            System.Threading.Thread.Sleep(2000);

                            if (!statusSettings.startService())
                                return false;  //error start
                        }
                        else
                            return false; //error stop
                        break;
                    case ServiceControllerStatus.Stopped:
                        if (!statusSettings.startService())
                            return false; //error start
                        break;
                    default:
                        return false;
                }
            }
            
            System.Threading.Thread.Sleep(1000); // wait a while for status to appear            
            return true;
        }

        /// <summary>
        /// Loads the profile and then re-shows the selected page, so the panel holds the new page
        /// instance rather than the one built for the previous profile. If no node is selected, the
        /// panel is left as it is.
        /// </summary>
        public void switchProfile(string profileName)
        {
            loadProfile(profileName);

            if (treeView1.SelectedNode != null) UpdateContent(treeView1.SelectedNode.Name);
        }

        /// <summary>
        /// Also raised when InitializeConfig selects an entry by setting Text, so rebuilding the
        /// list with a selection loads that profile.
        /// </summary>
        private void drpPROFILE_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switchProfile(drpPROFILE.Text);
        }

        /// <summary>
        /// Removes the selected profile's file. The default profile is refused. File.Delete does
        /// not throw when the file is already gone. The list is then rebuilt and the default
        /// profile loaded.
        /// </summary>
        private void btnDELETE_Click(object sender, System.EventArgs e)
        {
            if (drpPROFILE.Text == DEFAULT_PROFILE)
            {
                MessageBox.Show("The default profile can not be deleted.", "Delete profile error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string configDir = global::System.Environment.CurrentDirectory;
            string configFile = configDir + "\\" + tmpSettings.CONFIG_PRE + drpPROFILE.Text + ".xml";

            System.IO.File.Delete(configFile);

            InitializeConfig(DEFAULT_PROFILE);

            switchProfile(DEFAULT_PROFILE);
        }

        /// <summary>
        /// Creates a profile from the default profile's file. The order of steps matters. Copy the
        /// file, list and select the new name, load it, clear and rename its settings with
        /// resetProfile (which saves), and then load it again so the pages show the reset values.
        /// </summary>
        private void btnADD_Click(object sender, System.EventArgs e)
        {
            InputBox inputbox = new InputBox("Enter new profile name:", "New profile", "");
            // The Title of the profile that was current before the dialog opened, passed on to
            // resetProfile.
            string oldProfileName = objSettings.Title;

            if (inputbox.ShowDialog() == DialogResult.OK)
            {
                string errorTxt = "";
                if (!isValidProfileName(inputbox.EnteredText, ref errorTxt))
                {
                    MessageBox.Show(errorTxt, "Create profile error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string profileName = inputbox.EnteredText;

                string configDir = global::System.Environment.CurrentDirectory;
                string configFileDefault = configDir + "\\" + tmpSettings.CONFIG_PRE + DEFAULT_PROFILE + ".xml";            
                string configFileNew = configDir + "\\" + tmpSettings.CONFIG_PRE + profileName + ".xml";

                // With overwrite false, Copy throws if the target exists. isValidProfileName has
                // already rejected names that are in the list, ignoring case.
                System.IO.File.Copy(configFileDefault, configFileNew, false);

                InitializeConfig(profileName);                

                switchProfile(profileName);

                resetProfile(profileName, oldProfileName);

                switchProfile(profileName);
            }

            inputbox = null;
        }

        /// <summary>
        /// Rejects names that are blank, equal the default name, or contain '\' or '_', and names
        /// already in the list. All checks use the trimmed text and ignore case, so " sales "
        /// clashes with an existing "Sales". The first failure sets errorTxt and returns false.
        /// </summary>
        private bool isValidProfileName(string profileName, ref string errorTxt)
        {
            if (profileName.Trim() == "")
            {
                errorTxt = "Profile name must be applied!";
                return false;
            }

            if (profileName.Trim().ToUpper() == DEFAULT_PROFILE.ToUpper())
            {
                errorTxt = "Profile can not be named '" + DEFAULT_PROFILE + "'!";
                return false;
            }

            if (profileName.Trim().ToUpper().IndexOf(@"\") > -1)
            {
                errorTxt = @"Profilename may not include a '\'!";
                return false;
            }

            if (profileName.Trim().ToUpper().IndexOf("_") > -1)
            {
                errorTxt = "Profilename may not include a '_'!";
                return false;
            }

            // The loop keeps going after a match. Any single match is enough to reject the name.
            bool profileFound = false;
            for (int i = 0; i < this.drpPROFILE.Items.Count; i++)
                if (drpPROFILE.Items[i].ToString().Trim().ToUpper() == profileName.Trim().ToUpper())
                    profileFound = true;

            if (profileFound)
            {
                errorTxt = "Another profile is named '" + profileName + "'!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resets the profile currently in objSettings, so the new profile must already be loaded.
        /// Add loads it with switchProfile. Copy relies on the SelectedIndexChanged raised when
        /// InitializeConfig selects the new name. It renames the profile, clears the description
        /// and credentials, points the known folders at the new profile, and saves.
        /// </summary>
        private void resetProfile(string newProfileName, string oldProfileName)
        {
            objSettings.Title = newProfileName;
            objSettings.General.Description = "";
            objSettings.General.Authentication.Username = "";
            objSettings.General.Authentication.Password = "";

            objSettings.Upload.UploadAdvanced.Folder = getNewFolderName(objSettings.Upload.UploadAdvanced.Folder, "upload", newProfileName, oldProfileName);
            objSettings.Upload.UploadAdvanced.OioXmlFolder = getNewFolderName(objSettings.Upload.UploadAdvanced.OioXmlFolder, "UploadOIO", newProfileName, oldProfileName);
            objSettings.Upload.UploadAdvanced.FileCopyFolder = getNewFolderName(objSettings.Upload.UploadAdvanced.FileCopyFolder, "sent", newProfileName, oldProfileName);
            objSettings.Upload.UploadRejected.RejectedFolder = getNewFolderName(objSettings.Upload.UploadRejected.RejectedFolder, "rejected", newProfileName, oldProfileName);

            objSettings.Download.DownloadAdvanced.Folder = getNewFolderName(objSettings.Download.DownloadAdvanced.Folder, "download", newProfileName, oldProfileName);
            objSettings.Download.DownloadAdvanced.OioXmlFolder = getNewFolderName(objSettings.Download.DownloadAdvanced.OioXmlFolder, "DownloadOIO", newProfileName, oldProfileName);

            objSettings.Save();
        }

        private string getNewFolderName(string currentFolder, string folderType, string newProfileName, string oldProfileName)
        {
            string newFolderName = "";
            int pos = currentFolder.ToLower().LastIndexOf("\\etrans\\");
            if (pos > 0)
            {
                newFolderName = currentFolder.Substring(0, pos) + "\\etrans\\" + newProfileName + "\\" + folderType;
            }
            else
                newFolderName = currentFolder;

            return checkSpecialChars(newFolderName.Trim());
        }

        /// <summary>
        /// Works like Add, except that the source file is the selected profile's file rather than
        /// the default. Settings that resetProfile does not touch, such as schedules, OIO choices
        /// and file names, carry over to the new profile.
        /// </summary>
        private void btnCOPY_Click(object sender, System.EventArgs e)
        {
            InputBox inputbox = new InputBox("Enter new profile name:", "Copy profile", "");
            string oldProfileName = objSettings.Title;

            if (inputbox.ShowDialog() == DialogResult.OK)
            {
                string errorTxt = "";
                if (!isValidProfileName(inputbox.EnteredText, ref errorTxt))
                {
                    MessageBox.Show(errorTxt, "Create profile error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string profileName = inputbox.EnteredText;

                string configDir = global::System.Environment.CurrentDirectory;
                // Despite its name, this variable holds the path of the currently selected
                // profile's file.
                string configFileDefault = configDir + "\\" + tmpSettings.CONFIG_PRE + drpPROFILE.Text + ".xml";
                string configFileNew = configDir + "\\" + tmpSettings.CONFIG_PRE + profileName + ".xml";

                System.IO.File.Copy(configFileDefault, configFileNew, false);

                InitializeConfig(profileName);

                resetProfile(profileName, oldProfileName);

                switchProfile(profileName);
            }

            inputbox = null;
        }

        /// <summary>
        /// Opens a file dialog and returns the chosen path, or "" if the user cancels.
        /// CheckFileExists only accepts existing files. RestoreDirectory puts the working directory
        /// back after browsing, and that directory is where profile files are looked up.
        /// </summary>
        public string getFilePath(string startUpFolder, string filter, int filterIndex)
        {
            OpenFileDialog oDlg = new OpenFileDialog();

            oDlg.InitialDirectory = startUpFolder;
            oDlg.Filter = filter;
            oDlg.FilterIndex = filterIndex;
            oDlg.RestoreDirectory = true;
            oDlg.CheckFileExists = true;

            if (oDlg.ShowDialog() == DialogResult.OK)
                return oDlg.FileName;
            else
                return "";
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Authentication settings");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("General settings", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Advanced settings");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Rejected files settings");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Upload settings", new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Advanced settings");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Scheduler settings");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Download settings", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Current profile settings", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode5,
            treeNode8});
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Log");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Status");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.drpPROFILE = new System.Windows.Forms.ComboBox();
            this.btnADD = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCANCEL = new System.Windows.Forms.Button();
            this.btnAPPLY = new System.Windows.Forms.Button();
            this.grpContent = new System.Windows.Forms.GroupBox();
            this.btnCOPY = new System.Windows.Forms.Button();
            this.lblVERSION = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(13, 91);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "AuthenticationSettings";
            treeNode1.Text = "Authentication settings";
            treeNode2.Name = "GeneralSettings";
            treeNode2.Text = "General settings";
            treeNode3.Name = "UploadAdvancedSettings";
            treeNode3.Text = "Advanced settings";
            treeNode4.Name = "UploadRejectedSettings";
            treeNode4.Text = "Rejected files settings";
            treeNode5.Name = "UploadSettings";
            treeNode5.Text = "Upload settings";
            treeNode6.Name = "DownloadSettingsAdvanced";
            treeNode6.Text = "Advanced settings";
            treeNode7.Name = "DownloadSettingsSchedule";
            treeNode7.Text = "Scheduler settings";
            treeNode8.Name = "DownloadSettings";
            treeNode8.Text = "Download settings";
            treeNode9.Name = "CurrentProfileSettings";
            treeNode9.Text = "Current profile settings";
            treeNode10.Name = "LogSettings";
            treeNode10.Text = "Log";
            treeNode11.Name = "StatusSettings";
            treeNode11.Text = "Status";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11});
            this.treeView1.Size = new System.Drawing.Size(219, 342);
            this.treeView1.TabIndex = 5;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Profile";
            // 
            // drpPROFILE
            // 
            this.drpPROFILE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpPROFILE.FormattingEnabled = true;
            this.drpPROFILE.Location = new System.Drawing.Point(55, 63);
            this.drpPROFILE.MaxDropDownItems = 50;
            this.drpPROFILE.Name = "drpPROFILE";
            this.drpPROFILE.Size = new System.Drawing.Size(392, 21);
            this.drpPROFILE.TabIndex = 1;
            this.drpPROFILE.SelectedIndexChanged += new System.EventHandler(this.drpPROFILE_SelectedIndexChanged);
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(453, 61);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(75, 23);
            this.btnADD.TabIndex = 2;
            this.btnADD.Text = "Add";
            this.btnADD.UseVisualStyleBackColor = true;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(615, 61);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(75, 23);
            this.btnDELETE.TabIndex = 4;
            this.btnDELETE.Text = "Delete";
            this.btnDELETE.UseVisualStyleBackColor = true;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(453, 439);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCANCEL
            // 
            this.btnCANCEL.Location = new System.Drawing.Point(534, 439);
            this.btnCANCEL.Name = "btnCANCEL";
            this.btnCANCEL.Size = new System.Drawing.Size(75, 23);
            this.btnCANCEL.TabIndex = 8;
            this.btnCANCEL.Text = "Cancel";
            this.btnCANCEL.UseVisualStyleBackColor = true;
            this.btnCANCEL.Click += new System.EventHandler(this.btnCANCEL_Click);
            // 
            // btnAPPLY
            // 
            this.btnAPPLY.Location = new System.Drawing.Point(615, 439);
            this.btnAPPLY.Name = "btnAPPLY";
            this.btnAPPLY.Size = new System.Drawing.Size(75, 23);
            this.btnAPPLY.TabIndex = 9;
            this.btnAPPLY.Text = "Save";
            this.btnAPPLY.UseVisualStyleBackColor = true;
            this.btnAPPLY.Click += new System.EventHandler(this.btnAPPLY_Click);
            // 
            // grpContent
            // 
            this.grpContent.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpContent.Location = new System.Drawing.Point(238, 91);
            this.grpContent.Name = "grpContent";
            this.grpContent.Size = new System.Drawing.Size(452, 342);
            this.grpContent.TabIndex = 6;
            this.grpContent.TabStop = false;
            this.grpContent.Text = "Content";
            // 
            // btnCOPY
            // 
            this.btnCOPY.Location = new System.Drawing.Point(534, 61);
            this.btnCOPY.Name = "btnCOPY";
            this.btnCOPY.Size = new System.Drawing.Size(75, 23);
            this.btnCOPY.TabIndex = 3;
            this.btnCOPY.Text = "Copy";
            this.btnCOPY.UseVisualStyleBackColor = true;
            this.btnCOPY.Click += new System.EventHandler(this.btnCOPY_Click);
            // 
            // lblVERSION
            // 
            this.lblVERSION.AutoSize = true;
            this.lblVERSION.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVERSION.Location = new System.Drawing.Point(13, 443);
            this.lblVERSION.Name = "lblVERSION";
            this.lblVERSION.Size = new System.Drawing.Size(60, 12);
            this.lblVERSION.TabIndex = 10;
            this.lblVERSION.Text = "Version 2.4.3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(16, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(121, 33);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 469);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblVERSION);
            this.Controls.Add(this.btnCOPY);
            this.Controls.Add(this.grpContent);
            this.Controls.Add(this.btnAPPLY);
            this.Controls.Add(this.btnCANCEL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.drpPROFILE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeView1);
            this.Name = "Form1";
            this.Text = "eTransAgentCfg";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
