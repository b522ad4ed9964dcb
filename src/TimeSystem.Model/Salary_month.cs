/*
 * Describes one attendance month as a mutable record: a months string, decimal day and hour
 * totals, a remark, and start and end DateTime values. Each property only stores and returns its
 * field.
 */
using System;

namespace TimeSystem.Model
{
    /*
	 * 考勤月份表 相关业务实体类
	*/
	public class Salary_month
	{
		#region Model
		private int _id;
		private string _months;
		/// <summary>
		/// Days are decimal, so half days such as 0.5 fit. totalday is not computed from workday
		/// and restday: setting workday 22 and restday 8 leaves totalday at 0 until it is assigned
		/// 30.
		/// </summary>
		private decimal _workday;
		private decimal _restday;
		private decimal _totalday;
		private decimal _worktime;
		private decimal _resttime;
		private decimal _totaltime;
		private string _remark;
		/// <summary>
		/// startdate and endate default to DateTime.MinValue and are not checked against each other
		/// or against Months.
		/// </summary>
		private DateTime _startdate;
		private DateTime _endate;

		public Salary_month()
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
		/// 月份
		/// </summary>
		public string Months
		{
			set { _months = value; }
			get { return _months; }
		}
		/// <summary>
		/// 工作日
		/// </summary>
		public decimal workday
		{
			set { _workday = value; }
			get { return _workday; }
		}
		/// <summary>
		/// 休息日
		/// </summary>
		public decimal restday
		{
			set { _restday = value; }
			get { return _restday; }
		}
		/// <summary>
		/// 总天数
		/// </summary>
		public decimal totalday
		{
			set { _totalday = value; }
			get { return _totalday; }
		}
		/// <summary>
		/// 平日工时
		/// </summary>
		public decimal workTime
		{
			set { _worktime = value; }
			get { return _worktime; }
		}
		/// <summary>
		/// 休息工时
		/// </summary>
		public decimal restTime
		{
			set { _resttime = value; }
			get { return _resttime; }
		}
		/// <summary>
		/// 总工时
		/// </summary>
		public decimal totalTime
		{
			set { _totaltime = value; }
			get { return _totaltime; }
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string remark
		{
			set { _remark = value; }
			get { return _remark; }
		}
		public DateTime startdate
		{
			set { _startdate = value; }
			get { return _startdate; }
		}
		public DateTime endate
		{
			set { _endate = value; }
			get { return _endate; }
		}
		#endregion Model
	}
}
