using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.Logic.Files;

namespace ClassLibrary.Facade.Controls
{
	/// <summary>
	/// Control de usuario, cuadro de codigo completo del programa
	/// </summary>
	public class UserControlPrincipal : UserControlBase
	{
		/// <summary>
		/// The user data panel is docked Top at 112 high, and the code panel fills the rest. At the
		/// design size of 384 that leaves 384 - 112 = 272.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private ClassLibrary.Facade.Controls.UserControlUserData userControlUserData1;
		private ClassLibrary.Facade.Controls.UserControlPanelCode userControlPanelCode1;

		/// <summary>
		/// Salida RTF del codigo, solo el principal
		/// </summary>
		public string User_VB_Rtf
		{
			get
			{
				// Each RTF property reads straight from the code panel on every call. This control
				// caches nothing.
				return userControlPanelCode1.User_VB_Rtf;
			}
		}
		/// <summary>
		/// Salida RTF del codigo, solo el principal
		/// </summary>
		public string User_CODE_Rtf
		{
			get
			{
				return userControlPanelCode1.User_CODE_Rtf;
			}
		}
		/// <summary>
		/// Salida RTF del codigo, solo el principal
		/// </summary>
		public string User_OTHER_Rtf
		{
			get 
			{
				return userControlPanelCode1.User_OTHER_Rtf;
			}
		}
		/// <summary>
		/// Salida RTF del codigo, solo el principal
		/// </summary>
		public string User_JAVA_Rtf
		{
			get
			{
				return userControlPanelCode1.User_JAVA_Rtf;
			}
		}
		/// <summary>
		/// Evento generado cuando cambia el texto en la clase
		/// del tipo de un  media file
		/// </summary>
		public event TextChangeEventHandler User_Event_TextChange;

		/// <summary>
		/// Limpia todos los datos
		/// </summary>
		public void User_ClearData()
		{
			// Both child controls are cleared together so the code views and the user data never
			// show different entries.
			userControlPanelCode1.User_ClearData();	
			userControlUserData1.User_ClearData();
		}
		/// <summary>
		/// Establece los datos del control
		/// </summary>
		/// <param name="ItemData">Item de datos</param>
		public void User_SetData(ItemFile ItemData)
		{
			// Both child controls are filled from the same item, so the code views and the user
			// data show the same entry.
			userControlPanelCode1.User_SetData(ItemData);
			userControlUserData1.User_SetData(ItemData);
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public UserControlPrincipal()
		{
			// This call is required by the Windows.Forms Designer.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.userControlPanelCode1 = new ClassLibrary.Facade.Controls.UserControlPanelCode();
			this.userControlUserData1 = new ClassLibrary.Facade.Controls.UserControlUserData();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(122)), ((System.Byte)(143)), ((System.Byte)(218)));
			this.panel1.Controls.Add(this.userControlPanelCode1);
			this.panel1.Controls.Add(this.userControlUserData1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(720, 384);
			this.panel1.TabIndex = 3;
			// 
			// userControlPanelCode1
			// 
			this.userControlPanelCode1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userControlPanelCode1.Location = new System.Drawing.Point(0, 112);
			this.userControlPanelCode1.Name = "userControlPanelCode1";
			this.userControlPanelCode1.Size = new System.Drawing.Size(720, 272);
			this.userControlPanelCode1.TabIndex = 2;
			this.userControlPanelCode1.User_Event_TextChange += new TextChangeEventHandler(this.userControlPanelCode1_User_Event_TextChange);
			// 
			// userControlUserData1
			// 
			this.userControlUserData1.Dock = System.Windows.Forms.DockStyle.Top;
			this.userControlUserData1.Location = new System.Drawing.Point(0, 0);
			this.userControlUserData1.Name = "userControlUserData1";
			this.userControlUserData1.Size = new System.Drawing.Size(720, 112);
			this.userControlUserData1.TabIndex = 1;
			// 
			// UserControlPrincipal
			// 
			this.Controls.Add(this.panel1);
			this.Name = "UserControlPrincipal";
			this.Size = new System.Drawing.Size(720, 384);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void userControlPanelCode1_User_Event_TextChange(object sender, EventArgs e)
		{
			// The check is needed because there may be no subscriber. The code panel's sender is
			// passed on unchanged, not this control.
			if (User_Event_TextChange != null)
				User_Event_TextChange(sender,e);
		}
	}
}
