namespace TimeSystem.Model
{
	/**
     * 年排班 相关业务实体类
	*/
	public class att_yearSchedule
	{
		#region Model
		private int _id;
		private string _name;
		private byte[] _data;

		public att_yearSchedule()
		{ }
		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			set { _id = value; }
			get { return _id; }
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string Name
		{
			set { _name = value; }
			get { return _name; }
		}
		/// <summary>
		/// 排班数据
		/// </summary>
		public byte[] Data
		{
			set { _data = value; }
			get { return _data; }
		}

		#endregion Model
	}
}
