/*
 * Carries one row of values keyed by an employee (empid and empno) and a YearMonth string,
 * together with fifteen numbered decimal amounts and a block of operator details. Every member is
 * a private field behind a get/set property that passes the value through unchanged, so the object
 * has no behaviour of its own and callers decide what is stored. Because nothing is computed or
 * checked here, any totals or derived figures must be produced by the code that reads these
 * properties.
 */
using System;

namespace TimeSystem.Model
{
    public class Salary_UnFixed
    {
        private int _id;
        private int _empid;
        private string _empno;
        /// <summary>
        /// YearMonth is a free-form string; no format or length is enforced, so callers that
        /// compare or sort months must agree on one layout themselves.
        /// </summary>
        private string _yearmonth;
        /// <summary>
        /// The fifteen amounts are independent decimal fields that start at 0m, so an unset slot
        /// reads as zero rather than as missing; decimal keeps base-10 values exact, for example
        /// 0.1m + 0.2m equals 0.3m, unlike double.
        /// </summary>
        private decimal _unfixprogram1;
        private decimal _unfixprogram2;
        private decimal _unfixprogram3;
        private decimal _unfixprogram4;
        private decimal _unfixprogram5;
        private decimal _unfixprogram6;
        private decimal _unfixprogram7;
        private decimal _unfixprogram8;
        private decimal _unfixprogram9;
        private decimal _unfixprogram10;
        private decimal _unfixprogram11;
        private decimal _unfixprogram12;
        private decimal _unfixprogram13;
        private decimal _unfixprogram14;
        private decimal _unfixprogram15;
        private int _operatorid;
        private string _operatorempno;
        private string _operatorname;
        private DateTime _operatortime;

        /// <summary>
        /// The constructor sets nothing: ints and decimals stay 0, strings stay null and
        /// operatorTime stays DateTime.MinValue.
        /// </summary>
        public Salary_UnFixed()
        {
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int empid
        {
            get { return _empid; }
            set { _empid = value; }
        }

        public string empno
        {
            get { return _empno; }
            set { _empno = value; }
        }

        public string YearMonth
        {
            get { return _yearmonth; }
            set { _yearmonth = value; }
        }

        public decimal UnfixProgram1
        {
            get { return _unfixprogram1; }
            set { _unfixprogram1 = value; }
        }

        public decimal UnfixProgram2
        {
            get { return _unfixprogram2; }
            set { _unfixprogram2 = value; }
        }

        public decimal UnfixProgram3
        {
            get { return _unfixprogram3; }
            set { _unfixprogram3 = value; }
        }

        public decimal UnfixProgram4
        {
            get { return _unfixprogram4; }
            set { _unfixprogram4 = value; }
        }

        public decimal UnfixProgram5
        {
            get { return _unfixprogram5; }
            set { _unfixprogram5 = value; }
        }

        public decimal UnfixProgram6
        {
            get { return _unfixprogram6; }
            set { _unfixprogram6 = value; }
        }

        public decimal UnfixProgram7
        {
            get { return _unfixprogram7; }
            set { _unfixprogram7 = value; }
        }

        public decimal UnfixProgram8
        {
            get { return _unfixprogram8; }
            set { _unfixprogram8 = value; }
        }

        public decimal UnfixProgram9
        {
            get { return _unfixprogram9; }
            set { _unfixprogram9 = value; }
        }

        public decimal UnfixProgram10
        {
            get { return _unfixprogram10; }
            set { _unfixprogram10 = value; }
        }

        public decimal UnfixProgram11
        {
            get { return _unfixprogram11; }
            set { _unfixprogram11 = value; }
        }

        public decimal UnfixProgram12
        {
            get { return _unfixprogram12; }
            set { _unfixprogram12 = value; }
        }

        public decimal UnfixProgram13
        {
            get { return _unfixprogram13; }
            set { _unfixprogram13 = value; }
        }

        public decimal UnfixProgram14
        {
            get { return _unfixprogram14; }
            set { _unfixprogram14 = value; }
        }

        public decimal UnfixProgram15
        {
            get { return _unfixprogram15; }
            set { _unfixprogram15 = value; }
        }

        /// <summary>
        /// OperatorID, operatorEmpno and operatorName are separate fields with no link between
        /// them, so nothing here keeps them consistent with each other.
        /// </summary>
        public int OperatorID
        {
            get { return _operatorid; }
            set { _operatorid = value; }
        }

        public string operatorEmpno
        {
            get { return _operatorempno; }
            set { _operatorempno = value; }
        }

        public string operatorName
        {
            get { return _operatorname; }
            set { _operatorname = value; }
        }

        /// <summary>
        /// operatorTime stores the DateTime exactly as assigned, including its Kind; no time-zone
        /// conversion happens here.
        /// </summary>
        public DateTime operatorTime
        {
            get { return _operatortime; }
            set { _operatortime = value; }
        }
    }
}
