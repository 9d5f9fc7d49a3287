namespace ClassLibrary.Database
{
	/// <summary>
	/// Columns of F_SOURCE_CODES.
	/// </summary>
	public enum TableFieldsEnum
	{
		ID, IDPather, Author, AuthorEmail, AuthorCopyright, GuidToS, Description, UserType, Name, Path,
		Notes, F_Alta, DateLastModified, Activo, IsCode, DATA, CodeVB, CodeJavaScript, CodeOther, Icon
	}

	/// <summary>
	/// The settings table and its columns.
	/// </summary>
	public enum DBF_Setting
	{
		F_SETTING, Name, SettingValue
	}

	/// <summary>
	/// Names of the settings kept in F_SETTING: default author data of new items.
	/// </summary>
	public enum setting_keys
	{
		OPTIONS_USERNAME, OPTIONS_USERMAIL, OPTIONS_USERRIGHT
	}
}
