using System.Collections;

namespace CyveDex.Controls
{
	/// <summary>
	/// A scale and its thresholds.
	/// </summary>
	public class Scale
	{
		/// <summary>
		/// Holds Threshold objects only; callers must cast items when reading.
		/// </summary>
		public ArrayList Thresholds=new ArrayList();
	}
}
