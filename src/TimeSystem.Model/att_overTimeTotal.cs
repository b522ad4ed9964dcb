/*
 * Holds employee and department text, a period string, start and end dates, six decimal values r1
 * through r6, a remark and operator fields. Each goes through a public read-write property that
 * stores and returns the value with no checks. The layout mirrors att_leavetotal with six numbered
 * slots instead of sixteen. As there, nothing adds up the slots or relates the period string to
 * the dates.
 */
using System;

namespace TimeSystem.Model
{
    public class att_overTimeTotal
    {
        private int _id;
        private string _empno;
        private string _empname;
        private string _deptno;
        private string _deptname;
        /// <summary>
        /// The field is _overtimemonth but its property is OverTimemonth with a capital O, unlike
        /// the other lowercase names here; code that binds by exact property name must use that
        /// spelling.
        /// </summary>
        private string _overtimemonth;
        private DateTime _startdate;
        private DateTime _enddate;
        /// <summary>
        /// r1 to r6 are independent decimals; each reads 0 until set, so an unused slot and a
        /// genuine zero look the same.
        /// </summary>
        private decimal _r1;
        private decimal _r2;
        private decimal _r3;
        private decimal _r4;
        private decimal _r5;
        private decimal _r6;
        private string _remark;
        private int _operatorid;
        private string _operatorname;
        private DateTime _updatetime;

        /// <summary>
        /// With only this empty constructor, callers create the object and then assign each
        /// property; no argument sets several values together.
        /// </summary>
        public att_overTimeTotal()
        {

        }
        public int id
        {
            set
            {
                _id = value;
            }
            get 
            {
                return _id;
            }
        }

        public string empno
        {
            set
            {
                _empno = value;
            }
            get
            {
                return _empno;
            }
        }
        public string empname
        {
            set
            {
                _empname = value;
            }
            get
            {
                return _empname;
            }
        }
        public string deptno
        {
            set
            {
                _deptno = value;
            }
            get
            {
                return _deptno;
            }
        }
        public string deptname
        {
            set
            {
                _deptname = value;
            }
            get
            {
                return _deptname;
            }
        }
        public string OverTimemonth
        {
            set
            {
                _overtimemonth = value;
            }
            get
            {
                return _overtimemonth;
            }
        }
        public DateTime startdate
        {
            set
            {
                _startdate = value;
            }
            get
            {
                return _startdate;
            }
        }
        public DateTime enddate
        {
            set
            {
                _enddate = value;
            }
            get
            {
                return _enddate;
            }
        }
        /// <summary>
        /// Assigning r1 changes nothing else; this class has no total or derived property.
        /// </summary>
        public decimal r1
        {
            set
            {
                _r1 = value;
            }
            get
            {
                return _r1;
            }
        }
        public decimal r2
        {
            set
            {
                _r2 = value;
            }
            get
            {
                return _r2;
            }
        }
        public decimal r3
        {
            set
            {
                _r3 = value;
            }
            get
            {
                return _r3;
            }
        }
        public decimal r4
        {
            set
            {
                _r4 = value;
            }
            get
            {
                return _r4;
            }
        }
        public decimal r5
        {
            set
            {
                _r5 = value;
            }
            get
            {
                return _r5;
            }
        }
        public decimal r6
        {
            set
            {
                _r6 = value;
            }
            get
            {
                return _r6;
            }
        }
        public string remark
        {
            set
            {
                _remark = value;
            }
            get
            {
                return _remark;
            }
        }
        /// <summary>
        /// operatorid, operatorname and updatetime are plain stored values that no setter here
        /// fills in automatically.
        /// </summary>
        public int operatorid
        {
            set
            {
                _operatorid = value;
            }
            get
            {
                return _operatorid;
            }
        }
        public string operatorname
        {
            set
            {
                _operatorname = value;
            }
            get
            {
                return _operatorname;
            }
        }
        public DateTime updatetime
        {
            set
            {
                _updatetime = value;
            }
            get
            {
                return _updatetime;
            }
        }

    }
}
