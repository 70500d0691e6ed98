namespace CyveDex.Demonstrations
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Starts the demonstrations: the splash shows while the demo window is created.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			SplashForm splash = new SplashForm();
			splash.Show();
			Application.DoEvents();
			DemoForm demo = new DemoForm();
			splash.Close();
			Application.Run(demo);
		}
	}
}
