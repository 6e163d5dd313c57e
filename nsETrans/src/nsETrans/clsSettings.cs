/*
 * Holds the configuration tree that XmlSerializer writes to XML under a ConfigRoot element.
 * clsSettings owns General, Upload and Download, and these own the folder, notification,
 * authentication, rejected-file, advanced and scheduler groups. Every class has a public
 * parameterless constructor that creates its children, so a new tree has no null branches, and a
 * file read back leaves any missing element at its constructor default. Save is the only
 * behaviour. Property names become the XML element names, so renaming one stops older files from
 * loading that value.
 */
using System.IO;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Net.Mail;

namespace nsETrans
{
    [XmlRoot("ConfigRoot")]
    public class clsSettings
    {
        /// <summary>
        /// Public fields are serialized too, so this prefix is written into the XML as well as used
        /// in the file name, and a value read back from a file replaces it.
        /// </summary>
        public string CONFIG_PRE = "eTransConfig_";

        private clsGeneral _general;

        private clsUpload _upload;

        private clsDownload _download;

        private string _title = "";
        public string Title
        {

            get { return _title; }

            set { _title = value; }

        }


        /// <summary>
        /// XmlSerializer calls this constructor when reading and then overwrites the children found
        /// in the XML; children not present keep these fresh objects.
        /// </summary>
        public clsSettings()
        {

            General = new clsGeneral();

            Upload = new clsUpload();

            Download = new clsDownload();

        }
        public clsGeneral General
        {

            get{ return _general; }

            set{ _general = value; }

        }
        public clsUpload Upload
        {

            get{ return _upload; }

            set{ _upload = value; }

        }
        public clsDownload Download
        {

            get{ return _download; }

            set{ _download = value; }

        }

        ///
        ///Save all properties to file
        ///

        public void Save()
        {



            // The path is relative, so the file lands in the process's current directory. Title
            // "Shop" gives eTransConfig_Shop.xml, and an empty Title gives eTransConfig_.xml.
            string FilePath = CONFIG_PRE + Title + ".xml";

            // FileMode.Create truncates an existing file of the same name, so each Save replaces
            // the previous settings completely.
            FileStream fStream = new FileStream(FilePath, FileMode.Create);

            // The serializer writes the public read/write properties and public fields of every
            // class in the tree. Private and protected backing fields appear only through their
            // properties.
            XmlSerializer serializer = new XmlSerializer(typeof(clsSettings));

            serializer.Serialize(fStream, this);

            fStream.Close();

        }




    }

    public class clsGeneral
    {

        /// <summary>
        /// These backing fields are not serialized themselves; each reaches the XML through the
        /// property of the same name.
        /// </summary>
        protected clsAuthentication _authentication;
        protected clsNotification _notification;
        private clsFolder _folder;
        protected string _description = "";

        public clsGeneral()
        {

            // All three groups are created here, so Folder, Notification and Authentication never
            // start out null.
            Notification = new clsNotification();

            Authentication = new clsAuthentication();

            Folder = new clsFolder();

        }
        public clsFolder Folder
        {

            get{ return _folder; }

            set{ _folder = value; }

        }
        /// <summary>
        /// Starts as an empty string, which is written as an empty element and read back as empty.
        /// </summary>
        public string Description
        {

            get{ return _description; }

            set{ _description = value; }

        }
        public clsNotification Notification
        {

            get{ return _notification; }

            set{ _notification = value; }

        }
        public clsAuthentication Authentication
        {

            get{ return _authentication; }

            set{ _authentication = value; }

        }
    }

    public class clsUpload
    {
        private clsUploadAdvanced _uploadAdvanced;

        private clsUploadRejected _uploadRejected;
        /// <summary>
        /// Serialized as an UploadRejected element inside Upload; setting it to null drops the
        /// element from the file.
        /// </summary>
        public clsUploadRejected UploadRejected
        {

            get{ return _uploadRejected; }

            set{ _uploadRejected = value; }

        }

        protected string _accountId = "";
        protected string _deliveryId = "";

        /// <summary>
        /// Upload starts enabled while Download starts disabled, so a file without these elements
        /// leaves uploading on and downloading off.
        /// </summary>
        protected bool _enabled = true;


        public clsUpload()
        {

            // Both advanced and rejected groups exist from construction, so code can set their
            // values without null checks.
            UploadAdvanced = new clsUploadAdvanced();

            UploadRejected = new clsUploadRejected();

        }

        public clsUploadAdvanced UploadAdvanced
        {

            get
            {

                return _uploadAdvanced;

            }

            set
            {

                _uploadAdvanced = value;

            }

        }

