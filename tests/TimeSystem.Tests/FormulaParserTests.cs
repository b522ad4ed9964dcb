/*
 * Tests AlgorithmParser directly. Whole formulas are computed to numbers, Preparse is checked for
 * its postfix text and the variable and function events it raises, OnGetSymbolValue supplies
 * variable values, and bad input must throw Exception with set messages.
 */
using System;
using System.Collections.Generic;
using FormulaParse;
using Xunit;

namespace TimeSystem.Tests
{
    /// <summary>AlgorithmParser as SymbolTable uses it: Compute, Preparse and the function libraries.</summary>
    public class FormulaParserTests
    {
        /// <summary>
        /// Each call uses a new parser with no OnGetSymbolValue handler. Compute returns its result
        /// as text, which is parsed back to double.
        /// </summary>
        static double Compute(string formula) => double.Parse(new AlgorithmParser().Compute(formula));

        [Theory]
        [InlineData("1+2*3", 7)]
        [InlineData("(1+2)*3", 9)]
        [InlineData("-2*3+10", 4)]
        [InlineData("2*-3", -6)]
        [InlineData("10-4-3", 3)]
        [InlineData("7%4", 3)]
        public void ComputeKeepsPrecedenceSignsAndParentheses(string formula, double expected)
        {
            // Compared to 4 decimal places, so a result computed through floating point still
            // matches.
            Assert.Equal(expected, Compute(formula), 4);
        }

        [Theory]
        [InlineData("3>2", 1)]
        [InlineData("2#2", 1)]
        [InlineData("3<2", 0)]
        [InlineData("2!2", 1)]
        [InlineData("2=2", 1)]
        [InlineData("2^2", 0)]
        [InlineData("(1>0)&(0>1)", 0)]
        [InlineData("(1>0)|(0>1)", 1)]
        public void ComparisonAndLogicOperatorsGiveOneOrZero(string formula, double expected)
        {
            Assert.Equal(expected, Compute(formula));
        }

        [Fact]
        public void MathAndMathLibFunctionsAreCalled()
        {
            Assert.Equal(1, Compute("MathLib.Gre(5,3)"));
            Assert.Equal(0, Compute("MathLib.Gre(3,5)"));
            Assert.Equal(8, Compute("Math.Pow(2,3)"));
            Assert.Equal(4, Compute("Sqrt(16)"));
            Assert.Equal(13, Compute("MathLib.IfGreElse(5-3,10,20)+3"));
            Assert.Equal(10, Compute("MathLib.IfGeqElse(5-5,10,20)"));
            Assert.Equal(10, Compute("MathLib.IfLeqElse(3-8,10,20)"));
            Assert.Equal(8, Compute("Math.Max(3,8)"));
            // A tab between operand and operator is skipped like a space.
            Assert.Equal(6, Compute("2\t*3"));
        }

        [Fact]
        public void PreparseRewritesToPostfixAndReportsVariablesAndFunctions()
        {
            var parser = new AlgorithmParser();
            var variables = new List<string>();
            var relations = new List<string>();
            parser.OnMatchVariable += (s, v) => variables.Add(v);
            parser.OnMatchRelation += (s, r) => relations.Add(r);
            string formula = "base+MathLib.Gre(hours,8)*bonus";

            parser.Preparse(ref formula);

            // Preparse rewrites the formula in place as space-separated postfix, with a function's
            // name after its arguments. MathLib.Gre takes hours and 8, its result is multiplied by
            // bonus, and that product is added to base.
            Assert.Equal("base hours 8 MathLib.Gre bonus * +", formula);
            // Variables are reported in the order hours, bonus, base, not in the order they appear
            // in the formula.
            Assert.Equal(new[] { "hours", "bonus", "base" }, variables);
            Assert.Equal(new[] { "MathLib.Gre" }, relations);
        }

        [Fact]
        public void VariablesAreResolvedThroughOnGetSymbolValue()
        {
            var parser = new AlgorithmParser();
            // The handler returns each value as text: rate gives 2.5 and any other name gives 4,
            // so rate*hours is 2.5 × 4 = 10.
            parser.OnGetSymbolValue += (s, name) => name == "rate" ? "2.5" : "4";
            Assert.Equal(10, double.Parse(parser.Compute("rate*hours")));
        }

        [Fact]
        public void ErrorsAreRaised()
        {
            Assert.Equal("Divided by Zero", Assert.Throws<Exception>(() => Compute("1/0")).Message);
            Assert.Equal("The number of parameters do not matched!",
                Assert.Throws<Exception>(() => Compute("MathLib.Gre(1)")).Message);
            // Without an OnGetSymbolValue handler, an unknown variable such as x raises an
            // exception.
            Assert.Contains("shold has value", Assert.Throws<Exception>(() => Compute("x+1")).Message);
            Assert.Equal("function MathLib.INT can not be computed.", Assert.Throws<Exception>(() => Compute("MathLib.INT(1e20)+1")).Message);
        }
    }
}
