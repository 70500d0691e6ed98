namespace CyveDex.Channels
{
	/// <summary>
	/// A named channel of a configuration; Name is how the configuration finds it.
	/// </summary>
	public class Channel
	{
		public string Name;
		public string Description;
	}
}
