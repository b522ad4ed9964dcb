/*
 * Carries a flat set of 32 values: ids, employee and department text, a schedule reference, clock
 * times, time totals, leave amounts and operator fields. Each private field sits behind a public
 * read-write property that stores what it is given and returns it unchanged. No property
 * validates, converts or derives anything, so totals such as present, absent and actualtime hold
 * exactly what the caller assigned and never update each other. Callers fill an instance property
 * by property after construction, and the order of assignments does not matter.
 */
using System;

namespace TimeSystem.Model
{
    public class att_day
    {
        /// <summary>
        /// Both id and empid are plain ints that start at 0, so a value of 0 cannot be told apart
        /// from a property that was never assigned.
        /// </summary>
        private int _id;
        private int _empid;
        private string _empno;
        private string _empname;
        private string _deptno;
        private string _deptname;
        /// <summary>
        /// Every DateTime field here (attdate, checkin, checkout, updatetime) is a value type that
        /// starts at DateTime.MinValue rather than null, so an unset checkin reads as that minimum
        /// value.
        /// </summary>
        private DateTime _attdate;
        private int _scheduleid;
        private string _scheduletype;
        private string _schedulename;
        private DateTime _checkin;
        private DateTime _checkout;
        /// <summary>
        /// The decimal fields from here through _holidaytime keep whatever precision the setter
        /// receives; nothing rounds them or ties them together, so absent is not computed from
        /// shouldpresent and present.
        /// </summary>
        private decimal _shouldpresent;
        private decimal _present;
        private decimal _absent;
        /// <summary>
        /// The late and early values are all int here, while att_month declares latein and earlyout
        /// as decimal, so copying into att_month widens implicitly but copying back needs an
        /// explicit cast that drops any fraction.
        /// </summary>
        private int _lateinnum;
        private int _latein;
        private int _earlyoutnum;
        private int _earlyout;
        private decimal _generalovertime;
        private decimal _restovertime;
        private decimal _holidayovertime;
        private decimal _generaltime;
        private decimal _resttime;
        private decimal _holidaytime;
        private decimal _actualtime;
        /// <summary>
        /// leavetype is an int code, whereas att_leaveType.leaveType is a string, so matching the
        /// two needs a conversion on one side.
        /// </summary>
        private int _leavetype;
        /// <summary>
        /// The name lavepayleave is the real field and property name here; att_month calls its
        /// counterpart havepayleave, so code copying between the two types must pair these names
        /// explicitly.
        /// </summary>
        private decimal _lavepayleave;
        private decimal _nopayleave;
        private int _operatorid;
        private string _operatorname;
        private DateTime _updatetime;
        /// <summary>
        /// The constructor sets nothing, so a new instance holds zeros, nulls and DateTime.MinValue
        /// until each property is assigned.
        /// </summary>
        public att_day()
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
        public DateTime attdate
        {
            set { _attdate = value; }
            get { return _attdate; }
        }
        public int scheduleid
        {
            set { _scheduleid = value; }
            get { return _scheduleid; }
        }
        public string scheduletype
        {
            set { _scheduletype = value; }
            get { return _scheduletype; }
        }
        public string schedulename
        {
            set { _schedulename = value; }
            get { return _schedulename; }
        }
        public DateTime checkin
        {
            set { _checkin = value; }
            get { return _checkin; }
        }
        public DateTime checkout
        {
            set { _checkout = value; }
            get { return _checkout; }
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
        public int lateinnum
        {
            set { _lateinnum = value; }
            get { return _lateinnum; }
        }
        public int latein
        {
            set { _latein = value; }
            get { return _latein; }
        }
        public int earlyoutnum
        {
            set { _earlyoutnum = value; }
            get { return _earlyoutnum; }
        }
        public int earlyout
        {
            set { _earlyout = value; }
            get { return _earlyout; }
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
        public decimal actualtime
        {
            set { _actualtime = value; }
            get { return _actualtime; }
        }
        public int leavetype
        {
            set { _leavetype = value; }
            get { return _leavetype; }
        }
        public decimal lavepayleave
        {
            set { _lavepayleave = value; }
            get { return _lavepayleave; }
        }
        public decimal nopayleave
        {
            set { _nopayleave = value; }
            get { return _nopayleave; }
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
        /// <summary>
        /// updatetime is not stamped by any other setter; it changes only when a caller assigns it.
        /// </summary>
        public DateTime updatetime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }

    }
}
