/*
 * Holds one department record as a mutable object with string keys. deptno and parentno are plain
 * strings, so the parent link is only a value to match against another record's deptno. Nothing
 * here checks that the parent exists or that the chain has no cycle. Every property stores and
 * returns its field unchanged.
 */
namespace TimeSystem.Model
{
	///<summary>
	/// 部门信息表表相关业务实体类
	///</summary>
	public class hum_department
	{
        #region Model

        private string _deptno;
        private string _deptname;
        private string _parentno;
        private int _sortno;
        /// <summary>
        /// amount and amount_plan are independent decimals. Neither is compared with the other, and
        /// both start at 0.
        /// </summary>
        private decimal _amount;
        private decimal _amount_plan;
        private string _administrator;
        private string _deptduty;
        private string _remark;
        /// <summary>
        /// scheduleid, weekrest and schflag are strings rather than numbers, so whatever format
        /// they carry is left to the code that writes and reads them.
        /// </summary>
        private string _scheduleid;
        private string _weekrest;
        private string _schflag;

        public hum_department()
        { }
        #region Model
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
        public string parentno
        {
            set { _parentno = value; }
            get { return _parentno; }
        }
        public int sortno
        {
            set { _sortno = value; }
            get { return _sortno; }
        }
        public decimal amount
        {
            set { _amount = value; }
            get { return _amount; }
        }
        public decimal amount_plan
        {
            set { _amount_plan = value; }
            get { return _amount_plan; }
        }
        public string administrator
        {
            set { _administrator = value; }
            get { return _administrator; }
        }
        public string deptduty
        {
            set { _deptduty = value; }
            get { return _deptduty; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public string scheduleid
        {
            set { _scheduleid = value; }
            get { return _scheduleid; }
        }
        public string weekrest
        {
            set { _weekrest = value; }
            get { return _weekrest; }
        }

        public string schflag
        {
            set { _schflag = value; }
            get { return _schflag; }
        }
        #endregion Model
        #endregion Model
	}
}
