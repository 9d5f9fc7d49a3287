using System;
using System.Collections.Generic;

namespace ClassLibrary.Objects
{
	public class loadTypesArray
	{
		/// <summary>
		/// The code types offered in the Type boxes.
		/// </summary>
		public static List<string> loadArrayTypes()
		{
			return new List<string>(new string[] { "C#", "VB.NET", "JavaScript", "ASP.NET", "SQL", "HTML", "Other" });
		}
	}
}
