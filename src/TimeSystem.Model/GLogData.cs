using System;

namespace TimeSystem.Model
{
    /*
	 * 记录档 相关业务实体类
	*/
	public class GLogData
	{
		#region Model
		/// <summary>
		/// Each log row carries its own copies of employee and department fields, and nothing in
		/// this class keeps them in step with hum_employee or hum_department.
		/// </summary>
		private int _id;
		private int _deviceid;
		private int _machineno;
		private int _enrollno;
		private string _empno;
		private string _empname;
		private int _recordtype;
		private string _deptno;
		private string _deptname;
		/// <summary>
		/// VerifyMode, InoutMode and recordType are raw ints. Any value is accepted and none is
		/// checked here.
		/// </summary>
		private int _verifymode;
		private int _inoutmode;
		/// <summary>
		/// LogTime and repairdate cannot be null. An unset date reads as DateTime.MinValue rather
		/// than as missing.
		/// </summary>
		private DateTime _logtime;
		private byte[] _photo;
		/// <summary>
		/// The repair fields read as 0, null and DateTime.MinValue when not assigned. No field here
		/// marks whether a correction exists.
		/// </summary>
		private int _repairid;
		private string _repairoperator;
		private string _repairreason;
		private DateTime _repairdate;

		public GLogData()
		{ }
		/// <summary>
		/// ID
		/// </summary>
		public int id
		{
			set { _id = value; }
			get { return _id; }
		}
		/// <summary>
		/// 机器号
		/// </summary>
		public int deviceid
		{
			set { _deviceid = value; }
			get { return _deviceid; }
		}
		/// <summary>
		/// 机器号
		/// </summary>
		public int MachineNo
		{
			set { _machineno = value; }
			get { return _machineno; }
		}
		/// <summary>
		/// 用户号
		/// </summary>
		public int EnrollNo
		{
			set { _enrollno = value; }
			get { return _enrollno; }
		}
		/// <summary>
		/// 工号
		/// </summary>
		public string empno
		{
			set { _empno = value; }
			get { return _empno; }
		}
		/// <summary>
		/// 姓名
		/// </summary>
		public string empname
		{
			set { _empname = value; }
			get { return _empname; }
		}
		///<summary>
		/// record type
		///</summary>
		public int recordType
		{
			set { _recordtype = value; }
			get { return _recordtype; }
		}
		/// <summary>
		/// 部门号
		/// </summary>
		public string deptno
		{
			set { _deptno = value; }
			get { return _deptno; }
		}
		/// <summary>
		/// 部门名称
		/// </summary>
		public string deptname
		{
			set { _deptname = value; }
			get { return _deptname; }
		}
		/// <summary>
		/// 验证方式
		/// </summary>
		public int VerifyMode
		{
			set { _verifymode = value; }
			get { return _verifymode; }
		}
		/// <summary>
		/// 出入方式
		/// </summary>
		public int InoutMode
		{
			set { _inoutmode = value; }
			get { return _inoutmode; }
		}
		/// <summary>
		/// 考勤时间
		/// </summary>
		public DateTime LogTime
		{
			set { _logtime = value; }
			get { return _logtime; }
		}
		/// <summary>
		/// 考勤照片
		/// </summary>
		public byte[] photo
		{
			// The setter keeps the caller's array itself, not a copy, so later changes to that
			// array show through this record.
			set { _photo = value; }
			get { return _photo; }
		}
		/// <summary>
		/// ID
		/// </summary>
		public int repairid
		{
			set { _repairid = value; }
			get { return _repairid; }
		}
		/// <summary>
		/// 操作员
		/// </summary>
		public string repairoperator
		{
			set { _repairoperator = value; }
			get { return _repairoperator; }
		}
		/// <summary>
		/// 修改原因
		/// </summary>
		public string repairreason
		{
			set { _repairreason = value; }
			get { return _repairreason; }
		}
		/// <summary>
		/// 修改时间
		/// </summary>
		public DateTime repairdate
		{
			set { _repairdate = value; }
			get { return _repairdate; }
		}

		#endregion Model
	}
}
