namespace TimeSystem.Model
{
	/**
     * 员工区域关联 相关业务实体类
	*/
	public class Group_Emp
	{

		#region Model
		private int _id;
		/// <summary>
		/// deviceID and groupid are bare ids, and nothing here checks that they exist.
		/// </summary>
		private int _deviceid;
		private string _empno;
		private int _groupid;
		/// <summary>
		/// The three periods are plain ints with no range or order check. An unassigned period
		/// reads as 0, the same as a stored 0.
		/// </summary>
		private int _period1;
		private int _period2;
		private int _period3;

		public Group_Emp()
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
		/// 设备ID
		/// </summary>
		public int deviceID
		{
			set { _deviceid = value; }
			get { return _deviceid; }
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
		/// 区域ID
		/// </summary>
		public int groupid
		{
			set { _groupid = value; }
			get { return _groupid; }
		}
		/// <summary>
		/// 时段1
		/// </summary>
		public int period1
		{
			set { _period1 = value; }
			get { return _period1; }
		}
		/// <summary>
		/// 时段2
		/// </summary>
		public int period2
		{
			set { _period2 = value; }
			get { return _period2; }
		}
		/// <summary>
		/// 时段3
		/// </summary>
		public int period3
		{
			set { _period3 = value; }
			get { return _period3; }
		}

		#endregion Model
	}
}
