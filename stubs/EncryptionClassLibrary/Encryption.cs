// Stand-in for the third-party EncryptionClassLibrary that clsEncrypt uses (no registry serves it).
// Only the members clsEncrypt calls, doing real TripleDES with System.Security.Cryptography.
using System;
using System.Security.Cryptography;
using System.Text;

namespace EncryptionClassLibrary.Encryption
{
	public class Data
	{
		public byte[] Bytes = new byte[0];

		public Data()
		{
		}

		public Data(string s)
		{
			Text = s;
		}

		public string Text
		{
			get { return Encoding.UTF8.GetString(Bytes); }
			set { Bytes = Encoding.UTF8.GetBytes(value); }
		}

		public string Hex
		{
			get { return BitConverter.ToString(Bytes).Replace("-", ""); }
			set
			{
				if (value.Length % 2 != 0) throw new FormatException("Hex string has an odd length");
				byte[] b = new byte[value.Length / 2];
				for (int i = 0; i < b.Length; i++)
					b[i] = Convert.ToByte(value.Substring(i * 2, 2), 16);
				Bytes = b;
			}
		}
	}

	public class Symmetric
	{
		/// <summary>
		/// This stub has only TripleDES and its constructor ignores the provider argument, unlike
		/// the library, whose Provider also offers DES, RC2 and Rijndael and whose constructor
		/// picks the algorithm from it.
		/// </summary>
		public enum Provider { TripleDES }

		private static readonly byte[] DEFAULT_IV = Encoding.ASCII.GetBytes("eTransIV");
		private SymmetricAlgorithm _algorithm;

		public Data Key = new Data();

		public Symmetric(Provider provider, bool useDefaultInitializationVector)
		{
			_algorithm = TripleDES.Create();
			_algorithm.IV = useDefaultInitializationVector ? DEFAULT_IV : _algorithm.IV;
		}

		public Data Encrypt(Data d)
		{
			return Transform(d, _algorithm.CreateEncryptor(Key.Bytes, _algorithm.IV));
		}

		public Data Decrypt(Data d)
		{
			return Transform(d, _algorithm.CreateDecryptor(Key.Bytes, _algorithm.IV));
		}

		private Data Transform(Data d, ICryptoTransform transform)
		{
			Data result = new Data();
			result.Bytes = transform.TransformFinalBlock(d.Bytes, 0, d.Bytes.Length);
			return result;
		}
	}
}
