/*
 * Tests DemoForm's control helpers from a derived form. The border-style and shape helpers map a
 * radio button's caption to an enum value. The threshold helper flips Enabled on each Threshold of
 * a Scale.
 */
namespace CyveDex.Tests
{
	using System.Windows.Forms;
	using CyveDex.Controls;
	using CyveDex.Demonstrations;
	using Xunit;

	/// <summary>
	/// A derived demo window, as the demos are, reaching DemoForm's control helpers.
	/// </summary>
	public class ControlTests : DemoForm
	{
		private static RadioButton Radio(string caption, bool isChecked)
		{
			RadioButton button = new RadioButton();
			button.Text = caption;
			button.Checked = isChecked;
			return button;
		}

		[Fact]
		public void CheckedRadioButtonSetsBorderStyle()
		{
			CyveDex.Controls.Control control = new CyveDex.Controls.Control();
			setBorderStyle(Radio("Shaded with Inset", true), control);
			Assert.Equal(BorderStyles.ShadedWithInset, control.BorderStyle);
			setBorderStyle(Radio("Raised", false), control);
			// An unchecked button changes nothing, even though its caption names a style.
			Assert.Equal(BorderStyles.ShadedWithInset, control.BorderStyle);
			setBorderStyle(Radio("Sunken", true), control);
			// A checked button whose caption matches no border style is expected to leave the
			// style as it was.
			Assert.Equal(BorderStyles.ShadedWithInset, control.BorderStyle);
		}

		[Fact]
		public void RoundedRectangleRadioButtonSetsRoundedShape()
		{
			CyveDex.Controls.Control control = new CyveDex.Controls.Control();
			setShape(Radio("Rounded Rectangle", true), control);
			Assert.Equal(Shapes.Rounded, control.Shape);
		}

		[Fact]
		public void EnableThresholdsSetsEveryThreshold()
		{
			Scale scale = new Scale();
			scale.Thresholds.Add(new Threshold());
			scale.Thresholds.Add(new Threshold());
			enableThresholds(true, scale);
			// Calling true then false checks that the helper sets the value rather than only
			// turning thresholds on.
			enableThresholds(false, scale);
			Assert.All(scale.Thresholds.ToArray(), t => Assert.False(((Threshold) t).Enabled));
			enableThresholds(true, scale);
			Assert.All(scale.Thresholds.ToArray(), t => Assert.True(((Threshold) t).Enabled));
		}
	}
}
