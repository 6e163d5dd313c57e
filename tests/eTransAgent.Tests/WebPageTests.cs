using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using nsETrans;
using Xunit;

namespace eTransAgent.Tests
{
	// The library's web-page helpers, run in the application domain that ASP.NET's host makes for a web application
	// (its web.config names the stand-in), with the request and session made as the library's example makes them.
	public class WebPageTests
	{
		public class Page : MarshalByRefObject
		{
			static HttpContext Context(StringWriter output)
			{
				HttpContext context = new HttpContext(new SimpleWorkerRequest("default.aspx", "", output));
				SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("id", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
				context.Session["BRK_NR"] = "0000777";
				context.Session["SESSION_ID"] = "test";
				HttpContext.Current = context;
				return context;
			}

			// The LEV list and whether the session holds it, the response of DownloadFile, and fetchFile's answer
			// for a file that the server does not have.
			public string[] Run()
			{
				StringWriter output = new StringWriter();
				HttpContext context = Context(output);
				clsUTIL util = new clsUTIL();
				Label lblError = new Label();
				DataTable levs = util.getTblDeliverance(context, lblError);
				string levList = levs == null ? lblError.Text : levs.Rows[0]["ID_HEITI"] + ", " + (context.Session["LEV_LIST"] == levs);

				eTransUtil.wsETRANS.clsHOSTSession session = new eTransUtil.wsETRANS.clsHOSTSession();
				session.BRE_NR = "00004321";
				string error = "";
				string download = util.DownloadFile(session, "DOKWEB", "web.txt", "O", false, context, ref error) + ": " + output + error;
				error = "";
				string missing = util.fetchFile(session, "NORMAL", "DOKNONE", "none.txt", "O", false, Context(new StringWriter()), ref error) + ": " + error;
				return new[] { levList, download, missing };
			}
		}

		[Fact]
		public void DownloadFileWritesTheWaitingFileIntoTheResponseAndTheLEVListGoesIntoTheSession()
		{
			string doc = Path.Combine(TestUtil.DATA, "outbox", "00004321", "DOKWEB");
			Directory.CreateDirectory(doc);
			File.WriteAllText(Path.Combine(doc, "web.txt"), "page download");
			try
			{
				// A web application's folder: web.config beside bin/, which holds the assemblies.
				string app = TestUtil.NewFolder(), bin = Path.GetDirectoryName(typeof(Page).Assembly.Location);
				Directory.CreateDirectory(Path.Combine(app, "bin"));
				foreach (string dll in Directory.GetFiles(bin, "*.dll")) File.Copy(dll, Path.Combine(app, "bin", Path.GetFileName(dll)));
				File.Copy(Path.Combine(bin, "web.config"), Path.Combine(app, "web.config"));
				Page page = (Page)ApplicationHost.CreateApplicationHost(typeof(Page), "/", app);
				string[] results = page.Run();
				Assert.Equal("00005678 Invoices, True", results[0]);
				Assert.Equal("True: page download", results[1]);
				Assert.Equal("False: File does not exist: DOKNONE", results[2]);
			}
			finally
			{
				Directory.Delete(doc, true);
			}
		}
	}
}
