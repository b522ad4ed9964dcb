using System;
using System.Linq;
using System.Data;


//使用方法：员工薪资设置中使用 编写的算法名  如Sum(1,10) 

//薪资计算算法模块

namespace UserDefFormula
{
    /// <summary>
    /// 用户自定义公式库
    /// 把公式写在FormulaLib中，必须为public类型的
    /// 形如：public double User(double x, double y){...}
    /// 在公式中以公式名称引用公式： User(x, y)
    /// </summary>
    public class FormulaLib
    {
        /// <summary>
        /// Tolerance used by Equ and the If...Else helpers, so that tiny floating-point leftovers
        /// do not flip a comparison.
        /// </summary>
        public const double deltaZero = 1e-8;

        TimeSystem.BLL.Salary_TaxSet bllSalaryTaxSet = new TimeSystem.BLL.Salary_TaxSet();

        /// <summary>
        /// 求和函数 (a＋a+1......＋b)
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public float Sum(int a, int b)
        {
            int sumAB = a;
            // When b < a the loop does not run and a alone is returned. The sum is built in int,
            // so a large range can overflow before it is turned into float.
            for (int i = a + 1; i <= b; i++)
            {
                sumAB = sumAB + i;
            }
            return sumAB;
        }

        /// <summary>
        /// 检查数字a 和 b是否 a>b
        /// 利于判断起始时间和结束时间
        /// </summary>
        /// <param name="a">起始时间</param>
        /// <param name="b">结束时间</param>
        /// <returns></returns>
        public int XhGre(double a, double b)
        {
            // Unlike Gre, this returns 0 when a > b and 1 otherwise, so 1 means the start time is
            // not after the end time.
            if (a > b)
            {
                return 0;
            }
            else
            {
                return 1;
            }

        }

        /// <summary>
        /// if（）方法的实现
        /// 当数字a大于0时候，返回b，否则返回c
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public double If(int a, double b, double c)
        {
            // Only a strictly positive a picks b; zero and negatives pick c.
            if (a > 0)
            {
                return b;
            }
            else
            {
                return c;
            }
        }

