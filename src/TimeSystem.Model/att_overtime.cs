/*
 * Holds one document-numbered entry for an employee: an int empid plus employee and department
 * text, a date, start and end times, an int type code, a decimal amount, a remark and operator and
 * update fields. Every value sits in a private field behind a public property that stores and
 * returns it unchanged. The overtime amount is not computed from starttime and endtime, and
 * nothing keeps endtime after starttime.
 */
using System;

namespace TimeSystem.Model
{
    public class att_overtime
    {

        private int _id;
        private string _documentno;
        /// <summary>
        /// Unlike att_leave, this type carries both empid and empno, and nothing here keeps the two
        /// identifiers consistent.
        /// </summary>
        private int _empid;
        private string _empno;
        private string _empname;
        private string _deptno;
        private string _deptname;
        private DateTime _overtimedate;
        private DateTime _starttime;
        private DateTime _endtime;
        /// <summary>
        /// overtimetype is an int code, while att_overTimeType.overTimeType is a string.
        /// </summary>
        private int _overtimetype;
        private decimal _overtime;
        private string _remark;
        private int _operatorid;
        private string _operatorname;
        private DateTime _updatetime;
        public att_overtime()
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
        public int empid
        {
            set { _empid = value; }
            get { return _empid; }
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
        public DateTime overtimedate
        {
            set { _overtimedate = value; }
            get { return _overtimedate; }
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
        public int overtimetype
        {
            set { _overtimetype = value; }
            get { return _overtimetype; }
        }
        /// <summary>
        /// The decimal overtime keeps the caller's precision with no rounding.
        /// </summary>
        public decimal overtime
        {
            set { _overtime = value; }
            get { return _overtime; }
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
   
    }
}
