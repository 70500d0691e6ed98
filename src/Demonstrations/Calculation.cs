/*
 * Holds a named expression string and a scaling flag, and shows its name as its text.
 */
namespace CyveDex.Demonstrations
{
	public class Calculation
	{
		public string Name;
		public string Expressiontext;
		public bool ScaleDoubled=false;
		public Calculation(string name, string expression, bool scaleDouble)
		{
			Name=name;
			Expressiontext=expression;
			ScaleDoubled=scaleDouble;
		}
		/// <summary>
		/// Leaves ScaleDoubled at its false default.
		/// </summary>
		public Calculation(string name, string expression)
		{
			Name=name;
			Expressiontext=expression;
		}
		public override string ToString()
		{
			return(Name);
		}
	}
}
