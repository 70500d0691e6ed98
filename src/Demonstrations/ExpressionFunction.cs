/*
 * Holds one function's name, category, description and argument pattern.
 */
using System;

namespace CyveDex.Demonstrations
{
	public class ExpressionFunction
	{
		public string Name;
		public string Type;
		public string Description;
		public string Arguments;
		/// <summary>
		/// Type comes last here, after arguments.
		/// </summary>
		public ExpressionFunction(string name, string description, string arguments, string type)
		{
			Name=name;
			Type=type;
			Description=description;
			Arguments=arguments;
		}
		public override string ToString()
		{
			return(Name);
		}
	}
}
