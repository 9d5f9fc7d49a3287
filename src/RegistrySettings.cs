using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace ClassLibrary
{
	/// <summary>
	/// Program settings kept under HKEY_CURRENT_USER\Software\ClassLibrary.
	/// </summary>
	public class RegistrySettings
	{
		private const string KEY = @"Software\ClassLibrary";

		public static string USER_GetSetting(string name, string defaultValue)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY))
			{
				object value = (key == null) ? null : key.GetValue(name);
				return (value == null) ? defaultValue : value.ToString();
			}
		}

		public static void USER_CreateSetting(string name, string value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
			{
				key.SetValue(name, value);
			}
		}

		/// <summary>
		/// A secret setting, kept protected for the current user (DPAPI); a value stored plain by an
		/// earlier version is read as it is.
		/// </summary>
		public static string USER_GetProtectedSetting(string name, string defaultValue)
		{
			string value = USER_GetSetting(name, null);
			if (value == null)
				return defaultValue;
			try
			{
				return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
			}
			catch (FormatException) { return value; }
			catch (CryptographicException) { return value; }
		}

		public static void USER_CreateProtectedSetting(string name, string value)
		{
			USER_CreateSetting(name, Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser)));
		}
	}
}
