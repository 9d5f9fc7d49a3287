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
	}
}
