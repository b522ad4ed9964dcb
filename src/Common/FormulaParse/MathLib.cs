/*
 * Default function library: thin wrappers over System.Math plus comparison and choice helpers,
 * several of which treat values within 1e-9 of zero as zero. AlgorithmParser registers an instance
 * under its full type name, so formulas call these functions as MathLib.Name, with arguments
 * converted to each parameter's type (decimal for Max, Min and Round).
 */
using System;

namespace FormulaParse
{
	/// <summary>
	/// MathLib 的摘要说明.
	/// </summary>
	public class MathLib : IMathLib
	{

		//Math Lib
		public const double deltaZero = 1e-9;
		public MathLib()
		{
		}

		public double Abs(double d)
		{
			return Math.Abs(d);
		}

		public double Sin(double d)
		{
			return Math.Sin(d);
		}

		public double Cos(double d)
		{
			return Math.Cos(d);
		}

		public decimal Max(decimal a, decimal b)
		{
			return Math.Max(a, b);
		}

		public double Pow(double x, double y)
		{
			return Math.Pow(x, y);
		}

		public double Log(double d , double dbase)
		{
			return System.Math.Log(d, dbase);
		}

		public int Gre(double a, double b)
		{
			return ((a-b) > 0 )? 1: 0;
		}

		public int Geq(double a, double b)
		{
			return ((a - b) >= 0 )? 1: 0;
		}

		public int INT(double d)
		{
			// Convert.ToInt32 rounds to the nearest value with ties to even, so 2.5 gives 2 and
			// 3.5 gives 4.
			return System.Convert.ToInt32(d);
		}

		public decimal Round(decimal d)
		{
			// Math.Round on a decimal also rounds ties to even: 2.5 gives 2.
			return System.Math.Round(d);
		}

		public int Equ(double a, double b)
		{
			return (System.Math.Abs(a-b) < deltaZero)? 1 : 0;
		}

		public double IfEquElse(double deuq, double dif, double delse)
		{
			return (System.Math.Abs(deuq) < deltaZero)? dif : delse;
		}

		public double IfGreElse(double dgre, double dif, double delse)
		{
			// The test is strictly above 1e-9, so 1e-10 picks delse.
			return (dgre > deltaZero)? dif : delse;
		}

		public double IfGeqElse(double dgeq, double dif, double delse)
		{
			// Zero itself, or a tiny negative leftover down to -1e-9, counts as greater-or-equal.
			return (dgeq >= -deltaZero)? dif : delse;
		}

		public double IfLesElse(double dles, double dif, double delse)
		{
			// There is no tolerance here, so -1e-12 already picks dif.
			return (dles < 0)? dif : delse;
		}

		public double IfLeqElse(double dleq, double dif, double delse)
		{
			// Any negative value, zero, or a tiny positive leftover below 1e-9 picks dif.
			return (dleq < deltaZero)? dif: delse;
		}

		public double Exp(double x)
		{
			return Math.Exp(x);
		}

		public decimal Min(decimal a, decimal b)
		{
			return (a < b)? a : b;
		}
	}
}
