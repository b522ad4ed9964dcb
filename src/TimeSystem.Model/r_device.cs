/*
 * Holds one device record: an int key, five strings and one DateTime. Each is exposed through a
 * property that stores and returns its field with no validation or conversion.
 */
using System;
namespace TimeSystem.Model
{
    /*
	 * 机器资料表 相关业务实体类
	*/
	public class r_device
	{
		#region Model
		private int _id;
		private string _num;
		private string _ci;
		private string _si;
		private string _hi;
		private string _codestr;
		/// <summary>
		/// DateTime is a value type and cannot be null, so _rdate stays DateTime.MinValue on a new
		/// object until Rdate is set.
		/// </summary>
		private DateTime _rdate;

		public r_device()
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
		/// 机器序列号
		/// </summary>
		public string Num
		{
			set { _num = value; }
			get { return _num; }
		}
		/// <summary>
		/// CI
		/// </summary>
		public string CI
		{
			set { _ci = value; }
			get { return _ci; }
		}
		/// <summary>
		/// SI
		/// </summary>
		public string SI
		{
			set { _si = value; }
			get { return _si; }
		}
		/// <summary>
		/// HI
		/// </summary>
		public string HI
		{
			set { _hi = value; }
			get { return _hi; }
		}
		public string CodeStr
		{
			set { _codestr = value; }
			get { return _codestr; }
		}
		public DateTime Rdate
		{
			set { _rdate = value; }
			get { return _rdate; }
		}

		#endregion Model
	}
}
