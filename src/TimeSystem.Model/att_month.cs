/*
 * Carries a summary row of 31 values: identity and department text, a month string, start and end
 * dates, attendance and time totals, leave amounts, operator fields and a remark. Each sits behind
 * a public read-write property with no logic. None of the totals is computed from the others or
 * from the dates; each holds what was assigned. Compared with att_day, several same-named values
 * differ in type and some exist only here.
 */
using System;

namespace TimeSystem.Model
{
    public class att_month
    {
        private int _id;
        private int _empid;
        private string _empname;
        private string _empno;
        private string _deptno;
        private string _deptname;
        /// <summary>
        /// attmonth is a string, so its format is whatever the caller writes; startdate and enddate
        /// are separate DateTime values this class never compares with it.
        /// </summary>
        private string _attmonth;
        private DateTime _startdate;
        private DateTime _enddate;

        private decimal _shouldpresent;
        private decimal _present;
        private decimal _absent;
        /// <summary>
        /// absentnum is an int count kept alongside the decimal absent; att_day has no such field.
        /// </summary>
        private int _absentnum;
        /// <summary>
        /// worktime is a decimal total with no counterpart in att_day.
        /// </summary>
        private decimal _worktime;
        /// <summary>
        /// latein and earlyout are decimal here while lateinnum and earlyoutnum stay int; in
        /// att_day all four are int, so assigning att_day values in converts implicitly but copying
        /// back needs an explicit cast that drops any fraction.
        /// </summary>
        private decimal _latein;
        private int _lateinnum;
        private decimal _earlyout;
        private int _earlyoutnum;
        private decimal _generalovertime;
        private decimal _restovertime;
        private decimal _holidayovertime;
        private decimal _generaltime;
        private decimal _resttime;
        private decimal _holidaytime;
        /// <summary>
        /// havepayleave is the name used here; the matching field in att_day is spelled
        /// lavepayleave.
        /// </summary>
        private decimal _havepayleave;
        private decimal _nopayleave;
        private decimal _actualtime;
        private int _operatorid;
        private string _operatorname;
        /// <summary>
        /// updatetime is never refreshed by other setters; it holds only what was assigned.
        /// </summary>
        private DateTime _updatetime;
        private string _remark;


        /// <summary>
        /// The empty constructor leaves numbers at 0, strings null and dates at DateTime.MinValue.
        /// </summary>
        public att_month()
        {
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int empid
        {
            set { _empid = value; }
            get { return _empid; }
        }
        public string empname
        {
            set { _empname = value; }
            get { return _empname; }
        }
        public string empno
        {
            set { _empno = value; }
            get { return _empno; }
        }
        public string deptno
        {
            set { _deptno = value; }
            get { return _deptno; }
        }
        public string deptname
        {
            set { _deptname = value; }
            get { return _deptname; }
        }
        public string attmonth
        {
            set { _attmonth = value; }
            get { return _attmonth; }
        }
        public DateTime startdate
        {
            set { _startdate = value; }
            get { return _startdate; }
        }
        public DateTime enddate
        {
            set { _enddate = value; }
            get { return _enddate; }
        }
        public decimal shouldpresent
        {
            set { _shouldpresent = value; }
            get { return _shouldpresent; }
        }
        public decimal present
        {
            set { _present = value; }
            get { return _present; }
        }	
        public decimal absent
        {
            set { _absent = value; }
            get { return _absent; }
        }	
        public int absentnum
        {
            set { _absentnum = value; }
            get { return _absentnum; }
        }	
        public decimal worktime
        {
            set { _worktime = value; }
            get { return _worktime; }
        }	
        public decimal latein
        {
            set { _latein = value; }
            get { return _latein; }
        }	
        public int lateinnum
        {
            set { _lateinnum = value; }
            get { return _lateinnum; }
        }	
        public decimal earlyout
        {
            set { _earlyout = value; }
            get { return _earlyout; }
        }	
        public int earlyoutnum
        {
            set { _earlyoutnum = value; }
            get { return _earlyoutnum; }
        }	
        public decimal generalovertime
        {
            set { _generalovertime = value; }
            get { return _generalovertime; }
        }	
        public decimal restovertime
        {
            set { _restovertime = value; }
            get { return _restovertime; }
        }	
        public decimal holidayovertime
        {
            set { _holidayovertime = value; }
            get { return _holidayovertime; }
        }	
        public decimal generaltime
        {
            set { _generaltime = value; }
            get { return _generaltime; }
        }	
        public decimal resttime
        {
            set { _resttime = value; }
            get { return _resttime; }
        }	
        public decimal holidaytime
        {
            set { _holidaytime = value; }
            get { return _holidaytime; }
        }	
        public decimal havepayleave
        {
            set { _havepayleave = value; }
            get { return _havepayleave; }
        }	
        public decimal nopayleave
        {
            set { _nopayleave = value; }
            get { return _nopayleave; }
        }	
        public decimal actualtime
        {
            set { _actualtime = value; }
            get { return _actualtime; }
        }	
        public int operatorid
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }	
        public string operatorname
        {
            set { _operatorname = value; }
            get { return _operatorname; }
        }	
        public DateTime updatetime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }	
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
    }
}
