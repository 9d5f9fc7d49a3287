using System;

namespace ClassLibrary.Objects
{
	/// <summary>
	/// A search request: the text and the flag string of where to search (Code, Notes, Description, Name).
	/// </summary>
	public class FindEventArgs : EventArgs
	{
		public string _textToFind;
		public string _Options;

		public FindEventArgs(string textToFind, string options)
		{
			_textToFind = textToFind;
			_Options = options;
		}
	}

	/// <summary>
	/// A click on a search result: the guid of the row found.
	/// </summary>
	public class ListViewFindEventArgs : EventArgs
	{
		public string _item;

		public ListViewFindEventArgs(string item)
		{
			_item = item;
		}
	}
}