        public bool Enabled
        {

            get
            {

                return _enabled;

            }

            set
            {

                _enabled = value;

            }

        }

        /// <summary>
        /// DeliveryId and AccountId start empty and are not checked in any way when set or loaded.
        /// </summary>
        public string DeliveryId
        {

            get
            {

                return _deliveryId;

            }

            set
            {

                _deliveryId = value;

            }

        }



        public string AccountId
        {

            get
            {

                return _accountId;

            }

            set
            {

                _accountId = value;

            }

        }

    }

    public class clsDownload
    {

        private string _folder = "";

        /// <summary>
        /// Both download flags start false and only change when set in code or read from a file.
        /// </summary>
        private bool _notification = false;

        private bool _enabled = false;

        private clsDownloadAdvanced _downloadAdvanced;

        private clsDownloadScheduler _downloadScheduler;




        /// <summary>
        /// Creates the advanced and scheduler groups, so Download never starts with null children.
        /// </summary>
        public clsDownload()
        {

            DownloadAdvanced = new clsDownloadAdvanced();

            DownloadScheduler = new clsDownloadScheduler();

        }

        public clsDownloadAdvanced DownloadAdvanced
        {

            get
            {

                return _downloadAdvanced;

            }

            set
            {

                _downloadAdvanced = value;

            }

        }

        public bool Enabled
        {

            get
            {

                return _enabled;

            }

            set
            {

                _enabled = value;

            }

        }

        public bool Notification
        {

            get
            {

                return _notification;

            }

            set
            {

                _notification = value;

            }

        }
        /// <summary>
        /// This Folder is a setting separate from DownloadAdvanced.Folder. Both serialize as Folder
        /// elements, under different parents.
        /// </summary>
        public string Folder
        {
            get
            {
                return _folder;
            }
            set
            {
                _folder = value;
            }
        }
        public clsDownloadScheduler DownloadScheduler
        {
            get
            {
                return _downloadScheduler;
            }
            set
            {
                _downloadScheduler = value;
            }
        }
    }

    /// <summary>
    /// clsLog is not referenced from clsSettings, so Save never writes it. Its three switches start
    /// false and its folder starts empty.
    /// </summary>
    public class clsLog
    {


        private bool _enabled = false;

        private bool _logToWindowsEventLog = false;

        private bool _logToFile = false;

        private string _logFileFolder = "";




        public clsLog()
        {
        }



        public string LogFileFolder
        {

            get
            {

                return _logFileFolder;

            }

            set
            {

                _logFileFolder = value;

            }

        }

        public bool LogToFile
        {

            get
            {

                return _logToFile;

            }

            set
            {

                _logToFile = value;

            }

        }

        public bool LogToWindowsEventLog
        {

            get
            {

                return _logToWindowsEventLog;

            }

            set
            {

                _logToWindowsEventLog = value;

            }

        }

        public bool Enabled
        {

            get
            {

                return _enabled;

            }

            set
            {

                _enabled = value;

            }

        }

    }


    public class clsAuthentication
    {


        /// <summary>
        /// All connection values start empty rather than null, so each is written as an element
        /// even before it is set.
        /// </summary>
        private string _server = "";

        private string _serverURL = "";

        private string _username = "";

        private string _password = "";

        private string _proxy = "";






        public clsAuthentication()
        {
        }

        public string Proxy
        {
            get
            {
                return _proxy;
            }
            set
            {
                _proxy = value;
            }
        }



