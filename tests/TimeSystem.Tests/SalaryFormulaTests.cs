/*
 * Exercises SymbolTable, the formula evaluator: variables set by value or by expression, cached
 * evaluation with change notifications, and postfix conversion with match events. It also covers
 * FormulaLib functions, income tax over the stored Salary_TaxSet bands, and failure cases. Test
 * parallelization is turned off for the whole assembly because these tests and the terminal tests
 * change the process-wide working directory and environment variables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FormulaParse;
using TimeSystem.DALFactory;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimeSystem.Tests
{
    /// <summary>SymbolTable as a program creates it, with ndsystem.dll in the working directory.</summary>
    public class SalaryFormulaTests
    {
        [Fact]
        public void SalaryFormulaOverVariables()
        {
            var table = new SymbolTable();
            var changes = new List<string>();
            table.OnValueChanged += (name, expr, value) => changes.Add(name + "=" + value);
            table.AddVariable("base", "", "3000");
            // bonus and total are given only as expressions, so they get values when evaluated:
            // base 3000 gives bonus 3000*0.1 = 300 and total 3000+300 = 3300.
            table.AddVariable("bonus", "base*0.1", "");
            table.AddVariable("total", "base+bonus", "");

            Assert.Equal("3300", table.Parse("total*1"));
            // Evaluating total first evaluates bonus, so bonus is reported before total; base has
            // a literal value and raises no change.
            Assert.Equal(new[] { "bonus=300", "total=3300" }, changes);
            Assert.Equal("300", table.GetVariableValue("bonus"));
            Assert.Equal(2, changes.Count); // cached

            // Setting base does not recompute the variables that depend on it: total still reads
            // the cached 3300 until Interprete re-evaluates, after which bonus is 4000*0.1 = 400.
            table.SetVariable("base", null, "4000");
            Assert.Equal("3300", table.GetVariableValue("total"));
            table.Interprete();
            Assert.Equal("400", table.GetVariableValue("bonus"));

            string formula = "total-FormulaLib.Max(bonus,100)";
            var variables = new List<string>();
            var functions = new List<string>();
            table.Parser.OnMatchVariable += (s, v) => variables.Add(v);
            table.Parser.OnMatchRelation += (s, f) => functions.Add(f);
            // PreParse rewrites the formula in place into postfix order and raises the parser's
            // match events; variables arrive as bonus then total, not in their left-to-right
            // order.
            table.PreParse(ref formula);
            Assert.Equal("total bonus 100 FormulaLib.Max -", formula);
            Assert.Equal(new[] { "bonus", "total" }, variables);
            Assert.Equal(new[] { "FormulaLib.Max" }, functions);

            table.DeleteVariable("total");
            Assert.Equal("Parameter total not defined yet.", Assert.Throws<Exception>(() => table.Parse("total+1")).Message);
            table.ClearAllVariable();
            // ClearAllVariable removes base as well, so any formula that refers to it now throws.
            Assert.Throws<Exception>(() => table.Parse("base+1"));
        }

        [Fact]
        public void FormulaLibFunctionsByClassQualifiedName()
        {
            var table = new SymbolTable();
            // Functions are called by class-qualified name: Sum(1,10) gives 55, the sum of 1
            // through 10. IfGreElse returns 10 for 5-3 = 2, and IfGeqElse still returns 10 when
            // 5-5 = 0. Round takes 2.5 up to 3.
            Assert.Equal("55", table.Parse("FormulaLib.Sum(1,10)"));
            Assert.Equal("7", table.Parse("FormulaLib.If(1,7,9)"));
            Assert.Equal("9", table.Parse("FormulaLib.If(0,7,9)"));
            Assert.Equal("10", table.Parse("FormulaLib.IfGreElse(5-3,10,20)"));
            Assert.Equal("10", table.Parse("FormulaLib.IfGeqElse(5-5,10,20)"));
            Assert.Equal("3", table.Parse("FormulaLib.Round(2.5)"));
            Assert.Equal("8", table.Parse("FormulaLib.Max(3,8)+0"));
        }

        [Fact]
        public void IncomeTaxOverTheTaxTable()
        {
            var table = new SymbolTable();
            // The test expects the store to hold no tax band at start, so the tax is 0.
            Assert.Equal("0", table.Parse("FormulaLib.GetTax(10000)"));

            var bands = DataAccess.CreateSalary_TaxSet();
            var ids = new[]
            {
                bands.Add(new Model.Salary_TaxSet { taxBegin = 5000, taxEnd = 8000, cess = 3 }),
                bands.Add(new Model.Salary_TaxSet { taxBegin = 8000, taxEnd = 17000, cess = 10 }),
                bands.Add(new Model.Salary_TaxSet { taxBegin = 17000, taxEnd = 30000, cess = 20 }),
            };
            try
            {
                table.AddVariable("income", "", "10000");
                // Taxing 10000 crosses two bands: (8000-5000)*3% = 90 plus (10000-8000)*10% = 200
                // gives 290. 40000 adds 9000*10% = 900 and 13000*20% = 2600 to the 90 for 3590,
                // because no band covers income above 30000.
                Assert.Equal("290", table.Parse("FormulaLib.GetTax(income)"));
                Assert.Equal("0", table.Parse("FormulaLib.GetTax(5000)"));
                Assert.Equal("3590", table.Parse("FormulaLib.GetTax(40000)"));
            }
            finally
            {
                // Deleting the added bands by their returned ids puts the shared tax table back as
                // it was, even when an assertion fails.
                foreach (int id in ids) bands.Delete(id);
            }
        }

        [Fact]
        public void UnsetVariableAndMissingConfiguration()
        {
            var table = new SymbolTable();
            table.AddVariable("empty", "", "");
            // A variable with neither an expression nor a value cannot be read and throws with
            // this message.
            Assert.Equal("Paremeter empty no Expr and no Value.", Assert.Throws<Exception>(() => table.GetVariableValue("empty")).Message);

            string here = Environment.CurrentDirectory;
            // Moving the working directory away from ndsystem.dll makes the constructor fail to
            // find it; the finally block restores the directory for the tests that follow.
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                Assert.Throws<FileNotFoundException>(() => new SymbolTable());
            }
            finally
            {
                Environment.CurrentDirectory = here;
            }
        }
    }
}
