/*
 * Holds one document-numbered entry for an employee: identifying text, a date, start and end
 * times, an int type code, a decimal amount, a remark and operator and update fields, all as
 * public read-write properties over private fields. leavetime is stored as given and is not
 * calculated from starttime and endtime, so the three can disagree unless the caller keeps them
 * aligned.
 */
using System;

namespace TimeSystem.Model
{
    public class att_leave
    {
        private int _id;
        private string _documentno;
        /// <summary>
        /// Employees are identified here only by the empno string; unlike att_day and att_overtime
        /// there is no int empid field.
        /// </summary>
        private string _empno;
        private string _empname;
        private string _deptno;
        private string _deptname;
        private DateTime _leavedate;
        private DateTime _starttime;
        private DateTime _endtime;
        /// <summary>
        /// leavetype is an int code, matching att_day.leavetype but not the string
        /// att_leaveType.leaveType.
        /// </summary>
        private int _leavetype;
        private decimal _leavetime;
        private string _remark;
        private int _operatorid;
        private string _operatorname;
        private DateTime _updatetime;
        public att_leave()
        {
        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string documentno
        {
            set { _documentno = value; }
            get { return _documentno; }
        }
        public string empno
        {
            set { _empno = value; }
            get { return _empno; }
        }	
        public string empname
        {
            set { _empname = value; }
            get { return _empname; }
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
        public DateTime leavedate
        {
            set { _leavedate = value; }
            get { return _leavedate; }
        }	
        public DateTime starttime
        {
            set { _starttime = value; }
            get { return _starttime; }
        }	
        public DateTime endtime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }	
        public int leavetype
        {
            set { _leavetype = value; }
            get { return _leavetype; }
        }	
        public decimal leavetime
        {
            set { _leavetime = value; }
            get { return _leavetime; }
        }	
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public int operatorid
        {
            set { _operatorid = value; }
            get { return _operatorid; }
        }	
        /// <summary>
        /// The property is spelled operatorName, while att_day, att_month and the totals types use
        /// operatorname; lookups that depend on the exact name must use this casing.
        /// </summary>
        public string operatorName
        {
            set { _operatorname = value; }
            get { return _operatorname; }
        }	
        public DateTime updatetime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }	
    }
}
