/*
 * Declares the default function set: wrappers for common math functions, comparisons that return 1
 * or 0, and IfXxxElse helpers that choose between two values.
 */
namespace FormulaParse
{
	public interface IMathLib
	{
		//Math Lib
		double Abs(double d);
		int INT(double d);
		decimal Round(decimal d);
		double Sin(double d);
		double Cos(double d);

		decimal Max(decimal a, decimal b);
		decimal Min(decimal a, decimal b);

		double Pow(double x, double y);
		double Exp(double x);
		/// <summary>
		/// In MathLib the first argument is the value and the second is the base, passed on as
		/// Math.Log(d, dbase).
		/// </summary>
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
			/// Each IfXxxElse tests only its first argument against zero; MathLib returns the
			/// second argument when the test holds and the third otherwise.
			/// </summary>
			double IfGreElse(double dgre, double dif, double delse);
			double IfGeqElse(double dgeq, double dif, double delse);
			double IfLesElse(double dles, double dif, double delse);
			double IfLeqElse(double dleq, double dif, double delse);

	}
}
