/*
 * Drives the settings tool Form1 directly, without clicks on screen. Each test builds the form
 * over the profile files in the working folder and reaches its private controls by reflection: Get
 * reads fields, and Click calls a handler with the form as sender. What was saved is then read
 * back through clsETransAgentUtil.getSetting. The constructor and Dispose delete every profile
 * file except the default, so each test starts with the default profile alone. A click that opens
 * a modal dialog blocks the test thread, so OnDialog must be armed before that click; only a
 * WinForms timer ticking inside the dialog's own loop can answer it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eTransAgentCfg;
using nsETrans;
using Xunit;

namespace eTransAgent.Tests
{
	// The settings tool as the program joins it: Form1 over the profiles in the working folder
	// (the test folder, which holds the shipped default profile), run under Xvfb.
	public class FormTests : IDisposable
	{
		const string DEFAULT = "--- Default ---";
		/// <summary>
		/// Set by NewForm and disposed after each test.
		/// </summary>
		Form1 form;

		public FormTests()
		{
			// Profiles left by earlier tests are removed, so the profile dropdown holds only what
			// this test saves.
			foreach (string f in Directory.GetFiles(".", "eTransConfig_*.xml"))
				if (!f.EndsWith(DEFAULT + ".xml")) File.Delete(f);
		}

		public void Dispose()
		{
			// The form is disposed before its profile files are deleted.
			if (form != null) form.Dispose();
			foreach (string f in Directory.GetFiles(".", "eTransConfig_*.xml"))
				if (!f.EndsWith(DEFAULT + ".xml")) File.Delete(f);
		}

		void NewForm()
		{
			form = new Form1();
			// Showing the form raises its Load event, and the tests rely on the state set up
			// there.
			form.Show();
		}

		static T Get<T>(object target, string field)
		{
			// Finds public and non-public instance fields. A wrong name makes GetField return
			// null, and the call then throws.
			return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
		}

		void Click(string handler)
		{
			// Calls the handler the way a click would, with the form as sender and empty event
			// arguments.
			TestUtil.Call(typeof(Form1), form, handler, form, EventArgs.Empty);
		}

		// Answers the next dialog (an InputBox or a message box) from inside its modal loop and
		// returns what it said.
		static Func<string> OnDialog(string answer)
		{
			// Stays null unless a message box is answered, so a call that shows no message box
			// gives null.
			string said = null;
			// A WinForms timer ticks on the UI thread, including inside a modal dialog's loop,
			// which is where the dialog has to be answered.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// The message box's form is matched by its type name and its text read from the
				// private msgbox_text field, because neither is public.
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is InputBox || f.GetType().Name == "MessageBoxForm");
				// No dialog yet: the timer keeps polling every 100 ms.
				if (dialog == null) return;
				timer.Stop();
				if (dialog is InputBox)
				{
					// The InputBox has exactly one TextBox. Setting DialogResult ends its modal
					// loop with OK.
					dialog.Controls.OfType<TextBox>().Single().Text = answer;
					dialog.DialogResult = DialogResult.OK;
				}
				else
				{
					said = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
					dialog.Close();
				}
			};
			timer.Start();
			// The returned function also stops the timer, so a dialog that never appeared leaves
			// no timer running into the next test.
			return () => { timer.Stop(); return said; };
		}

		static clsSettings SavedProfile(string title, string username)
		{
			// The password is "pw-" plus the title, stored encrypted, so a test can check the
			// decrypted value shown on the page.
			clsSettings s = TestUtil.Profile(title, username, new clsEncrypt().Encrypt("pw-" + title));
			s.Upload.Enabled = true;
			s.General.Description = "profile " + title;
			s.Save();
			return s;
		}

		string ShowPage(string nodeName)
		{
			TreeView tree = Get<TreeView>(form, "treeView1");
			// Searches every level of the tree by node key. Single fails unless exactly one node
			// has that name.
			tree.SelectedNode = tree.Nodes.Find(nodeName, true).Single();
			// A page is shown as the only control inside grpContent, so its type name identifies
			// the page.
			return Get<GroupBox>(form, "grpContent").Controls.Cast<Control>().Single().GetType().Name;
		}

		[Fact]
		public void StartOpensOnTheDefaultProfileWithTreeAndLogo()
		{
			NewForm();
			Assert.Equal(DEFAULT, form.drpPROFILE.Text);
			Assert.Equal(DEFAULT, form.objSettings.Title);
			// The tree has three top-level nodes.
			Assert.Equal(3, Get<TreeView>(form, "treeView1").Nodes.Count);
			Assert.Equal(new System.Drawing.Size(121, 33), Get<PictureBox>(form, "pictureBox1").Image.Size);
		}

		[Fact]
		public void EachTreeNodeShowsItsPageWithTheProfilesValues()
		{
			NewForm();
			string[][] pages = {
				new[] { "GeneralSettings", "GeneralSettings" }, new[] { "AuthenticationSettings", "GeneralAuthenticationSettings" },
				new[] { "UploadSettings", "UploadSettings" }, new[] { "UploadAdvancedSettings", "UploadAdvancedSettings" },
				new[] { "UploadRejectedSettings", "UploadRejectedSettings" }, new[] { "DownloadSettings", "DownloadSettings" },
				new[] { "DownloadSettingsAdvanced", "DownloadAdvancedSettings" }, new[] { "DownloadSettingsSchedule", "DownloadSchedulerSettings" },
				new[] { "LogSettings", "LogSettings" }, new[] { "StatusSettings", "StatusSettings" } };
			// Each pair is a node name and the type name of the page it should show.
			foreach (string[] page in pages)
				Assert.Equal(page[1], ShowPage(page[0]));
			Assert.Equal("hour", Get<DownloadSchedulerSettings>(form, "downloadSchedulerSettings").drpSCHEDULE.Text);
			// The status page reports that no service is installed.
			Assert.Equal("Not installed", Get<Label>(form.statusSettings, "lblSTATUS").Text);
		}

		[Fact]
		public void TheDropdownLoadsTheChosenProfileIntoThePages()
		{
			clsSettings saved = SavedProfile("Sales", "salesuser");
			NewForm();
			// Setting the dropdown's text loads that profile into every page.
			form.drpPROFILE.Text = "Sales";
			Assert.Equal("GeneralAuthenticationSettings", ShowPage("AuthenticationSettings"));
			GeneralAuthenticationSettings auth = Get<GeneralAuthenticationSettings>(form, "generalAuthenticationSettings");
			Assert.Equal("salesuser", auth.txtUSERNAME.Text);
			// The password box shows the decrypted password.
			Assert.Equal("pw-Sales", auth.txtPASSWORD.Text);
			Assert.Equal("CONFIG", auth.drpSERVER.Text);
			Assert.Equal("profile Sales", Get<GeneralSettings>(form, "generalSettings").txtDescription.Text);
			Assert.Equal(saved.Download.DownloadAdvanced.Folder, Get<DownloadAdvancedSettings>(form, "downloadAdvancedSettings").txtDownloadFolder.Text);
		}

		[Fact]
		public void SaveWritesTheProfileWithEncryptedPasswordAndTheLogSettingsOrRefuses()
		{
			SavedProfile("Sales", "salesuser");
			NewForm();
			form.drpPROFILE.Text = "Sales";
			GeneralAuthenticationSettings auth = Get<GeneralAuthenticationSettings>(form, "generalAuthenticationSettings");
			auth.txtUSERNAME.Text = "changed";
			auth.txtPASSWORD.Text = "newpw";
			form.logSettings.txtLOG.Text = "logs2";
			try
			{
				// Apply saves the profile file and also writes the log folder into the
				// configuration file next to the assembly.
				Click("btnAPPLY_Click");
				clsSettings read = new eTransAgentSrvc.clsETransAgentUtil().getSetting("Sales");
				Assert.Equal("changed", read.General.Authentication.Username);
				// The stored password is encrypted and decrypts back to what was typed.
				Assert.NotEqual("newpw", read.General.Authentication.Password);
				Assert.Equal("newpw", new clsEncrypt().Decrypt(read.General.Authentication.Password));
				string config = File.ReadAllText(typeof(FormTests).Assembly.Location + ".config");
				Assert.Contains("<add key=\"LOG_FILE\" value=\"logs2\\eTransAgentLog.txt\" />", config);

				auth.txtUSERNAME.Text = "";
				// Armed before the click, because Apply opens a message box that blocks until it
				// is answered.
				Func<string> said = OnDialog(null);
				Click("btnAPPLY_Click");
				Assert.Equal("Username and password must be specified!", said());
				// The refused save leaves the file as it was.
				Assert.Equal("changed", new eTransAgentSrvc.clsETransAgentUtil().getSetting("Sales").General.Authentication.Username);
			}
			finally
			{
				// The log folder goes back to "logs", because the agent tests expect the log at
				// logs\eTransAgentLog.txt.
				form.logSettings.txtLOG.Text = "logs";
				form.saveSettings(false);
			}
		}

		[Fact]
		public void AddMakesANewProfileFromTheDefault()
		{
			NewForm();
			Func<string> said = OnDialog("NewOne");
			Click("btnADD_Click");
			// Called only to stop the timer. Add shows no message box here.
			said();
			Assert.True(File.Exists("eTransConfig_NewOne.xml"));
			Assert.Equal("NewOne", form.drpPROFILE.Text);
			Assert.Equal("NewOne", new eTransAgentSrvc.clsETransAgentUtil().getSetting("NewOne").Title);
		}

		[Fact]
		public void CopyMakesANewProfileFromTheSelectedOne()
		{
			clsSettings saved = SavedProfile("Sales", "salesuser");
			NewForm();
			form.drpPROFILE.Text = "Sales";
			Func<string> said = OnDialog("SalesCopy");
			Click("btnCOPY_Click");
			said();
			clsSettings copy = new eTransAgentSrvc.clsETransAgentUtil().getSetting("SalesCopy");
			Assert.Equal(saved.Download.DownloadAdvanced.Folder, copy.Download.DownloadAdvanced.Folder);
			// The copy keeps the source's folders but an empty username.
			Assert.Equal("", copy.General.Authentication.Username);
			Assert.Equal("SalesCopy", form.drpPROFILE.Text);
		}

		[Fact]
		public void DeleteRemovesTheSelectedProfileButNotTheDefault()
		{
			SavedProfile("Sales", "salesuser");
			NewForm();
			form.drpPROFILE.Text = "Sales";
			// Deleting an ordinary profile opens no dialog, so none is armed.
			Click("btnDELETE_Click");
			Assert.False(File.Exists("eTransConfig_Sales.xml"));
			Assert.Equal(DEFAULT, form.drpPROFILE.Text);

			// Deleting the default profile is refused with a message box, which has to be
			// answered.
			Func<string> said = OnDialog(null);
			Click("btnDELETE_Click");
			Assert.Equal("The default profile can not be deleted.", said());
			Assert.True(File.Exists("eTransConfig_" + DEFAULT + ".xml"));
		}

		[Fact]
		public void OKSavesAndStaysOnTheStatusPageWithoutAServiceAndCancelCloses()
		{
			SavedProfile("Sales", "salesuser");
			NewForm();
			form.drpPROFILE.Text = "Sales";
			// No page is selected after the form loads.
			Assert.Null(Get<TreeView>(form, "treeView1").SelectedNode);
			Get<GeneralSettings>(form, "generalSettings").txtDescription.Text = "saved by OK";
			Click("btnOK_Click");
			Assert.Equal("saved by OK", new eTransAgentSrvc.clsETransAgentUtil().getSetting("Sales").General.Description);
			// OK saves and then switches to the status page, titled "Status".
			Assert.Equal("StatusSettings", Get<GroupBox>(form, "grpContent").Controls[0].GetType().Name);
			Assert.Equal("Status", Get<GroupBox>(form, "grpContent").Text);
			// With no service installed, OK leaves the form open, while Cancel disposes it.
			Assert.False(form.IsDisposed);

			Click("btnCANCEL_Click");
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void TheEnabledBoxesSaveAndReloadTheProfile()
		{
			clsSettings saved = SavedProfile("Sales", "salesuser");
			saved.Download.Enabled = false;
			saved.Save();
			NewForm();
			form.drpPROFILE.Text = "Sales";
			ShowPage("UploadSettings");
			// Unchecking the box saves the profile at once and disables the page for the advanced
			// settings.
			Get<UploadSettings>(form, "uploadSettings").chkEnabled.Checked = false;
			Assert.False(new eTransAgentSrvc.clsETransAgentUtil().getSetting("Sales").Upload.Enabled);
			Assert.False(Get<UploadAdvancedSettings>(form, "uploadAdvancedSettings").Enabled);

			// Checked, then unchecked on the page on screen: the second click is saved too.
			ShowPage("DownloadSettings");
			// Reads the page currently shown, so both checks act on the control on screen.
			Func<DownloadSettings> shown = () => (DownloadSettings)Get<GroupBox>(form, "grpContent").Controls[0];
			shown().chkEnabled.Checked = true;
			Assert.True(Get<DownloadAdvancedSettings>(form, "downloadAdvancedSettings").Enabled);
			shown().chkEnabled.Checked = false;
			Assert.False(new eTransAgentSrvc.clsETransAgentUtil().getSetting("Sales").Download.Enabled);
			Assert.False(Get<DownloadAdvancedSettings>(form, "downloadAdvancedSettings").Enabled);
			Assert.False(Get<DownloadSchedulerSettings>(form, "downloadSchedulerSettings").Enabled);
		}

		[Fact]
		public void ProfileNamesAreRefusedByTheirRules()
		{
			SavedProfile("Sales", "salesuser");
			NewForm();
			Func<string, string> refusal = name =>
			{
				// The second slot receives the method's out message after Invoke returns.
				object[] args = { name, "" };
				bool ok = (bool)typeof(Form1).GetMethod("isValidProfileName", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
				return ok ? null : (string)args[1];
			};
			Assert.Equal("Profile name must be applied!", refusal(" "));
			// The default name is refused regardless of case.
			Assert.Equal("Profile can not be named '--- Default ---'!", refusal("--- default ---"));
			Assert.Equal(@"Profilename may not include a '\'!", refusal(@"a\b"));
			Assert.Equal("Profilename may not include a '_'!", refusal("a_b"));
			// The duplicate check ignores case against the existing profile "Sales".
			Assert.Equal("Another profile is named 'sales'!", refusal("sales"));
			Assert.Null(refusal("Fine"));
		}

		[Fact]
		public void IsValidNamesTheFirstRuleThatFails()
		{
			clsSettings other = SavedProfile("Sales", "salesuser");
			NewForm();
			Func<Action<clsSettings>, string> message = change =>
			{
				// Each case starts from a fresh valid profile titled as the default, so changes do
				// not pile up from one case to the next.
				form.objSettings = TestUtil.Profile(DEFAULT, "user", "pw");
				form.objSettings.Upload.Enabled = true;
				change(form.objSettings);
				Func<string> said = OnDialog(null);
				// isValid reports the first failing rule in a message box. When nothing is shown,
				// said() gives null.
				bool valid = form.isValid();
				string text = said();
				return valid ? null : text;
			};
			Assert.Null(message(s => { }));
			Assert.Equal("Username and password must be specified!", message(s => s.General.Authentication.Username = " "));
			Assert.Equal("Upload folder must be specified!", message(s => s.Upload.UploadAdvanced.Folder = ""));
			// The folder comparison ignores case, and the message repeats the value as given.
			Assert.Equal("Profile 'Sales' is already uploading from folder '" + other.Upload.UploadAdvanced.Folder.ToUpper() + "'!",
				message(s => s.Upload.UploadAdvanced.Folder = other.Upload.UploadAdvanced.Folder.ToUpper()));
			Assert.Equal("Upload, Advanced settings: OIO/UBL transformation folder must be specified!", message(s => s.Upload.UploadAdvanced.OioTransformation = true));
			Assert.Equal("Download folder must be specified!", message(s => s.Download.DownloadAdvanced.Folder = " "));
			Assert.Equal("Download, Advanced settings: OIO/UBL transformation folder must be specified!",
				message(s => { s.Download.DownloadAdvanced.OioTransformation = true; s.Download.DownloadAdvanced.OioXmlFolder = ""; }));
		}

		[Fact]
		public void NewFolderNamesMoveUnderEtransAndTheNewProfile()
		{
			NewForm();
			// The arguments are the old folder, "upload", the new profile "New" and the old
			// profile "Old".
			Func<string, string> rename = folder => (string)TestUtil.Call(typeof(Form1), form, "getNewFolderName", folder, "upload", "New", "Old");
			Assert.Equal(@"C:\data\etrans\New\upload", rename(@"C:\data\eTrans\Old\in"));
			// A path without an eTrans folder stays unchanged, and a blank one gives an empty
			// string.
			Assert.Equal(@"C:\data\other", rename(@"C:\data\other"));
			Assert.Equal("", rename("  "));
		}
	}
}
