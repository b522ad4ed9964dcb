namespace TimeSystem.Model
{
	/**
     * 日排班 相关业务实体类
	*/
	public class att_schedule
	{
		#region Model
		private string _year;
		private string _month;
		private string _day;
		private int _scheduleid;
		private int _yearid;

		public att_schedule()
		{ }
		/// <summary>
		/// 年
		/// </summary>
		public string Year
		{
			set { _year = value; }
			get { return _year; }
		}
		/// <summary>
		/// 月
		/// </summary>
		public string Month
		{
			set { _month = value; }
			get { return _month; }
		}
		/// <summary>
		/// 日
		/// </summary>
		public string Day
		{
			set { _day = value; }
			get { return _day; }
		}
		/// <summary>
		/// 班次ID
		/// </summary>
		public int ScheduleID
		{
			set { _scheduleid = value; }
			get { return _scheduleid; }
		}
		/// <summary>
		/// 年排班ID
		/// </summary>
		public int YearID
		{
			set { _yearid = value; }
			get { return _yearid; }
		}

		#endregion Model
	}
}
