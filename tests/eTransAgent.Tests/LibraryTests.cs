using System.IO;
using nsETrans;
using Xunit;

namespace eTransAgent.Tests
{
	public class LibraryTests
	{
		[Fact]
		public void ETPakPacksAndUnpacksTheOriginalLines()
		{
			string dir = TestUtil.NewFolder();
			string txt = Path.Combine(dir, "data.txt");
			File.WriteAllLines(txt, new[] { "first line", "second line" });
			clsETPak pak = new clsETPak(txt, "1234", "5678", "ALIAS");
			Assert.True(pak.eTPak(), pak.ErrorMessage);
			File.Delete(txt);
			clsETPak unpak = new clsETPak(pak.ETRFilePath, "", "", "");
			Assert.True(unpak.eTUnPak(), unpak.ErrorMessage);
			Assert.Equal(new[] { "first line", "second line" }, File.ReadAllLines(unpak.ETRFilePath));
		}

		[Fact]
		public void EncryptDecryptGivesTheTextBackAndBrokenHexGivesEmpty()
		{
			clsEncrypt enc = new clsEncrypt();
			string cipher = enc.Encrypt("secret pw");
			Assert.NotEqual("secret pw", cipher);
			Assert.Equal("secret pw", new clsEncrypt().Decrypt(cipher));
			Assert.Equal("", enc.Decrypt("XYZ"));
		}

		[Fact]
		public void ZipThenUnZipGivesTheSameBytes()
		{
			string dir = TestUtil.NewFolder();
			string file = Path.Combine(dir, "a.bin");
			byte[] data = new byte[10000];
			new System.Random(1).NextBytes(data);
			File.WriteAllBytes(file, data);
			string zip = new clsZip().Zip(file);
			File.Delete(file);
			string back = new clsZip().UnZip(zip);
			Assert.Equal(data, File.ReadAllBytes(back));
		}
	}
}
