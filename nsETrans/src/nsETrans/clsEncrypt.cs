/*
 * Turns strings into hex text through EncryptionClassLibrary's TripleDES provider and back, using
 * one key set in the constructor for every call on the instance.
 */
using System;
using System.Web;
using System.Web.Mail;

namespace nsETrans
{
	public class clsEncrypt
	{
		private EncryptionClassLibrary.Encryption.Symmetric.Provider p;
		private EncryptionClassLibrary.Encryption.Data enc;
		private EncryptionClassLibrary.Encryption.Symmetric sym;

		public clsEncrypt()
		{
			 p = EncryptionClassLibrary.Encryption.Symmetric.Provider.TripleDES;
			 enc = new EncryptionClassLibrary.Encryption.Data();
			 sym = new EncryptionClassLibrary.Encryption.Symmetric(p,true);
			 sym.Key.Text = "YOUR-KEY-HERE-16";
		}

		//-------------------------
		// Encrypt a string
		//------------------------
		public string Encrypt(string s)
		{
			// Empty input returns "" without encrypting, and Decrypt does the same, so ""
			// round-trips unchanged.
			if (s == "") return "";
			EncryptionClassLibrary.Encryption.Data enc = sym.Encrypt(new EncryptionClassLibrary.Encryption.Data(s));
			return enc.Hex;
		}

		//-------------------------
		// Decrypt a string
		//-------------------------
		public string Decrypt(string s)
		{
			try
			{
				if (s == "") return "";
				// The shared enc field is reused, so each call overwrites the Hex value left by
				// the previous one.
				enc.Hex = s;
			EncryptionClassLibrary.Encryption.Data dec = sym.Decrypt(enc);
			return dec.Text;
			}
			catch (Exception e)
			{
				// Input that can't be decrypted is logged through clsLOG and yields "" rather than
				// an exception, so callers can't tell it apart from an empty string.
				clsLOG clLog = new clsLOG();
				clLog.Log("Decrypt ERROR:" + e.ToString());
				return "";
			}
		}
	} // end of class clsEncrypt
} // end of namespace
