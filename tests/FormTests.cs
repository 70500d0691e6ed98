// The forms share one X display and message loop, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CyveDex.Tests
{
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using CyveDex.Demonstration;
	using CyveDex.Demonstrations;
	using Xunit;

	/// <summary>
	/// Checks that the splash, demo and information forms open, caption, load and lay out as
	/// expected.
	/// </summary>
	public class FormTests
	{
		[Fact]
		public void SplashAndDemoFormsOpenAndClose()
		{
			foreach (Form form in new Form[] { new SplashForm(), new DemoForm() })
			{
				form.Show();
				Assert.True(form.Visible);
				Assert.NotNull(form.Icon);
				form.Close();
				// Closing a shown, non-modal form disposes it.
				Assert.True(form.IsDisposed);
			}
		}

		[Fact]
		public void TitleSetsWindowAndGroupCaptions()
		{
			using (InfoForm form = new InfoForm())
			{
				form.Title = "Gauges";
				Assert.Equal("Gauges", form.Text);
				Assert.Equal("Gauges", form.Controls["groupInfo"].Text);
			}
		}

		[Fact]
		public void LoadHTMLDocShowsTheFileInTheBrowser()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<html><body>Gauge demo</body></html>");
			using (InfoForm form = new InfoForm())
			{
				form.LoadHTMLDoc(file);
				// The browser is the group's first child; the assert expects it to show the file's
				// text unchanged.
				Assert.Equal("<html><body>Gauge demo</body></html>", form.Controls["groupInfo"].Controls[0].Text);
			}
			File.Delete(file);
		}

		[Fact]
		public void ResizeKeepsCloseBottomRightAndBrowserFillingGroup()
		{
			using (InfoForm form = new InfoForm())
			{
				form.Size = new Size(640, 500);
				Control close = form.Controls["cmdClose"];
				Control group = form.Controls["groupInfo"];
				Control browser = group.Controls[0];
				// At 640 by 500 the close button sits 20 pixels from the right and 40 from the
				// bottom. The group spans 640 − 23 = 617 wide and 442 minus the button's height
				// tall. The browser is 15 narrower and 25 shorter than the group.
				Assert.Equal(new Point(640 - close.Width - 20, 500 - close.Height - 40), close.Location);
				Assert.Equal(new Rectangle(8, 8, 640 - 8 - 15, 500 - 8 - 50 - close.Height), group.Bounds);
				Assert.Equal(new Size(group.Width - 15, group.Height - 25), browser.Size);
			}
		}
	}
}
