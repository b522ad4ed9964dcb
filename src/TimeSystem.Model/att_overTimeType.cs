/*
 * Describes one entry with an int id, a string type code, a name, an int pay type and a remark as
 * public read-write properties over private fields, with no checks. overTimeType is a string here,
 * while att_overtime.overtimetype is an int, so relating the two needs a conversion.
 */
namespace TimeSystem.Model
{
    public class att_overTimeType
    {

        private int _id;
        private string _overtimetype;
        private string _overtimename;
        private int _paytype;
        private string _remark;
        public att_overTimeType()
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
        public string overTimeType
        {
            set
            {
                _overtimetype = value;
            }
            get
            {
                return _overtimetype;
            }
        }
        public string overTimeName
        {
            set
            {
                _overtimename = value;
            }
            get
            {
                return _overtimename;
            }
        }
        /// <summary>
        /// payType reads 0 until assigned and accepts any int.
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
