/*
 * Builds a fixed catalogue of function descriptions as ExpressionFunction objects when
 * constructed. The three AddFunction overloads chain together, each filling in one more default:
 * first the arguments "(a)", then the type "Mathematical". This lets one-argument maths functions
 * give just a name and a description.
 */
using System.Collections;

namespace CyveDex.Demonstrations
{
	public class ExpressionFunctions
	{
		/// <summary>
		/// Untyped list, and every entry the constructor adds is an ExpressionFunction, so readers
		/// must cast each item.
		/// </summary>
		public ArrayList FunctionList;
		public ExpressionFunctions()
		{
			FunctionList=new ArrayList();
			AddFunction("Abs", "Absolute value");
			AddFunction("Atan", "Arctangent (Radians)");
			// Entries are added alphabetically, and the list keeps that insertion order.
			AddFunction("Choose", "If a = 1 then result = b. If a =2 then result = c etc.", "(a,b [,c...])", "Logical");
			AddFunction("Cos", "Cosine (Radians)");
			AddFunction("Exp", "Exponential");
			AddFunction("Filter", "A low pass filter using time constant t", "(a, t)", "Data");
			AddFunction("Floor", "Largest integer less than or equal to a");
			AddFunction("If", "If a = 1 then result = b else result = c", "(a,b,c)", "Logical");
			AddFunction("Limit", "Constrain within two values", "(a, Min, Max)", "Logical");
			// Only three arguments are passed, so Log falls back to the type "Mathematical".
			AddFunction("Log", "Logarithm to the specified base", "(a [,Base])");
			AddFunction("Max", "Maximum of a series", "(a,b[,c...])", "Logical");
			AddFunction("Mean", "Mean (Average) of a series", "(a,b[,c...])", "Logical");
			AddFunction("Min", "Minimum of a series", "(a,b[,c...])", "Logical");
			AddFunction("Pow", "Calculate a raised to the power b","(a,b)");
			AddFunction("RollingMean", "Mean over a rolling time period", "(a,period)", "Data");
			AddFunction("RollingSD", "Standard Deviation over a rolling time period", "(a,period)", "Data");
			AddFunction("Sin", "Sine (Radians)");
			AddFunction("Sqrt", "Square root");
			AddFunction("Tan", "Tangent (Radians)");
		}
		private void AddFunction(string name, string description)
		{
			AddFunction(name, description, "(a)");
		}
		private void AddFunction(string name, string description, string arguments)
		{
			AddFunction(name, description, arguments, "Mathematical");
		}
		/// <summary>
		/// Appends without checking for duplicate names.
		/// </summary>
		private void AddFunction(string name, string description, string arguments, string functionType)
		{
			FunctionList.Add(new ExpressionFunction(name, description, arguments, functionType));
		}


	}
}
