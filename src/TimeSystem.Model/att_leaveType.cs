/*
 * Describes one entry with an int id, a string type code, a display name, an int pay type and a
 * remark, each a public read-write property over a private field. leaveType is a string here while
 * att_leave and att_day store leavetype as int, so linking records to this type needs a
 * conversion.
 */
namespace TimeSystem.Model
{
    public class att_leaveType
    {
        private int _id;
        private string _leavetype;
        private string _leavename;
        private int _paytype;
        private string _remark;
        public att_leaveType()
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
        public string leaveType
        {
            set
            {
                _leavetype = value;
            }
            get
            {
                return _leavetype;
            }
        }

        public string leaveName
        {
            set
            {
                _leavename = value;
            }
            get
            {
                return _leavename;
            }
        }

        /// <summary>
        /// payType reads 0 after construction and accepts any int; no set of allowed values is
        /// enforced.
        /// </summary>
        public int payType
        {
            set
            {
                _paytype = value;
            }
            get
            {
                return _paytype;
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

    }
}
