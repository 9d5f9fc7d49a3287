namespace ClassLibrary
{
	/// <summary>
	/// One row of F_SOURCE_CODES: a folder or a code item of the tree.
	/// </summary>
	public class ItemFile
	{
		// -1 marks an item that has no stored row yet.
		public int User_id = -1;
		public int User_idpather = 0;
		public int User_icon = 0;
		public bool User_iscode = false;
		public bool User_Shared = false;
		public string User_guid = "";
		public string User_name = "";
		public string User_path = "";
		public string User_data = "";
		public string User_notes = "";
		public string User_Description = "";
		public string User_UserType = "";
		public string User_Author = "";
		public string User_AuthorEmail = "";
		public string User_AuthorCopyright = "";
		public string User_F_Alta = "";
		public string User_DateLastModified = "";
		public string User_CodeVB = "";
		public string User_CodeJavaScript = "";
		public string User_CodeOther = "";
	}
}
