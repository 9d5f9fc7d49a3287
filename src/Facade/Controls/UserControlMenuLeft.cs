/*
 * A left-side WinForms panel that stacks a node tree above a collapsible search box and reports
 * user actions to its host through three events. The host fills the tree with
 * User_LoadTreeViewData and can select nodes directly or by Tag. Dragging a tagged node onto
 * another asks for confirmation, calls DataBaseProcess.USER_SavePhater with both tags, then moves
 * the node under the target. The drag handlers share nodedrap and isdrap. The search button turns
 * four checkboxes into a flag string for the find event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using ClassLibrary.Objects;

namespace ClassLibrary.Facade.Controls
{
	public class UserControlMenuLeft : UserControlBase
	{
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label2;
		private ClassLibrary.Facade.Controls.UserControlShowAndHidePanel userControlShowAndHidePanel2;
		private System.Windows.Forms.Panel panelFindAll;
		private System.Windows.Forms.Panel panelFindTitle;
		private System.Windows.Forms.Panel panelTreeFill;
		private System.Windows.Forms.Panel panelTreeTitle;
		private System.Windows.Forms.TreeView treeViewExplorer;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxFind;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox pictureBoxFind;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.ImageList imageListTreeView;
		private System.Windows.Forms.CheckBox checkBoxSearchDescription;
		private System.Windows.Forms.CheckBox checkBoxSearchNotes;
		private System.Windows.Forms.CheckBox checkBoxSearchCode;
		private System.Windows.Forms.CheckBox checkBoxSearchName;
		/// <summary>
		/// Set only around the programmatic selection in DragOver so that AfterSelect stays quiet
		/// while a node is hovered.
		/// </summary>
		private bool isdrap = false;
		/// <summary>
		/// Node being dragged; it is non-null only while DoDragDrop is running in ItemDrag, and
		/// DragOver refuses every target while it is null.
		/// </summary>
		private TreeNode nodedrap;
		/// <summary>
		/// Height of the search panel saved on collapse and restored when it is opened again.
		/// </summary>
		private int findOpenHeight;

		/// <summary>
		/// Raised by the search picture with a FindEventArgs holding the typed text and the
		/// four-character flag string.
		/// </summary>
		public event ClickFindBottomEventHandler User_Event_FindClickButtom;
		/// <summary>
		/// Raised after a selection only when the node has a Tag and no drag hover is being
		/// handled.
		/// </summary>
		public event ClickTreeEventHandler User_Event_TreeClickButtom;
		/// <summary>
		/// Raised before every selection, tagged or not, and receives the cancelable arguments, so
		/// a handler can set Cancel to block the change.
		/// </summary>
		public event ClickTreeBeforeEventHandler User_Event_TreeClickBeforeButtom;

		public UserControlMenuLeft()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The image list was created with this container, so disposing the container releases
			// it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlMenuLeft));
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelTreeFill = new System.Windows.Forms.Panel();
			this.treeViewExplorer = new System.Windows.Forms.TreeView();
			this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
			this.panelTreeTitle = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.panelFindAll = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.checkBoxSearchDescription = new System.Windows.Forms.CheckBox();
			this.checkBoxSearchNotes = new System.Windows.Forms.CheckBox();
			this.pictureBoxFind = new System.Windows.Forms.PictureBox();
			this.textBoxFind = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panelFindTitle = new System.Windows.Forms.Panel();
			this.userControlShowAndHidePanel2 = new ClassLibrary.Facade.Controls.UserControlShowAndHidePanel();
			this.label2 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.checkBoxSearchCode = new System.Windows.Forms.CheckBox();
			this.checkBoxSearchName = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelTreeFill.SuspendLayout();
			this.panelTreeTitle.SuspendLayout();
			this.panelFindAll.SuspendLayout();
			this.panelFindTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel5
			// 
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(122, 143, 218);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(248, 432);
			this.panel1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.panel2.Controls.Add(this.panelTreeFill);
			this.panel2.Controls.Add(this.panelFindAll);
			this.panel2.Location = new System.Drawing.Point(2, 2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(244, 428);
			this.panel2.TabIndex = 0;
			// 
			// panelTreeFill
			// 
			this.panelTreeFill.BackColor = System.Drawing.Color.FromArgb(203, 207, 233);
			this.panelTreeFill.Controls.Add(this.treeViewExplorer);
			this.panelTreeFill.Controls.Add(this.panelTreeTitle);
			this.panelTreeFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTreeFill.Location = new System.Drawing.Point(0, 0);
			this.panelTreeFill.Name = "panelTreeFill";
			this.panelTreeFill.Size = new System.Drawing.Size(244, 276);
			this.panelTreeFill.TabIndex = 2;
			// 
			// treeViewExplorer
			// 
			this.treeViewExplorer.AllowDrop = true;
			this.treeViewExplorer.BackColor = System.Drawing.Color.FromArgb(203, 207, 233);
			this.treeViewExplorer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeViewExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewExplorer.HideSelection = false;
			this.treeViewExplorer.ImageList = this.imageListTreeView;
			this.treeViewExplorer.Location = new System.Drawing.Point(0, 24);
			this.treeViewExplorer.Name = "treeViewExplorer";
			this.treeViewExplorer.Size = new System.Drawing.Size(244, 252);
			this.treeViewExplorer.TabIndex = 4;
			this.treeViewExplorer.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewExplorer_DragOver);
			this.treeViewExplorer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewExplorer_AfterSelect);
			this.treeViewExplorer.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewExplorer_BeforeSelect);
			this.treeViewExplorer.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewExplorer_DragEnter);
			this.treeViewExplorer.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewExplorer_ItemDrag);
			this.treeViewExplorer.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewExplorer_DragDrop);
			// 
			// imageListTreeView
			// 
			this.imageListTreeView.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
			this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelTreeTitle
			// 
			this.panelTreeTitle.BackColor = System.Drawing.Color.FromArgb(53, 43, 253);
			this.panelTreeTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTreeTitle.BackgroundImage")));
			this.panelTreeTitle.Controls.Add(this.label1);
			this.panelTreeTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTreeTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTreeTitle.Name = "panelTreeTitle";
			this.panelTreeTitle.Size = new System.Drawing.Size(244, 24);
			this.panelTreeTitle.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(8, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Tree Codes";
			// 
			// panelFindAll
			// 
			this.panelFindAll.BackColor = System.Drawing.Color.FromArgb(203, 207, 233);
			this.panelFindAll.Controls.Add(this.checkBoxSearchName);
			this.panelFindAll.Controls.Add(this.checkBoxSearchCode);
			this.panelFindAll.Controls.Add(this.label4);
			this.panelFindAll.Controls.Add(this.comboBoxType);
			this.panelFindAll.Controls.Add(this.checkBoxSearchDescription);
			this.panelFindAll.Controls.Add(this.checkBoxSearchNotes);
			this.panelFindAll.Controls.Add(this.pictureBoxFind);
			this.panelFindAll.Controls.Add(this.textBoxFind);
			this.panelFindAll.Controls.Add(this.label3);
			this.panelFindAll.Controls.Add(this.panelFindTitle);
			this.panelFindAll.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFindAll.Location = new System.Drawing.Point(0, 276);
			this.panelFindAll.Name = "panelFindAll";
			this.panelFindAll.Size = new System.Drawing.Size(244, 152);
			this.panelFindAll.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "Type:";
			// 
			// comboBoxType
			// 
			this.comboBoxType.Location = new System.Drawing.Point(48, 120);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(136, 21);
			this.comboBoxType.TabIndex = 7;
			// 
			// checkBoxSearchDescription
			// 
			this.checkBoxSearchDescription.Location = new System.Drawing.Point(8, 96);
			this.checkBoxSearchDescription.Name = "checkBoxSearchDescription";
			this.checkBoxSearchDescription.Size = new System.Drawing.Size(136, 16);
			this.checkBoxSearchDescription.TabIndex = 6;
			this.checkBoxSearchDescription.Text = "Description";
			// 
			// checkBoxSearchNotes
			// 
			this.checkBoxSearchNotes.Location = new System.Drawing.Point(112, 80);
			this.checkBoxSearchNotes.Name = "checkBoxSearchNotes";
			this.checkBoxSearchNotes.Size = new System.Drawing.Size(88, 16);
			this.checkBoxSearchNotes.TabIndex = 5;
			this.checkBoxSearchNotes.Text = "Search Notes";
			// 
			// pictureBoxFind
			// 
			this.pictureBoxFind.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxFind.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFind.Image")));
			this.pictureBoxFind.Location = new System.Drawing.Point(168, 56);
			this.pictureBoxFind.Name = "pictureBoxFind";
			this.pictureBoxFind.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxFind.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxFind.TabIndex = 4;
			this.pictureBoxFind.TabStop = false;
			this.pictureBoxFind.Click += new System.EventHandler(this.pictureBoxFind_Click);
			// 
			// textBoxFind
			// 
			this.textBoxFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxFind.Location = new System.Drawing.Point(8, 56);
			this.textBoxFind.Name = "textBoxFind";
			this.textBoxFind.Size = new System.Drawing.Size(152, 20);
			this.textBoxFind.TabIndex = 3;
			this.textBoxFind.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "Find What:";
			// 
			// panelFindTitle
			// 
			this.panelFindTitle.BackColor = System.Drawing.Color.FromArgb(53, 43, 253);
			this.panelFindTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelFindTitle.BackgroundImage")));
			this.panelFindTitle.Controls.Add(this.userControlShowAndHidePanel2);
			this.panelFindTitle.Controls.Add(this.label2);
			this.panelFindTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFindTitle.Location = new System.Drawing.Point(0, 0);
			this.panelFindTitle.Name = "panelFindTitle";
			this.panelFindTitle.Size = new System.Drawing.Size(244, 24);
			this.panelFindTitle.TabIndex = 1;
			// 
			// userControlShowAndHidePanel2
			// 
			this.userControlShowAndHidePanel2.Location = new System.Drawing.Point(2, 2);
			this.userControlShowAndHidePanel2.Name = "userControlShowAndHidePanel2";
			this.userControlShowAndHidePanel2.Size = new System.Drawing.Size(20, 20);
			this.userControlShowAndHidePanel2.TabIndex = 2;
			this.userControlShowAndHidePanel2.User_State = true;
			this.userControlShowAndHidePanel2.User_Event_ClickButtom += new ClassLibrary.Facade.Controls.ClickEventHandler(this.userControlShowAndHidePanel2_User_Event_ClickButtom);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(24, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "Search";
			// 
			// panel7
			// 
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.TabIndex = 0;
			// 
			// checkBoxSearchCode
			// 
			this.checkBoxSearchCode.Checked = true;
			this.checkBoxSearchCode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSearchCode.Location = new System.Drawing.Point(8, 80);
			this.checkBoxSearchCode.Name = "checkBoxSearchCode";
			this.checkBoxSearchCode.Size = new System.Drawing.Size(96, 16);
			this.checkBoxSearchCode.TabIndex = 9;
			this.checkBoxSearchCode.Text = "Search Code";
			// 
			// checkBoxSearchName
			// 
			this.checkBoxSearchName.Location = new System.Drawing.Point(112, 96);
			this.checkBoxSearchName.Name = "checkBoxSearchName";
			this.checkBoxSearchName.Size = new System.Drawing.Size(96, 16);
			this.checkBoxSearchName.TabIndex = 10;
			this.checkBoxSearchName.Text = "Search Name";
			// 
			// UserControlMenuLeft
			// 
			this.Controls.Add(this.panel1);
			this.Name = "UserControlMenuLeft";
			this.Size = new System.Drawing.Size(248, 432);
			this.Load += new System.EventHandler(this.UserControlMenuLeft_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelTreeFill.ResumeLayout(false);
			this.panelTreeTitle.ResumeLayout(false);
			this.panelFindAll.ResumeLayout(false);
			this.panelFindTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// During a drag this is the node under the mouse, because DragOver selects each valid
        /// target.
        /// </summary>
        public TreeNode User_Selected_Node
		{
			get
			{
				return treeViewExplorer.SelectedNode;  
			}
		}

		/// <summary>
		/// Assigning SelectedNode raises BeforeSelect and AfterSelect, so the host's own events
		/// fire for this call too.
		/// </summary>
		public void User_Selec_Node(TreeNode myNode)
		{
			treeViewExplorer.SelectedNode = myNode;
		}

		#region Private_Methods
		/// <summary>
		/// When User_State is true the panel collapses to the title height (24). Otherwise it opens
		/// again to the height it had before collapsing. The state is flipped after resizing.
		/// </summary>
		private void userControlShowAndHidePanel2_User_Event_ClickButtom(object sender, System.EventArgs e)
		{
			if (userControlShowAndHidePanel2.User_State) 
			{
				// The panel is docked to the bottom and the tree fills the rest, so collapsing it
				// to the 24-pixel title gives the tree that space.
				findOpenHeight = panelFindAll.Size.Height;
				panelFindAll.Size = new Size(panelFindTitle.Size.Width,panelFindTitle.Size.Height);
			}
			else
			{
				panelFindAll.Size = new Size(panelFindTitle.Size.Width,findOpenHeight);
			}
			userControlShowAndHidePanel2.User_State = !userControlShowAndHidePanel2.User_State;
		}

		private void treeViewExplorer_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			nodedrap = (TreeNode)e.Item;

			// Nodes without a Tag or tagged "1" cannot be dragged. The drag carries an empty
			// string, and the dragged node itself is kept in nodedrap for the other drag handlers
			// until the drag ends.
			if (nodedrap.Tag != null && nodedrap.Tag.ToString() !="1")
			{
				// Set the drag node and initiate the DragDrop
				treeViewExplorer.DoDragDrop("",DragDropEffects.Scroll|DragDropEffects.Move|DragDropEffects.Copy);
			}
			// DoDragDrop blocks until the drop or cancel, so the drag handlers have already run by
			// the time the node is cleared here.
			nodedrap = null;
		}

		private void treeViewExplorer_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.Scroll|DragDropEffects.Move|DragDropEffects.Copy;
		}

		private void treeViewExplorer_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			DialogResult answer = MessageBox.Show("Are you sure to move this item ?", "",MessageBoxButtons.YesNo, MessageBoxIcon.Question );
			if (answer == DialogResult.Yes)
			{
				// Both Tag values are cast to string. The dragged node's Tag already passed the
				// ItemDrag check.
				string sourceid = (string)nodedrap.Tag;
				string targetid = (string)treeViewExplorer.SelectedNode.Tag;
				DataBaseProcess dbp = new DataBaseProcess();
				dbp.USER_SavePhater(sourceid,targetid);
				// The node is detached before being added, so it appears once, under the new
				// parent, with its subtree intact.
				nodedrap.Remove ();
				treeViewExplorer.SelectedNode.Nodes.Add (nodedrap);
			}
		}

		/// <summary>
		/// Works out the drop target under the mouse. A target is refused when it is empty space,
		/// the dragged node itself, a sibling of the dragged node, or a node inside the dragged
		/// node's own subtree; a drag that did not start from a node of this tree is refused.
		/// </summary>
		private void treeViewExplorer_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Point where the mouse is
			Point pos = treeViewExplorer.PointToClient(new Point(e.X,e.Y));
			// Select the node at the mouse position
			TreeNode targetNode = treeViewExplorer.GetNodeAt(pos);
			if (targetNode == null || nodedrap == null || targetNode== nodedrap)
			{
				e.Effect  = DragDropEffects.None;
				return;
			}
			// Targets at root level skip the sibling and ancestor checks below.
			if (targetNode.Parent != null)
			{
				if (nodedrap.Parent == targetNode.Parent) //Criancas do mesmo parent
				{
					e.Effect = DragDropEffects.None;
					return;
				}
				if (targetNode.Parent != null){
					// Walks upward from the target's parent. For example, when dragging A onto A's
					// grandchild, the walk reaches the child of A and then A, and the drop is
					// refused.
					TreeNode Ascendente = targetNode.Parent;
					while (Ascendente != null)
					{
						if (Ascendente == nodedrap)	
						{
							e.Effect = DragDropEffects.None;
							return;
						}
						if ( Ascendente .Parent != null)
						{
							Ascendente = Ascendente.Parent;
						}
						else
						{
							Ascendente = null;
						}
					}
				}
			}
			// Only Move is granted for accepted targets, although DragEnter offers Scroll, Move
			// and Copy.
			e.Effect = DragDropEffects.Move;
			// The drop handler uses SelectedNode as the new parent, so the target is selected
			// while dragging. isdrap stays true during that selection so AfterSelect does not
			// raise the tree click event for each hover, and a DragOver that arrives while the
			// selection asks to save the item (Mono delivers it then) selects nothing.
			if (isdrap)
				return;
			isdrap = true;
			treeViewExplorer.SelectedNode = targetNode;
			isdrap = false;
		}

		#endregion
		public void User_LoadTreeViewData(TreeNode dataNode)
		{
			// BeginUpdate and EndUpdate stop redrawing while the old nodes are replaced by the
			// single given root.
			treeViewExplorer.BeginUpdate();
			treeViewExplorer.Nodes.Clear ();
			treeViewExplorer.Nodes.Add (dataNode);

			treeViewExplorer.EndUpdate();
			
			treeViewExplorer.Nodes[0].Expand();
			// Selecting the root fires AfterSelect, so a root with a Tag raises the tree click
			// event straight after loading.
			treeViewExplorer.SelectedNode = treeViewExplorer.Nodes[0];
		}

		public void User_SelectNodeByTag(string tagID)
		{
			TreeNodeCollection nodes = treeViewExplorer.Nodes;
			foreach (TreeNode n in nodes)
			{
				SelectNodeRecursive(n,tagID,treeViewExplorer);
			}
		}

		/// <summary>
		/// Depth-first search. The return only ends the current branch while the callers' loops go
		/// on, so when several nodes share the tag, the last one reached in pre-order stays
		/// selected, and children of a match are not searched.
		/// </summary>
		private void SelectNodeRecursive(TreeNode treeNode, string nodeID, TreeView myT)
		{
			if (treeNode.Tag != null) 
			{
				if (treeNode.Tag.ToString() == nodeID )
				{
					// Expands the ancestors and scrolls so the match can be seen before it is
					// selected.
					treeNode.EnsureVisible();
					myT.SelectedNode = treeNode;
					return;
				}
			}
			foreach (TreeNode n in treeNode.Nodes)
			{
				SelectNodeRecursive(n,nodeID,myT);
			}
		}

		private void treeViewExplorer_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (e.Node.Tag != null && !isdrap && User_Event_TreeClickButtom != null)
			{
				User_Event_TreeClickButtom(sender,e);
			}
		}

		private void treeViewExplorer_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			if (User_Event_TreeClickBeforeButtom != null)
				User_Event_TreeClickBeforeButtom(sender,e);
		}

		private void pictureBoxFind_Click(object sender, System.EventArgs e)
		{
            if (User_Event_FindClickButtom != null) 
			{
				// Each letter is a slot: A for Code, B for Notes, C for Description, D for Name.
				// For example, with only Code and Name checked the result is "1001".
				string findWhere = "ABCD";
				if (checkBoxSearchCode.Checked)
				{
					findWhere = findWhere.Replace("A","1");
				}
				else
				{
					findWhere = findWhere.Replace("A","0");
				}

				if (checkBoxSearchNotes.Checked)
				{
					findWhere = findWhere.Replace("B","1");
				}
				else
				{
					findWhere = findWhere.Replace("B","0");
				}

				if (checkBoxSearchDescription.Checked)
				{
					findWhere = findWhere.Replace("C","1");
				}
				else
				{
					findWhere = findWhere.Replace("C","0");
				}

				if (checkBoxSearchName.Checked)
				{
					findWhere = findWhere.Replace("D","1");
				}
				else
				{
					findWhere = findWhere.Replace("D","0");
				}

				// At least one of the four boxes must be checked before the search runs.
				if (findWhere=="0000")
				{
					MessageBox.Show("Please Select where Search");
					return;
				}

				// The handler runs synchronously, so the wait cursor is shown for the whole
				// search.
				this.Cursor = Cursors.WaitCursor;
				FindEventArgs FFind = new FindEventArgs(textBoxFind.Text,findWhere);
				User_Event_FindClickButtom(sender,FFind);
				this.Cursor = Cursors.Default;
			}
		}

		private void UserControlMenuLeft_Load(object sender, System.EventArgs e)
		{
			// The type list is appended to on every Load, with no clearing first.
			comboBoxType.Items.AddRange(loadTypesArray.loadArrayTypes().ToArray());
		}

	}
}
