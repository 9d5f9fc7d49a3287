/*
 * Builds the main body of the window from a tree-and-search control on the left, a splitter, and a
 * tab control holding the code view, the notes box and the search result list. Events from the
 * child controls are raised again as this control's own events with the same sender and arguments,
 * so a form subscribes here instead of on the children. Data comes in through
 * User_LoadTreeViewData and User_SetData and goes out through the Rtf getters. A search click
 * empties the result list before the listener fills it through User_ListViewFind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.Objects;

namespace ClassLibrary.Facade.Controls
{
	/// <summary>
	/// Control de usuario, cuerpo de la ventana: el arbol y la busqueda a la izquierda; el codigo,
	/// las notas y los resultados de la busqueda a la derecha
	/// </summary>
	public class UserControlAllPanel : UserControlBase
	{
		private ClassLibrary.Facade.Controls.UserControlMenuLeft userControlMenuLeft1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageCode;
		private System.Windows.Forms.TabPage tabPageNotes;
		private System.Windows.Forms.TabPage tabPageFind;
		private ClassLibrary.Facade.Controls.UserControlPrincipal userControlPrincipal1;
		private System.Windows.Forms.RichTextBox richTextBoxNotes;
		private System.Windows.Forms.ListView listViewFind;

		public event ClickTreeEventHandler User_Event_TreeClickButtom;
		public event ClickTreeBeforeEventHandler User_Event_TreeClickBeforeButtom;
		public event ClickFindBottomEventHandler User_Event_FindClickButtom;
		public event TextChangeEventHandler User_Event_TextChange;
		public event ClickListViewEventHandler User_Event_ListViewFindClick;

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public UserControlAllPanel()
		{
			InitializeComponent();
		}

		public string User_CODE_Rtf
		{
			get { return userControlPrincipal1.User_CODE_Rtf; }
		}

		public string User_VB_Rtf
		{
			get { return userControlPrincipal1.User_VB_Rtf; }
		}

		public string User_JAVA_Rtf
		{
			get { return userControlPrincipal1.User_JAVA_Rtf; }
		}

		public string User_OTHER_Rtf
		{
			get { return userControlPrincipal1.User_OTHER_Rtf; }
		}

		/// <summary>
		/// Returns the notes as RTF markup, read from the box at the time of the call.
		/// </summary>
		public string User_NOTES_Rtf
		{
			get { return richTextBoxNotes.Rtf; }
		}

		/// <summary>
		/// The list the search results are added to.
		/// </summary>
		public ListView User_ListViewFind
		{
			get { return listViewFind; }
		}

		public void User_LoadTreeViewData(TreeNode dataNode)
		{
			userControlMenuLeft1.User_LoadTreeViewData(dataNode);
		}

		public void User_ClearData()
		{
			userControlPrincipal1.User_ClearData();
			richTextBoxNotes.Clear();
		}

		public void User_SetData(ItemFile ItemData)
		{
			userControlPrincipal1.User_SetData(ItemData);
			// ItemData must not be null, since both the principal control and the notes box read
			// from it.
			this.setTextToRichTextBox(richTextBoxNotes, ItemData.User_notes);
		}

		public void User_ShowFindTab()
		{
			// Only switches tabs; the caller fills the list itself through User_ListViewFind.
			tabControl1.SelectedTab = tabPageFind;
		}

		public void User_SelectNodeByTag(string tagID)
		{
			userControlMenuLeft1.User_SelectNodeByTag(tagID);
		}

		public void User_Selec_Node(TreeNode myNode)
		{
			userControlMenuLeft1.User_Selec_Node(myNode);
		}

		private void InitializeComponent()
		{
			this.userControlMenuLeft1 = new ClassLibrary.Facade.Controls.UserControlMenuLeft();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageCode = new System.Windows.Forms.TabPage();
			this.tabPageNotes = new System.Windows.Forms.TabPage();
			this.tabPageFind = new System.Windows.Forms.TabPage();
			this.userControlPrincipal1 = new ClassLibrary.Facade.Controls.UserControlPrincipal();
			this.richTextBoxNotes = new System.Windows.Forms.RichTextBox();
			this.listViewFind = new System.Windows.Forms.ListView();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlMenuLeft1
			// 
			this.userControlMenuLeft1.Dock = System.Windows.Forms.DockStyle.Left;
			this.userControlMenuLeft1.Name = "userControlMenuLeft1";
			this.userControlMenuLeft1.Size = new System.Drawing.Size(248, 449);
			this.userControlMenuLeft1.TabIndex = 0;
			this.userControlMenuLeft1.User_Event_TreeClickButtom += new ClickTreeEventHandler(this.userControlMenuLeft1_User_Event_TreeClickButtom);
			this.userControlMenuLeft1.User_Event_TreeClickBeforeButtom += new ClickTreeBeforeEventHandler(this.userControlMenuLeft1_User_Event_TreeClickBeforeButtom);
			this.userControlMenuLeft1.User_Event_FindClickButtom += new ClickFindBottomEventHandler(this.userControlMenuLeft1_User_Event_FindClickButtom);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(248, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 449);
			this.splitter1.TabIndex = 1;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageCode);
			this.tabControl1.Controls.Add(this.tabPageNotes);
			this.tabControl1.Controls.Add(this.tabPageFind);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.TabIndex = 2;
			// 
			// tabPageCode
			// 
			this.tabPageCode.Controls.Add(this.userControlPrincipal1);
			this.tabPageCode.Name = "tabPageCode";
			this.tabPageCode.Text = "Code";
			// 
			// userControlPrincipal1
			// 
			this.userControlPrincipal1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userControlPrincipal1.Name = "userControlPrincipal1";
			this.userControlPrincipal1.User_Event_TextChange += new TextChangeEventHandler(this.control_TextChanged);
			// 
			// tabPageNotes
			// 
			this.tabPageNotes.Controls.Add(this.richTextBoxNotes);
			this.tabPageNotes.Name = "tabPageNotes";
			this.tabPageNotes.Text = "Notes";
			// 
			// richTextBoxNotes
			// 
			this.richTextBoxNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxNotes.Name = "richTextBoxNotes";
			this.richTextBoxNotes.Text = "";
			this.richTextBoxNotes.TextChanged += new System.EventHandler(this.control_TextChanged);
			// 
			// tabPageFind
			// 
			this.tabPageFind.Controls.Add(this.listViewFind);
			this.tabPageFind.Name = "tabPageFind";
			this.tabPageFind.Text = "Find";
			// 
			// listViewFind
			// 
			this.listViewFind.Columns.Add("Guid", 80, HorizontalAlignment.Left);
			this.listViewFind.Columns.Add("Name", 160, HorizontalAlignment.Left);
			this.listViewFind.Columns.Add("Path", 200, HorizontalAlignment.Left);
			this.listViewFind.Columns.Add("Text", 300, HorizontalAlignment.Left);
			this.listViewFind.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewFind.FullRowSelect = true;
			this.listViewFind.MultiSelect = false;
			this.listViewFind.Name = "listViewFind";
			this.listViewFind.View = System.Windows.Forms.View.Details;
			this.listViewFind.Click += new System.EventHandler(this.listViewFind_Click);
			// 
			// UserControlAllPanel
			// 
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.userControlMenuLeft1);
			this.Name = "UserControlAllPanel";
			this.Size = new System.Drawing.Size(832, 449);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Passes the child's sender and arguments on unchanged; with no subscriber, the event is
		/// dropped.
		/// </summary>
		private void userControlMenuLeft1_User_Event_TreeClickButtom(object sender, TreeViewEventArgs e)
		{
			if (User_Event_TreeClickButtom != null)
				User_Event_TreeClickButtom(sender, e);
		}

		/// <summary>
		/// The same cancel arguments object is passed on, so a handler that sets Cancel is seen by
		/// the child control that raised the event.
		/// </summary>
		private void userControlMenuLeft1_User_Event_TreeClickBeforeButtom(object sender, TreeViewCancelEventArgs e)
		{
			if (User_Event_TreeClickBeforeButtom != null)
				User_Event_TreeClickBeforeButtom(sender, e);
		}

		private void userControlMenuLeft1_User_Event_FindClickButtom(object sender, FindEventArgs e)
		{
			// A new search starts with an empty result list.
			listViewFind.Items.Clear();
			if (User_Event_FindClickButtom != null)
				User_Event_FindClickButtom(sender, e);
		}

		/// <summary>
		/// The code view and the notes box share this handler, so an edit in either one raises
		/// User_Event_TextChange.
		/// </summary>
		private void control_TextChanged(object sender, EventArgs e)
		{
			if (User_Event_TextChange != null)
				User_Event_TextChange(sender, e);
		}

		/// <summary>
		/// A click on empty space leaves SelectedItems empty, and then nothing is raised.
		/// </summary>
		private void listViewFind_Click(object sender, EventArgs e)
		{
			// The first column of a result holds the guid of its row.
			if (listViewFind.SelectedItems.Count > 0 && User_Event_ListViewFindClick != null)
				User_Event_ListViewFindClick(sender, new ListViewFindEventArgs(listViewFind.SelectedItems[0].Text));
		}
	}
}
