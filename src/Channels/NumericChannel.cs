namespace CyveDex.Channels
{
	/// <summary>
	/// A channel of numbers with units and a range; Format and DecimalDigits say how its values
	/// are written.
	/// </summary>
	public class NumericChannel : Channel
	{
		public string Units;
		public double Minimum;
		public double Maximum;
		public string Format;
		public int DecimalDigits;
	}
}
