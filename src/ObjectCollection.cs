namespace CyveDex
{
	using System.Collections;
	using CyveDex.Channels;

	/// <summary>
	/// The child objects of a configuration, found by their Name.
	/// </summary>
	public class ObjectCollection : CollectionBase
	{
		public void Add(Channel child)
		{
			List.Add(child);
		}

		/// <summary>
		/// Returns the child whose Name is name, or null when no child has it.
		/// </summary>
		public Channel GetObject(string name)
		{
			foreach (Channel child in List)
			{
				if (child.Name == name)
				{
					return child;
				}
			}
			return null;
		}
	}
}
