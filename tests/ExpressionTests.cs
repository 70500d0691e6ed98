/*
 * Tests DemoForm's expression, function-group, information-area and launcher helpers from a
 * derived form. Two overrides replace DemoForm hooks: one records the label the information button
 * would get, and the other counts calls to Demo_Resize. The expression helpers are checked through
 * the text and selection they leave in the test's TextBox.
 */
namespace CyveDex.Tests
{
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using CyveDex.Demonstrations;
	using Xunit;

	/// <summary>
	/// A derived demo window, as the demos are, reaching DemoForm's expression, function-group,
	/// information-area and viewer helpers.
	/// </summary>
	public class ExpressionTests : DemoForm
	{
		private TextBox textBox = new TextBox();
		private string label;
		private int resizes;

		public ExpressionTests()
		{
			Controls.Add(textBox);
		}

		protected override void UpdateInformationButtonLabels(string label, Button button)
		{
			this.label = label;
		}

		/// <summary>
		/// The counter lets the information-area test check how often the form's resize handling
		/// runs.
		/// </summary>
		protected override void Demo_Resize(object sender, System.EventArgs e)
		{
			resizes++;
		}

		[Fact]
		public void AddFunctionToExprSelectsTheArgumentToType()
		{
			AddFunctionToExpr("Avg(x,y)", textBox);
			Assert.Equal("Avg(x,y)", textBox.Text);
			// With nothing selected the whole function is inserted and its first argument is
			// selected: "x" sits at index 4, length 1.
			Assert.Equal(4, textBox.SelectionStart);
			Assert.Equal(1, textBox.SelectionLength);

			textBox.Text = "a+Speed";
			textBox.Select(2, 5);
			AddFunctionToExpr("Avg(x,y)", textBox);
			// The selected "Speed" takes the place of the first argument, and the next argument is
			// left selected for typing.
			Assert.Equal("a+Avg(Speed,y)", textBox.Text);
			Assert.Equal("y", textBox.SelectedText);

			textBox.Text = "a+Speed";
			textBox.Select(2, 5);
			AddFunctionToExpr("Pow(base,exp)", textBox);
			Assert.Equal("a+Pow(Speed,exp)", textBox.Text);
			Assert.Equal("exp", textBox.SelectedText);
		}

		[Fact]
		public void AddToExpressionDropsLeadingSpacesOnlyAtTheStart()
		{
			AddToExpression(" + 1", textBox);
			Assert.Equal("+ 1", textBox.Text);
			// Only the start of an empty expression loses its leading space; later parts keep
			// theirs.
			AddToExpression(" * 2", textBox);
			Assert.Equal("+ 1 * 2", textBox.Text);
		}

		[Fact]
		public void FunctionGroupsListEachTypeOnceAndTheirFunctions()
		{
			ExpressionFunctions functions = new ExpressionFunctions();
			ListBox groups = new ListBox();
			ListBox list = new ListBox();
			LoadFunctiongroupList(functions, groups);
			// The group list starts with "All", followed by each function type once, in order.
			Assert.Equal(new object[] { "All", "Mathematical", "Logical", "Data" }, groups.Items.Cast<object>());

			groups.SelectedItem = "Data";
			selectExprFunctionGroup(functions, groups, list);
			Assert.Equal(new[] { "Filter", "RollingMean", "RollingSD" }, list.Items.Cast<object>().Select(f => f.ToString()));
			Assert.Equal(0, list.SelectedIndex);

			groups.SelectedItem = "All";
			selectExprFunctionGroup(functions, groups, list);
			Assert.Equal(functions.FunctionList.ToArray(), list.Items.Cast<object>());
		}

		[Fact]
		public void InformationAreaCollapsesToMinimumSizeAndRestores()
		{
			Show();
			Size size = new Size(700, 500);
			Size = size;
			MinimumSize = new Size(400, 300);
			Button button = new Button();

			HideShowInforArea(false, button);
			Assert.Equal(MinimumSize, Size);
			Assert.Equal(FormBorderStyle.FixedToolWindow, FormBorderStyle);
			Assert.Equal("Information >>", label);
			label = null;
			// Collapsing an already collapsed area sets no label.
			HideShowInforArea(false, button);
			Assert.Null(label);

			HideShowInforArea(true, button);
			Assert.Equal(size, Size);
			Assert.Equal(FormBorderStyle.Sizable, FormBorderStyle);
			Assert.Equal("Information <<", label);
			// The whole collapse-and-restore sequence is expected to reach Demo_Resize exactly
			// once.
			Assert.Equal(1, resizes);
		}

		[Fact]
		public void LaunchAppStartsTheViewerOnTheFileAndControlAspectIsCopied()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			launchApp("touch", file);
			// The launched process runs on its own, so the test polls for the file for up to 100 ×
			// 50 ms, about 5 seconds.
			for (int i = 0; i < 100 && !File.Exists(file); i++) Thread.Sleep(50);
			Assert.True(File.Exists(file));
			File.Delete(file);

			Button to = new Button();
			MatchControlAspect(to, textBox);
			Assert.Equal(textBox.Bounds, to.Bounds);
		}
	}
}
