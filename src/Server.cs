namespace CyveDex
{
	/// <summary>
	/// A configuration; Children holds its child objects, such as the channels of a demo.
	/// </summary>
	public class Server
	{
		public ObjectCollection Children;
	}
}
