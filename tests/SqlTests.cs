/*
 * Covers the SQL server path: ClassSQL.TestServer with good and bad logins, the database-selection
 * dialog storing a server connection, adding, reading and deleting an item on the server, and
 * exporting a shared item and then importing it into a second working folder. The constructor
 * stores "localhost" as the synchro server setting before each test, since Workspace clears the
 * program's registry key.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClassLibrary.Database;
using Xunit;

namespace ClassLibrary.Tests
{
	/// <summary>
	/// Runs against the SQL server stand-in that stubs/sqlserver.sh starts on this machine.
	/// </summary>
	public class SqlTests : Workspace
	{
		private const string Password = "<PASSWORD>";

		public SqlTests()
		{
			RegistrySettings.USER_CreateSetting("Synchro Server Name", "localhost");
		}

		[Fact]
		public void TestServerTakesGoodLoginsAndReportsBadOnes()
		{
			// TestServer returns null on success, and non-null for a wrong password or an unknown
			// host. "NT" logs in with an empty user and password.
			Assert.Null(ClassSQL.TestServer("(local)", "SQL", "ClassLibrary", "sa", Password));
			Assert.Null(ClassSQL.TestServer("localhost", "NT", "ClassLibrary", "", ""));
			Assert.NotNull(ClassSQL.TestServer("localhost", "SQL", "ClassLibrary", "sa", "wrong"));
			Assert.NotNull(ClassSQL.TestServer("unknown.invalid", "SQL", "ClassLibrary", "sa", Password));
		}

		[Fact]
		public void ItemsAreAddedReadAndDeletedOnTheServer()
		{
			using (FormSelectDataBase dialog = new FormSelectDataBase())
			{
				dialog.Show();
				Field<RadioButton>(dialog, "radioButtonProviderSQL").Checked = true;
				Field<TextBox>(dialog, "textBoxServer").Text = "localhost";
				Field<CheckBox>(dialog, "checkBoxWMod").Checked = true;
				Field<TextBox>(dialog, "textBoxPass").Text = Password;
				// The Test button reports success with the padded text " Connection OK ", and OK
				// then stores the connection.
				Assert.Equal(new[] { " Connection OK " }, Answer(DialogResult.OK, () => Call(dialog, "buttonTest_Click", null, EventArgs.Empty)));
				Field<Button>(dialog, "buttonOK").PerformClick();
			}
			// The password is not kept as plain text, and the dialog reads it back.
			Assert.DoesNotContain(Password, RegistrySettings.USER_GetSetting("Password Name", ""));
			using (FormSelectDataBase dialog = new FormSelectDataBase())
			{
				dialog.Show();
				Assert.Equal(Password, Field<TextBox>(dialog, "textBoxPass").Text);
			}

			Assert.Equal("Class Explorer", new DataBaseProcess().USER_GetTree().Text);
			// A unique name keeps this test's row apart from other rows on the same server.
			string name = "Sql " + Guid.NewGuid().ToString("N").Substring(0, 8);
			string guid = new DataBaseProcess().USER_NewItemFile(NewCode(name, 2));
			ItemFile stored = new DataBaseProcess().USER_GetItemFile(guid);
			Assert.Equal(name, stored.User_name);
			Assert.Equal("about " + name, stored.User_Description);
			Assert.Equal("{\\rtf1 int x = 1;\\par}", stored.User_data);
			new DataBaseProcess().USER_DeleteItem(guid);
			Assert.Null(new DataBaseProcess().USER_GetItemFile(guid));
		}

		[Fact]
		public void AnExportedItemIsImportedIntoAnotherDatabase()
		{
			ItemFile item = NewCode("Shared " + Guid.NewGuid().ToString("N").Substring(0, 8), 2);
			item.User_Shared = true;
			string guid = new DataBaseProcess().USER_NewItemFile(item);
			Label status = new Label();
			// Exporting returns the shared item once and clears its Activo flag, so a second
			// export finds nothing.
			Assert.Single(new ClassSynchroData().beginExportData(status).ToArray(), o => ((ItemFile)o).User_guid == guid);
			Assert.Equal(false, Stored("SELECT Activo FROM F_SOURCE_CODES WHERE GuidToS='" + guid + "'"));
			Assert.Empty(new ClassSynchroData().beginExportData(status));

			// A second folder with a fresh copy of the shipped database acts as another database,
			// and the import there pulls the item from the server.
			WorkIn(Path.Combine(folder, "other"));
			ClassSynchroData synchro = new ClassSynchroData();
			synchro.SynchroData(synchro.beginImportData(status));
			ItemFile imported = new DataBaseProcess().USER_GetItemFile(guid);
			Assert.Equal(item.User_name, imported.User_name);
			Assert.Equal("about " + item.User_name, imported.User_Description);
			Assert.Equal("{\\rtf1 int x = 1;\\par}", imported.User_data);
			Assert.Equal("Class Explorer", new DataBaseProcess().USER_GetTree().Text);
			// After the import, the tree still has its five top folders.
			Assert.Equal(5, new DataBaseProcess().USER_GetTree().Nodes.Count);
		}
	}
}
