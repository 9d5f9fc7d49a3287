/*
 * Lets the user choose an Access file or a SQL Server database as the data source and saves that
 * choice to per-user settings. On load, the stored provider decides which radio button gets
 * checked. That check triggers radioButtonProvider_CheckedChanged, which shows one settings panel
 * and fills it from stored values. OK starts disabled and is enabled only when a connection test
 * or a database creation returns null. Each provider switch disables it again, so the new source
 * must be tested before buttonOK_Click writes the fields back and sets DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ClassLibrary
{
		/// <summary>
		/// Dialog asking for database connection source.
		/// </summary>
		public class FormSelectDataBase : System.Windows.Forms.Form
		{
				private System.Windows.Forms.Button buttonOK;
				private System.Windows.Forms.Button buttonCancel;
				private System.Windows.Forms.Panel panel1;
				private System.Windows.Forms.RadioButton radioButtonProviderMDB;
				private System.Windows.Forms.Label label1;
				private System.Windows.Forms.RadioButton radioButtonProviderSQL;
				private System.Windows.Forms.Panel panelSql;
				private System.Windows.Forms.Panel panelMdb;
				private System.Windows.Forms.Label label4;
				private System.Windows.Forms.Panel panelUser;
				private System.Windows.Forms.Label label2;
				private System.Windows.Forms.Label label3;
				private System.Windows.Forms.TextBox textBoxUser;
				private System.Windows.Forms.TextBox textBoxPass;
				private System.Windows.Forms.CheckBox checkBoxWMod;
				private System.Windows.Forms.Label label5;
				private System.Windows.Forms.Button buttonTest;
				private System.Windows.Forms.TextBox textBoxServer;
				private System.Windows.Forms.Button buttonSelectDatabase;
				private System.Windows.Forms.Button buttonTestMDB;
				private System.Windows.Forms.TextBox textBoxFilename;
				private System.Windows.Forms.Label label6;
				private System.Windows.Forms.TextBox textBoxDatabasename;
				private System.Windows.Forms.Button buttonCreateDatabase;
				
				private System.ComponentModel.Container components = null;
				
				
				public FormSelectDataBase()
				{
						InitializeComponent();
				}
				/// <summary>
				/// Clean up any resources being used.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
						if (disposing)
						{
								if (components != null)
								{
										components.Dispose();
								}
						}
						base.Dispose(disposing);
				}
				
				#region Windows Form Designer generated code
				/// <summary>
				/// Required method for Designer support - do not modify
				/// the contents of this method with the code editor.
				/// </summary>
				private void InitializeComponent()
				{
						this.buttonOK = new System.Windows.Forms.Button();
						this.buttonCancel = new System.Windows.Forms.Button();
						this.panel1 = new System.Windows.Forms.Panel();
						this.radioButtonProviderSQL = new System.Windows.Forms.RadioButton();
						this.label1 = new System.Windows.Forms.Label();
						this.radioButtonProviderMDB = new System.Windows.Forms.RadioButton();
						this.panelSql = new System.Windows.Forms.Panel();
						this.buttonCreateDatabase = new System.Windows.Forms.Button();
						this.label6 = new System.Windows.Forms.Label();
						this.textBoxDatabasename = new System.Windows.Forms.TextBox();
						this.label4 = new System.Windows.Forms.Label();
						this.panelUser = new System.Windows.Forms.Panel();
						this.label2 = new System.Windows.Forms.Label();
						this.label3 = new System.Windows.Forms.Label();
						this.textBoxUser = new System.Windows.Forms.TextBox();
						this.textBoxPass = new System.Windows.Forms.TextBox();
						this.checkBoxWMod = new System.Windows.Forms.CheckBox();
						this.label5 = new System.Windows.Forms.Label();
						this.buttonTest = new System.Windows.Forms.Button();
						this.textBoxServer = new System.Windows.Forms.TextBox();
						this.panelMdb = new System.Windows.Forms.Panel();
						this.buttonTestMDB = new System.Windows.Forms.Button();
						this.buttonSelectDatabase = new System.Windows.Forms.Button();
						this.textBoxFilename = new System.Windows.Forms.TextBox();
						this.panel1.SuspendLayout();
						this.panelSql.SuspendLayout();
						this.panelUser.SuspendLayout();
						this.panelMdb.SuspendLayout();
						this.SuspendLayout();
                        // 
                        // buttonOK
                        // 
                        this.buttonOK.Enabled = false;
                        this.buttonOK.Location = new System.Drawing.Point(112, 288);
                        this.buttonOK.Name = "buttonOK";
                        this.buttonOK.TabIndex = 6;
                        this.buttonOK.Text = "OK";
                        this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
                        // 
                        // buttonCancel
                        // 
                        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        this.buttonCancel.Location = new System.Drawing.Point(208, 288);
                        this.buttonCancel.Name = "buttonCancel";
                        this.buttonCancel.TabIndex = 7;
                        this.buttonCancel.Text = "Cancel";
                        this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
                        // 
                        // panel1
                        // 
                        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        this.panel1.Controls.Add(this.radioButtonProviderSQL);
                        this.panel1.Controls.Add(this.label1);
                        this.panel1.Controls.Add(this.radioButtonProviderMDB);
                        this.panel1.Location = new System.Drawing.Point(8, 8);
                        this.panel1.Name = "panel1";
                        this.panel1.Size = new System.Drawing.Size(272, 48);
                        this.panel1.TabIndex = 8;
                        // 
                        // radioButtonProviderSQL
                        // 
                        this.radioButtonProviderSQL.Location = new System.Drawing.Point(120, 24);
                        this.radioButtonProviderSQL.Name = "radioButtonProviderSQL";
                        this.radioButtonProviderSQL.Size = new System.Drawing.Size(112, 16);
                        this.radioButtonProviderSQL.TabIndex = 2;
                        this.radioButtonProviderSQL.Text = "SQL (MSDN)";
                        this.radioButtonProviderSQL.CheckedChanged += new System.EventHandler(this.radioButtonProvider_CheckedChanged);
                        // 
                        // label1
                        // 
                        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                        this.label1.Location = new System.Drawing.Point(8, 8);
                        this.label1.Name = "label1";
                        this.label1.Size = new System.Drawing.Size(64, 16);
                        this.label1.TabIndex = 1;
                        this.label1.Text = "Provider";
                        // 
                        // radioButtonProviderMDB
                        // 
                        this.radioButtonProviderMDB.Location = new System.Drawing.Point(8, 24);
                        this.radioButtonProviderMDB.Name = "radioButtonProviderMDB";
                        this.radioButtonProviderMDB.Size = new System.Drawing.Size(112, 16);
                        this.radioButtonProviderMDB.TabIndex = 0;
                        this.radioButtonProviderMDB.Text = "Access (MDB)";
                        this.radioButtonProviderMDB.CheckedChanged += new System.EventHandler(this.radioButtonProvider_CheckedChanged);
                        // 
                        // panelSql
                        // 
                        this.panelSql.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        this.panelSql.Controls.Add(this.buttonCreateDatabase);
                        this.panelSql.Controls.Add(this.label6);
                        this.panelSql.Controls.Add(this.textBoxDatabasename);
                        this.panelSql.Controls.Add(this.label4);
                        this.panelSql.Controls.Add(this.panelUser);
                        this.panelSql.Controls.Add(this.checkBoxWMod);
                        this.panelSql.Controls.Add(this.label5);
                        this.panelSql.Controls.Add(this.buttonTest);
                        this.panelSql.Controls.Add(this.textBoxServer);
                        this.panelSql.Location = new System.Drawing.Point(8, 64);
                        this.panelSql.Name = "panelSql";
                        this.panelSql.Size = new System.Drawing.Size(272, 208);
                        this.panelSql.TabIndex = 9;
                        // 
                        // buttonCreateDatabase
                        // 
                        this.buttonCreateDatabase.Location = new System.Drawing.Point(24, 176);
                        this.buttonCreateDatabase.Name = "buttonCreateDatabase";
                        this.buttonCreateDatabase.Size = new System.Drawing.Size(112, 23);
                        this.buttonCreateDatabase.TabIndex = 22;
                        this.buttonCreateDatabase.Text = "Create DataBase";
                        this.buttonCreateDatabase.Visible = false;
                        this.buttonCreateDatabase.Click += new System.EventHandler(this.buttonCreateDatabase_Click);
                        // 
                        // label6
                        // 
                        this.label6.Location = new System.Drawing.Point(24, 32);
                        this.label6.Name = "label6";
                        this.label6.Size = new System.Drawing.Size(88, 23);
                        this.label6.TabIndex = 21;
                        this.label6.Text = "Database:";
                        // 
                        // textBoxDatabasename
                        // 
                        this.textBoxDatabasename.Location = new System.Drawing.Point(128, 32);
                        this.textBoxDatabasename.Name = "textBoxDatabasename";
                        this.textBoxDatabasename.Size = new System.Drawing.Size(112, 20);
                        this.textBoxDatabasename.TabIndex = 20;
                        this.textBoxDatabasename.Text = "ClassLibrary";
                        // 
                        // label4
                        // 
                        this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                        this.label4.Location = new System.Drawing.Point(24, 56);
                        this.label4.Name = "label4";
                        this.label4.Size = new System.Drawing.Size(128, 23);
                        this.label4.TabIndex = 19;
                        this.label4.Text = "Authentification:";
                        // 
                        // panelUser
                        // 
                        this.panelUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        this.panelUser.Controls.Add(this.label2);
                        this.panelUser.Controls.Add(this.label3);
                        this.panelUser.Controls.Add(this.textBoxUser);
                        this.panelUser.Controls.Add(this.textBoxPass);
                        this.panelUser.Location = new System.Drawing.Point(24, 80);
                        this.panelUser.Name = "panelUser";
                        this.panelUser.Size = new System.Drawing.Size(232, 88);
                        this.panelUser.TabIndex = 18;
                        // 
                        // label2
                        // 
                        this.label2.Location = new System.Drawing.Point(0, 8);
                        this.label2.Name = "label2";
                        this.label2.Size = new System.Drawing.Size(88, 23);
                        this.label2.TabIndex = 6;
                        this.label2.Text = "User Name:";
                        // 
                        // label3
                        // 
                        this.label3.Location = new System.Drawing.Point(0, 40);
                        this.label3.Name = "label3";
                        this.label3.Size = new System.Drawing.Size(88, 23);
                        this.label3.TabIndex = 7;
                        this.label3.Text = "Password:";
                        // 
                        // textBoxUser
                        // 
                        this.textBoxUser.Location = new System.Drawing.Point(112, 8);
                        this.textBoxUser.Name = "textBoxUser";
                        this.textBoxUser.Size = new System.Drawing.Size(112, 20);
                        this.textBoxUser.TabIndex = 1;
                        this.textBoxUser.Text = "sa";
                        // 
                        // textBoxPass
                        // 
                        this.textBoxPass.Location = new System.Drawing.Point(112, 40);
                        this.textBoxPass.Name = "textBoxPass";
                        this.textBoxPass.PasswordChar = '*';
                        this.textBoxPass.Size = new System.Drawing.Size(112, 20);
                        this.textBoxPass.TabIndex = 2;
                        this.textBoxPass.Text = "";
                        // 
                        // checkBoxWMod
                        // 
                        this.checkBoxWMod.Location = new System.Drawing.Point(163, 56);
                        this.checkBoxWMod.Name = "checkBoxWMod";
                        this.checkBoxWMod.Size = new System.Drawing.Size(88, 16);
                        this.checkBoxWMod.TabIndex = 17;
                        this.checkBoxWMod.Text = "SQL Server";
                        this.checkBoxWMod.CheckedChanged += new System.EventHandler(this.checkBoxWMod_CheckedChanged);
                        // 
                        // label5
                        // 
                        this.label5.Location = new System.Drawing.Point(24, 8);
                        this.label5.Name = "label5";
                        this.label5.Size = new System.Drawing.Size(88, 23);
                        this.label5.TabIndex = 15;
                        this.label5.Text = "Server Name:";
                        // 
                        // buttonTest
                        // 
                        this.buttonTest.Location = new System.Drawing.Point(139, 176);
                        this.buttonTest.Name = "buttonTest";
                        this.buttonTest.Size = new System.Drawing.Size(112, 23);
                        this.buttonTest.TabIndex = 14;
                        this.buttonTest.Text = "Test Connection";
                        this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
                        // 
                        // textBoxServer
                        // 
                        this.textBoxServer.Location = new System.Drawing.Point(128, 8);
                        this.textBoxServer.Name = "textBoxServer";
                        this.textBoxServer.Size = new System.Drawing.Size(112, 20);
                        this.textBoxServer.TabIndex = 13;
                        this.textBoxServer.Text = "(local)";
                        // 
                        // panelMdb
                        // 
                        this.panelMdb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        this.panelMdb.Controls.Add(this.buttonTestMDB);
                        this.panelMdb.Controls.Add(this.buttonSelectDatabase);
                        this.panelMdb.Controls.Add(this.textBoxFilename);
                        this.panelMdb.Location = new System.Drawing.Point(304, 64);
                        this.panelMdb.Name = "panelMdb";
                        this.panelMdb.Size = new System.Drawing.Size(272, 208);
                        this.panelMdb.TabIndex = 10;
                        // 
                        // buttonTestMDB
                        // 
                        this.buttonTestMDB.Location = new System.Drawing.Point(144, 176);
                        this.buttonTestMDB.Name = "buttonTestMDB";
                        this.buttonTestMDB.Size = new System.Drawing.Size(112, 23);
                        this.buttonTestMDB.TabIndex = 15;
                        this.buttonTestMDB.Text = "Test Connection";
                        this.buttonTestMDB.Click += new System.EventHandler(this.buttonTestMDB_Click);
                        // 
                        // buttonSelectDatabase
                        // 
                        this.buttonSelectDatabase.Location = new System.Drawing.Point(16, 176);
                        this.buttonSelectDatabase.Name = "buttonSelectDatabase";
                        this.buttonSelectDatabase.Size = new System.Drawing.Size(112, 23);
                        this.buttonSelectDatabase.TabIndex = 7;
                        this.buttonSelectDatabase.Text = "Select Database";
                        this.buttonSelectDatabase.Click += new System.EventHandler(this.buttonSelectDatabase_Click);
                        // 
                        // textBoxFilename
                        // 
                        this.textBoxFilename.Location = new System.Drawing.Point(8, 16);
                        this.textBoxFilename.Multiline = true;
                        this.textBoxFilename.Name = "textBoxFilename";
                        this.textBoxFilename.ReadOnly = true;
                        this.textBoxFilename.Size = new System.Drawing.Size(248, 136);
                        this.textBoxFilename.TabIndex = 0;
                        this.textBoxFilename.Text = "";
                        // 
                        // FormSelectDataBase
                        // 
                        this.AcceptButton = this.buttonOK;
                        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                        this.CancelButton = this.buttonCancel;
                        this.ClientSize = new System.Drawing.Size(618, 328);
                        this.Controls.Add(this.panelMdb);
                        this.Controls.Add(this.panelSql);
                        this.Controls.Add(this.panel1);
                        this.Controls.Add(this.buttonOK);
                        this.Controls.Add(this.buttonCancel);
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                        this.Name = "FormSelectDataBase";
                        this.ShowInTaskbar = false;
                        this.Text = "Select Source";
                        this.Load += new System.EventHandler(this.FormSelectDataBase_Load);
                        this.panel1.ResumeLayout(false);
                        this.panelSql.ResumeLayout(false);
                        this.panelUser.ResumeLayout(false);
                        this.panelMdb.ResumeLayout(false);
                        this.ResumeLayout(false);

                }
				#endregion
				
				/// <summary>
				/// Any stored value other than "SQL", including the default "MDB", selects Access.
				/// No radio button starts checked, so setting Checked here always fires
				/// CheckedChanged, and that handler fills the panel.
				/// </summary>
				private void FormSelectDataBase_Load(object sender, System.EventArgs e)
				{
						// Last provider ?
						string STprov = RegistrySettings.USER_GetSetting("Provider Name","MDB");
						if (STprov.Equals("SQL"))
								radioButtonProviderSQL.Checked = true;
						else
								radioButtonProviderMDB.Checked = true;
				}
				
				/// <summary>
				/// Both radio buttons share this handler, so one switch runs it twice: once for the
				/// button being cleared and once for the button being checked. Each run rebuilds
				/// the view from the stored settings, so unsaved edits to the fields are discarded.
				/// </summary>
				private void radioButtonProvider_CheckedChanged(object sender, System.EventArgs e)
				{
						// Hide and initialize
						panelMdb.Visible = false;
						panelSql.Visible = false;
						// panelMdb sits at x=304 in InitializeComponent. Moving it to (8,64)
						// stacks it exactly over panelSql, and the 300-pixel width hides the right
						// half of the 618-wide layout.
						panelMdb.Top=64;
						panelMdb.Left=8;
						this.Width=300;
						// SQL provider
						if (radioButtonProviderSQL.Checked==true)
						{
								panelSql.Visible = true;
								// Server
								textBoxServer.Text = RegistrySettings.USER_GetSetting("Server Name","(local)");
								textBoxDatabasename.Text = RegistrySettings.USER_GetSetting("Database SQL Name","ClassLibrary");
								string astet = RegistrySettings.USER_GetSetting("Autentication","");
								// Cleared first so a stored "NT" or missing value means Windows
								// login; checkBoxWMod_CheckedChanged fires only when the box was
								// checked, so panelUser is disabled here too.
								checkBoxWMod.Checked = false;
								panelUser.Enabled = false;
								if (astet=="SQL")
								{
										checkBoxWMod.Checked = true;
										textBoxUser.Text = RegistrySettings.USER_GetSetting("User Name","");
										// The password is read with the protected getter, which
										// matches USER_CreateProtectedSetting in buttonOK_Click.
										textBoxPass.Text = RegistrySettings.USER_GetProtectedSetting("Password Name","");
								}
						} else
						{
								// The default is a bare file name with no folder, so it is
								// resolved against the current directory when it is tested.
								string ST = RegistrySettings.USER_GetSetting("Database MDB Name","ClassLibrary.mdb");
								panelMdb.Visible = true;
								textBoxFilename.Text = ST;
						}
						// Button “Ok” dis-able.
						buttonOK.Enabled = false;
				}

				
                // Call the Open File dialog.
				private void buttonSelectDatabase_Click(object sender, System.EventArgs e)
				{
						// Show the dialog as such.
						OpenDatabase();
				}
				
				// fill dialog
				private void OpenDatabase()
				{
						// Create an instance of the open file dialog box.
						OpenFileDialog openFile1 = new OpenFileDialog();

						// Set filter options and filter index.
						openFile1.Filter = "MDB files (*.mdb)|*.mdb|All files (*.*)|*.*";
						// The filter index is left at its default of 1, so the dialog opens
						// showing *.mdb files.
						openFile1.Title = "Please select a File";
						openFile1.ShowHelp = true;

						// Call the ShowDialog method to show the dialog box.
						if (openFile1.ShowDialog() == DialogResult.OK)
						{
								// textBoxFilename is read-only, so besides the stored setting this
								// dialog is the only way to change the path.
								textBoxFilename.Text = openFile1.FileName;
						}
						// Reset clears the dialog's settings once FileName has already been
						// copied, and the dialog is then disposed.
						openFile1.Reset();
						openFile1.Dispose();
				}
				
				// Status code of the dialog
				private void buttonOK_Click(object sender, System.EventArgs e)
				{
						// saves the configuration
						if (radioButtonProviderMDB.Checked==true)
						{
								// This branch leaves the SQL settings stored, so they come back if
								// the user switches providers later.
								RegistrySettings.USER_CreateSetting("Provider Name","MDB");
								RegistrySettings.USER_CreateSetting("Database MDB Name",textBoxFilename.Text);
						}
						else
						{
								// Server orientd provider name
								RegistrySettings.USER_CreateSetting("Provider Name","SQL");
								RegistrySettings.USER_CreateSetting("Server Name",textBoxServer.Text);
								RegistrySettings.USER_CreateSetting("Database SQL Name",textBoxDatabasename.Text);
								// With Windows login, the previously stored user name and password
								// are neither overwritten nor removed.
								if (checkBoxWMod.Checked==true)
								{
										RegistrySettings.USER_CreateSetting("Autentication","SQL");
										RegistrySettings.USER_CreateSetting("User Name",textBoxUser.Text);
										RegistrySettings.USER_CreateProtectedSetting("Password Name",textBoxPass.Text);
								} else
								{
										RegistrySettings.USER_CreateSetting("Autentication","NT");
								}
						}
						// Setting DialogResult on a modally shown form closes it. Pressing Enter
						// goes through AcceptButton, which does nothing while OK is disabled.
						DialogResult = DialogResult.OK;
				}
				
				private void buttonCancel_Click(object sender, System.EventArgs e)
				{
						// buttonCancel already carries DialogResult.Cancel, which ends a modal
						// ShowDialog. Close also closes the form when it is shown without
						// ShowDialog.
						Close();
				}
				
				private void buttonTestMDB_Click(object sender, System.EventArgs e)
				{
						// tests the database
						try
						{
								ClassMDB pMDB = new ClassMDB();
								// testDataSet returns null on success and a message otherwise.
								// Thrown exceptions are reported under the "File Error" heading.
								string ST = pMDB.testDataSet(textBoxFilename.Text);
								if (ST==null)
								{
										MessageBox.Show(" Connection OK ");
										buttonOK.Enabled=true;
								} else
								{
										MessageBox.Show(ST);
								}
						}
						catch (Exception E)
						{
								MessageBox.Show(" File Error \n"+ E.Message.ToString() );
						}
				}

				private void buttonTest_Click(object sender, System.EventArgs e)
				{
						// tests the database
						try
						{
								// These strings are the same "SQL"/"NT" values that buttonOK_Click
								// stores under "Autentication".
								string Authen;
								if (checkBoxWMod.Checked==true) {
										Authen="SQL";
								} else {
										Authen="NT";
								}
								// The user name and password are passed even in NT mode, where
								// panelUser is disabled but still holds its text.
								string ST = ClassSQL.TestServer(textBoxServer.Text,Authen,textBoxDatabasename.Text,textBoxUser.Text,textBoxPass.Text);
								
								if (ST==null)
								{
										MessageBox.Show(" Connection OK ");
										buttonOK.Enabled=true;
								} else
								{
										MessageBox.Show(ST);
								}
						}
						catch (Exception E)
						{
								MessageBox.Show(" File Error \n"+ E.Message.ToString() );
						}
				}

				private void buttonCreateDatabase_Click(object sender, System.EventArgs e)
				{
						// create  a database
						string Authen;
						if (checkBoxWMod.Checked==true) {
								Authen="SQL";
						} else {
								Authen="NT";
						}
						// A null result means success, which only enables OK and shows no message.
						string ST = ClassSQL.CreateDatabase(textBoxServer.Text,Authen,textBoxDatabasename.Text,textBoxUser.Text,textBoxPass.Text);
						
						if (ST==null)
						{
								buttonOK.Enabled=true;
						} else
						{
								MessageBox.Show(ST);
						}
				}

				private void checkBoxWMod_CheckedChanged(object sender, System.EventArgs e)
				{
						// The user and password fields can be edited only when SQL Server login is
						// chosen.
						if (checkBoxWMod.Checked==true) {
								panelUser.Enabled=true;
						} else {
								panelUser.Enabled=false;
						}
				}

				
		}
		
}
