namespace CyveDex.Controls
{
	/// <summary>
	/// A threshold of a scale; Enabled says whether it flashes.
	/// </summary>
	public class Threshold
	{
		public bool Enabled;
	}
}
