namespace TimeSystem.Model
{
	/**
     * 区域时段关联 相关业务实体类
	*/
	public class group_period
	{
		#region Model
		private int _id;
		private int _groupid;
		/// <summary>
		/// Holds only the pair of ids. Nothing here checks that they exist or that a pair is not
		/// repeated.
		/// </summary>
		private int _periodid;

		public group_period()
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
		/// 区域ID
		/// </summary>
		public int groupID
		{
			set { _groupid = value; }
			get { return _groupid; }
		}
		/// <summary>
		/// 时段ID
		/// </summary>
		public int periodID
		{
			set { _periodid = value; }
			get { return _periodid; }
		}

		#endregion Model
	}
}
