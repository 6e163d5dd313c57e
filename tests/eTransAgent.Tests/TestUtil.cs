using System;
using System.IO;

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
		}

		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "etranstest_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
