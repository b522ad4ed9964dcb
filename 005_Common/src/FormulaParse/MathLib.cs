using System;

namespace FormulaParse
{
	public interface IMathLib
	{
		//Math Lib
		double Abs(double d);
		/// <summary>
		/// Convert.ToInt32 rounds half to even, for example 2.5 gives 2 and 3.5 gives 4, and does
		/// not truncate.
		/// </summary>
		int INT(double d);
		decimal Round(decimal d);
		double Sin(double d);
		double Cos(double d);

		decimal Max(decimal a, decimal b);
		decimal Min(decimal a, decimal b);

		double Pow(double x, double y);
		double Exp(double x);
		double Log(double xbase, double yfactor);


		//能够支持的比较函数有>的函数Gre(greater)、=的函数Equ(equal),
		//>=的函数Geq(greater equal),如果当前表达式成立，则返回整数值1，
		//如果不成立则返回整数值0。
			//#方法2：if (5 / Gre(3, 2) = 1, 5, 4)
			int Gre(double a, double b);
			int Geq(double a, double b);
			int Equ(double a, double b);
		//2、相应的不等式定义函数，为两个实数之间的不等式定义函数，
		//如果表达式成立，则返回一个参数作为表达式的结果，否则返回
		//另一个参数作为表达式的结果。如果矩形10-5比5大，则返回true
		//（10-5，true，false）
			//#方法1： if (IfGreElse(5, NetLength + 5, 0) > 0, NetLength + 5, 0)

			//#本方法比通用方法多一个计算和 一个if 方法
			double IfEquElse(double deuq, double dif, double delse);
			/// <summary>
			/// The first argument is a precomputed difference, as in IfGreElse(a - b, x, y).
			/// </summary>
			double IfGreElse(double dgre, double dif, double delse);
			double IfGeqElse(double dgeq, double dif, double delse);
			double IfLesElse(double dles, double dif, double delse);
			double IfLeqElse(double dleq, double dif, double delse);

	}
}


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

		/// <summary>
		/// Argument order is value then base: Log(8, 2) gives 3.
		/// </summary>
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
			return System.Convert.ToInt32(d);
		}

		public decimal Round(decimal d)
		{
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
			// Values up to 1e-9 count as not greater than zero.
			return (dgre > deltaZero)? dif : delse;
		}

		public double IfGeqElse(double dgeq, double dif, double delse)
		{
			// Zero itself, or a tiny negative leftover down to -1e-9, counts as greater-or-equal.
			return (dgeq >= -deltaZero)? dif : delse;
		}

		public double IfLesElse(double dles, double dif, double delse)
		{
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
