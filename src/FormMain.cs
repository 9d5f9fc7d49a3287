/*
 * Main window that loads a tree of items from a database into a panel, shows the selected item's
 * text fields and sends toolbar commands (new, save, properties, remove, options, about, exit) to
 * database calls. State is shared through the fields: myDataBaseProcess, the current item
 * myItemFile and its tree node, and two flags that track whether the shown text was edited.
 * LoadTreeData must succeed before the other handlers can work, because they go through
 * myDataBaseProcess. When the tree selection is about to change, the user is offered a save of
 * pending edits. The new item is then read from the database and shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ClassLibrary.Facade;
using ClassLibrary.Objects;
using System.Resources; 
using ClassLibrary.Facade.Controls;

namespace ClassLibrary
{
	/// <summary>
	/// Main application window.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelBttom;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Stays null until LoadTreeData constructs it, and every query, save and delete goes
		/// through it.
		/// </summary>
		private DataBaseProcess myDataBaseProcess = null;
		/// <summary>
		/// The item shown in the panel. Tree clicks replace it from the database, and Save,
		/// Properties, New and Remove act on it.
		/// </summary>
		private ItemFile myItemFile=new ItemFile();
		/// <summary>
		/// True while the panel is being refilled, so text-change events raised during filling
		/// don't count as user edits.
		/// </summary>
		private bool isloading = false; 
		/// <summary>
		/// Set by user edits and cleared by a save or a new selection. The before-select handler
		/// checks it to offer a save.
		/// </summary>
		private bool isdirty=false;
		/// <summary>
		/// Tree node that matches myItemFile. Properties renames it and Remove deletes it.
		/// </summary>
		private System.Windows.Forms.TreeNode mySelectedNode=null;
		private UserControlTopMenu userControlTopMenu1;
		private UserControlAllPanel userControlAllPanel1;

		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.panelTop = new System.Windows.Forms.Panel();
            this.userControlTopMenu1 = new ClassLibrary.Facade.Controls.UserControlTopMenu();
            this.panelBttom = new System.Windows.Forms.Panel();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.userControlAllPanel1 = new ClassLibrary.Facade.Controls.UserControlAllPanel();
            this.panelTop.SuspendLayout();
            this.panelBttom.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageSize = new System.Drawing.Size(24, 24);
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // menuItem12
            // 
            this.menuItem12.Index = -1;
            this.menuItem12.Text = "";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.userControlTopMenu1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(832, 56);
            this.panelTop.TabIndex = 4;
            // 
            // userControlTopMenu1
            // 
            this.userControlTopMenu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlTopMenu1.Location = new System.Drawing.Point(0, 0);
            this.userControlTopMenu1.Name = "userControlTopMenu1";
            this.userControlTopMenu1.Size = new System.Drawing.Size(832, 56);
            this.userControlTopMenu1.TabIndex = 0;
            this.userControlTopMenu1.User_Event_ToolClickButtom += new ClassLibrary.Facade.Controls.ClickToolsBarEventHandler(this.userControlTopMenu1_User_Event_ToolClickButtom);
            // 
            // panelBttom
            // 
            this.panelBttom.Controls.Add(this.statusBar1);
            this.panelBttom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBttom.Location = new System.Drawing.Point(0, 505);
            this.panelBttom.Name = "panelBttom";
            this.panelBttom.Size = new System.Drawing.Size(832, 24);
            this.panelBttom.TabIndex = 5;
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 2);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(832, 22);
            this.statusBar1.TabIndex = 5;
            this.statusBar1.Text = "Ready...";
            // 
            // menuItem9
            // 
            this.menuItem9.Index = -1;
            this.menuItem9.Text = "";
            // 
            // menuItem10
            // 
            this.menuItem10.Index = -1;
            this.menuItem10.Text = "";
            // 
            // menuItem11
            // 
            this.menuItem11.Index = -1;
            this.menuItem11.Text = "";
            // 
            // userControlAllPanel1
            // 
            this.userControlAllPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlAllPanel1.Location = new System.Drawing.Point(0, 56);
            this.userControlAllPanel1.Name = "userControlAllPanel1";
            this.userControlAllPanel1.Size = new System.Drawing.Size(832, 449);
            this.userControlAllPanel1.TabIndex = 6;
            this.userControlAllPanel1.User_Event_TreeClickButtom += new ClassLibrary.Facade.Controls.ClickTreeEventHandler(this.userControlAllPanel1_User_Event_TreeClickButtom);
            this.userControlAllPanel1.User_Event_TextChange += new ClassLibrary.Facade.Controls.TextChangeEventHandler(this.userControlAllPanel1_User_Event_TextChange);
            this.userControlAllPanel1.User_Event_TreeClickBeforeButtom += new ClassLibrary.Facade.Controls.ClickTreeBeforeEventHandler(this.userControlAllPanel1_User_Event_TreeClickBeforeButtom);
            this.userControlAllPanel1.User_Event_FindClickButtom += new ClassLibrary.Facade.Controls.ClickFindBottomEventHandler(this.userControlAllPanel1_User_Event_FindClickButtom);
            this.userControlAllPanel1.User_Event_ListViewFindClick += new ClassLibrary.Facade.Controls.ClickListViewEventHandler(this.userControlAllPanel1_User_Event_ListViewFindClick);
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(832, 529);
            this.Controls.Add(this.userControlAllPanel1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBttom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "Classlibrary\\Home";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panelTop.ResumeLayout(false);
            this.panelBttom.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				Application.Run(new FormMain());
			}
			catch(ObjectDisposedException)
			{
				// Cancelling the choice of a database at the start ends the program before its
				// window is shown.
			}
		}

		#region "User_Form Events"
		/// <summary>
		/// A failure while loading the tree is shown as a message, and the window still opens.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			try
			{
				LoadTreeData();
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
		}
		#endregion 

		#region "Search Methods..."
		/// <summary>
		/// Runs at load and again after Options reports a changed database. Each successful call
		/// replaces myDataBaseProcess and the tree.
		/// </summary>
		private void LoadTreeData()
		{
			try
			{
				myDataBaseProcess=new DataBaseProcess();
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
				FormSelectDataBase FormModal=new FormSelectDataBase();
				DialogResult formresult=FormModal.ShowDialog();
				if(formresult==DialogResult.OK)
				{
					// Recursive retry: it keeps looping until a database opens or the user cancels
					// the selection dialog, and the call that succeeds loads the tree.
					LoadTreeData();
					return;
				}
				else
				{
					System.Windows.Forms.Application.Exit();
					return;
				}
			}
			// Reached only when this call opened the database.
			try
			{
				TreeNode TreeRoot=myDataBaseProcess.USER_GetTree();
				userControlAllPanel1.User_LoadTreeViewData(TreeRoot);
				// The provider defaults to "MDB". Only the exact value "SQL" shows the server and
				// database names; any other value shows the MDB file name.
				String User_this_provider=RegistrySettings.USER_GetSetting("Provider Name","MDB");
				if(User_this_provider.Equals("SQL"))
				{
					statusBar1.Text="Database: (SQL) "+RegistrySettings.USER_GetSetting("Server Name","")+": "+RegistrySettings.USER_GetSetting("Database SQL Name","ClassLibrary.mdb");
				}
				else 
				{
					statusBar1.Text="Database: "+RegistrySettings.USER_GetSetting("Database MDB Name","ClassLibrary.mdb");
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
		}
		#endregion

		#region "User_Customize Control Events"
		/// <summary>
		/// The node's Tag holds the key string used to fetch the item, so every node must be tagged
		/// this way.
		/// </summary>
		private void userControlAllPanel1_User_Event_TreeClickButtom(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				isloading=true;
				isdirty=false;
				string keyGuid = (string)e.Node.Tag;
				mySelectedNode=e.Node;
				myItemFile = myDataBaseProcess.USER_GetItemFile(keyGuid);
				// A node with children is treated as a non-code folder, whatever the database
				// says.
				if(e.Node.Nodes.Count>0)
				{
					myItemFile.User_iscode = false;
					myItemFile.User_UserType=@"";
				}
				setMenusStatus(e.Node,myItemFile);
				userControlAllPanel1.User_ClearData();
				userControlAllPanel1.User_SetData(myItemFile);
				// Save starts disabled because freshly loaded text has no edits.
				userControlTopMenu1.User_Tool_Save_State=false;
				isloading=false;
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
		}
		/// <summary>
		/// A node with children gets New on and Remove off. A leaf gets Remove on, and New only
		/// when its item isn't code; for example, a leaf with User_iscode true shows Remove but not
		/// New.
		/// </summary>
		private void setMenusStatus(TreeNode e,ItemFile myItem)
		{
			if(e.Nodes.Count>0)
			{
				userControlTopMenu1.User_Tool_New_State=true;
				userControlTopMenu1.User_Tool_Remove_State=false;
			}
			else
			{
				userControlTopMenu1.User_Tool_New_State=!myItem.User_iscode;
				userControlTopMenu1.User_Tool_Remove_State=true;
			}
		}
		#endregion	

		#region Tools User Methods..xml
		/// <summary>
		/// Window state is stored as "0" for maximized, "1" for minimized and "2" for normal. Only
		/// this setting is written; the current item's text isn't saved here.
		/// </summary>
		private void ExitAndSave()
		{
			string User_exitstatus="2";
			if(this.WindowState==System.Windows.Forms.FormWindowState.Maximized)
			{
				User_exitstatus="0";
			}
			if(this.WindowState==System.Windows.Forms.FormWindowState.Minimized)
			{
				User_exitstatus="1";
			}
			if(this.WindowState==System.Windows.Forms.FormWindowState.Normal)
			{
				User_exitstatus="2";
			}
			RegistrySettings.USER_CreateSetting("WindowState",User_exitstatus);
			System.Windows.Forms.Application.Exit();
		}
		/// <summary>
		/// Copies the five rich-text fields from the panel into the current item, then writes it
		/// with the flag false. EditItem uses true.
		/// </summary>
		private void SaveItem()
		{
			userControlTopMenu1.User_Tool_Save_State=false;
			myItemFile.User_data=userControlAllPanel1.User_CODE_Rtf;
			myItemFile.User_CodeVB=userControlAllPanel1.User_VB_Rtf;
			myItemFile.User_CodeJavaScript=userControlAllPanel1.User_JAVA_Rtf;
			myItemFile.User_CodeOther=userControlAllPanel1.User_OTHER_Rtf;
			myItemFile.User_notes=userControlAllPanel1.User_NOTES_Rtf;
			myDataBaseProcess.USER_SaveDataFile(myItemFile,false);
			isdirty=false;
		}
		/// <summary>
		/// The dialog receives the current item. If it isn't cancelled, the node's text and icon
		/// are updated, the panel is refreshed and the item is saved with the flag true.
		/// </summary>
		private void EditItem()
		{
			ItemNewForm frmitem=new ItemNewForm();
			frmitem.User_ItemFile=myItemFile;
			frmitem.ShowDialog();
			if(!frmitem.User_ifcancel)
			{
				mySelectedNode.Text=frmitem.User_ItemFile.User_name;
				mySelectedNode.ImageIndex=myItemFile.User_icon;
				mySelectedNode.SelectedImageIndex=myItemFile.User_icon;
				userControlAllPanel1.User_SetData(myItemFile);
				myItemFile=frmitem.User_ItemFile;
				myDataBaseProcess.USER_SaveDataFile(myItemFile,true);
			}
		}
		/// <summary>
		/// The new item becomes a child of the current item. Its path is the node's FullPath plus a
		/// backslash and its name, so node path "Root\Sorts" and name "Quick" give
		/// "Root\Sorts\Quick".
		/// </summary>
		private void NewItem(TreeNode selectedNode)
		{
			ItemNewForm frmitem=new ItemNewForm();	
			frmitem.ShowDialog();
			if(!frmitem.User_ifcancel)
			{
				frmitem.User_ItemFile.User_idpather=myItemFile.User_id;
				string User_path=selectedNode.FullPath;
				User_path=User_path+@"\"+frmitem.User_ItemFile.User_name;
				frmitem.User_ItemFile.User_path=User_path;
				frmitem.User_ItemFile.User_idpather=myItemFile.User_id;
				string tmpguid=myDataBaseProcess.USER_NewItemFile(frmitem.User_ItemFile);
				// The node is added and selected only when the database returns a non-empty key.
				// Otherwise the dialog's input is dropped.
				if((tmpguid!=null) && (tmpguid.Length>0))
				{
					myItemFile=frmitem.User_ItemFile;
					myItemFile.User_guid=tmpguid;
					TreeNode t=new TreeNode(myItemFile.User_name);
					t.Tag=tmpguid;
					t.ImageIndex=frmitem.User_ItemFile.User_icon;
					t.SelectedImageIndex=frmitem.User_ItemFile.User_icon;
					if(myItemFile.User_iscode)
					{
						// A code item takes no children, matching setMenusStatus.
						userControlTopMenu1.User_Tool_New_State=false;
					}
					selectedNode.Nodes.Add(t);
					mySelectedNode=t;
					userControlAllPanel1.User_Selec_Node(mySelectedNode);
				}
			}
		}		
		/// <summary>
		/// Deletes by the current item's key after an OK/Cancel prompt. Removing the node also
		/// drops its child nodes from the tree.
		/// </summary>
		private void RemoveItem()
		{
			string W_message = mySelectedNode.Text;
			DialogResult dialgresult = MessageBox.Show(W_message+" Will be deleted permanently, Are you sure ?","", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if(dialgresult==DialogResult.OK)
			{
				myDataBaseProcess.USER_DeleteItem(myItemFile.User_guid);
				mySelectedNode.Remove();
			}
		}
		#endregion

    #region "User_Events Tools Controls"
        private void userControlTopMenu1_User_Event_ToolClickButtom(object sender, System.EventArgs e)
        {
            // The sender must be a Label whose Tag names the command. A tag matching none of the
            // branches below does nothing.
            String W_Button_Click = ((System.Windows.Forms.Label)sender).Tag.ToString();
            if (W_Button_Click == "Exit")
            {
                ExitAndSave();
                return;
            }
            if (W_Button_Click == "New")
            {
                NewItem(mySelectedNode);
                return;
            }
            if (W_Button_Click == "Save")
            {
                SaveItem();
                return;
            }
            if (W_Button_Click == "Properties")
            {
                EditItem();
                return;
            }
            if (W_Button_Click == "Remove")
            {
                RemoveItem();
                return;
            }
            if (W_Button_Click == "Options")
            {
                FormOptions frmopt = new FormOptions();
                frmopt.ShowDialog(this);
                // The tree is reloaded only if the options dialog reports a database change.
                if (frmopt.User_ifChangeDatabase)
                {
                    LoadTreeData();
                    return;
                }
                else
                {
                    return;
                }
            }
            if (W_Button_Click == "Web")
            {
                return;
            }
            if (W_Button_Click == "About")
            {
                SplashForm frmsplash = new SplashForm();
                frmsplash.User_showclosebuttom = true;
                frmsplash.ShowDialog(this);
                return;
            }
        }
		private void userControlAllPanel1_User_Event_TextChange(object sender, System.EventArgs e)
		{
			try
			{
				// Edits made while isloading is set come from filling the panel, so they are
				// ignored.
				if(!isloading)
				{
					isdirty=true;
					userControlTopMenu1.User_Tool_Save_State=true;
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
		}
    /// <summary>
    /// Yes saves and lets the selection move. No lets it move, and the edits are lost when the next
    /// item loads. Cancel keeps the current node selected.
    /// </summary>
    private void userControlAllPanel1_User_Event_TreeClickBeforeButtom(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
    {
			string W_MesageToUser;
		  DialogResult dialgresult;
			try
			{
				if(isdirty)
				{
					W_MesageToUser=mySelectedNode.Text;
					dialgresult = MessageBox.Show("Save Changes to the following item: "+W_MesageToUser+" ?","",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
					if(dialgresult==DialogResult.Yes)
					{
						SaveItem();
					}
					else if(dialgresult==DialogResult.Cancel)
					{
						e.Cancel=true;
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
    }
		private void userControlAllPanel1_User_Event_FindClickButtom(object sender, ClassLibrary.Objects.FindEventArgs e)
		{
			try
			{
				// The search writes its results into the panel's find list view, which is then
				// brought to front.
				myDataBaseProcess.USER_Search(e._textToFind,e._Options,userControlAllPanel1.User_ListViewFind);
				userControlAllPanel1.User_ShowFindTab();
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
		}
		private void userControlAllPanel1_User_Event_ListViewFindClick(object sender, ClassLibrary.Objects.ListViewFindEventArgs e)
		{
			try
			{
				// The clicked result is passed to the panel, which selects the tree node whose Tag
				// matches it.
				userControlAllPanel1.User_SelectNodeByTag(e._item);
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
		}
    #endregion "Events Tools Controls"
    }
}
