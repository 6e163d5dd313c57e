/*
 * Appends timestamped lines to a UTF-8 text log. The path comes from the LOG_FILE setting, from a
 * fixed default when that setting is missing or empty, or from the caller.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Threading;

namespace nsETrans
{
	public class clsLOG
	{
		private String DEFAULT_LOG= "C:\\logs\\etrans_log.txt";
	  	private String _logFilePath = "";
		
		public clsLOG()
		{
			String eTransLog = ConfigurationManager.AppSettings["LOG_FILE"];
			if (eTransLog == null || eTransLog == "") LogFilePath = DEFAULT_LOG; else LogFilePath = eTransLog;
		}
		
		public clsLOG(String inLogFilePath)
		{
			LogFilePath = inLogFilePath;
		}

		public String LogFilePath
	  	{
		  	set { _logFilePath = value; }
		  	get { return _logFilePath; }
	  	}
		
		public void Log(String s)
		{
			// A failed write, for example on a file held open elsewhere, is retried after 200 ms.
			// With maxTries at 3 the loop makes at most four attempts, and a line that is never
			// written is dropped without error.
			int maxTries = 3;
			bool finished = false;
			int ctrLoop = 0;
			while (!finished)
			{
				try
				{
					using (StreamWriter sw = new StreamWriter(this.LogFilePath, true, System.Text.Encoding.UTF8))
					{
						sw.WriteLine(DateTime.Now.ToString() + ": " + s );
						sw.Close();
					}
					finished = true;
				}
				catch (Exception)
				{
					Thread.Sleep(200);
				}

				//avoid infinite loops
				ctrLoop = ctrLoop + 1;
				if (ctrLoop > maxTries) finished = true;
			}
		}
	}
}
