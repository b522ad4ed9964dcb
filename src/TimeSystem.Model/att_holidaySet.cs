/*
 * Stores a named span with a start date, a stop date, an int type code, a department string and a
 * remark, each through a public read-write property with no checks.
 */
using System;

namespace TimeSystem.Model
{
    public class att_holidaySet
    {
        private int _id;
        private DateTime _holidaydate;
        /// <summary>
        /// holidayStopDate is independent of holidayDate: no code here keeps it on or after the
        /// start, and both begin at DateTime.MinValue.
        /// </summary>
        private DateTime  _holidaystopdate;
        private string _holidayname;
        /// <summary>
        /// holidayType is an int and reads 0 before any assignment, which is indistinguishable from
        /// an explicit 0.
        /// </summary>
        private int _holidaytype;
        private string _dept;
        private string _remark;
        public att_holidaySet()
        {

        }
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public DateTime holidayDate
        {
            set { _holidaydate = value; }
            get { return _holidaydate; }
        }
        public DateTime holidayStopDate
        {
            set { _holidaystopdate = value; }
            get { return _holidaystopdate; }
        }
        public string holidayName
        {
            set { _holidayname = value; }
            get { return _holidayname; }
        }
        public int holidayType
        {
            set { _holidaytype = value; }
            get { return _holidaytype; }
        }	
        public string dept
        {
            set { _dept = value; }
            get { return _dept; }
        }	
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
    }
}
