// Stand-in for the ActiveX web browser control (AxSHDocVw.AxWebBrowser), which can't be had
// without COM. It is not a renderer: Navigate shows the text of the file that the url names in
// a read-only multi-line text box.
namespace AxSHDocVw
{
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;

	public class AxWebBrowser : TextBox, ISupportInitialize
	{
		public ContainerControl ContainingControl;
		/// <summary>
		/// Kept only for the designer code; the stand-in takes no state.
		/// </summary>
		public AxHost.State OcxState;

		public AxWebBrowser()
		{
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Both;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			Text = File.ReadAllText(url);
		}
	}
}
