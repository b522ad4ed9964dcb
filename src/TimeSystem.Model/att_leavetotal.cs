/*
 * Carries employee and department text, a month string, a start and end date, sixteen decimal
 * values r1 through r16, a remark and operator fields. Each is a private field behind a public
 * property that stores and returns it unchanged. Nothing sums or checks the sixteen values or ties
 * leavemonth to startdate and enddate, so the caller must keep them consistent.
 */
using System;

namespace TimeSystem.Model
{
    public class att_leavetotal
    {
        private int _id;
        private string _empno;
        private string _empname;
        private string _deptno;
        private string _deptname;
        /// <summary>
        /// leavemonth is free text, not a DateTime, so nothing parses or validates its format, and
        /// this class never compares it with startdate or enddate.
        /// </summary>
        private string _leavemonth;
        private DateTime _startdate;
        private DateTime _enddate;
        /// <summary>
        /// r1 through r16 are sixteen independent decimals with identical get and set code; each
        /// starts at 0, so an unset slot reads the same as a real zero.
        /// </summary>
        private decimal _r1;
        private decimal _r2;
        private decimal _r3;
        private decimal _r4;
        private decimal _r5;
        private decimal _r6;
        private decimal _r7;
        private decimal _r8;
        private decimal _r9;
        private decimal _r10;
        private decimal _r11;
        private decimal _r12;
        private decimal _r13;
        private decimal _r14;
        private decimal _r15;
        private decimal _r16;
        private string _remark;
        /// <summary>
        /// operatorid starts at 0 and operatorname at null; neither is filled in automatically.
        /// </summary>
        private int _operatorid;
        private string _operatorname;
        private DateTime _updatetime;

        /// <summary>
        /// This empty constructor is the only one, so instances start with default values and are
        /// then populated through the setters.
        /// </summary>
        public att_leavetotal()
        {

        }
        public int id
        {
            set { _id = value;}
            get { return _id;}
        }	
        public string empno
        {
            set { _empno = value;}
            get { return _empno;}
        }	
        public string empname
        {
            set { _empname = value;}
            get { return _empname;}
        }	
        public string deptno
        {
            set { _deptno = value;}
            get { return _deptno;}
        }	
        public string deptname	
        {
            set { _deptname = value;}
            get { return _deptname;}
        }	
        public string leavemonth
        {
            set { _leavemonth = value;}
            get { return _leavemonth;}
        }	
        public DateTime startdate
        {
            set { _startdate = value;}
            get { return _startdate;}
        }	
        public DateTime enddate
        {
            set { _enddate = value;}
            get { return _enddate;}
        }	
        /// <summary>
        /// Setting r1 affects only r1; there is no total property, so any sum across the sixteen
        /// slots must be computed by the caller.
        /// </summary>
        public decimal r1
        {
            set { _r1 = value;}
            get { return _r1;}
        }	
        public decimal r2
        {
            set { _r2 = value;}
            get { return _r2;}
        }	
        public decimal r3
        {
            set { _r3 = value;}
            get { return _r3;}
        }	
        public decimal r4
        {
            set { _r4 = value;}
            get { return _r4;}
        }	
        public decimal r5
        {
            set { _r5 = value;}
            get { return _r5;}
        }	
        public decimal r6
        {
            set { _r6 = value;}
            get { return _r6;}
        }	
        public decimal r7
        {
            set { _r7 = value;}
            get { return _r7;}
        }	
        public decimal r8
        {
            set { _r8 = value;}
            get { return _r8;}
        }	
        public decimal r9
        {
            set { _r9 = value;}
            get { return _r9;}
        }	
        public decimal r10
        {
            set { _r10 = value;}
            get { return _r10;}
        }	
        public decimal r11
        {
            set { _r11 = value;}
            get { return _r11;}
        }	
        public decimal r12
        {
            set { _r12 = value;}
            get { return _r12;}
        }	
        public decimal r13
        {
            set { _r13 = value;}
            get { return _r13;}
        }	
        public decimal r14
        {
            set { _r14 = value;}
            get { return _r14;}
        }	
        public decimal r15
        {
            set { _r15 = value;}
            get { return _r15;}
        }	
        public decimal r16
        {
            set { _r16 = value;}
            get { return _r16;}
        }	
        public string remark
        {
            set { _remark = value;}
            get { return _remark;}
        }	
        public int operatorid
        {
            set { _operatorid = value;}
            get { return _operatorid;}
        }	
        public string operatorname
        {
            set { _operatorname = value;}
            get { return _operatorname;}
        }	
        /// <summary>
        /// updatetime begins at DateTime.MinValue and changes only when assigned.
        /// </summary>
        public DateTime updatetime
        {
            set { _updatetime = value;}
            get { return _updatetime;}
        }	
        
    }
}
