/*
 * Runs the agent service end to end and calls its private steps one at a time. RunService saves
 * the given profiles and starts the service under mono-service with its own lock file. It waits
 * until the log shows a marker line, stops the process by the pid in that lock file, and returns
 * the log. The other tests reach the steps (watcher setup, batch upload, sleep time, move rules,
 * time stamps, download) through TestUtil.Call, against the server named in the profile, and read
 * the results from its inbox and outbox folders under TestUtil.DATA. Profiles live as
 * eTransConfig_<Title>.xml in the working folder, and RunService deletes the ones it saved.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using eTransAgentSrvc;
using eTransAgentSrvc.wsETransAgent;
using nsETrans;
using clsHOSTSession = eTransAgentSrvc.wsETransAgent.clsHOSTSession;
using Xunit;

namespace eTransAgent.Tests
{
	public class AgentTests
	{
		// The agent's log, as the shipped eTransAgentCfg.exe.config names it (logs\\eTransAgentLog.txt).
		static string LogPath()
		{
			return Path.Combine("logs", "eTransAgentLog.txt");
		}

		static string Log()
		{
			// A missing log reads as empty text, so the WaitFor polls in RunService can run before
			// the service has written its first line without throwing.
			return File.Exists(LogPath()) ? File.ReadAllText(LogPath()) : "";
		}

		static clsHOSTSession Login(clsSettings setting)
		{
			// A failed login fails the test at once, with the server's ERRORTEXT as the message.
			// The profile's LEV_ID is then copied onto the session, so later calls made with this
			// session carry it.
			clsHOSTSession session = new clsETransAgentUtil().getETransAgentClient(setting).Login(setting.General.Authentication.Username, setting.General.Authentication.Password);
			Assert.True(session.IS_LOGGED_IN, session.ERRORTEXT);
			session.LEV_ID = setting.Upload.UploadAdvanced.LEV_ID;
			return session;
		}

		static string Inbox(string breNr, string name)
		{
			return Path.Combine(TestUtil.DATA, "inbox", breNr, name);
		}

		// Runs the agent under mono-service from the test folder, which holds eTransAgentSrvc.exe beside
		// eTransAgentCfg.exe and the profiles as an install folder does, until the log shows untilLogged.
		// In the test host a SOAP call swaps the process's configuration for ASP.NET's, so the jobs that
		// read the agent's settings afterwards run in the agent's own process.
		static string RunService(string untilLogged, params clsSettings[] settings)
		{
			// Each run gets a lock file in a new folder. mono-service writes the service's pid
			// into it, and that pid is the only handle the test has for stopping the process.
			string lockFile = Path.Combine(TestUtil.NewFolder(), "agent.lock");
			// Profiles must be on disk before the service starts, because the service reads them
			// while starting.
			foreach (clsSettings setting in settings) setting.Save();
			// The old log is deleted so that marker lines from an earlier run cannot satisfy the
			// waits below.
			File.Delete(LogPath());
			try
			{
				// mono-service returns once the service is launched, so WaitForExit does not wait
				// for the service. "-d:." runs the service from the current folder, where the
				// profiles and configuration are.
				Process.Start(new ProcessStartInfo("mono-service", "-l:" + lockFile + " -d:. eTransAgentSrvc.exe") { UseShellExecute = false }).WaitForExit();
				Assert.True(TestUtil.WaitFor(() => Log().Contains(untilLogged)), Log());
				string pid = File.ReadAllText(lockFile).Trim();
				// A plain kill asks the service to stop, which should log "eTransAgent service
				// stopped". The forced kill only follows after that line appears.
				Process.Start("kill", pid).WaitForExit();
				Assert.True(TestUtil.WaitFor(() => Log().Contains("eTransAgent service stopped")), Log());
				// The job threads (commands every 15 minutes) keep the stopped process alive.
				Process.Start("kill", "-9 " + pid).WaitForExit();
				return Log();
			}
			finally
			{
				// The saved profile files are removed even when an assert fails, so later tests
				// see only the shipped default profile.
				foreach (clsSettings setting in settings) File.Delete("eTransConfig_" + setting.Title + ".xml");
			}
		}

		static clsSettings OtherProfile()
		{
			// The password is stored encrypted, as the agent expects to read it.
			clsSettings setting = TestUtil.Profile("Other", "other", new clsEncrypt().Encrypt("pw2"));
			setting.Upload.UploadAdvanced.LEV_ID = "00008765";
			return setting;
		}

		// A profile whose server can't be reached, with download and batch upload on; by name it is the last profile.
		static clsSettings UnreachableProfile()
		{
			clsSettings setting = TestUtil.Profile("Zz Unreachable", "agent", new clsEncrypt().Encrypt("secret"));
			// Nothing listens on port 1 of the loopback address, so each login for this profile
			// fails at once.
			setting.General.Authentication.ServerURL = "http://127.0.0.1:1/clsETransAgent.asmx";
			// With batch upload on, the batch thread also tries to log in and has to bail out.
			setting.Upload.UploadAdvanced.Batch = true;
			return setting;
		}

		[Fact]
		public void StartLogsCreatesFoldersStartsThreadsAndStopLogs()
		{
			Assert.NotNull(TestUtil.DATA);
			clsSettings setting = OtherProfile();

			// The run ends once the service has logged the end of its start-up, by which time
			// every profile's threads have been started.
			string log = RunService("serviceStart END.", setting, UnreachableProfile());

			Assert.Contains("serviceStart START...", log);
			Assert.Contains("Starting handleDownload finished", log);
			Assert.Contains("Upload Profile Other started. Watching folder " + setting.Upload.UploadAdvanced.Folder, log);
			Assert.Contains("Starting handleCommands finished.", log);
			// The service creates the upload, rejected and download folders of an enabled profile
			// when it starts.
			Assert.True(Directory.Exists(setting.Upload.UploadAdvanced.Folder));
			Assert.True(Directory.Exists(setting.Upload.UploadRejected.RejectedFolder));
			Assert.True(Directory.Exists(setting.Download.DownloadAdvanced.Folder));
			// A server that can't be reached ends that profile's threads, not the service.
			Assert.Contains("handleDownload, profile Zz Unreachable: Login ERROR", log);
			Assert.Contains("BatchUpload 'Zz Unreachable' bailout. Login ERROR", log);
		}

		[Fact]
		public void CommandsSendLogProfilesAndInfoBackToTheServer()
		{
			Assert.NotNull(TestUtil.DATA);
			// A commands file for number 00004321 under DATA, holding three commands one per line,
			// each followed by empty fields.
			Directory.CreateDirectory(Path.Combine(TestUtil.DATA, "commands"));
			File.WriteAllText(Path.Combine(TestUtil.DATA, "commands", "00004321.txt"), "SEND_LOG;;;\nSEND_PROFILES;;;\nSEND_INFO;;;\n");
			// A second stand-in on another port than the proxy's built-in URL, beside the shipped default profile and
			// a last profile whose server can't be reached: the commands go through the client of their own profile.
			Assert.True(File.Exists("eTransConfig_--- Default ---.xml"));
			// The server listens on port 1171 and works out of the DATA folder. It is stopped in
			// the finally block even if the service run fails.
			eTransServer.clsServer server = new eTransServer.clsServer(1171, TestUtil.DATA);
			server.Start();
			clsSettings setting = OtherProfile();
			setting.General.Authentication.ServerURL = "http://127.0.0.1:1171/clsETransAgent.asmx";

			// SEND_INFO is the last of the three commands, so once it is logged the other two have
			// been handled as well.
			try { RunService("Handled command: SEND_INFO", setting, UnreachableProfile()); }
			finally { server.Stop(); }

			// Each command's answer arrives in the number's inbox with the ETRANS_AGENT_COMMAND_
			// prefix: the log for SEND_LOG, the profile file for SEND_PROFILES and an info file
			// for SEND_INFO.
			Assert.Contains("serviceStart START...", File.ReadAllText(Inbox("00004321", "ETRANS_AGENT_COMMAND_eTransAgentLog.txt")));
			Assert.Contains("<Title>Other</Title>", File.ReadAllText(Inbox("00004321", "ETRANS_AGENT_COMMAND_eTransConfig_Other.xml")));
			string info = File.ReadAllText(Inbox("00004321", "ETRANS_AGENT_COMMAND_FILE_INFO_00004321.txt"));
			Assert.Contains("BRE_NR=00004321", info);
			// In this test environment the info report is expected to contain a ServiceController
			// error line.
			Assert.Contains("ServiceController ERROR", info);
		}

		[Fact]
		public void DownloadBringsEveryReadyFileInChunksAndTransformsUBL()
		{
			string outbox = Path.Combine(TestUtil.DATA, "outbox", "00001234");
			// 2,500,000 random bytes from seed 7, so the download has to be joined from several
			// chunks and compared byte for byte.
			byte[] big = new byte[2500000];
			new Random(7).NextBytes(big);
			// Each file sits in its own document folder under the number's outbox, so the server
			// offers two documents.
			Directory.CreateDirectory(Path.Combine(outbox, "DOKBIG"));
			File.WriteAllBytes(Path.Combine(outbox, "DOKBIG", "big.bin"), big);
			Directory.CreateDirectory(Path.Combine(outbox, "DOKUBL"));
			File.Copy(Path.Combine("data", "ubl_invoice.xml"), Path.Combine(outbox, "DOKUBL", "invoice.xml"));
			clsSettings setting = TestUtil.Profile("Download", "agent", "secret");
			// With transformation on and type OIO, an incoming UBL file should also be written as
			// OIOXML into OioXmlFolder.
			setting.Download.DownloadAdvanced.OioTransformation = true;
			setting.Download.DownloadAdvanced.OioTransformType = "OIO";
			Directory.CreateDirectory(setting.Download.DownloadAdvanced.OioXmlFolder);

			string result = new clsETransAgentUtil().HandleDownload(Login(setting), setting, true);

			// Both documents count as downloaded, the binary one and the UBL one.
			Assert.Equal("Downloaded 2 file(s)", result);
			Assert.Equal(big, File.ReadAllBytes(Path.Combine(setting.Download.DownloadAdvanced.Folder, "big.bin")));
			string oio = Directory.GetFiles(setting.Download.DownloadAdvanced.OioXmlFolder).Single();
			// The UBL invoice comes out as exactly one OIOXML file of type PIE.
			Assert.Equal(OIOTransformer.OIOXML_TYPE.PIE, new OIOTransformer().getOIOXMLTypeFromFile(oio));
			// Every document folder is gone from the outbox once it has been downloaded.
			Assert.Empty(Directory.GetDirectories(outbox));
		}

		[Fact]
		public void UploadOfANewFileInAWatchedFolderAndRejectionOfAnEmptyOne()
		{
			clsSettings setting = TestUtil.Profile("Watch", "agent", "secret");
			Directory.CreateDirectory(setting.Upload.UploadAdvanced.Folder);
			Directory.CreateDirectory(setting.Upload.UploadRejected.RejectedFolder);
			// setupWatcher is static, hence the null instance. From here on, files written into
			// the upload folder are picked up in the background.
			TestUtil.Call(typeof(Service1), null, "setupWatcher", setting);

			string file = Path.Combine(setting.Upload.UploadAdvanced.Folder, "watched.txt");
			File.WriteAllText(file, "upload me");
			// The upload only counts as done when the file is in the inbox and has also left the
			// watched folder.
			Assert.True(TestUtil.WaitFor(() => File.Exists(Inbox("00001234", "watched.txt")) && !File.Exists(file)));
			Assert.Equal("upload me", File.ReadAllText(Inbox("00001234", "watched.txt")));

			// The stand-in answers an empty file with "id#text": it goes to the rejected folder and a mail is sent.
			int mails = Directory.Exists(Path.Combine(TestUtil.DATA, "mail")) ? Directory.GetFiles(Path.Combine(TestUtil.DATA, "mail")).Length : 0;
			// The mail count is taken before writing the empty file, so exactly one new mail can
			// be waited for. The rejected copy gets a suffix after an underscore, hence the
			// empty_*.txt pattern.
			File.WriteAllText(Path.Combine(setting.Upload.UploadAdvanced.Folder, "empty.txt"), "");
			Assert.True(TestUtil.WaitFor(() => Directory.GetFiles(setting.Upload.UploadRejected.RejectedFolder, "empty_*.txt").Length == 1));
			Assert.True(TestUtil.WaitFor(() => Directory.GetFiles(Path.Combine(TestUtil.DATA, "mail")).Length == mails + 1));
			// File names in the mail folder sort by arrival, so the last one is the rejection
			// mail.
			string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(TestUtil.DATA, "mail")).OrderBy(f => f).Last());
			Assert.Contains("To: ops@example.com", mail);
			Assert.Contains("The following file was rejected: empty_", mail);

			// A rejected file that can't be moved, here for a missing rejected folder, stays in the upload folder.
			Directory.Delete(setting.Upload.UploadRejected.RejectedFolder, true);
			// The rejected folder has just been deleted, so this file has nowhere to be moved.
			string kept = Path.Combine(setting.Upload.UploadAdvanced.Folder, "kept.txt");
			File.WriteAllText(kept, "");
			// The rejection mail is still sent even though the move fails.
			Assert.True(TestUtil.WaitFor(() => Directory.GetFiles(Path.Combine(TestUtil.DATA, "mail")).Length == mails + 2));
			Assert.True(File.Exists(kept));
		}

		[Fact]
		public void BatchUploadSendsTheFolderAndCopiesWithFileCopy()
		{
			clsSettings setting = TestUtil.Profile("Batch", "agent", "secret");
			setting.Upload.UploadAdvanced.Batch = true;
			// An empty schedule maps to the one-millisecond value in getSleepTime, and here the
			// call returns after a single pass.
			setting.Upload.UploadAdvanced.BatchSCHEDULE = "";
			setting.Upload.UploadAdvanced.FileCopy = true;
			setting.Upload.UploadAdvanced.FileCopyFolder = Path.Combine(TestUtil.NewFolder(), "sent");
			Directory.CreateDirectory(setting.Upload.UploadAdvanced.Folder);
			Directory.CreateDirectory(setting.Upload.UploadAdvanced.FileCopyFolder);
			File.WriteAllText(Path.Combine(setting.Upload.UploadAdvanced.Folder, "batch1.txt"), "batch one");

			// handleBatchUpload runs synchronously here, so the checks below see its finished
			// work.
			TestUtil.Call(typeof(Service1), null, "handleBatchUpload", setting);

			Assert.Equal("batch one", File.ReadAllText(Inbox("00001234", "batch1.txt")));
			Assert.Empty(Directory.GetFiles(setting.Upload.UploadAdvanced.Folder));
			// The copy kept in FileCopyFolder carries a suffix after the root name, hence the
			// batch1_*.txt pattern.
			Assert.Single(Directory.GetFiles(setting.Upload.UploadAdvanced.FileCopyFolder, "batch1_*.txt"));
		}

		[Fact]
		public void SleepTimeKnowsTheScheduleValuesAndRunsOnceOtherwise()
		{
			Func<string, object> sleep = v => TestUtil.Call(typeof(Service1), null, "getSleepTime", v);
			// "½ hour" uses the non-ASCII half sign. The empty value is not a schedule and maps to
			// 1 ms.
			string[] values = { "30 seconds", "1 minute", "5 minutes", "15 minutes", "½ hour", "hour", "4 hours", "day", "" };
			int[] expected = { 30000, 60000, 300000, 900000, 1800000, 3600000, 14400000, 86400000, 1 };
			Assert.Equal(expected, values.Select(v => (int)sleep(v)).ToArray());
		}

		[Fact]
		public void TheFirstMatchingRuleMovesTheFile()
		{
			clsSettings setting = TestUtil.Profile("Rules", "agent", "secret");
			string folder = setting.Download.DownloadAdvanced.Folder;
			Directory.CreateDirectory(folder);
			// Rule 01 ("order") does not match invoice_7.xml. Rule 02 ("INV") matches regardless
			// of case and comes before rule 03 ("invoice"), so the file moves to "first".
			setting.Download.DownloadAdvanced.FileName01 = "order";
			setting.Download.DownloadAdvanced.Folder01 = "orders";
			setting.Download.DownloadAdvanced.FileName02 = "INV";
			setting.Download.DownloadAdvanced.Folder02 = "first";
			setting.Download.DownloadAdvanced.FileName03 = "invoice";
			setting.Download.DownloadAdvanced.Folder03 = "second";
			string file = Path.Combine(folder, "invoice_7.xml");
			File.WriteAllText(file, "x");

			TestUtil.Call(typeof(clsETransAgentUtil), new clsETransAgentUtil(), "handleMoveFile", file, setting);

			// Rule folders are relative to the download folder and are created when needed.
			Assert.True(File.Exists(Path.Combine(folder, "first", "invoice_7.xml")));
			// The later matching rule is never applied, so its folder is never created.
			Assert.False(Directory.Exists(Path.Combine(folder, "second")));
		}

		[Fact]
		public void AppendTimeStampKeepsRootAndExtension()
		{
			string stamped = (string)TestUtil.Call(typeof(clsETransAgentUtil), new clsETransAgentUtil(), "AppendTimeStamp", "inv.xml");
			// The stamp goes between the root and the extension: an underscore, 21 digits and one
			// letter from A to Y.
			Assert.Matches(@"^inv_\d{21}[A-Y]\.xml$", stamped);
		}

		[Fact]
		public void DownloadFileRefusesANameThatClimbsOutOfTheFolder()
		{
			clsSettings setting = TestUtil.Profile("Climb", "agent", "secret");
			// This is where "../evil.txt" would land, one level above the download folder.
			string escaped = Path.Combine(Path.GetDirectoryName(setting.Download.DownloadAdvanced.Folder), "evil.txt");
			clsHOSTSession1 session = new clsHOSTSession1();
			clsETransAgentUtil util = new clsETransAgentUtil();

			// DownloadFile is called with an empty session and a name that starts with "../".
			object path = TestUtil.Call(typeof(clsETransAgentUtil), util, "DownloadFile", session, "DOK1", setting, "../evil.txt", util.getETransAgentClient(setting));

			// A refused name gives an empty path and writes no file.
			Assert.Equal("", path);
			Assert.False(File.Exists(escaped));
		}
	}
}
