/*
 * Checks helpers of nsETrans in isolation: packing to the eTrans format and unpacking, with the
 * hours written into the packed file, replacing substrings, encrypting and decrypting text, and a
 * round trip through zip and unzip.
 */
using System;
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
			// The three strings after the path are passed to the packer as they stand.
			clsETPak pak = new clsETPak(txt, "1234", "5678", "ALIAS");
			// Packed in a time zone where it is now afternoon (Mono reads TZ), the header and section times
			// carry the 24 hour clock's hour.
			string tz = Environment.GetEnvironmentVariable("TZ");
			// The offset is chosen so the local hour is 15, which tells a 24-hour clock from a
			// 12-hour one. Example: at UTC hour 2 the offset is 13, giving Etc/GMT-13 (UTC+13) and
			// a local hour of 15. At UTC hour 0 the offset would be 15, so it wraps to -9, giving
			// Etc/GMT+9.
			int offset = 15 - DateTime.UtcNow.Hour;
			if (offset > 14) offset -= 24;
			Environment.SetEnvironmentVariable("TZ", offset > 0 ? "Etc/GMT-" + offset : "Etc/GMT+" + -offset);
			// Without clearing the cache, DateTime.Now would keep using the earlier zone.
			TimeZoneInfo.ClearCachedData();
			// The expected hour is read after switching zones, so it matches the packer's clock.
			string hour = DateTime.Now.ToString("HH");
			try { Assert.True(pak.eTPak(), pak.ErrorMessage); }
			finally { Environment.SetEnvironmentVariable("TZ", tz); TimeZoneInfo.ClearCachedData(); }
			string[] etr = File.ReadAllLines(pak.ETRFilePath);
			// Reads the hour fields of the header line and of the first section line.
			Assert.Equal(hour, etr[0].Substring(29, 2));
			Assert.Equal(hour, etr[1].Substring(37, 2));
			File.Delete(txt);
			// The unpacker needs only the packed file, and afterwards ETRFilePath names the
			// unpacked file.
			clsETPak unpak = new clsETPak(pak.ETRFilePath, "", "", "");
			Assert.True(unpak.eTUnPak(), unpak.ErrorMessage);
			Assert.Equal(new[] { "first line", "second line" }, File.ReadAllLines(unpak.ETRFilePath));
		}

		[Fact]
		public void ReplaceSubstringReplacesEachOccurrenceOnce()
		{
			clsSTR str = new clsSTR();
			Assert.Equal("x[a]y[a]", str.ReplaceSubstring("xaya", "a", "[a]"));
			// A run of 150 characters, each one replaced, comes back the same length.
			Assert.Equal(new string('b', 150), str.ReplaceSubstring(new string('a', 150), "a", "b"));
		}

		[Fact]
		public void EncryptDecryptGivesTheTextBackAndBrokenHexGivesEmpty()
		{
			clsEncrypt enc = new clsEncrypt();
			string cipher = enc.Encrypt("secret pw");
			Assert.NotEqual("secret pw", cipher);
			Assert.Equal("secret pw", new clsEncrypt().Decrypt(cipher));
			// Input that is not valid hex decrypts to an empty string instead of throwing.
			Assert.Equal("", enc.Decrypt("XYZ"));
		}

		[Fact]
		public void ZipThenUnZipGivesTheSameBytes()
		{
			string dir = TestUtil.NewFolder();
			string file = Path.Combine(dir, "a.bin");
			byte[] data = new byte[10000];
			// Seed 1 gives the same 10,000 bytes on every run.
			new System.Random(1).NextBytes(data);
			File.WriteAllBytes(file, data);
			string zip = new clsZip().Zip(file);
			File.Delete(file);
			string back = new clsZip().UnZip(zip);
			Assert.Equal(data, File.ReadAllBytes(back));
		}
	}
}
