namespace CyveDex.Values
{
	/// <summary>
	/// A text value; ToString returns the text.
	/// </summary>
	public class Text
	{
		public string Value;
		public Text(string text)
		{
			Value=text;
		}
		public override string ToString()
		{
			return(Value);
		}
	}
}
