using System;
using System.IO;
using System.Reflection;
using System.Threading;
using nsETrans;

namespace eTransAgent.Tests
{
	static class TestUtil
	{
		public const string URL = "http://127.0.0.1:1161/clsETransAgent.asmx";
		public static readonly string DATA;

		// One eTrans stand-in for the whole run, on the port of the library's default agent URL.
		static TestUtil()
		{
			DATA = NewFolder();
			File.WriteAllText(Path.Combine(DATA, "accounts.txt"),
				"agent;secret;00001234;0000777;Test Bank;Test#Test Company;00005678=Invoices\n" +
				"other;pw2;00004321;0000777;Test Bank;Other#Other Company;00008765=Orders\n");
			new eTransServer.clsServer(1161, DATA).Start();
			// Opens the X display for the settings tool's tests at the start of the run: opened later, after the
			// agent's processes were killed, WinForms now and then failed to connect, for the whole run.
			new System.Windows.Forms.Control().Dispose();
		}

		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "etranstest_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		// A profile against the stand-in, with its folders in a new temporary folder.
		public static clsSettings Profile(string title, string username, string password)
		{
			string dir = NewFolder();
			clsSettings s = new clsSettings();
			s.Title = title;
			s.General.Authentication.Server = "CONFIG";
			s.General.Authentication.ServerURL = URL;
			s.General.Authentication.Username = username;
			s.General.Authentication.Password = password;
			s.Upload.UploadAdvanced.Folder = Path.Combine(dir, "upload");
			s.Upload.UploadAdvanced.LEV_ID = "00005678";
			s.Upload.UploadRejected.RejectedFolder = Path.Combine(dir, "rejected");
			s.Upload.UploadRejected.RejectedEmail = "ops@example.com";
			s.Download.Enabled = true;
			s.Download.DownloadAdvanced.Folder = Path.Combine(dir, "download");
			s.Download.DownloadAdvanced.OioXmlFolder = Path.Combine(dir, "oio");
			return s;
		}

		public static object Call(Type type, object target, string method, params object[] args)
		{
			return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).Invoke(target, args);
		}

		public static bool WaitFor(Func<bool> condition)
		{
			for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(200);
			return condition();
		}
	}
}
