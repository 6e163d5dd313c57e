/*
 * Holds one file's status, name, full path, size and date as settable properties; the FileInfo
 * constructor fills them from the file system and marks the entry READY, while the empty
 * constructor keeps the field defaults.
 */
using System;
using System.IO;

namespace nsETrans
{
	/// <summary>
	/// USed by ws_eTRANS to return a list of files
	/// </summary>
	public class clsFileInfo
	{
		private String _fileStatus = "";
		private String _fileName = "";
		private String _filePath = "";
		private long _fileSize = 0;
		/// <summary>
		/// Defaults to the moment the object is built, so an entry made with the empty constructor
		/// still has a date.
		/// </summary>
		private DateTime _fileDate = DateTime.Now;

		public String FileStatus
		{
			get { return _fileStatus; }
			set { _fileStatus = value; }
		}
		public String FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}
		public String FilePath
		{
			get { return _filePath; }
			set { _filePath = value; }
		}
		public long FileSize
		{
			get { return _fileSize; }
			set { _fileSize = value; }
		}
		public DateTime FileDate
		{
			get { return _fileDate; }
			set { _fileDate = value; }
		}
		public clsFileInfo(FileInfo fi)
		{
			FileStatus = "READY";
			FileName = fi.Name;
			FilePath = fi.FullName;
			FileSize = fi.Length;
			// The creation time is used, not the last write time.
			FileDate = fi.CreationTime;
		}
		public clsFileInfo()
		{
		}
	}
}
