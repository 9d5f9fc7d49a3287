using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace ClassLibrary.Facade.Controls
{
	/// <summary>
	/// Delegado para evento click
	/// </summary>
	public delegate void ClickEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Control de usuario, para el panel Show y Hide
	/// </summary>
	public class UserControlShowAndHidePanel : UserControlBase
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBoxH;
		private System.Windows.Forms.PictureBox pictureBoxS;
		/// <summary>
		/// This starts true, but the setter does not run during construction. The image stays the
		/// designer one until User_State is first assigned.
		/// </summary>
		private bool _state=true;

		/// <summary>
		/// Evento Boton
		/// </summary>
		public event ClickEventHandler User_Event_ClickButtom;

		/// <summary>
		/// Estado del panel
		/// </summary>
		public bool User_State
		{
			get
			{
				return _state;
			}
			set
			{
				_state=value;
				// False shows pictureBoxH's image and true shows pictureBoxS's. Those two boxes
				// sit at (8,40) and (32,40), outside the 20x20 control area, and only hold the
				// images.
				if (!_state)
					pictureBox1.Image=pictureBoxH.Image;
				else
					pictureBox1.Image=pictureBoxS.Image;
			}
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public UserControlShowAndHidePanel()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlShowAndHidePanel));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxH = new System.Windows.Forms.PictureBox();
			this.pictureBoxS = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 20);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// pictureBoxH
			// 
			this.pictureBoxH.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxH.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxH.Image")));
			this.pictureBoxH.Location = new System.Drawing.Point(8, 40);
			this.pictureBoxH.Name = "pictureBoxH";
			this.pictureBoxH.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxH.TabIndex = 1;
			this.pictureBoxH.TabStop = false;
			// 
			// pictureBoxS
			// 
			this.pictureBoxS.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxS.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxS.Image")));
			this.pictureBoxS.Location = new System.Drawing.Point(32, 40);
			this.pictureBoxS.Name = "pictureBoxS";
			this.pictureBoxS.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxS.TabIndex = 2;
			this.pictureBoxS.TabStop = false;
			// 
			// UserControlShowAndHidePanel
			// 
			this.Controls.Add(this.pictureBoxS);
			this.Controls.Add(this.pictureBoxH);
			this.Controls.Add(this.pictureBox1);
			this.Name = "UserControlShowAndHidePanel";
			this.Size = new System.Drawing.Size(20, 20);
			this.ResumeLayout(false);
		}
		#endregion

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			// A click does not change User_State. The subscriber has to set it, and the sender is
			// pictureBox1.
			if (User_Event_ClickButtom!=null)
				User_Event_ClickButtom(sender,e);
		}
	}
}
