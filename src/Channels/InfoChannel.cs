namespace CyveDex.Channels
{
	/// <summary>
	/// A channel of information, shown without units or range.
	/// </summary>
	public class InfoChannel : Channel
	{
	}
}
