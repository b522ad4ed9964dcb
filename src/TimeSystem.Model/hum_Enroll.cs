namespace TimeSystem.Model
{
	/// <summary>
	/// hum_Enroll:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class hum_Enroll
	{
		/// <summary>
		/// Sets nothing, so the int properties start at 0 and Password, FpData and EnrollName stay
		/// null until assigned.
		/// </summary>
		public hum_Enroll()
		{}
		#region Model
		private int _id;
		private int _emachinenumber;
		private int _enrollnumber;
		private int _enrolltype;
		private int _privilige;
		private string _password;
		private byte[] _fpdata;
		private string _enrollname;
		/// <summary>
		/// Auto increment identity columnAuto increment identity column识别标志
		/// </summary>
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 识别机器号
		/// </summary>
		public int EMachineNumber
		{
			set{ _emachinenumber=value;}
			get{return _emachinenumber;}
		}
		/// <summary>
		/// 员工ID
		/// </summary>
		public int EnrollNumber
		{
			set{ _enrollnumber=value;}
			get{return _enrollnumber;}
		}
		/// <summary>
		/// 获取指纹方式
		/// </summary>
		public int EnrollType
		{
			set{ _enrolltype=value;}
			get{return _enrolltype;}
		}
		/// <summary>
		/// 员工级别
		/// </summary>
		public int Privilige
		{
			set{ _privilige=value;}
			get{return _privilige;}
		}
		/// <summary>
		/// 密码
		/// </summary>
		public string Password
		{
			set{ _password=value;}
			get{return _password;}
		}
		/// <summary>
		/// 指纹原始数据
		/// </summary>
		public byte[] FpData
		{
			// Stores and returns the caller's array itself, not a copy, so later changes to that
			// array show up in this record.
			set{ _fpdata=value;}
			get{return _fpdata;}
		}
		public string EnrollName
		{
			set{ _enrollname=value;}
			get{return _enrollname;}
		}
		#endregion Model

	}
}
