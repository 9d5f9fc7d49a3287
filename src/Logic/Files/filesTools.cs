using System.IO;

namespace ClassLibrary.Logic.Files
{
	public class filesTools
	{
		/// <summary>
		/// Deletes the file when it is there.
		/// </summary>
		public static void DeleteFile(string path)
		{
			if (File.Exists(path))
				File.Delete(path);
		}
	}
}
