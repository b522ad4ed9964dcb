/*
 * Pairs an int link with a formula string. The string is held verbatim and is never parsed or
 * checked here. salaryID is 0 until assigned, and nothing enforces that it matches an existing
 * row.
 */
namespace TimeSystem.Model
{
    /*
	 * 工资计算公式表 相关业务实体类
	*/
	public class Salary_formula
	{
		#region Model
		private int _id;
		private int _salaryid;
		private string _formulastr;

		public Salary_formula()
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
		/// 对应Salary_Type的ID
		/// </summary>
		public int salaryID
		{
			set { _salaryid = value; }
			get { return _salaryid; }
		}
		/// <summary>
		/// 公式
		/// </summary>
		public string formulaStr
		{
			set { _formulastr = value; }
			get { return _formulastr; }
		}
		#endregion Model
	}
}
