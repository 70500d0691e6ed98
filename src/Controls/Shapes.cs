namespace CyveDex.Controls
{
	/// <summary>
	/// The outline a control is drawn in.
	/// </summary>
	public enum Shapes
	{
		Ellipse,
		Rectangle,
		Rounded
	}
}
