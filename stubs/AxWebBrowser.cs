// Stand-in for the ActiveX web browser control (AxSHDocVw.AxWebBrowser), which cannot be had here.
// It renders no page: it records the address it is sent to and shows it as text.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class AxWebBrowser : Label, ISupportInitialize
	{
		private string _location = "";

		public ContainerControl ContainingControl { get; set; }

		public AxHost.State OcxState { get; set; }

		public string LocationURL
		{
			get { return _location; }
		}

		public void Navigate(string url)
		{
			_location = url;
			Text = url;
		}

		public void BeginInit() { }

		public void EndInit() { }
	}
}
