/*
 * Turns a row of labels into a toolbar. Clicking any tool label raises User_Event_ToolClickButtom
 * with that label as sender. Hovering a label swaps it between two shared fonts. The owner turns
 * the New, Save, Properties and Remove tools on or off through write-only properties. Clicking the
 * logo opens a web page instead of raising the event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClassLibrary.Facade.Controls
{
	/// <summary>
	/// Delegado para evento click en las herramientas
	/// </summary>
	public delegate void ClickToolsBarEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Control de usuario, barra de herramientas
	/// </summary>
	public class UserControlTopMenu : UserControlBase
	{
		/// <summary>
		/// Evento click del tool bar
		/// </summary>
		public event ClickToolsBarEventHandler User_Event_ToolClickButtom;

		/// <summary>
		/// Only labelDownload takes its icon from this list, through ImageIndex. The other labels
		/// load their own images from the resources.
		/// </summary>
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label labelSave;
		private System.Windows.Forms.Label labelNew;
		private System.Windows.Forms.Label labelProperties;
		private System.Windows.Forms.Label labelRemove;
		private System.Windows.Forms.Label labelDownload;
		private System.Windows.Forms.Label labelExit;
		private System.Windows.Forms.Label labelOptions;
		private System.Windows.Forms.Label labelAbout;
		private System.Windows.Forms.Label labelFree;
		private System.Windows.Forms.Label labelLogo;
		
		/// <summary>
		/// Estado del item New tool
		/// </summary>
		public bool User_Tool_New_State
		{
			// The setter only writes Enabled. A disabled label takes no mouse input, so its tool
			// event cannot fire.
			set
			{
				labelNew.Enabled=value;
			}
		}
		/// <summary>
		/// Estado del item save tool
		/// </summary>
		public bool User_Tool_Save_State
		{
			// Save starts disabled in InitializeComponent and stays that way until the owner sets
			// this to true.
			set
			{
				labelSave.Enabled=value;
			}
		}
		/// <summary>
		/// Estado del item properties tool
		/// </summary>
		public bool User_Tool_Properties_State
		{
			set
			{
				labelProperties.Enabled=value;
			}
		}
		/// <summary>
		/// Estado del item remove tool
		/// </summary>
		public bool User_Tool_Remove_State
		{
			set
			{
				labelRemove.Enabled=value;
			}
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public UserControlTopMenu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			if (ClassContants.LICENSE_REGISTRED) labelFree.Visible=false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds imageListToolBar, so disposing it also releases the image list.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlTopMenu));
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelFree = new System.Windows.Forms.Label();
			this.labelAbout = new System.Windows.Forms.Label();
			this.labelLogo = new System.Windows.Forms.Label();
			this.labelExit = new System.Windows.Forms.Label();
			this.labelOptions = new System.Windows.Forms.Label();
			this.labelDownload = new System.Windows.Forms.Label();
			this.labelRemove = new System.Windows.Forms.Label();
			this.labelProperties = new System.Windows.Forms.Label();
			this.labelSave = new System.Windows.Forms.Label();
			this.labelNew = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageSize = new System.Drawing.Size(24, 24);
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(122)), ((System.Byte)(143)), ((System.Byte)(218)));
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(784, 56);
			this.panel1.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(53)), ((System.Byte)(43)), ((System.Byte)(253)));
			this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
			this.panel3.Controls.Add(this.labelFree);
			this.panel3.Controls.Add(this.labelAbout);
			this.panel3.Controls.Add(this.labelLogo);
			this.panel3.Controls.Add(this.labelExit);
			this.panel3.Controls.Add(this.labelOptions);
			this.panel3.Controls.Add(this.labelDownload);
			this.panel3.Controls.Add(this.labelRemove);
			this.panel3.Controls.Add(this.labelProperties);
			this.panel3.Controls.Add(this.labelSave);
			this.panel3.Controls.Add(this.labelNew);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(784, 56);
			this.panel3.TabIndex = 3;
			// 
			// labelFree
			// 
			this.labelFree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelFree.ForeColor = System.Drawing.Color.Maroon;
			this.labelFree.Location = new System.Drawing.Point(472, 8);
			this.labelFree.Name = "labelFree";
			this.labelFree.Size = new System.Drawing.Size(88, 16);
			this.labelFree.TabIndex = 12;
			this.labelFree.Text = "Free EDITION";
			this.labelFree.Visible = false;
			// 
			// labelAbout
			// 
			this.labelAbout.BackColor = System.Drawing.Color.Transparent;
			this.labelAbout.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAbout.ForeColor = System.Drawing.Color.White;
			this.labelAbout.Image = ((System.Drawing.Image)(resources.GetObject("labelAbout.Image")));
			this.labelAbout.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelAbout.Location = new System.Drawing.Point(352, 0);
			this.labelAbout.Name = "labelAbout";
			this.labelAbout.Size = new System.Drawing.Size(60, 48);
			this.labelAbout.TabIndex = 11;
			this.labelAbout.Tag = "About";
			this.labelAbout.Text = "About";
			this.labelAbout.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelAbout.Click += new System.EventHandler(this.labelTool_Click);
			this.labelAbout.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			this.labelAbout.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			// 
			// labelLogo
			// 
			this.labelLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.labelLogo.BackColor = System.Drawing.Color.Transparent;
			this.labelLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelLogo.ForeColor = System.Drawing.Color.White;
			this.labelLogo.Image = ((System.Drawing.Image)(resources.GetObject("labelLogo.Image")));
			this.labelLogo.Location = new System.Drawing.Point(632, 0);
			this.labelLogo.Name = "labelLogo";
			this.labelLogo.Size = new System.Drawing.Size(152, 56);
			this.labelLogo.TabIndex = 9;
			this.labelLogo.Click += new System.EventHandler(this.labelLogo_Click);
			// 
			// labelExit
			// 
			this.labelExit.BackColor = System.Drawing.Color.Transparent;
			this.labelExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelExit.ForeColor = System.Drawing.Color.White;
			this.labelExit.Image = ((System.Drawing.Image)(resources.GetObject("labelExit.Image")));
			this.labelExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelExit.Location = new System.Drawing.Point(408, 0);
			this.labelExit.Name = "labelExit";
			this.labelExit.Size = new System.Drawing.Size(60, 48);
			this.labelExit.TabIndex = 8;
			this.labelExit.Tag = "Exit";
			this.labelExit.Text = "Exit";
			this.labelExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelExit.Click += new System.EventHandler(this.labelTool_Click);
			this.labelExit.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			this.labelExit.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			// 
			// labelOptions
			// 
			this.labelOptions.BackColor = System.Drawing.Color.Transparent;
			this.labelOptions.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelOptions.ForeColor = System.Drawing.Color.White;
			this.labelOptions.Image = ((System.Drawing.Image)(resources.GetObject("labelOptions.Image")));
			this.labelOptions.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelOptions.Location = new System.Drawing.Point(288, 0);
			this.labelOptions.Name = "labelOptions";
			this.labelOptions.Size = new System.Drawing.Size(60, 48);
			this.labelOptions.TabIndex = 7;
			this.labelOptions.Tag = "Options";
			this.labelOptions.Text = "Options";
			this.labelOptions.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelOptions.Click += new System.EventHandler(this.labelTool_Click);
			this.labelOptions.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			this.labelOptions.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			// 
			// labelDownload
			// 
			this.labelDownload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDownload.ForeColor = System.Drawing.Color.White;
			this.labelDownload.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelDownload.ImageIndex = 11;
			this.labelDownload.ImageList = this.imageListToolBar;
			this.labelDownload.Location = new System.Drawing.Point(728, 0);
			this.labelDownload.Name = "labelDownload";
			this.labelDownload.Size = new System.Drawing.Size(56, 40);
			this.labelDownload.TabIndex = 6;
			this.labelDownload.Tag = "Web";
			this.labelDownload.Text = "Download";
			this.labelDownload.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelDownload.Visible = false;
			this.labelDownload.Click += new System.EventHandler(this.labelTool_Click);
			this.labelDownload.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			this.labelDownload.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			// 
			// labelRemove
			// 
			this.labelRemove.BackColor = System.Drawing.Color.Transparent;
			this.labelRemove.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelRemove.ForeColor = System.Drawing.Color.White;
			this.labelRemove.Image = ((System.Drawing.Image)(resources.GetObject("labelRemove.Image")));
			this.labelRemove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelRemove.Location = new System.Drawing.Point(192, 0);
			this.labelRemove.Name = "labelRemove";
			this.labelRemove.Size = new System.Drawing.Size(48, 48);
			this.labelRemove.TabIndex = 3;
			this.labelRemove.Tag = "Remove";
			this.labelRemove.Text = "Remove";
			this.labelRemove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelRemove.Click += new System.EventHandler(this.labelTool_Click);
			this.labelRemove.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			this.labelRemove.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			// 
			// labelProperties
			// 
			this.labelProperties.BackColor = System.Drawing.Color.Transparent;
			this.labelProperties.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelProperties.ForeColor = System.Drawing.Color.White;
			this.labelProperties.Image = ((System.Drawing.Image)(resources.GetObject("labelProperties.Image")));
			this.labelProperties.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelProperties.Location = new System.Drawing.Point(128, 0);
			this.labelProperties.Name = "labelProperties";
			this.labelProperties.Size = new System.Drawing.Size(60, 48);
			this.labelProperties.TabIndex = 2;
			this.labelProperties.Tag = "Properties";
			this.labelProperties.Text = "Prop.";
			this.labelProperties.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelProperties.Click += new System.EventHandler(this.labelTool_Click);
			this.labelProperties.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			this.labelProperties.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			// 
			// labelSave
			// 
			this.labelSave.BackColor = System.Drawing.Color.Transparent;
			this.labelSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelSave.Enabled = false;
			this.labelSave.ForeColor = System.Drawing.Color.White;
			this.labelSave.Image = ((System.Drawing.Image)(resources.GetObject("labelSave.Image")));
			this.labelSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelSave.Location = new System.Drawing.Point(72, 0);
			this.labelSave.Name = "labelSave";
			this.labelSave.Size = new System.Drawing.Size(60, 48);
			this.labelSave.TabIndex = 1;
			this.labelSave.Tag = "Save";
			this.labelSave.Text = "Save";
			this.labelSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelSave.Click += new System.EventHandler(this.labelTool_Click);
			this.labelSave.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			this.labelSave.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			// 
			// labelNew
			// 
			this.labelNew.BackColor = System.Drawing.Color.Transparent;
			this.labelNew.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelNew.ForeColor = System.Drawing.Color.White;
			this.labelNew.Image = ((System.Drawing.Image)(resources.GetObject("labelNew.Image")));
			this.labelNew.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelNew.Location = new System.Drawing.Point(8, 0);
			this.labelNew.Name = "labelNew";
			this.labelNew.Size = new System.Drawing.Size(60, 48);
			this.labelNew.TabIndex = 0;
			this.labelNew.Tag = "New";
			this.labelNew.Text = "New";
			this.labelNew.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelNew.Click += new System.EventHandler(this.labelTool_Click);
			this.labelNew.MouseEnter += new System.EventHandler(this.label_MouseEnter);
			this.labelNew.MouseLeave += new System.EventHandler(this.label_MouseLeave);
			// 
			// UserControlTopMenu
			// 
			this.Controls.Add(this.panel1);
			this.Name = "UserControlTopMenu";
			this.Size = new System.Drawing.Size(784, 56);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void label_MouseEnter(object sender, System.EventArgs e)
		{
			// The cast is sound because InitializeComponent wires these handlers to Label controls
			// only.
			Label tmp=(Label)sender;
			tmp.Font=boldFont;
		}
		private void label_MouseLeave(object sender, System.EventArgs e)
		{
			Label tmp=(Label)sender;
			tmp.Font=regularFont;
		}
		// Both fonts are made once and shared by every tool label.
		private Font boldFont=new Font("Microsoft Sans Serif",8.25f,FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));
		private Font regularFont=new Font("Microsoft Sans Serif",8.25f);

		/// <summary>
		/// The clicked label is passed on as sender. Its Tag, such as "Save" or "Exit", lets
		/// subscribers tell the tools apart. With no subscribers the click does nothing.
		/// </summary>
		private void labelTool_Click(object sender, System.EventArgs e)
		{
			if (User_Event_ToolClickButtom!=null)
				User_Event_ToolClickButtom(sender,e);
		}

		private void labelLogo_Click(object sender, System.EventArgs e)
		{
			// If the process cannot start, the error text is shown in a message box and the
			// exception goes no further.
			try
			{
				System.Diagnostics.Process.Start("http://www.talridor.com/");
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}
	}
}
