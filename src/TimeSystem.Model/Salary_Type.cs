namespace TimeSystem.Model
{
    /*
	 * 工资项目表 相关业务实体类
	*/
	public class Salary_Type
	{
		#region Model
		private int _id;
		/// <summary>
		/// proID is separate from id, and nothing here checks that either is unique.
		/// </summary>
		private int _proid;
		private string _proname;
		/// <summary>
		/// isShow and isSave are int, not bool, so any int is accepted. Unset, they read as 0.
		/// </summary>
		private int _isshow;
		private string _protype;
		private string _coltype;
		/// <summary>
		/// tableType, proType and colType take any value, and none is checked here.
		/// </summary>
		private int _tabletype;
		private int _issave;

		public Salary_Type()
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
		/// 项目ID
		/// </summary>
		public int proID
		{
			set { _proid = value; }
			get { return _proid; }
		}
		/// <summary>
		/// 项目名称
		/// </summary>
		public string proName
		{
			set { _proname = value; }
			get { return _proname; }
		}
		/// <summary>
		/// 是否显示
		/// </summary>
		public int isShow
		{
			set { _isshow = value; }
			get { return _isshow; }
		}
		/// <summary>
		/// 项目类型
		/// </summary>
		public string proType
		{
			set { _protype = value; }
			get { return _protype; }
		}
		/// <summary>
		/// 列类型
		/// </summary>
		public string colType
		{
			set { _coltype = value; }
			get { return _coltype; }
		}
		/// <summary>
		/// 所属表类型
		/// </summary>
		public int tableType
		{
			set { _tabletype = value; }
			get { return _tabletype; }
		}
		/// <summary>
		/// 是否保存
		/// </summary>
		public int isSave
		{
			set { _issave = value; }
			get { return _issave; }
		}
		#endregion Model
	}
}
