/*
 * End-to-end tests that drive the main window, the new-item and options dialogs, and the database
 * tools through private fields and handlers, which they reach by reflection with Workspace's Field
 * and Call. A test usually stores an item with DataBaseProcess, opens a form, acts on its
 * controls, and then checks both what the controls show and what the database holds, read back
 * through Stored or a fresh DataBaseProcess. Answer replies to the message boxes raised along the
 * way, and its returned texts let a test count the questions and check their wording. The private
 * helpers chain field lookups down the nested controls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClassLibrary.Database;
using ClassLibrary.Facade.Controls;
using Xunit;

namespace ClassLibrary.Tests
{
	public class JobTests : Workspace
	{
		/// <summary>
		/// Each helper below starts from this panel. If any field name in a chain is wrong,
		/// GetField returns null and Field throws NullReferenceException.
		/// </summary>
		private static UserControlAllPanel All(FormMain form)
		{
			return Field<UserControlAllPanel>(form, "userControlAllPanel1");
		}

		private static UserControlMenuLeft Menu(FormMain form)
		{
			return Field<UserControlMenuLeft>(All(form), "userControlMenuLeft1");
		}

		private static TreeView Tree(FormMain form)
		{
			return Field<TreeView>(Menu(form), "treeViewExplorer");
		}

		/// <summary>
		/// Two steps: the principal panel inside the all-panel, then the code panel inside that.
		/// </summary>
		private static UserControlPanelCode Code(FormMain form)
		{
			return Field<UserControlPanelCode>(Field<UserControlPrincipal>(All(form), "userControlPrincipal1"), "userControlPanelCode1");
		}

		/// <summary>
		/// Copies the node texts of one level in order, so the whole level can be checked with one
		/// Assert.Equal. An empty collection gives an empty array.
		/// </summary>
		private static string[] Texts(TreeNodeCollection nodes)
		{
			string[] texts = new string[nodes.Count];
			for (int i = 0; i < nodes.Count; i++)
				texts[i] = nodes[i].Text;
			return texts;
		}

		/// <summary>
		/// Loads the RTF into a throwaway RichTextBox and returns its trimmed plain text, so {\rtf1
		/// Dim x\par} compares as "Dim x".
		/// </summary>
		private static string Plain(string rtf)
		{
			return new RichTextBox { Rtf = rtf }.Text.Trim();
		}

		[Fact]
		public void StartShowsTheTreeAndTheDatabase()
		{
			using (FormMain form = new FormMain())
			{
				form.Show();
				TreeNode root = Tree(form).Nodes[0];
				Assert.Equal("Class Explorer", root.Text);
				// Five folders are expected in this order. The move test counts on the fifth one,
				// VB.NET Codes, being at index 4.
				Assert.Equal(new[] { "ASP.NET Codes", "C# Codes", "Java Script Codes", "SQL Querys", "VB.NET Codes" }, Texts(root.Nodes));
				Assert.Equal("Database: ClassLibrary.mdb", Field<StatusBar>(form, "statusBar1").Text);
			}
			// The tree control also works with nothing listening to its selection.
			using (Form host = new Form())
			{
				UserControlMenuLeft alone = new UserControlMenuLeft();
				host.Controls.Add(alone);
				host.Show();
				// The loaded root becomes the selected node even though no handler is attached.
				alone.User_LoadTreeViewData(new TreeNode("root") { Tag = "root" });
				Assert.Equal("root", alone.User_Selected_Node.Text);
			}
		}

		[Fact]
		public void SelectingANodeFillsThePanesAndTheRootOpensTheWebTab()
		{
			ItemFile item = NewCode("Hello", 2);
			item.User_CodeVB = "{\\rtf1 Dim x\\par}";
			item.User_notes = "{\\rtf1 a note\\par}";
			string guid = new DataBaseProcess().USER_NewItemFile(item);
			using (FormMain form = new FormMain())
			{
				form.Show();
				UserControlPanelCode code = Code(form);
				// Before any selection, the first tab is in front and the browser has been sent to
				// ClassContants.APP_WEB_HOME.
				Assert.Equal(0, Field<TabControl>(code, "tabControl1").SelectedIndex);
				Assert.Equal(ClassContants.APP_WEB_HOME, Field<AxSHDocVw.AxWebBrowser>(code, "axWebBrowser1").LocationURL);

				// Without a licence the first selection in a code pane says so once.
				Assert.Single(Answer(DialogResult.OK, () => All(form).User_SelectNodeByTag(guid)));
				// Selecting the item brings tab 1 to the front. The code pane shows the plain text
				// of the User_data set by NewCode.
				Assert.Equal(1, Field<TabControl>(code, "tabControl1").SelectedIndex);
				Assert.Equal("int x = 1;", Field<RichTextBox>(code, "richTextBoxShowCode").Text.Trim());
				Assert.Equal("Dim x", Field<RichTextBox>(code, "richTextBoxVB").Text.Trim());
				Assert.Equal("a note", Field<RichTextBox>(All(form), "richTextBoxNotes").Text.Trim());
				Control data = Field<UserControlUserData>(Field<UserControlPrincipal>(All(form), "userControlPrincipal1"), "userControlUserData1");
				// Shows the "about " plus name description that NewCode built.
				Assert.Equal("about Hello", Field<Label>(data, "labelDescription").Text);
			}
		}

		[Fact]
		public void NewItemTakesTheDefaultsTheTypeRuleAndTheSharedBox()
		{
			// Author name and mail saved as settings before the dialog opens become its default
			// field values.
			DBSettings settings = new DBSettings();
			settings.saveSetting(setting_keys.OPTIONS_USERNAME.ToString(), "Ann");
			settings.saveSetting(setting_keys.OPTIONS_USERMAIL.ToString(), "ann@example.org");
			using (ItemNewForm dialog = new ItemNewForm())
			{
				dialog.Show();
				Assert.Equal("Ann", Field<TextBox>(dialog, "textBoxAu").Text);
				Assert.Equal("ann@example.org", Field<TextBox>(dialog, "textBoxAumail").Text);
				// OK starts disabled. The later PerformClick only takes effect on an enabled
				// button, so the button must become enabled once name and description are filled.
				Assert.False(Field<Button>(dialog, "buttonOK").Enabled);
				CheckBox code = Field<CheckBox>(dialog, "checkBox1");
				// The type combo follows checkBox1: disabled when it is unticked, enabled again
				// when it is ticked.
				code.Checked = false;
				Assert.False(Field<ComboBox>(dialog, "comboBoxType").Enabled);
				code.Checked = true;
				Assert.True(Field<ComboBox>(dialog, "comboBoxType").Enabled);
				Field<TextBox>(dialog, "textBoxName").Text = "Sort";
				Field<TextBox>(dialog, "textBoxDes").Text = "quick sort";
				Field<Button>(dialog, "buttonOK").PerformClick();
				Assert.False(dialog.User_ifcancel);
				// An item made by the dialog comes back marked as shared.
				Assert.True(dialog.User_ItemFile.User_Shared);

				dialog.User_ItemFile.User_idpather = 2;
				string guid = new DataBaseProcess().USER_NewItemFile(dialog.User_ItemFile);
				// Once stored, the row is active and its Description column differs from the plain
				// text. USER_GetItemFile still returns the plain text, so the column is stored in
				// another form and turned back on reading.
				Assert.Equal(true, Stored("SELECT Activo FROM F_SOURCE_CODES WHERE GuidToS='" + guid + "'"));
				Assert.NotEqual("quick sort", Stored("SELECT Description FROM F_SOURCE_CODES WHERE GuidToS='" + guid + "'"));
				Assert.Equal("quick sort", new DataBaseProcess().USER_GetItemFile(guid).User_Description);
			}
		}

		[Fact]
		public void PropertiesChangeTheStoredItem()
		{
			string guid = new DataBaseProcess().USER_NewItemFile(NewCode("Old", 2));
			DataBaseProcess db = new DataBaseProcess();
			ItemFile item = db.USER_GetItemFile(guid);
			item.User_name = "New";
			item.User_icon = 7;
			item.User_Author = "Bob";
			item.User_Description = "changed";
			// Saved with true over an item read from the database. A fresh DataBaseProcess then
			// reads back all four changed fields.
			db.USER_SaveDataFile(item, true);
			ItemFile again = new DataBaseProcess().USER_GetItemFile(guid);
			Assert.Equal("New", again.User_name);
			Assert.Equal(7, again.User_icon);
			Assert.Equal("Bob", again.User_Author);
			Assert.Equal("changed", again.User_Description);
		}

		[Fact]
		public void EditedPanesAreSavedOrDroppedOnLeaving()
		{
			string guid = new DataBaseProcess().USER_NewItemFile(NewCode("Edit", 2));
			using (FormMain form = new FormMain())
			{
				form.Show();
				// OK answers the one-time licence notice that the first selection shows.
				Answer(DialogResult.OK, () => All(form).User_SelectNodeByTag(guid));
				TreeNode item = Tree(form).SelectedNode;
				RichTextBox java = Field<RichTextBox>(Code(form), "richTextBoxJava");

				java.Text = "alert(1);";
				// Typing in a code pane sets isdirty, so leaving the node raises exactly one
				// question.
				Assert.True(Field<bool>(form, "isdirty"));
				Assert.Single(Answer(DialogResult.Cancel, () => Tree(form).SelectedNode = item.Parent));
				// Cancel keeps the selection on the item and saves nothing.
				Assert.Same(item, Tree(form).SelectedNode);
				// Yes writes the JavaScript pane to the row before the selection moves.
				Answer(DialogResult.Yes, () => Tree(form).SelectedNode = item.Parent);
				Assert.Equal("alert(1);", Plain(new DataBaseProcess().USER_GetItemFile(guid).User_CodeJavaScript));

				Answer(DialogResult.OK, () => Tree(form).SelectedNode = item);
				java.Text = "dropped";
				// No drops the edit, so the stored text is still the version written by the Yes
				// answer.
				Answer(DialogResult.No, () => Tree(form).SelectedNode = item.Parent);
				Assert.Equal("alert(1);", Plain(new DataBaseProcess().USER_GetItemFile(guid).User_CodeJavaScript));

				Answer(DialogResult.OK, () => Tree(form).SelectedNode = item);
				java.Text = "saved";
				// SaveItem writes without asking and clears isdirty. The check after the form is
				// disposed confirms that the row holds the new text.
				Call(form, "SaveItem");
				Assert.False(Field<bool>(form, "isdirty"));
			}
			Assert.Equal("saved", Plain(new DataBaseProcess().USER_GetItemFile(guid).User_CodeJavaScript));
		}

		[Fact]
		public void RemoveAsksThenDeletesTheRowAndTheNode()
		{
			string guid = new DataBaseProcess().USER_NewItemFile(NewCode("Gone", 2));
			using (FormMain form = new FormMain())
			{
				form.Show();
				Answer(DialogResult.OK, () => All(form).User_SelectNodeByTag(guid));
				TreeNode folder = Tree(form).SelectedNode.Parent;
				// Cancel on the confirmation keeps the row.
				Answer(DialogResult.Cancel, () => Call(form, "RemoveItem"));
				Assert.NotNull(new DataBaseProcess().USER_GetItemFile(guid));
				// OK deletes: the message names the item, and the folder, which held only this
				// item, ends up empty. After the form is disposed, the row is gone.
				Assert.Contains("Gone Will be deleted permanently", Answer(DialogResult.OK, () => Call(form, "RemoveItem"))[0]);
				Assert.Empty(folder.Nodes);
			}
			Assert.Null(new DataBaseProcess().USER_GetItemFile(guid));
		}

		[Fact]
		public void DraggingAnItemOntoAFolderMovesIt()
		{
			string guid = new DataBaseProcess().USER_NewItemFile(NewCode("Move", 2));
			using (FormMain form = new FormMain())
			{
				form.Show();
				Answer(DialogResult.OK, () => All(form).User_SelectNodeByTag(guid));
				UserControlMenuLeft menu = Menu(form);
				TreeNode item = Tree(form).SelectedNode;
				// The fifth child of the root, which by the order checked in the start test is the
				// VB.NET folder.
				TreeNode vbFolder = Tree(form).Nodes[0].Nodes[4];
				// Setting nodedrap directly acts as if a drag had started from the item.
				menu.GetType().GetField("nodedrap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menu, item);
				Answer(DialogResult.OK, () => Tree(form).SelectedNode = vbFolder);
				// The drop asks one question, and Yes moves the node under the VB.NET folder.
				Assert.Single(Answer(DialogResult.Yes, () => Call(menu, "treeViewExplorer_DragDrop", Tree(form), null)));
				Assert.Same(vbFolder, item.Parent);

				// Nodes that cannot be dragged, and drags from outside the tree, move nothing.
				Call(menu, "treeViewExplorer_ItemDrag", Tree(form), new ItemDragEventArgs(MouseButtons.Left, new TreeNode("untagged")));
				// Neither node becomes the dragged one. A DragOver carrying an empty DataObject
				// over the second folder then yields Effect None.
				Call(menu, "treeViewExplorer_ItemDrag", Tree(form), new ItemDragEventArgs(MouseButtons.Left, new TreeNode("locked") { Tag = "1" }));
				TreeNode target = Tree(form).Nodes[0].Nodes[1];
				// Two pixels inside the target's bounds, turned into screen coordinates because
				// DragEventArgs carries screen points.
				System.Drawing.Point at = Tree(form).PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
				DragEventArgs drag = new DragEventArgs(new DataObject(""), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.Move);
				Call(menu, "treeViewExplorer_DragOver", Tree(form), drag);
				Assert.Equal(DragDropEffects.None, drag.Effect);

				// A hover that arrives while the save question is open asks nothing more.
				int asked = 0;
				// The handler re-enters DragOver from inside the first question. The counter must
				// stay at 1, so the nested hover raises no second
				// User_Event_TreeClickBeforeButtom.
				menu.User_Event_TreeClickBeforeButtom += delegate
				{
					if (++asked == 1)
						Call(menu, "treeViewExplorer_DragOver", Tree(form), drag);
				};
				menu.GetType().GetField("nodedrap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menu, item);
				Call(menu, "treeViewExplorer_DragOver", Tree(form), drag);
				Assert.Equal(1, asked);
			}
			// The move was saved: the row's parent id is now 5.
			Assert.Equal(5, new DataBaseProcess().USER_GetItemFile(guid).User_idpather);
		}

		[Fact]
		public void SearchListsTheHitsAndAClickSelectsTheNode()
		{
			ItemFile item = NewCode("Finder", 2);
			item.User_notes = "{\\rtf1 needle in notes\\par}";
			string guid = new DataBaseProcess().USER_NewItemFile(item);
			using (FormMain form = new FormMain())
			{
				form.Show();
				UserControlMenuLeft menu = Menu(form);
				// An upper-case query against lower-case notes, so the match ignores case.
				Field<TextBox>(menu, "textBoxFind").Text = "NEEDLE";
				Field<CheckBox>(menu, "checkBoxSearchCode").Checked = false;
				// With neither code nor notes ticked, the search shows only this message.
				Assert.Equal(new[] { "Please Select where Search" }, Answer(DialogResult.OK, () => Call(menu, "pictureBoxFind_Click", null, EventArgs.Empty)));
				Field<CheckBox>(menu, "checkBoxSearchNotes").Checked = true;
				Call(menu, "pictureBoxFind_Click", null, EventArgs.Empty);
				// A second search still leaves one hit, so each search replaces the list instead
				// of adding to it.
				Call(menu, "pictureBoxFind_Click", null, EventArgs.Empty);
				ListView list = All(form).User_ListViewFind;
				Assert.Single(list.Items);
				Assert.Equal("Finder", list.Items[0].SubItems[1].Text);
				// Column 3 holds the text from the match onward. The results bring the Find tab to
				// the front.
				Assert.StartsWith("needle", list.Items[0].SubItems[3].Text);
				Assert.Equal("Find", Field<TabControl>(All(form), "tabControl1").SelectedTab.Text);

				list.Items[0].Selected = true;
				// Clicking a hit selects the tree node whose Tag is the item's guid.
				Answer(DialogResult.OK, () => Call(All(form), "listViewFind_Click", list, EventArgs.Empty));
				Assert.Equal(guid, Tree(form).SelectedNode.Tag);
			}
		}

		[Fact]
		public void CodePanelToolsZoomFindAndKeepSelectAllAndPrintBehindTheLicence()
		{
			UserControlPanelCode code = new UserControlPanelCode();
			Form host = new Form();
			host.Controls.Add(code);
			host.Show();
			RichTextBox box = Field<RichTextBox>(code, "richTextBoxShowCode");
			Label tool = new Label();
			tool.Tag = "In";
			Call(code, "labelMenu_Click", tool, EventArgs.Empty);
			// In doubles the zoom from 1 to 2, and Out brings it back to 1.
			Assert.Equal(2f, box.ZoomFactor);
			tool.Tag = "Out";
			Call(code, "labelMenu_Click", tool, EventArgs.Empty);
			Assert.Equal(1f, box.ZoomFactor);
			foreach (string locked in new[] { "All", "Print" })
			{
				tool.Tag = locked;
				Assert.StartsWith("Sorry, only for full user", Answer(DialogResult.OK, () => Call(code, "labelMenu_Click", tool, EventArgs.Empty))[0]);
			}
			// Select-all and print show only the licence notice, and print leaves no file at
			// ClassContants.APP_PRINT_FILE.
			Assert.False(File.Exists(ClassContants.APP_PRINT_FILE));

			// Find goes on from the last match, starts over after the last one, and starts at the
			// top of another box.
			tool.Tag = "Find";
			Field<TextBox>(code, "textBoxFind").Text = "abc";
			Action find = () => Call(code, "labelMenu_Click", tool, EventArgs.Empty);
			// The text holds two matches, and the two finds take them in turn.
			Answer(DialogResult.OK, () => { box.Text = "abc one abc two"; find(); find(); });
			// A third find runs past the last match and reports Not found! once.
			Assert.Equal(new[] { "Not found!" }, Answer(DialogResult.OK, find));
			// The next find starts over and finds the first match again.
			Assert.DoesNotContain("Not found!", Answer(DialogResult.OK, find));
			Answer(DialogResult.OK, find);
			Field<RichTextBox>(code, "richTextBoxVB").Text = "abc";
			Field<TabControl>(code, "tabControl1").SelectedIndex = 2;
			// Tab 2's box holds "abc". The search starts at its top and finds it, even though the
			// position left in the other box was further on.
			Assert.DoesNotContain("Not found!", Answer(DialogResult.OK, find));
			host.Dispose();
		}

		[Fact]
		public void OptionsStoreTheAuthorDefaults()
		{
			using (FormOptions options = new FormOptions())
			{
				options.Show();
				Field<TextBox>(options, "textBoxAuthor").Text = "Carl";
				Field<TextBox>(options, "textBoxRight").Text = "(c) Carl";
				// The settings are read after the dialog is disposed, through a new DBSettings, so
				// the values come from storage.
				Field<Button>(options, "buttonSaveAuthor").PerformClick();
			}
			DBSettings settings = new DBSettings();
			Assert.Equal("Carl", settings.getSetting(setting_keys.OPTIONS_USERNAME.ToString(), ""));
			Assert.Equal("(c) Carl", settings.getSetting(setting_keys.OPTIONS_USERRIGHT.ToString(), ""));
		}

		[Fact]
		public void DatabaseToolsRewriteTheRowsAndAskForAReload()
		{
			Cryptography.Cryption cryp = new Cryptography.Cryption("SQL.SQL.", "MDB.MDB.");
			ItemFile item = NewCode("Tools", 2);
			// The JavaScript column is stored encrypted with these two keys.
			item.User_CodeJavaScript = cryp.Encrypt("{\\rtf1 var secret;\\par}");
			item.User_CodeVB = "Not included";
			string guid = new DataBaseProcess().USER_NewItemFile(item);

			using (FormOptions options = new FormOptions())
			{
				options.Show();
				Field<Button>(options, "buttonChangeJava").PerformClick();
				// The Java button stores the JavaScript column in plain form again and sets
				// User_ifChangeDatabase, so a caller knows to reload.
				Assert.True(options.User_ifChangeDatabase);
			}
			Assert.Equal("{\\rtf1 var secret;\\par}", new DataBaseProcess().USER_GetItemFile(guid).User_CodeJavaScript);

			new MDBTools().USER_ChangeData();
			ItemFile changed = new DataBaseProcess().USER_GetItemFile(guid);
			// After USER_ChangeData, the "Not included" VB text reads as a default snippet and the
			// author, which NewCode left unset, reads "Snippet Author".
			Assert.Equal("Copy your code here !", Plain(changed.User_CodeVB));
			Assert.Equal("Snippet Author", changed.User_Author);

			new MDBTools().USER_DescripDatabase();
			// USER_DescripDatabase leaves the Description column in plain form, readable straight
			// from the file.
			Assert.Equal("about Tools", Stored("SELECT Description FROM F_SOURCE_CODES WHERE GuidToS='" + guid + "'"));

			Stored("UPDATE F_SOURCE_CODES SET IsCode = 0");
			new MDBTools().USER_FixedDatabase();
			// With every IsCode cleared, USER_FixedDatabase sets it back for this item while the
			// row with ID 1 stays false.
			Assert.Equal(true, Stored("SELECT IsCode FROM F_SOURCE_CODES WHERE GuidToS='" + guid + "'"));
			Assert.Equal(false, Stored("SELECT IsCode FROM F_SOURCE_CODES WHERE ID = 1"));
		}

		[Fact]
		public void ExitStoresTheWindowState()
		{
			using (FormMain form = new FormMain())
			{
				form.Show();
				form.WindowState = FormWindowState.Normal;
				Call(form, "ExitAndSave");
			}
			// With the form in Normal state, ExitAndSave stores WindowState as "2".
			Assert.Equal("2", RegistrySettings.USER_GetSetting("WindowState", ""));
		}

		[Fact]
		public void AMissingDatabaseCannotBeOpened()
		{
			File.Delete(Path.Combine(folder, "System.devp.dllsys"));
			// With the database copied in by Workspace deleted, DataBaseProcess must throw and
			// must not recreate the file.
			Assert.ThrowsAny<Exception>(() => new DataBaseProcess());
			Assert.False(File.Exists(Path.Combine(folder, "System.devp.dllsys")));
			// testDataSet on a path with no file returns a non-null result instead of throwing.
			Assert.NotNull(new ClassMDB().testDataSet(Path.Combine(folder, "none.mdb")));
		}
	}
}
