using System.IO;

namespace ClassLibrary
{
	/// <summary>
	/// Program wide constants.
	/// </summary>
	public class ClassContants
	{
		// Select All and Print are for registered copies only; this copy is not registered.
		public const bool LICENSE_REGISTRED = false;

		public static readonly string APP_PRINT_FILE = Path.Combine(Path.GetTempPath(), "ClassLibraryPrint.rtf");

		public const string APP_WEB_HOME = "http://www.codetools.example/";
	}
}
