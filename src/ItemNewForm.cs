/*
 * A borderless dialog that fills in one ItemFile: its name, author details, description, RTF
 * notes, code flag, type and icon index. Before showing the dialog, the caller sets User_ItemFile
 * to edit an existing item, or leaves it null to create one. On Load the fields are filled from
 * that item, or from stored author defaults and a notes template when it is null. Clicking one of
 * the small icon boxes copies its image and Tag into the preview box. OK writes every field back
 * into the ItemFile and clears the cancel flag, so afterwards the caller reads User_ifcancel and
 * then User_ItemFile.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLibrary.Objects;
using ClassLibrary.Database;


namespace ClassLibrary
{
	/// <summary>
	/// Dialog for creating or editing an item.
	/// </summary>
	public class ItemNewForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Clickable icon choices 0 to 28; each Tag holds its own index as a string, and Load
		/// replaces each image with the imageListTreeView entry at that index.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxIcon28;
		private System.Windows.Forms.PictureBox pictureBoxIcon27;
		private System.Windows.Forms.PictureBox pictureBoxIcon26;
		private System.Windows.Forms.PictureBox pictureBoxIcon25;
		private System.Windows.Forms.PictureBox pictureBoxIcon24;
		private System.Windows.Forms.PictureBox pictureBoxIcon23;
		private System.Windows.Forms.PictureBox pictureBoxIcon22;
		private System.Windows.Forms.PictureBox pictureBoxIcon21;
		private System.Windows.Forms.PictureBox pictureBoxIcon20;
		private System.Windows.Forms.PictureBox pictureBoxIcon19;
		private System.Windows.Forms.PictureBox pictureBoxIcon18;
		private System.Windows.Forms.PictureBox pictureBoxIcon17;
		private System.Windows.Forms.PictureBox pictureBoxIcon16;
		private System.Windows.Forms.PictureBox pictureBoxIcon15;
		private System.Windows.Forms.PictureBox pictureBoxIcon14;
		private System.Windows.Forms.PictureBox pictureBoxIcon13;
		private System.Windows.Forms.PictureBox pictureBoxIcon12;
		private System.Windows.Forms.PictureBox pictureBoxIcon11;
		private System.Windows.Forms.PictureBox pictureBoxIcon10;
		private System.Windows.Forms.PictureBox pictureBoxIcon9;
		private System.Windows.Forms.PictureBox pictureBoxIcon8;
		private System.Windows.Forms.PictureBox pictureBoxIcon7;
		private System.Windows.Forms.PictureBox pictureBoxIcon6;
		private System.Windows.Forms.PictureBox pictureBoxIcon5;
		private System.Windows.Forms.PictureBox pictureBoxIcon4;
		private System.Windows.Forms.PictureBox pictureBoxIcon3;
		private System.Windows.Forms.PictureBox pictureBoxIcon2;
		private System.Windows.Forms.PictureBox pictureBoxIcon1;
		private System.Windows.Forms.PictureBox pictureBoxIcon0;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxAumail;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBoxAu;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxDes;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Preview of the chosen icon; its Tag, not its image, is what OK converts into User_icon.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Panel panelicons;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label label9;

		/// <summary>
		/// Stays true unless the OK handler runs, so closing through Cancel reports a cancel.
		/// </summary>
		bool _ifcancel=true;
		/// <summary>
		/// Set on Load; it decides whether checkBoxShared is shown and whether OK writes its value.
		/// </summary>
		bool _isNew=false;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxCopyright;
		private System.Windows.Forms.ImageList imageListTreeView;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.CheckBox checkBoxShared;
		/// <summary>
		/// Null until the caller sets it or Load creates a new ItemFile; OK writes into this same
		/// object, so an edited item is changed in place.
		/// </summary>
		ItemFile _ItemFile=null;



		public ItemNewForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			_ItemFile=null;		
		
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ItemNewForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.checkBoxShared = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxAumail = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxAu = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxDes = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.panelicons = new System.Windows.Forms.Panel();
			this.pictureBoxIcon23 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon22 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon21 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon20 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon19 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon18 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon17 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon16 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon15 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon14 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon13 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon12 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon11 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon10 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon9 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon8 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon7 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon6 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon5 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon4 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon3 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon0 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxCopyright = new System.Windows.Forms.TextBox();
			this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
			this.pictureBoxIcon28 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon27 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon26 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon25 = new System.Windows.Forms.PictureBox();
			this.pictureBoxIcon24 = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panelicons.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(122)), ((System.Byte)(143)), ((System.Byte)(218)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(378, 440);
			this.panel1.TabIndex = 4;
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(207)), ((System.Byte)(233)));
			this.panel3.Controls.Add(this.checkBoxShared);
			this.panel3.Controls.Add(this.label10);
			this.panel3.Controls.Add(this.comboBoxType);
			this.panel3.Controls.Add(this.label8);
			this.panel3.Controls.Add(this.textBoxAumail);
			this.panel3.Controls.Add(this.label7);
			this.panel3.Controls.Add(this.textBoxAu);
			this.panel3.Controls.Add(this.label6);
			this.panel3.Controls.Add(this.textBoxDes);
			this.panel3.Controls.Add(this.label5);
			this.panel3.Controls.Add(this.buttonOK);
			this.panel3.Controls.Add(this.buttonCancel);
			this.panel3.Controls.Add(this.checkBox1);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.richTextBox1);
			this.panel3.Controls.Add(this.panelicons);
			this.panel3.Controls.Add(this.textBoxName);
			this.panel3.Controls.Add(this.label9);
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.textBoxCopyright);
			this.panel3.Location = new System.Drawing.Point(4, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(367, 430);
			this.panel3.TabIndex = 3;
			// 
			// checkBoxShared
			// 
			this.checkBoxShared.Checked = true;
			this.checkBoxShared.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShared.Location = new System.Drawing.Point(8, 392);
			this.checkBoxShared.Name = "checkBoxShared";
			this.checkBoxShared.Size = new System.Drawing.Size(136, 24);
			this.checkBoxShared.TabIndex = 40;
			this.checkBoxShared.Text = "Shared Code";
			this.checkBoxShared.Visible = false;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(160, 152);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 16);
			this.label10.TabIndex = 39;
			this.label10.Text = "Type:";
			// 
			// comboBoxType
			// 
			this.comboBoxType.Location = new System.Drawing.Point(200, 152);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(152, 21);
			this.comboBoxType.TabIndex = 38;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(8, 360);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(112, 16);
			this.label8.TabIndex = 36;
			this.label8.Text = "AuthorCopyRight:";
			// 
			// textBoxAumail
			// 
			this.textBoxAumail.Location = new System.Drawing.Point(96, 336);
			this.textBoxAumail.MaxLength = 256;
			this.textBoxAumail.Name = "textBoxAumail";
			this.textBoxAumail.Size = new System.Drawing.Size(256, 20);
			this.textBoxAumail.TabIndex = 35;
			this.textBoxAumail.Text = "";
			this.textBoxAumail.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(8, 336);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 16);
			this.label7.TabIndex = 34;
			this.label7.Text = "AuthorMail:";
			// 
			// textBoxAu
			// 
			this.textBoxAu.Location = new System.Drawing.Point(96, 312);
			this.textBoxAu.MaxLength = 256;
			this.textBoxAu.Name = "textBoxAu";
			this.textBoxAu.Size = new System.Drawing.Size(256, 20);
			this.textBoxAu.TabIndex = 33;
			this.textBoxAu.Text = "";
			this.textBoxAu.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(8, 312);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 16);
			this.label6.TabIndex = 32;
			this.label6.Text = "Author:";
			// 
			// textBoxDes
			// 
			this.textBoxDes.Location = new System.Drawing.Point(8, 288);
			this.textBoxDes.MaxLength = 256;
			this.textBoxDes.Name = "textBoxDes";
			this.textBoxDes.Size = new System.Drawing.Size(344, 20);
			this.textBoxDes.TabIndex = 31;
			this.textBoxDes.Text = "";
			this.textBoxDes.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(8, 272);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 30;
			this.label5.Text = "Description:";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(184, 392);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 23;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(280, 392);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 24;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox1.Location = new System.Drawing.Point(88, 144);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(56, 24);
			this.checkBox1.TabIndex = 21;
			this.checkBox1.Text = "Code";
			this.checkBox1.Click += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 152);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 22;
			this.label1.Text = "Notes:";
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(8, 176);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(352, 88);
			this.richTextBox1.TabIndex = 26;
			this.richTextBox1.Text = "richTextBox1";
			this.richTextBox1.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// panelicons
			// 
			this.panelicons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelicons.Controls.Add(this.pictureBoxIcon28);
			this.panelicons.Controls.Add(this.pictureBoxIcon27);
			this.panelicons.Controls.Add(this.pictureBoxIcon26);
			this.panelicons.Controls.Add(this.pictureBoxIcon25);
			this.panelicons.Controls.Add(this.pictureBoxIcon24);
			this.panelicons.Controls.Add(this.pictureBoxIcon23);
			this.panelicons.Controls.Add(this.pictureBoxIcon22);
			this.panelicons.Controls.Add(this.pictureBoxIcon21);
			this.panelicons.Controls.Add(this.pictureBoxIcon20);
			this.panelicons.Controls.Add(this.pictureBoxIcon19);
			this.panelicons.Controls.Add(this.pictureBoxIcon18);
			this.panelicons.Controls.Add(this.pictureBoxIcon17);
			this.panelicons.Controls.Add(this.pictureBoxIcon16);
			this.panelicons.Controls.Add(this.pictureBoxIcon15);
			this.panelicons.Controls.Add(this.pictureBoxIcon14);
			this.panelicons.Controls.Add(this.pictureBoxIcon13);
			this.panelicons.Controls.Add(this.pictureBoxIcon12);
			this.panelicons.Controls.Add(this.pictureBoxIcon11);
			this.panelicons.Controls.Add(this.pictureBoxIcon10);
			this.panelicons.Controls.Add(this.pictureBoxIcon9);
			this.panelicons.Controls.Add(this.pictureBoxIcon8);
			this.panelicons.Controls.Add(this.pictureBoxIcon7);
			this.panelicons.Controls.Add(this.pictureBoxIcon6);
			this.panelicons.Controls.Add(this.pictureBoxIcon5);
			this.panelicons.Controls.Add(this.pictureBoxIcon4);
			this.panelicons.Controls.Add(this.pictureBoxIcon3);
			this.panelicons.Controls.Add(this.pictureBoxIcon2);
			this.panelicons.Controls.Add(this.pictureBoxIcon1);
			this.panelicons.Controls.Add(this.pictureBoxIcon0);
			this.panelicons.Controls.Add(this.pictureBoxIcon);
			this.panelicons.Controls.Add(this.label4);
			this.panelicons.Location = new System.Drawing.Point(8, 64);
			this.panelicons.Name = "panelicons";
			this.panelicons.Size = new System.Drawing.Size(344, 80);
			this.panelicons.TabIndex = 28;
			// 
			// pictureBoxIcon23
			// 
			this.pictureBoxIcon23.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon23.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon23.Image")));
			this.pictureBoxIcon23.Location = new System.Drawing.Point(320, 32);
			this.pictureBoxIcon23.Name = "pictureBoxIcon23";
			this.pictureBoxIcon23.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon23.TabIndex = 48;
			this.pictureBoxIcon23.TabStop = false;
			this.pictureBoxIcon23.Tag = "23";
			this.pictureBoxIcon23.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon22
			// 
			this.pictureBoxIcon22.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon22.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon22.Image")));
			this.pictureBoxIcon22.Location = new System.Drawing.Point(296, 32);
			this.pictureBoxIcon22.Name = "pictureBoxIcon22";
			this.pictureBoxIcon22.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon22.TabIndex = 47;
			this.pictureBoxIcon22.TabStop = false;
			this.pictureBoxIcon22.Tag = "22";
			this.pictureBoxIcon22.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon21
			// 
			this.pictureBoxIcon21.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon21.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon21.Image")));
			this.pictureBoxIcon21.Location = new System.Drawing.Point(272, 32);
			this.pictureBoxIcon21.Name = "pictureBoxIcon21";
			this.pictureBoxIcon21.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon21.TabIndex = 46;
			this.pictureBoxIcon21.TabStop = false;
			this.pictureBoxIcon21.Tag = "21";
			this.pictureBoxIcon21.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon20
			// 
			this.pictureBoxIcon20.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon20.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon20.Image")));
			this.pictureBoxIcon20.Location = new System.Drawing.Point(248, 32);
			this.pictureBoxIcon20.Name = "pictureBoxIcon20";
			this.pictureBoxIcon20.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon20.TabIndex = 45;
			this.pictureBoxIcon20.TabStop = false;
			this.pictureBoxIcon20.Tag = "20";
			this.pictureBoxIcon20.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon19
			// 
			this.pictureBoxIcon19.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon19.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon19.Image")));
			this.pictureBoxIcon19.Location = new System.Drawing.Point(224, 32);
			this.pictureBoxIcon19.Name = "pictureBoxIcon19";
			this.pictureBoxIcon19.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon19.TabIndex = 44;
			this.pictureBoxIcon19.TabStop = false;
			this.pictureBoxIcon19.Tag = "19";
			this.pictureBoxIcon19.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon18
			// 
			this.pictureBoxIcon18.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon18.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon18.Image")));
			this.pictureBoxIcon18.Location = new System.Drawing.Point(200, 32);
			this.pictureBoxIcon18.Name = "pictureBoxIcon18";
			this.pictureBoxIcon18.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon18.TabIndex = 43;
			this.pictureBoxIcon18.TabStop = false;
			this.pictureBoxIcon18.Tag = "18";
			this.pictureBoxIcon18.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon17
			// 
			this.pictureBoxIcon17.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon17.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon17.Image")));
			this.pictureBoxIcon17.Location = new System.Drawing.Point(176, 32);
			this.pictureBoxIcon17.Name = "pictureBoxIcon17";
			this.pictureBoxIcon17.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon17.TabIndex = 42;
			this.pictureBoxIcon17.TabStop = false;
			this.pictureBoxIcon17.Tag = "17";
			this.pictureBoxIcon17.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon16
			// 
			this.pictureBoxIcon16.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon16.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon16.Image")));
			this.pictureBoxIcon16.Location = new System.Drawing.Point(152, 32);
			this.pictureBoxIcon16.Name = "pictureBoxIcon16";
			this.pictureBoxIcon16.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon16.TabIndex = 41;
			this.pictureBoxIcon16.TabStop = false;
			this.pictureBoxIcon16.Tag = "16";
			this.pictureBoxIcon16.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon15
			// 
			this.pictureBoxIcon15.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon15.Image")));
			this.pictureBoxIcon15.Location = new System.Drawing.Point(128, 32);
			this.pictureBoxIcon15.Name = "pictureBoxIcon15";
			this.pictureBoxIcon15.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon15.TabIndex = 40;
			this.pictureBoxIcon15.TabStop = false;
			this.pictureBoxIcon15.Tag = "15";
			this.pictureBoxIcon15.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon14
			// 
			this.pictureBoxIcon14.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon14.Image")));
			this.pictureBoxIcon14.Location = new System.Drawing.Point(104, 32);
			this.pictureBoxIcon14.Name = "pictureBoxIcon14";
			this.pictureBoxIcon14.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon14.TabIndex = 39;
			this.pictureBoxIcon14.TabStop = false;
			this.pictureBoxIcon14.Tag = "14";
			this.pictureBoxIcon14.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon13
			// 
			this.pictureBoxIcon13.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon13.Image")));
			this.pictureBoxIcon13.Location = new System.Drawing.Point(80, 32);
			this.pictureBoxIcon13.Name = "pictureBoxIcon13";
			this.pictureBoxIcon13.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon13.TabIndex = 38;
			this.pictureBoxIcon13.TabStop = false;
			this.pictureBoxIcon13.Tag = "13";
			this.pictureBoxIcon13.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon12
			// 
			this.pictureBoxIcon12.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon12.Image")));
			this.pictureBoxIcon12.Location = new System.Drawing.Point(56, 32);
			this.pictureBoxIcon12.Name = "pictureBoxIcon12";
			this.pictureBoxIcon12.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon12.TabIndex = 37;
			this.pictureBoxIcon12.TabStop = false;
			this.pictureBoxIcon12.Tag = "12";
			this.pictureBoxIcon12.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon11
			// 
			this.pictureBoxIcon11.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon11.Image")));
			this.pictureBoxIcon11.Location = new System.Drawing.Point(320, 8);
			this.pictureBoxIcon11.Name = "pictureBoxIcon11";
			this.pictureBoxIcon11.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon11.TabIndex = 36;
			this.pictureBoxIcon11.TabStop = false;
			this.pictureBoxIcon11.Tag = "11";
			this.pictureBoxIcon11.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon10
			// 
			this.pictureBoxIcon10.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon10.Image")));
			this.pictureBoxIcon10.Location = new System.Drawing.Point(296, 8);
			this.pictureBoxIcon10.Name = "pictureBoxIcon10";
			this.pictureBoxIcon10.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon10.TabIndex = 35;
			this.pictureBoxIcon10.TabStop = false;
			this.pictureBoxIcon10.Tag = "10";
			this.pictureBoxIcon10.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon9
			// 
			this.pictureBoxIcon9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon9.Image")));
			this.pictureBoxIcon9.Location = new System.Drawing.Point(272, 8);
			this.pictureBoxIcon9.Name = "pictureBoxIcon9";
			this.pictureBoxIcon9.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon9.TabIndex = 34;
			this.pictureBoxIcon9.TabStop = false;
			this.pictureBoxIcon9.Tag = "9";
			this.pictureBoxIcon9.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon8
			// 
			this.pictureBoxIcon8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon8.Image")));
			this.pictureBoxIcon8.Location = new System.Drawing.Point(248, 8);
			this.pictureBoxIcon8.Name = "pictureBoxIcon8";
			this.pictureBoxIcon8.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon8.TabIndex = 33;
			this.pictureBoxIcon8.TabStop = false;
			this.pictureBoxIcon8.Tag = "8";
			this.pictureBoxIcon8.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon7
			// 
			this.pictureBoxIcon7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon7.Image")));
			this.pictureBoxIcon7.Location = new System.Drawing.Point(224, 8);
			this.pictureBoxIcon7.Name = "pictureBoxIcon7";
			this.pictureBoxIcon7.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon7.TabIndex = 32;
			this.pictureBoxIcon7.TabStop = false;
			this.pictureBoxIcon7.Tag = "7";
			this.pictureBoxIcon7.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon6
			// 
			this.pictureBoxIcon6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon6.Image")));
			this.pictureBoxIcon6.Location = new System.Drawing.Point(200, 8);
			this.pictureBoxIcon6.Name = "pictureBoxIcon6";
			this.pictureBoxIcon6.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon6.TabIndex = 31;
			this.pictureBoxIcon6.TabStop = false;
			this.pictureBoxIcon6.Tag = "6";
			this.pictureBoxIcon6.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon5
			// 
			this.pictureBoxIcon5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon5.Image")));
			this.pictureBoxIcon5.Location = new System.Drawing.Point(176, 8);
			this.pictureBoxIcon5.Name = "pictureBoxIcon5";
			this.pictureBoxIcon5.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon5.TabIndex = 30;
			this.pictureBoxIcon5.TabStop = false;
			this.pictureBoxIcon5.Tag = "5";
			this.pictureBoxIcon5.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon4
			// 
			this.pictureBoxIcon4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon4.Image")));
			this.pictureBoxIcon4.Location = new System.Drawing.Point(152, 8);
			this.pictureBoxIcon4.Name = "pictureBoxIcon4";
			this.pictureBoxIcon4.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon4.TabIndex = 11;
			this.pictureBoxIcon4.TabStop = false;
			this.pictureBoxIcon4.Tag = "4";
			this.pictureBoxIcon4.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon3
			// 
			this.pictureBoxIcon3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon3.Image")));
			this.pictureBoxIcon3.Location = new System.Drawing.Point(128, 8);
			this.pictureBoxIcon3.Name = "pictureBoxIcon3";
			this.pictureBoxIcon3.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon3.TabIndex = 10;
			this.pictureBoxIcon3.TabStop = false;
			this.pictureBoxIcon3.Tag = "3";
			this.pictureBoxIcon3.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon2
			// 
			this.pictureBoxIcon2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon2.Image")));
			this.pictureBoxIcon2.Location = new System.Drawing.Point(104, 8);
			this.pictureBoxIcon2.Name = "pictureBoxIcon2";
			this.pictureBoxIcon2.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon2.TabIndex = 9;
			this.pictureBoxIcon2.TabStop = false;
			this.pictureBoxIcon2.Tag = "2";
			this.pictureBoxIcon2.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon1
			// 
			this.pictureBoxIcon1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon1.Image")));
			this.pictureBoxIcon1.Location = new System.Drawing.Point(80, 8);
			this.pictureBoxIcon1.Name = "pictureBoxIcon1";
			this.pictureBoxIcon1.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon1.TabIndex = 8;
			this.pictureBoxIcon1.TabStop = false;
			this.pictureBoxIcon1.Tag = "1";
			this.pictureBoxIcon1.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon0
			// 
			this.pictureBoxIcon0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon0.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon0.Image")));
			this.pictureBoxIcon0.Location = new System.Drawing.Point(56, 8);
			this.pictureBoxIcon0.Name = "pictureBoxIcon0";
			this.pictureBoxIcon0.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon0.TabIndex = 7;
			this.pictureBoxIcon0.TabStop = false;
			this.pictureBoxIcon0.Tag = "0";
			this.pictureBoxIcon0.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon.Image")));
			this.pictureBoxIcon.Location = new System.Drawing.Point(8, 32);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon.TabIndex = 29;
			this.pictureBoxIcon.TabStop = false;
			this.pictureBoxIcon.Tag = "1";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 27;
			this.label4.Text = "Icon:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(80, 40);
			this.textBoxName.MaxLength = 50;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(280, 20);
			this.textBoxName.TabIndex = 20;
			this.textBoxName.Text = "";
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(8, 40);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(64, 16);
			this.label9.TabIndex = 19;
			this.label9.Text = "Name";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(53)), ((System.Byte)(43)), ((System.Byte)(253)));
			this.panel5.Controls.Add(this.label2);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(367, 24);
			this.panel5.TabIndex = 0;
			this.panel5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseUp);
			this.panel5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseMove);
			this.panel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "New/Edit item";
			// 
			// textBoxCopyright
			// 
			this.textBoxCopyright.Location = new System.Drawing.Point(120, 360);
			this.textBoxCopyright.MaxLength = 256;
			this.textBoxCopyright.Name = "textBoxCopyright";
			this.textBoxCopyright.Size = new System.Drawing.Size(232, 20);
			this.textBoxCopyright.TabIndex = 37;
			this.textBoxCopyright.Text = "";
			this.textBoxCopyright.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// imageListTreeView
			// 
			this.imageListTreeView.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
			this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pictureBoxIcon28
			// 
			this.pictureBoxIcon28.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon28.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon28.Image")));
			this.pictureBoxIcon28.Location = new System.Drawing.Point(152, 56);
			this.pictureBoxIcon28.Name = "pictureBoxIcon28";
			this.pictureBoxIcon28.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon28.TabIndex = 53;
			this.pictureBoxIcon28.TabStop = false;
			this.pictureBoxIcon28.Tag = "28";
			this.pictureBoxIcon28.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon27
			// 
			this.pictureBoxIcon27.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon27.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon27.Image")));
			this.pictureBoxIcon27.Location = new System.Drawing.Point(128, 56);
			this.pictureBoxIcon27.Name = "pictureBoxIcon27";
			this.pictureBoxIcon27.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon27.TabIndex = 52;
			this.pictureBoxIcon27.TabStop = false;
			this.pictureBoxIcon27.Tag = "27";
			this.pictureBoxIcon27.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon26
			// 
			this.pictureBoxIcon26.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon26.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon26.Image")));
			this.pictureBoxIcon26.Location = new System.Drawing.Point(104, 56);
			this.pictureBoxIcon26.Name = "pictureBoxIcon26";
			this.pictureBoxIcon26.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon26.TabIndex = 51;
			this.pictureBoxIcon26.TabStop = false;
			this.pictureBoxIcon26.Tag = "26";
			this.pictureBoxIcon26.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon25
			// 
			this.pictureBoxIcon25.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon25.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon25.Image")));
			this.pictureBoxIcon25.Location = new System.Drawing.Point(80, 56);
			this.pictureBoxIcon25.Name = "pictureBoxIcon25";
			this.pictureBoxIcon25.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon25.TabIndex = 50;
			this.pictureBoxIcon25.TabStop = false;
			this.pictureBoxIcon25.Tag = "25";
			this.pictureBoxIcon25.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// pictureBoxIcon24
			// 
			this.pictureBoxIcon24.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxIcon24.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon24.Image")));
			this.pictureBoxIcon24.Location = new System.Drawing.Point(56, 56);
			this.pictureBoxIcon24.Name = "pictureBoxIcon24";
			this.pictureBoxIcon24.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxIcon24.TabIndex = 49;
			this.pictureBoxIcon24.TabStop = false;
			this.pictureBoxIcon24.Tag = "24";
			this.pictureBoxIcon24.Click += new System.EventHandler(this.pictureBoxIconChange_Click);
			// 
			// ItemNewForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(378, 440);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ItemNewForm";
			this.ShowInTaskbar = false;
			this.Text = "New Item";
			this.Load += new System.EventHandler(this.ItemNewForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panelicons.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// State for dragging the borderless form by its title panel: the grab point inside the
		/// panel (IX, IY) and the form's position (FX, FY).
		/// </summary>
		protected bool bMoving; // = false
		private int IX = 0; // X  location of form
		private int IY = 0; // Y  location of form
		private int FX = 0; // Final X location of form
		private int FY = 0; // Final Y location of form

		/// <summary>
		/// e.X and e.Y are relative to the title panel, which moves with the form, so the pointer's
		/// offset from the grab point is added to the form's position. Example: grabbed at IX=10
		/// with Left=100, a move to panel x=15 gives Left=105.
		/// </summary>
		private void panelTitle_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// while the mouse button is pressed
			if (bMoving)
			{
				//set the location of the form
				this.Top = FY + (e.Y - IY);
				this.Left = FX + (e.X - IX);
				// save the X position at the time
				FX = this.Left;
				// save the Y position at the time
				FY = this.Top;
			}
		}
		private void panelTitle_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//the button is released 
			this.bMoving = false;
		}
		/// <summary>
		/// Records where in the panel the drag began and where the form stood, before moving
		/// starts.
		/// </summary>
		private void panelTitle_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//save the X any Y position at the time
			IX = e.X;
			IY = e.Y;
			FX = Left;
			FY = Top;
			//the button is pressed 
			this.bMoving = true;
		}


		public bool User_ifcancel
		{ 
			get
			{
				return _ifcancel;
			}
		}
		/// <summary>
		/// Set before showing the dialog to edit an item; read afterwards to get the created or
		/// edited item.
		/// </summary>
		public ItemFile User_ItemFile
		{ 
			get
			{
				return _ItemFile;
			}
			set
			{
				
				_ItemFile=value;
			}
		}
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Depends on Load having run, because Load ensures _ItemFile is not null.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			_ifcancel=false;
			_ItemFile.User_name = textBoxName.Text;
			_ItemFile.User_Author=textBoxAu.Text;
			_ItemFile.User_AuthorEmail=textBoxAumail.Text;
			_ItemFile.User_AuthorCopyright=textBoxCopyright.Text;
			_ItemFile.User_Description = textBoxDes.Text;
			// Converts the CheckState enum by its numeric value, so Unchecked (0) gives false and
			// any other state gives true.
			_ItemFile.User_iscode =System.Convert.ToBoolean(checkBox1.CheckState);
			// Notes are stored as RTF markup, not plain text.
			_ItemFile.User_notes=richTextBox1.Rtf;
			_ItemFile.User_icon=0;
			// The Tag is a numeric string from the designer, a click, or Load, and is parsed back
			// to an index.
			_ItemFile.User_icon =System.Convert.ToInt32(pictureBoxIcon.Tag);
			// A type is kept only for code items; other items get null.
			if (checkBox1.Checked)
				_ItemFile.User_UserType =  comboBoxType.Text ;
			else
				_ItemFile.User_UserType = null;
			
            // Only new items show checkBoxShared, and they take its value.
            if (_isNew==true)
            {	
                _ItemFile.User_Shared =checkBoxShared.Checked;
            }
            
			// The OK button's DialogResult is already OK, so the caller's dialog result reflects
			// the choice.
			this.Close();

		}

		private void ItemNewForm_Load(object sender, System.EventArgs e)
		{	
			// Replacing the designer images with list images makes each box's Tag index match
			// imageListTreeView, which is the same list used for User_icon below; the list needs
			// at least 29 images.
			this.pictureBoxIcon0.Image=imageListTreeView.Images[0];
			this.pictureBoxIcon1.Image=imageListTreeView.Images[1];
			this.pictureBoxIcon2.Image=imageListTreeView.Images[2];
			this.pictureBoxIcon3.Image=imageListTreeView.Images[3];
			this.pictureBoxIcon4.Image=imageListTreeView.Images[4];
			this.pictureBoxIcon5.Image=imageListTreeView.Images[5];
			this.pictureBoxIcon6.Image=imageListTreeView.Images[6];
			this.pictureBoxIcon7.Image=imageListTreeView.Images[7];
			this.pictureBoxIcon8.Image=imageListTreeView.Images[8];
			this.pictureBoxIcon9.Image=imageListTreeView.Images[9];
			this.pictureBoxIcon10.Image=imageListTreeView.Images[10];
			this.pictureBoxIcon11.Image=imageListTreeView.Images[11];
			this.pictureBoxIcon12.Image=imageListTreeView.Images[12];
			this.pictureBoxIcon13.Image=imageListTreeView.Images[13];
			this.pictureBoxIcon14.Image=imageListTreeView.Images[14];
			this.pictureBoxIcon15.Image=imageListTreeView.Images[15];
			this.pictureBoxIcon16.Image=imageListTreeView.Images[16];
			this.pictureBoxIcon17.Image=imageListTreeView.Images[17];
			this.pictureBoxIcon18.Image=imageListTreeView.Images[18];
			this.pictureBoxIcon19.Image=imageListTreeView.Images[19];
			this.pictureBoxIcon20.Image=imageListTreeView.Images[20];
			this.pictureBoxIcon21.Image=imageListTreeView.Images[21];
			this.pictureBoxIcon22.Image=imageListTreeView.Images[22];
			this.pictureBoxIcon23.Image=imageListTreeView.Images[23];
			this.pictureBoxIcon24.Image=imageListTreeView.Images[24];
			this.pictureBoxIcon25.Image=imageListTreeView.Images[25];
			this.pictureBoxIcon26.Image=imageListTreeView.Images[26];
			this.pictureBoxIcon27.Image=imageListTreeView.Images[27];
			this.pictureBoxIcon28.Image=imageListTreeView.Images[28];
			string author="";
			string authorEmail="";
			string authorCopyright="";
			DBSettings dbSettings = new DBSettings();
			// Saved author defaults, with an empty string if a setting is missing; they are only
			// applied to new items.
			author = dbSettings.getSetting(setting_keys.OPTIONS_USERNAME.ToString(),"");
			authorEmail = dbSettings.getSetting(setting_keys.OPTIONS_USERMAIL.ToString(),"");
			authorCopyright = dbSettings.getSetting(setting_keys.OPTIONS_USERRIGHT.ToString(),"");
 		
			// Calling the handler explicitly ensures comboBoxType.Enabled matches the box even if
			// setting CheckState raised no event.
			checkBox1.CheckState=CheckState.Checked;
			checkBox1_CheckedChanged(sender,e);
			// The type list is added on every Load; SelectedIndex 0 needs at least one entry.
			comboBoxType.Items.AddRange(loadTypesArray.loadArrayTypes().ToArray());
			comboBoxType.SelectedIndex=0;

			if ( _ItemFile!=null)
			{	
				_isNew=false;
				// Edit mode: the title shows the item name.
				this.Text = "Edit item: "+_ItemFile.User_name.ToString();

				if (_ItemFile.User_iscode ==true)
				{
					checkBox1.CheckState=CheckState.Checked;
					// Sets the text directly, so a stored type that is missing from the list is
					// still shown.
					comboBoxType.Text=_ItemFile.User_UserType;
				}
				else
					checkBox1.CheckState=CheckState.Unchecked;

				checkBox1.Enabled=false;

				textBoxName.Text = this._ItemFile.User_name.ToString();
				richTextBox1.Rtf = this._ItemFile.User_notes;
				pictureBoxIcon.Tag = _ItemFile.User_icon.ToString ();
				// Setting both Tag and image from User_icon means an untouched icon is saved back
				// unchanged.
				pictureBoxIcon.Image =  imageListTreeView.Images[_ItemFile.User_icon] ;
				textBoxAu.Text=_ItemFile.User_Author;
				textBoxDes.Text=_ItemFile.User_Description;
				textBoxAumail.Text=_ItemFile.User_AuthorEmail;
				textBoxCopyright.Text=_ItemFile.User_AuthorCopyright;
				textBoxCopyright.Enabled =false;
			}
			else
			{			
				_isNew=true;
				this.Text = "New Item";
				// The new item is handed back to the caller through User_ItemFile after OK.
				_ItemFile= new ItemFile();
			
				// Default notes for a new item, as RTF with a heading and a description line.
				string text="{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Tahoma;}{\\f1\\fswiss\\fprq2\\fcharset0 Microsoft Sans Serif;}{\\f2\\fnil\\fcharset0 Microsoft Sans Serif;}}{\\colortbl ;\\red0\\green0\\blue160;}\\viewkind4\\uc1\\pard\\cf1\\b\\f0\\fs29 NewItem\\par\\par\\cf0\\lang2057\\b0\\f1\\fs17 Description\\par\\lang1033\\f2\\par}";

				richTextBox1.Rtf = text;

				textBoxAu.Text=author;
				textBoxAumail.Text =authorEmail;
				textBoxCopyright.Text = authorCopyright ;
				
			}
			
			// Only new items offer the Shared choice.
			checkBoxShared.Visible=_isNew;
			
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// The type applies to code items only.
			comboBoxType.Enabled = checkBox1.Checked;
		}
		
		private void pictureBoxIconChange_Click(object sender, System.EventArgs e)
		{
			// The cast holds because only the icon PictureBoxes are wired to this handler.
			pictureBoxIcon.Image = ((PictureBox)sender).Image ;
			pictureBoxIcon.Tag  = ((PictureBox)sender).Tag ;
		}

		/// <summary>
		/// Shared by every text field, but only a non-blank name enables OK; because Load's text
		/// assignments also fire it, OK is enabled when an edited item already has a name.
		/// </summary>
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			if ( textBoxName.Text.Trim() !="")
				buttonOK.Enabled =true;
			else
				buttonOK.Enabled=false;
		}

		

	}
}