        /// <summary>
        /// The password is kept as given and serialized by Save into the XML file unchanged.
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }



        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
            }
        }



        public string Server
        {
            get
            {

                return _server;

            }

            set
            {

                _server = value;

            }

        }

        public string ServerURL
        {
            get
            {
                return _serverURL;
            }
            set
            {
                _serverURL = value;
            }
        }
    }

    public class clsNotification
    {


        private string _smtpServer = "";

        /// <summary>
        /// TcpPort is stored as a string, so no number check happens when it is set or loaded.
        /// </summary>
        private string _tcpPort = "";

        /// <summary>
        /// The recipient list is one string; nothing here splits it into separate addresses.
        /// </summary>
        private string _receipientList = "";




        public clsNotification()
        {
        }

        public string ReceipientList
        {

            get
            {

                return _receipientList;

            }

            set
            {

                _receipientList = value;

            }

        }

        public string TcpPort
        {

            get
            {

                return _tcpPort;

            }

            set
            {

                _tcpPort = value;

            }

        }

        public string SmtpServer
        {

            get
            {

                return _smtpServer;

            }

            set
            {

                _smtpServer = value;

            }

        }


    }

    public class clsFolder
    {


        /// <summary>
        /// Both queue folders start empty, and no path check is made when they are set or loaded.
        /// </summary>
        private string _queueUploadFolder = "";

        private string _queueDownloadFolder = "";









        public clsFolder()
        {



        }

        public string QueueDownloadFolder
        {

            get
            {

                return _queueDownloadFolder;

            }

            set
            {

                _queueDownloadFolder = value;

            }

        }

        public string QueueUploadFolder
        {

            get
            {

                return _queueUploadFolder;

            }

            set
            {

                _queueUploadFolder = value;

            }

        }
    }

    public class clsUploadAdvanced
    {

        private string _folder = "";

        private bool _OioTransformation = false;

        /// <summary>
        /// Transformation is off by default, yet the type is preset to the string "UBL" either way.
        /// </summary>
        private string _OioTransformType = "UBL";

        private string _OioXmlFolder = "";

        private string _fileList = "";

        private bool _sendNotification = false;

        private bool _fileCopy = false;

        private string _fileCopyFolder = "";

        /// <summary>
        /// LEV_ID is a plain string with no length or digit check.
        /// </summary>
        private string _lev_id = "";

        private bool _batch = false;

        /// <summary>
        /// The batch schedule defaults to the string "hour", and any string is accepted.
        /// </summary>
        private string _schedule = "hour";




        public clsUploadAdvanced()
        {
        }



        public string LEV_ID
        {

            get
            {

                return _lev_id;

            }

            set
            {

                _lev_id = value;

            }

        }

        public bool FileCopy
        {


            get
            {

                return _fileCopy;

            }

            set
            {

                _fileCopy = value;

            }

        }

        public string FileCopyFolder
        {

            get
            {

                return _fileCopyFolder;

            }

            set
            {

                _fileCopyFolder = value;

            }

        }

        public bool SendNotification
        {

            get
            {

                return _sendNotification;

            }

            set
            {

                _sendNotification = value;

            }

        }

        public string FileList
        {

            get
            {

                return _fileList;

            }

            set
            {

                _fileList = value;

            }

        }

        public string Folder
        {
            get
            {
                return _folder;
            }
            set
            {
                _folder = value;
            }
        }

        public bool OioTransformation
        {
            get
            {
                return _OioTransformation;
            }
            set
            {
                _OioTransformation = value;
            }
        }

        public string OioTransformType
        {
            get
            {
                return _OioTransformType;
            }
            set
            {
                _OioTransformType = value;
            }
        }

        public string OioXmlFolder
        {
            get
            {
                return _OioXmlFolder;
            }
            set
            {
                _OioXmlFolder = value;
            }
        }
        public bool Batch
        {
            get
            {
                return _batch;
            }
            set
            {
                _batch = value;
            }
        }
        /// <summary>
        /// Serialized under the element name BatchSCHEDULE, taken from the property rather than the
        /// field.
        /// </summary>
        public string BatchSCHEDULE
        {
            get
            {
                return _schedule;
            }
            set
            {
                _schedule = value;
            }
        }
    }

    public class clsUploadRejected
    {


        private string _rejectedFolder = "";

        private string _rejectedEmail = "";



        public clsUploadRejected()
        {
        }



        public string RejectedFolder
        {

            get
            {

                return _rejectedFolder;

            }

            set
            {

                _rejectedFolder = value;

            }

        }

        /// <summary>
        /// Starts empty; no address format check is made when it is set or loaded.
        /// </summary>
        public string RejectedEmail
        {
            get
            {
                return _rejectedEmail;
            }
            set
            {
                _rejectedEmail = value;
            }
        }
    }

    public class clsDownloadScheduler
    {
        /// <summary>
        /// Same "hour" default as the upload batch schedule, kept in its own SCHEDULE element under
        /// DownloadScheduler.
        /// </summary>
        private string _schedule = "hour";

        public string SCHEDULE
        {
            get
            {
                return _schedule;
            }
            set
            {
                _schedule = value;
            }
        }
    }

    public class clsDownloadAdvanced
    {

        private string _folder = "";

        /// <summary>
        /// Time stamp appending and OIO transformation are off by default, while the transform type
        /// starts as "UBL", matching the upload side.
        /// </summary>
        private bool _appendTimeStamp = false;

        private bool _OioTransformation = false;

        private string _OioTransformType = "UBL";

        private string _OioXmlFolder = "";

        /// <summary>
        /// Ten numbered FileName/Folder slots stand in place of a list. Each one serializes as its
        /// own element, all start empty, and adding a slot needs a new field and property.
        /// </summary>
        private string _fileName01 = "";
        /// <summary>
        /// ZIP is off by default and is exposed through the ZIP property.
        /// </summary>
        private bool _zip = false;
        private string _folder01 = "";
        private string _fileName02 = "";
        private string _folder02 = "";
        private string _fileName03 = "";
        private string _folder03 = "";
        private string _fileName04 = "";
        private string _folder04 = "";
        private string _fileName05 = "";
        private string _folder05 = "";
        private string _fileName06 = "";
        private string _folder06 = "";
        private string _fileName07 = "";
        private string _folder07 = "";
        private string _fileName08 = "";
        private string _folder08 = "";
        private string _fileName09 = "";
        private string _folder09 = "";
        private string _fileName10 = "";
        private string _folder10 = "";


        public clsDownloadAdvanced()
        {
        }


        public string Folder
        {

            get
            {

                return _folder;

            }

            set
            {

                _folder = value;

            }

        }

        public bool AppendTimeStamp
        {
            get
            {
                return _appendTimeStamp;
            }
            set
            {
                _appendTimeStamp = value;
            }
        }


        public bool OioTransformation
        {
            get
            {
                return _OioTransformation;
            }
            set
            {
                _OioTransformation = value;
            }
        }

        public string OioTransformType
        {
            get
            {
                return _OioTransformType;
            }
            set
            {
                _OioTransformType = value;
            }
        }

        public string OioXmlFolder
        {
            get
            {
                return _OioXmlFolder;
            }
            set
            {
                _OioXmlFolder = value;
            }
        }
        /// <summary>
        /// Each FileNameNN and FolderNN property is a plain pass-through to its field, with no
        /// validation on set or load.
        /// </summary>
        public string FileName01
        {
            get
            {
                return _fileName01;
            }
            set
            {
                _fileName01 = value;
            }
        }
        public string Folder01
        {
            get
            {
                return _folder01;
            }
            set
            {
                _folder01 = value;
            }
        }
        public string FileName02
        {
            get
            {
                return _fileName02;
            }
            set
            {
                _fileName02 = value;
            }
        }
        public string Folder02
        {
            get
            {
                return _folder02;
            }
            set
            {
                _folder02 = value;
            }
        }
        public string FileName03
        {
            get
            {
                return _fileName03;
            }
            set
            {
                _fileName03 = value;
            }
        }
        public string Folder03
        {
            get
            {
                return _folder03;
            }
            set
            {
                _folder03 = value;
            }
        }
        public string FileName04
        {
            get
            {
                return _fileName04;
            }
            set
            {
                _fileName04 = value;
            }
        }
        public string Folder04
        {
            get
            {
                return _folder04;
            }
            set
            {
                _folder04 = value;
            }
        }
        public string FileName05
        {
            get
            {
                return _fileName05;
            }
            set
            {
                _fileName05 = value;
            }
        }
        public string Folder05
        {
            get
            {
                return _folder05;
            }
            set
            {
                _folder05 = value;
            }
        }
        public string FileName06
        {
            get
            {
                return _fileName06;
            }
            set
            {
                _fileName06 = value;
            }
        }
        public string Folder06
        {
            get
            {
                return _folder06;
            }
            set
            {
                _folder06 = value;
            }
        }
        public string FileName07
        {
            get
            {
                return _fileName07;
            }
            set
            {
                _fileName07 = value;
            }
        }
        public string Folder07
        {
            get
            {
                return _folder07;
            }
            set
            {
                _folder07 = value;
            }
        }
        public string FileName08
        {
            get
            {
                return _fileName08;
            }
            set
            {
                _fileName08 = value;
            }
        }
        public string Folder08
        {
            get
            {
                return _folder08;
            }
            set
            {
                _folder08 = value;
            }
        }
        public string FileName09
        {
            get
            {
                return _fileName09;
            }
            set
            {
                _fileName09 = value;
            }
        }
        public string Folder09
        {
            get
            {
                return _folder09;
            }
            set
            {
                _folder09 = value;
            }
        }
        public string FileName10
        {
            get
            {
                return _fileName10;
            }
            set
            {
                _fileName10 = value;
            }
        }
        public string Folder10
        {
            get
            {
                return _folder10;
            }
            set
            {
                _folder10 = value;
            }
        }
        /// <summary>
        /// Serialized as a ZIP element; stays false unless set in code or read as true from a file.
        /// </summary>
        public bool ZIP
        {
            get
            {
                return _zip;
            }
            set
            {
                _zip = value;
            }
        }
    }
}
