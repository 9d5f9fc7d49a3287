using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ClassLibrary.Cryptography
{
	/// <summary>
	/// DES (CBC) cipher of the stored text fields: UTF-8 text in, Base64 text out.
	/// </summary>
	public class Cryption
	{
		private byte[] _key;
		private byte[] _iv;

		public Cryption(string key, string iv)
		{
			_key = Encoding.UTF8.GetBytes(key);
			_iv = Encoding.UTF8.GetBytes(iv);
		}

		public string Encrypt(string text)
		{
			if (text == null || text == "")
				return "";
			byte[] data = Encoding.UTF8.GetBytes(text);
			return Convert.ToBase64String(Run(data, true));
		}

		/// <summary>
		/// Throws when the text is not cipher text of this key.
		/// </summary>
		public string Decrypt(string text)
		{
			if (text == null || text == "")
				return "";
			byte[] data = Convert.FromBase64String(text);
			return Encoding.UTF8.GetString(Run(data, false));
		}

		private byte[] Run(byte[] data, bool encrypt)
		{
			using (DES des = DES.Create())
			using (MemoryStream ms = new MemoryStream())
			{
				des.Mode = CipherMode.CBC;
				ICryptoTransform transform = encrypt ? des.CreateEncryptor(_key, _iv) : des.CreateDecryptor(_key, _iv);
				using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
				{
					cs.Write(data, 0, data.Length);
					cs.FlushFinalBlock();
				}
				return ms.ToArray();
			}
		}
	}
}