        /// <summary>
        /// 逻辑运算  且
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int And(int a, int b)
        {
            if (a > 0 && b > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 逻辑运算  或
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int Or(int a, int b)
        {
            if (a > 0 || b > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 绝对值计算
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public double Abs(double d)
        {
            return System.Math.Abs(d);
        }

        /// <summary>
        /// 数学运算 正弦计算
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public double Sin(double d)
        {
            return Math.Sin(d);
        }
        /// <summary>
        /// 数学运算  余弦计算
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public double Cos(double d)
        {
            return Math.Cos(d);
        }
        /// <summary>
        /// 数学运算  求最大值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public Decimal Max(Decimal a, Decimal b)
        {
            return Math.Max(a, b);
        }

        /// <summary>
        /// 指数计算  xy计算
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public double Pow(double x, double y)
        {
            return Math.Pow(x, y);
        }
        /// <summary>
        /// 对数计算  
        /// </summary>
        /// <param name="d"></param>
        /// <param name="dbase"></param>
        /// <returns></returns>
        public double Log(double d, double dbase)
        {
            return Math.Log(d, dbase);
        }

        /// <summary>
        /// 数学关系运算a大于b为1，小于等于为0
        /// 用于判定 >的关系的判定
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int Gre(double a, double b)
        {
            if (a - b > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 数学关系运算a大于等于b为1,小于b为0
        /// 用于判断 >=的关系的判断
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int Geq(double a, double b)
        {
            if ((a - b) >= 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 数学运算：数字类型转整数运算
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public int INT(double d)
        {
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even one
            // (2.5 gives 2), rather than cutting off the fraction.
            return Convert.ToInt32(d);
        }

        /// <summary>
        /// 数学运算： 数字四舍五入运算
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public Decimal Round(Decimal d)
        {
            // Halves are rounded away from zero (2.5 gives 3, -2.5 gives -3), not by the banker's
            // rounding that Math.Round uses by default.
            return Math.Round(d, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 数学相等运算：倘若a与b的差值的绝对值小于0.00000001那么返回1
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int Equ(double a, double b)
        {
            if (Math.Abs(a - b) < deltaZero)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 数学运算，
        /// 如果deuq小于0.00000001，就返回dif
        /// 否则返回delse
        /// </summary>
        /// <param name="deuq"></param>
        /// <param name="dif"></param>
        /// <param name="delse"></param>
        /// <returns></returns>
        public double IfEquElse(double deuq, double dif, double delse)
        {
            // This is a one-sided test: any negative value also picks dif, not only values close
            // to zero.
            if (deuq < deltaZero)
            {
                return dif;
            }
            else
            {
                return delse;
            }
        }

        /// <summary>
        /// 数学运算，
        /// 如果dgre大于0，那么返回dif
        /// 否则返回delse
        /// </summary>
        /// <param name="dgre"></param>
        /// <param name="dif"></param>
        /// <param name="delse"></param>
        /// <returns></returns>
        public double IfGreElse(double dgre, double dif, double delse)
        {
            // The value has to be above the tolerance, so a tiny positive leftover such as 1e-9
            // counts as not greater.
            if (dgre > deltaZero)
            {
                return dif;
            }
            else
            {
                return delse;
            }
        }

        /// <summary>
        /// 数学运算
        /// 如果dgeq大于等于0，那么返回dif
        /// 否则返回delse
        /// </summary>
        /// <param name="dgeq"></param>
        /// <param name="dif"></param>
        /// <param name="delse"></param>
        /// <returns></returns>
        public double IfGeqElse(double dgeq, double dif, double delse)
        {
            // Tested against -deltaZero, so 0 and a tiny negative leftover pick dif.
            if (dgeq >= -deltaZero)
            {
                return dif;
            }
            else
            {
                return delse;
            }
        }

        /// <summary>
        /// 数学运算
        /// 如果dles小于0，那么返回dif
        /// 否则返回delse
        /// </summary>
        /// <param name="dles"></param>
        /// <param name="dif"></param>
        /// <param name="delse"></param>
        /// <returns></returns>
        public double IfLesElse(double dles, double dif, double delse)
        {
            // Compared against plain 0, with no tolerance, so a tiny negative leftover still picks
            // dif.
            if (dles < 0)
            {
                return dif;
            }
            else
            {
                return delse;
            }
        }

        /// <summary>
        /// 数学运算
        /// 如果dleq在正负0.00000001之间，那么返回dif
        /// 否则返回delse
        /// </summary>
        /// <param name="dleq"></param>
        /// <param name="dif"></param>
        /// <param name="delse"></param>
        /// <returns></returns>
        public double IfLeqElse(double dleq, double dif, double delse)
        {
            // Both edges together form the band [-1e-8, 1e-8), so this works as an "about zero"
            // test rather than a real less-or-equal.
            if ((dleq < deltaZero) && (dleq >= -deltaZero))
            {
                return dif;
            }
            else
            {
                return delse;
            }
        }

        /// <summary>
        /// 数学运算，求e的x次方
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public double Exp(double x)
        {
            return Math.Exp(x);
        }
        /// <summary>
        /// 数学运算，求最小值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public Decimal Min(Decimal a, Decimal b)
        {
            if (a < b)
            {
                return a;
            }
            else
            {
                return b;
            }
        }

        /// <summary>
        /// 个人所得税 计算函数
        /// 自用的薪资个税算法，可根据需求进行改动。
        /// 返回应缴税额
        /// </summary>
        public double GetTax(double income)
        {
            double tax = 0;

            // Brackets are read in the row order the list query returns; the walk assumes rows run
            // from lowest to highest and that each row's taxEnd is the next band's start.
            DataSet ds = bllSalaryTaxSet.GetList("");
            double taxBegin = 0;
            double taxEnd = 0;

            if (ds.Tables[0].Rows.Count > 0)
            {
                // Income at or below the first bracket's start owes nothing, so return 0 before
                // any band is walked.
                if (Double.Parse(ds.Tables[0].Rows[0]["taxBegin"].ToString()) >= income)
                {
                    return tax;
                }

                // Tax is charged only on the part above the first start; later rows' taxBegin
                // columns are never read, because each band begins where the last one ended.
                taxBegin = Double.Parse(ds.Tables[0].Rows[0]["taxBegin"].ToString());
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    bool lastBand = false;
                    // Once income falls inside this band, tax only up to the income itself and
                    // stop after this row. Example: bands 0–3000 at 3 and 3000–12000 at 10, income
                    // 5000 gives 3000*3/100 + 2000*10/100 = 290.
                    if (income < Double.Parse(ds.Tables[0].Rows[i]["taxEnd"].ToString()))
                    {
                        taxEnd = income;
                        lastBand = true;

                    }
                    else
                    {
                        taxEnd = Double.Parse(ds.Tables[0].Rows[i]["taxEnd"].ToString());

                    }
                    // cess is a percentage, so it is divided by 100. Each band adds only its own
                    // slice times its own rate, which makes the tax progressive.
                    tax = tax + (taxEnd - taxBegin) * Double.Parse(ds.Tables[0].Rows[i]["cess"].ToString()) / 100;

                    // The next band starts where this one stopped, so no slice of income is
                    // counted twice.
                    taxBegin = taxEnd;
                    if (lastBand)
                    {
                        break;
                    }
                }
            }

            // If income reaches past the last taxEnd, the part above it is not taxed. With no rows
            // at all, 0 is returned.
            return tax;

        }
    }
}
