namespace CyveDex.Logic.Channels
{
	/// <summary>
	/// A variable that holds a text value.
	/// </summary>
	public class TextVariable
	{
		public CyveDex.Values.Text Value;
	}
}
