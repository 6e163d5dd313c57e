using System.ServiceProcess;

namespace eTransAgentSrvc {
	static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main() {
			ServiceBase[] ServicesToRun;
			//Install using "InstallUtil eTransAgentSrvc.exe" in the appropriate dotnet folder directory
			ServicesToRun = new ServiceBase[] { new Service1() };
			ServiceBase.Run(ServicesToRun);
		}
	}
}
