/*
 * Shows the descriptive fields of one item as caption and value label pairs on a colored panel.
 * InitializeComponent lays out a grid through AddField, which returns the value label that each
 * field keeps. User_SetData copies an ItemFile's strings into those labels. User_ClearData reuses
 * User_SetData with a fresh ItemFile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibrary.Facade.Controls
{
	/// <summary>
	/// Control de usuario, datos del item: nombre, tipo, ruta, descripcion, autor y fechas
	/// </summary>
	public class UserControlUserData : UserControlBase
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelPath;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelAuthor;
		private System.Windows.Forms.Label labelAuthorEmail;
		private System.Windows.Forms.Label labelAuthorCopyright;
		private System.Windows.Forms.Label labelF_Alta;
		private System.Windows.Forms.Label labelDateLastModified;

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public UserControlUserData()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Muestra los datos del item
		/// </summary>
		public void User_SetData(ItemFile ItemData)
		{
			// ItemData must not be null; each string is shown as stored, and the two dates are not
			// formatted.
			labelName.Text = ItemData.User_name;
			labelType.Text = ItemData.User_UserType;
			labelPath.Text = ItemData.User_path;
			labelDescription.Text = ItemData.User_Description;
			labelAuthor.Text = ItemData.User_Author;
			labelAuthorEmail.Text = ItemData.User_AuthorEmail;
			labelAuthorCopyright.Text = ItemData.User_AuthorCopyright;
			labelF_Alta.Text = ItemData.User_F_Alta;
			labelDateLastModified.Text = ItemData.User_DateLastModified;
		}

		/// <summary>
		/// Limpia todos los datos
		/// </summary>
		public void User_ClearData()
		{
			// A new ItemFile has every string field set to an empty string, so this blanks all
			// nine value labels.
			User_SetData(new ItemFile());
		}

		/// <summary>
		/// Fields sit in two columns, at left 0 and 360; Description is 624 pixels wide, so in row
		/// 3 it spans both columns.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.labelName = AddField("Name:", 0, 0, 264);
			this.labelType = AddField("Type:", 1, 0, 264);
			this.labelPath = AddField("Path:", 2, 0, 264);
			this.labelDescription = AddField("Description:", 3, 0, 624);
			this.labelAuthor = AddField("Author:", 0, 360, 264);
			this.labelAuthorEmail = AddField("E-mail:", 1, 360, 264);
			this.labelAuthorCopyright = AddField("Copyright:", 2, 360, 264);
			this.labelF_Alta = AddField("Created:", 4, 0, 264);
			this.labelDateLastModified = AddField("Modified:", 4, 360, 264);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(207)), ((System.Byte)(233)));
			this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panel1.Location = new System.Drawing.Point(2, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(716, 108);
			// 
			// UserControlUserData
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(122)), ((System.Byte)(143)), ((System.Byte)(218)));
			this.Controls.Add(this.panel1);
			this.Name = "UserControlUserData";
			this.Size = new System.Drawing.Size(720, 112);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds a caption at the given row and column and returns the label that shows its value.
		/// </summary>
		private Label AddField(string caption, int row, int left, int width)
		{
			Label labelCaption = new Label();
			labelCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			// Rows are 20 pixels apart below a 4-pixel top margin, so row 4 lands at y = 84. The
			// value starts 92 pixels from the column's left edge, just past the 84-pixel caption.
			labelCaption.Location = new System.Drawing.Point(left + 8, 4 + row * 20);
			labelCaption.Size = new System.Drawing.Size(84, 16);
			labelCaption.Text = caption;
			Label labelValue = new Label();
			labelValue.Location = new System.Drawing.Point(left + 92, 4 + row * 20);
			labelValue.Size = new System.Drawing.Size(width, 16);
			// A value wider than its label is cut off with an ellipsis and does not wrap into the
			// next row.
			labelValue.AutoEllipsis = true;
			this.panel1.Controls.Add(labelCaption);
			this.panel1.Controls.Add(labelValue);
			return labelValue;
		}
	}
}
