namespace CyveDex.Controls
{
	/// <summary>
	/// How a control draws its border.
	/// </summary>
	public enum BorderStyles
	{
		None,
		Flat,
		Raised,
		Indented,
		EditBox,
		Shaded,
		ShadedWithInset,
		Rounded,
		RoundedWithInset
	}
}
