/*
 * Paints a double-buffered control whose fill and outline follow BorderStyle and Shape. OnPaint
 * clears to the parent's colour and gets the outline from GetPath. It fills that outline with a
 * flat or vertical-gradient brush, draws the border, then for the inset styles a second outline 4
 * pixels inside. The rounded border styles override Shape. Each property setter calls Invalidate,
 * so the next paint uses the new value.
 */
namespace CyveDex.Controls
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// Base of the CyveDex controls: paints its Shape filled with its BackColor and outlined in
	/// its BorderStyle, and repaints when either changes.
	/// </summary>
	public class Control : System.Windows.Forms.Control
	{
		private BorderStyles borderStyle = BorderStyles.Flat;
		private Shapes shape = Shapes.Rectangle;

		public Control()
		{
			// ResizeRedraw repaints on every resize, which GetPath needs because the outline
			// scales with the size; DoubleBuffer with AllPaintingInWmPaint paints off-screen so
			// the Clear then fill does not flicker.
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		public BorderStyles BorderStyle
		{
			get
			{
				return borderStyle;
			}
			set
			{
				borderStyle = value;
				Invalidate();
			}
		}

		public Shapes Shape
		{
			get
			{
				return shape;
			}
			set
			{
				shape = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			// One pixel comes off each size so the outline's right and bottom edges stay inside
			// the control: a 100 by 40 control outlines a 99 by 39 rectangle.
			Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
			bool rounded = borderStyle == BorderStyles.Rounded || borderStyle == BorderStyles.RoundedWithInset;
			Shapes outline = rounded ? Shapes.Rounded : shape;

			// Outside the shape the parent shows through.
			graphics.Clear(Parent != null ? Parent.BackColor : SystemColors.Control);
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (GraphicsPath path = GetPath(outline, bounds))
			{
				if (borderStyle == BorderStyles.Shaded || borderStyle == BorderStyles.ShadedWithInset)
				{
					using (Brush brush = new LinearGradientBrush(bounds, ControlPaint.LightLight(BackColor), ControlPaint.Dark(BackColor), 90f))
					{
						graphics.FillPath(brush, path);
					}
				}
				else
				{
					using (Brush brush = new SolidBrush(BackColor))
					{
						graphics.FillPath(brush, path);
					}
				}

				switch (borderStyle)
				{
					case BorderStyles.Flat:
					case BorderStyles.Rounded:
					case BorderStyles.RoundedWithInset:
						graphics.DrawPath(SystemPens.ControlDarkDark, path);
						break;
					case BorderStyles.Raised:
						// The 3D borders follow ClientRectangle, not the path, so an ellipse shape
						// still gets a square frame.
						ControlPaint.DrawBorder3D(graphics, ClientRectangle, Border3DStyle.Raised);
						break;
					case BorderStyles.Indented:
						ControlPaint.DrawBorder3D(graphics, ClientRectangle, Border3DStyle.SunkenOuter);
						break;
					case BorderStyles.EditBox:
						ControlPaint.DrawBorder3D(graphics, ClientRectangle, Border3DStyle.Sunken);
						break;
				}
			}

			if (borderStyle == BorderStyles.ShadedWithInset || borderStyle == BorderStyles.RoundedWithInset)
			{
				// Shrinking by 4 on each side turns 99 by 39 into 91 by 31.
				bounds.Inflate(-4, -4);
				using (GraphicsPath inset = GetPath(outline, bounds))
				{
					graphics.DrawPath(SystemPens.ControlDark, inset);
				}
			}
			base.OnPaint(e);
		}

		private static GraphicsPath GetPath(Shapes outline, Rectangle bounds)
		{
			GraphicsPath path = new GraphicsPath();
			// Corners take a quarter of the shorter side, so 99 by 39 gives 39 / 4 = 9; Max keeps
			// the diameter at least 1 when the bounds are under 4 pixels.
			int diameter = System.Math.Max(1, System.Math.Min(bounds.Width, bounds.Height) / 4);
			switch (outline)
			{
				case Shapes.Ellipse:
					path.AddEllipse(bounds);
					break;
				case Shapes.Rounded:
					path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
					path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
					path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
					path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
					path.CloseFigure();
					break;
				default:
					path.AddRectangle(bounds);
					break;
			}
			return path;
		}
	}
}
