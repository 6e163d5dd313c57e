/*
 * Packs throwaway one-line text files into ETR files with chosen BRE and LEV numbers, then checks
 * that clsValidation accepts one pair and rejects each mismatch with its own error number.
 */
using System.IO;
using nsETrans;
using Xunit;

namespace eTransAgent.Tests
{
	public class ValidationTests
	{
		static string PackedFile(string breNr, string levId)
		{
			string txt = Path.Combine(TestUtil.NewFolder(), "data.txt");
			File.WriteAllText(txt, "line\n");
			clsETPak pak = new clsETPak(txt, breNr, levId, "ALIAS");
			Assert.True(pak.eTPak(), pak.ErrorMessage);
			return pak.ETRFilePath;
		}

		[Fact]
		public void IsValidChecksTheLEVAgainstTheHostAndTheBRELocally()
		{
			Assert.NotNull(TestUtil.DATA);
			clsValidation validation = new clsValidation("00001234", "0000777", "session");
			// Both strings are passed by ref and reused, so each assert reads what the latest call
			// wrote.
			string errorNo = "", errorTxt = "";
			Assert.True(validation.isValid(PackedFile("1234", "5678"), ref errorNo, ref errorTxt), errorTxt);

			Assert.False(validation.isValid(PackedFile("1234", "9999"), ref errorNo, ref errorTxt));
			Assert.Equal("422", errorNo);
			// The LEV in the error text is expected zero-padded to eight digits, so 9999 becomes
			// 00009999.
			Assert.Contains("00009999", errorTxt);

			Assert.False(validation.isValid(PackedFile("4321", "8765"), ref errorNo, ref errorTxt));
			Assert.Equal("421", errorNo);
		}
	}
}
