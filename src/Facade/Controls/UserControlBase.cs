using System.ComponentModel;
using System.Windows.Forms;


namespace ClassLibrary.Facade.Controls
{
	public class UserControlBase : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlBase()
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
				if (components != null) 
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
		}
		#endregion

        /// <summary>
        /// Loads text as RTF and falls back to plain text when it is not valid RTF; null clears the
        /// box.
        /// </summary>
        public void setTextToRichTextBox(
            RichTextBox _richTextBox,
            string text)
        {
            if (text != null)
            {
                try
                {
                    _richTextBox.Rtf = text;

                }
                catch
                {
                    _richTextBox.Text = text;
                }
            }
            else
            {
                _richTextBox.Text = "";
            }                
        }


	}
}
