using System;

namespace ClassLibrary.Objects
{
	public class ClassGetPcData
	{
		/// <summary>
		/// One line naming this machine, its user and its system.
		/// </summary>
		public static string getPcData()
		{
			return Environment.MachineName + " / " + Environment.UserName + " / " + Environment.OSVersion;
		}
	}
}
