/*
 * Borderless About window that fills its two labels from the application's product name and
 * version when built; the Close button stays hidden until a caller sets User_showclosebuttom to
 * true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibrary
{
	/// <summary>
	/// Splash and About window: product name and version.
	/// </summary>
	public class SplashForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelProduct;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Button buttonClose;

		public SplashForm()
		{
			InitializeComponent();
			labelProduct.Text = Application.ProductName;
			// For example, a ProductVersion of 1.2 gives the text "Version 1.2".
			labelVersion.Text = "Version " + Application.ProductVersion;
		}

		/// <summary>
		/// The close button is shown only when this is true.
		/// </summary>
		public bool User_showclosebuttom
		{
			set { buttonClose.Visible = value; }
		}

		private void InitializeComponent()
		{
			this.labelProduct = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProduct
			// 
			this.labelProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
			this.labelProduct.ForeColor = System.Drawing.Color.White;
			this.labelProduct.Location = new System.Drawing.Point(16, 24);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.Size = new System.Drawing.Size(288, 32);
			// 
			// labelVersion
			// 
			this.labelVersion.ForeColor = System.Drawing.Color.White;
			this.labelVersion.Location = new System.Drawing.Point(16, 64);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(288, 16);
			// 
			// buttonClose
			// 
			this.buttonClose.BackColor = System.Drawing.SystemColors.Control;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(232, 112);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 23);
			this.buttonClose.Text = "Close";
			this.buttonClose.Visible = false;
			// 
			// SplashForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(53)), ((System.Byte)(43)), ((System.Byte)(253)));
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(320, 152);
			this.Controls.Add(this.labelProduct);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
