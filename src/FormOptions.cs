/*
 * Options dialog that edits the default author settings through DBSettings, switches the database
 * through FormSelectDataBase, runs one of four MDBTools routines, and imports or exports shared
 * items through ClassSynchroData. Settings are read when the form loads; the author group is
 * disabled if that fails. Switching the database, running a tool or importing sets a flag that the
 * caller reads after the dialog closes to decide whether to reload the tree. An error from any
 * action is shown in a message box, and the dialog stays open.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.Database;

namespace ClassLibrary
{
	/// <summary>
	/// Options: default author data of new items, the database in use, the database tools and the
	/// import and export of shared items.
	/// </summary>
	public class FormOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxAuthor;
		private System.Windows.Forms.Label labelAuthor;
		private System.Windows.Forms.Label labelMail;
		private System.Windows.Forms.Label labelRight;
		private System.Windows.Forms.TextBox textBoxAuthor;
		private System.Windows.Forms.TextBox textBoxMail;
		private System.Windows.Forms.TextBox textBoxRight;
		private System.Windows.Forms.Button buttonSaveAuthor;
		private System.Windows.Forms.GroupBox groupBoxDatabase;
		private System.Windows.Forms.Button buttonChangeDatabase;
		private System.Windows.Forms.Button buttonDescripDatabase;
		private System.Windows.Forms.Button buttonChangeData;
		private System.Windows.Forms.Button buttonFixedDatabase;
		private System.Windows.Forms.Button buttonChangeJava;
		private System.Windows.Forms.GroupBox groupBoxSynchro;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Button buttonClose;

		/// <summary>
		/// Once set, it stays true, because nothing in this form resets it; a later failed action
		/// does not undo an earlier change.
		/// </summary>
		private bool _ifChangeDatabase = false;
		/// <summary>
		/// Set in FormOptions_Load. It stays null when the DBSettings constructor throws, which is
		/// why the author group, whose Save button uses it, is then disabled.
		/// </summary>
		private DBSettings myDBSettings;

		public FormOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True when the database or its rows were changed here, so the tree has to be loaded again.
		/// </summary>
		public bool User_ifChangeDatabase
		{
			get { return _ifChangeDatabase; }
		}

		private void InitializeComponent()
		{
			this.groupBoxAuthor = new System.Windows.Forms.GroupBox();
			this.labelAuthor = new System.Windows.Forms.Label();
			this.labelMail = new System.Windows.Forms.Label();
			this.labelRight = new System.Windows.Forms.Label();
			this.textBoxAuthor = new System.Windows.Forms.TextBox();
			this.textBoxMail = new System.Windows.Forms.TextBox();
			this.textBoxRight = new System.Windows.Forms.TextBox();
			this.buttonSaveAuthor = new System.Windows.Forms.Button();
			this.groupBoxDatabase = new System.Windows.Forms.GroupBox();
			this.buttonChangeDatabase = new System.Windows.Forms.Button();
			this.buttonDescripDatabase = new System.Windows.Forms.Button();
			this.buttonChangeData = new System.Windows.Forms.Button();
			this.buttonFixedDatabase = new System.Windows.Forms.Button();
			this.buttonChangeJava = new System.Windows.Forms.Button();
			this.groupBoxSynchro = new System.Windows.Forms.GroupBox();
			this.buttonImport = new System.Windows.Forms.Button();
			this.buttonExport = new System.Windows.Forms.Button();
			this.labelStatus = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBoxAuthor.SuspendLayout();
			this.groupBoxDatabase.SuspendLayout();
			this.groupBoxSynchro.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxAuthor
			// 
			this.groupBoxAuthor.Controls.Add(this.labelAuthor);
			this.groupBoxAuthor.Controls.Add(this.textBoxAuthor);
			this.groupBoxAuthor.Controls.Add(this.labelMail);
			this.groupBoxAuthor.Controls.Add(this.textBoxMail);
			this.groupBoxAuthor.Controls.Add(this.labelRight);
			this.groupBoxAuthor.Controls.Add(this.textBoxRight);
			this.groupBoxAuthor.Controls.Add(this.buttonSaveAuthor);
			this.groupBoxAuthor.Location = new System.Drawing.Point(8, 8);
			this.groupBoxAuthor.Name = "groupBoxAuthor";
			this.groupBoxAuthor.Size = new System.Drawing.Size(384, 128);
			this.groupBoxAuthor.Text = "Default author of new items";
			// 
			// labelAuthor
			// 
			this.labelAuthor.Location = new System.Drawing.Point(8, 24);
			this.labelAuthor.Size = new System.Drawing.Size(96, 16);
			this.labelAuthor.Text = "Author:";
			// 
			// textBoxAuthor
			// 
			this.textBoxAuthor.Location = new System.Drawing.Point(112, 20);
			this.textBoxAuthor.Name = "textBoxAuthor";
			this.textBoxAuthor.Size = new System.Drawing.Size(264, 20);
			// 
			// labelMail
			// 
			this.labelMail.Location = new System.Drawing.Point(8, 48);
			this.labelMail.Size = new System.Drawing.Size(96, 16);
			this.labelMail.Text = "AuthorMail:";
			// 
			// textBoxMail
			// 
			this.textBoxMail.Location = new System.Drawing.Point(112, 44);
			this.textBoxMail.Name = "textBoxMail";
			this.textBoxMail.Size = new System.Drawing.Size(264, 20);
			// 
			// labelRight
			// 
			this.labelRight.Location = new System.Drawing.Point(8, 72);
			this.labelRight.Size = new System.Drawing.Size(96, 16);
			this.labelRight.Text = "AuthorCopyRight:";
			// 
			// textBoxRight
			// 
			this.textBoxRight.Location = new System.Drawing.Point(112, 68);
			this.textBoxRight.Name = "textBoxRight";
			this.textBoxRight.Size = new System.Drawing.Size(264, 20);
			// 
			// buttonSaveAuthor
			// 
			this.buttonSaveAuthor.Location = new System.Drawing.Point(296, 96);
			this.buttonSaveAuthor.Name = "buttonSaveAuthor";
			this.buttonSaveAuthor.Size = new System.Drawing.Size(80, 23);
			this.buttonSaveAuthor.Text = "Save";
			this.buttonSaveAuthor.Click += new System.EventHandler(this.buttonSaveAuthor_Click);
			// 
			// groupBoxDatabase
			// 
			this.groupBoxDatabase.Controls.Add(this.buttonChangeDatabase);
			this.groupBoxDatabase.Controls.Add(this.buttonDescripDatabase);
			this.groupBoxDatabase.Controls.Add(this.buttonChangeData);
			this.groupBoxDatabase.Controls.Add(this.buttonFixedDatabase);
			this.groupBoxDatabase.Controls.Add(this.buttonChangeJava);
			this.groupBoxDatabase.Location = new System.Drawing.Point(8, 144);
			this.groupBoxDatabase.Name = "groupBoxDatabase";
			this.groupBoxDatabase.Size = new System.Drawing.Size(384, 88);
			this.groupBoxDatabase.Text = "Database";
			// 
			// buttonChangeDatabase
			// 
			this.buttonChangeDatabase.Location = new System.Drawing.Point(8, 20);
			this.buttonChangeDatabase.Name = "buttonChangeDatabase";
			this.buttonChangeDatabase.Size = new System.Drawing.Size(120, 23);
			this.buttonChangeDatabase.Text = "Change database";
			this.buttonChangeDatabase.Click += new System.EventHandler(this.buttonChangeDatabase_Click);
			// 
			// buttonDescripDatabase
			// 
			this.buttonDescripDatabase.Location = new System.Drawing.Point(136, 20);
			this.buttonDescripDatabase.Name = "buttonDescripDatabase";
			this.buttonDescripDatabase.Size = new System.Drawing.Size(120, 23);
			this.buttonDescripDatabase.Text = "Decrypt all";
			this.buttonDescripDatabase.Click += new System.EventHandler(this.buttonTool_Click);
			// 
			// buttonChangeData
			// 
			this.buttonChangeData.Location = new System.Drawing.Point(256, 20);
			this.buttonChangeData.Name = "buttonChangeData";
			this.buttonChangeData.Size = new System.Drawing.Size(120, 23);
			this.buttonChangeData.Text = "Fill empty codes";
			this.buttonChangeData.Click += new System.EventHandler(this.buttonTool_Click);
			// 
			// buttonFixedDatabase
			// 
			this.buttonFixedDatabase.Location = new System.Drawing.Point(136, 52);
			this.buttonFixedDatabase.Name = "buttonFixedDatabase";
			this.buttonFixedDatabase.Size = new System.Drawing.Size(120, 23);
			this.buttonFixedDatabase.Text = "Fix code flags";
			this.buttonFixedDatabase.Click += new System.EventHandler(this.buttonTool_Click);
			// 
			// buttonChangeJava
			// 
			this.buttonChangeJava.Location = new System.Drawing.Point(256, 52);
			this.buttonChangeJava.Name = "buttonChangeJava";
			this.buttonChangeJava.Size = new System.Drawing.Size(120, 23);
			this.buttonChangeJava.Text = "Decrypt JavaScript";
			this.buttonChangeJava.Click += new System.EventHandler(this.buttonTool_Click);
			// 
			// groupBoxSynchro
			// 
			this.groupBoxSynchro.Controls.Add(this.buttonImport);
			this.groupBoxSynchro.Controls.Add(this.buttonExport);
			this.groupBoxSynchro.Controls.Add(this.labelStatus);
			this.groupBoxSynchro.Location = new System.Drawing.Point(8, 240);
			this.groupBoxSynchro.Name = "groupBoxSynchro";
			this.groupBoxSynchro.Size = new System.Drawing.Size(384, 80);
			this.groupBoxSynchro.Text = "Shared codes";
			// 
			// buttonImport
			// 
			this.buttonImport.Location = new System.Drawing.Point(8, 20);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(120, 23);
			this.buttonImport.Text = "Import";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// buttonExport
			// 
			this.buttonExport.Location = new System.Drawing.Point(136, 20);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(120, 23);
			this.buttonExport.Text = "Export";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(8, 52);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(368, 16);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(312, 328);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 23);
			this.buttonClose.Text = "Close";
			// 
			// FormOptions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(400, 360);
			this.Controls.Add(this.groupBoxAuthor);
			this.Controls.Add(this.groupBoxDatabase);
			this.Controls.Add(this.groupBoxSynchro);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.FormOptions_Load);
			this.groupBoxAuthor.ResumeLayout(false);
			this.groupBoxDatabase.ResumeLayout(false);
			this.groupBoxSynchro.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void FormOptions_Load(object sender, System.EventArgs e)
		{
			try
			{
				myDBSettings = new DBSettings();
				// Keys are the enum member names, such as OPTIONS_USERNAME; an empty string is
				// passed as the fallback.
				textBoxAuthor.Text = myDBSettings.getSetting(setting_keys.OPTIONS_USERNAME.ToString(), "");
				textBoxMail.Text = myDBSettings.getSetting(setting_keys.OPTIONS_USERMAIL.ToString(), "");
				textBoxRight.Text = myDBSettings.getSetting(setting_keys.OPTIONS_USERRIGHT.ToString(), "");
			}
			catch (Exception exp)
			{
				groupBoxAuthor.Enabled = false;
				MessageBox.Show(exp.Message.ToString());
			}
		}

		private void buttonSaveAuthor_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The three saves are separate calls. If one throws, the values saved before it
				// stay saved, and the status label is not updated.
				myDBSettings.saveSetting(setting_keys.OPTIONS_USERNAME.ToString(), textBoxAuthor.Text);
				myDBSettings.saveSetting(setting_keys.OPTIONS_USERMAIL.ToString(), textBoxMail.Text);
				myDBSettings.saveSetting(setting_keys.OPTIONS_USERRIGHT.ToString(), textBoxRight.Text);
				labelStatus.Text = "Author data saved";
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
		}

		private void buttonChangeDatabase_Click(object sender, System.EventArgs e)
		{
			FormSelectDataBase FormModal = new FormSelectDataBase();
			// Only an OK result sets the flag; cancelling the selection leaves the flag as it was.
			if (FormModal.ShowDialog(this) == DialogResult.OK)
			{
				_ifChangeDatabase = true;
			}
		}

		/// <summary>
		/// Runs the database tool of the button on the database in use.
		/// </summary>
		private void buttonTool_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				MDBTools myTools = new MDBTools();
				// One handler serves the four tool buttons and picks the routine by sender; the
				// final else branch runs for buttonChangeJava.
				if (sender == buttonDescripDatabase)
					myTools.USER_DescripDatabase();
				else if (sender == buttonChangeData)
					myTools.USER_ChangeData();
				else if (sender == buttonFixedDatabase)
					myTools.USER_FixedDatabase();
				else
					myTools.USER_ChangeJava();
				// This line is reached only when the tool returns without throwing.
				_ifChangeDatabase = true;
				labelStatus.Text = ((Button)sender).Text + ": done";
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
			finally
			{
				// Puts the cursor back whether the tool succeeded or threw.
				this.Cursor = Cursors.Default;
			}
		}

		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				ClassSynchroData mySynchro = new ClassSynchroData();
				// beginImportData receives the status label; the count written after SynchroData
				// replaces any text it left there.
				ArrayList myItems = mySynchro.beginImportData(labelStatus);
				mySynchro.SynchroData(myItems);
				_ifChangeDatabase = true;
				labelStatus.Text = myItems.Count + " rows imported";
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				ClassSynchroData mySynchro = new ClassSynchroData();
				// Unlike import, export does not set the reload flag.
				ArrayList myItems = mySynchro.beginExportData(labelStatus);
				labelStatus.Text = myItems.Count + " rows exported";
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message.ToString());
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
	}
}
