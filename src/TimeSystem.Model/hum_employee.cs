using System;

namespace TimeSystem.Model
{
    /*
	 * 人员资料表 相关业务实体类
	*/
	public class hum_employee
	{
		#region Model
		private int _id;
		private string _empno;
		private string _empname;
		private string _empsex;
		private string _deptno;
		private string _deptname;
		private byte[] _empphoto;
		/// <summary>
		/// l1 to l6 are spare strings and l7 to l10 are spare dates. The dates cannot be null and
		/// read as DateTime.MinValue until set.
		/// </summary>
		private string _l1;
		private string _l2;
		private string _l3;
		private string _l4;
		private string _l5;
		private string _l6;
		private DateTime _l7;
		private DateTime _l8;
		private DateTime _l9;
		private DateTime _l10;

		/// <summary>
		/// A new instance has null strings, a null photo, id 0 and DateTime.MinValue in every date.
		/// </summary>
		public hum_employee()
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
		/// 员工号
		/// </summary>
		public string EmpNo
		{
			set { _empno = value; }
			get { return _empno; }
		}
		/// <summary>
		/// 姓名
		/// </summary>
		public string EmpName
		{
			set { _empname = value; }
			get { return _empname; }
		}
		/// <summary>
		/// 性别
		/// </summary>
		public string EmpSex
		{
			set { _empsex = value; }
			get { return _empsex; }
		}
		/// <summary>
		/// 部门编号
		/// </summary>
		public string DeptNo
		{
			set { _deptno = value; }
			get { return _deptno; }
		}
		/// <summary>
		/// 部门名称
		/// </summary>
		public string DeptName
		{
			// DeptName is stored beside DeptNo, and nothing here keeps it in step with the
			// department's own name.
			set { _deptname = value; }
			get { return _deptname; }
		}
		/// <summary>
		/// 照片
		/// </summary>
		public byte[] EmpPhoto
		{
			// The setter keeps the caller's array itself, not a copy.
			set { _empphoto = value; }
			get { return _empphoto; }
		}
		/// <summary>
		/// 备用1
		/// </summary>
		public string l1
		{
			set { _l1 = value; }
			get { return _l1; }
		}
		/// <summary>
		/// 备用2
		/// </summary>
		public string l2
		{
			set { _l2 = value; }
			get { return _l2; }
		}
		/// <summary>
		/// 备用3
		/// </summary>
		public string l3
		{
			set { _l3 = value; }
			get { return _l3; }
		}
		/// <summary>
		/// 备用4
		/// </summary>
		public string l4
		{
			set { _l4 = value; }
			get { return _l4; }
		}
		/// <summary>
		/// 备用5
		/// </summary>
		public string l5
		{
			set { _l5 = value; }
			get { return _l5; }
		}
		/// <summary>
		/// 备用6
		/// </summary>
		public string l6
		{
			set { _l6 = value; }
			get { return _l6; }
		}
		/// <summary>
		/// 备用7
		/// </summary>
		public DateTime l7
		{
			set { _l7 = value; }
			get { return _l7; }
		}
		/// <summary>
		/// 备用8
		/// </summary>
		public DateTime l8
		{
			set { _l8 = value; }
			get { return _l8; }
		}
		/// <summary>
		/// 备用9
		/// </summary>
		public DateTime l9
		{
			set { _l9 = value; }
			get { return _l9; }
		}
		/// <summary>
		/// 备用10
		/// </summary>
		public DateTime l10
		{
			set { _l10 = value; }
			get { return _l10; }
		}

		#endregion Model
	}
}
