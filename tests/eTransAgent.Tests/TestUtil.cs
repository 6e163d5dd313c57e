using System;
using System.IO;

namespace eTransAgent.Tests
{
	static class TestUtil
	{
		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "etranstest_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
