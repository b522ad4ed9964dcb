/*
 * Carries one employee's fixed salary amounts as a mutable record: an int key and empid, a string
 * empno, fifteen numbered decimal amounts and four operator fields. Every property is a plain
 * pass-through to its own backing field. The object holds exactly what was last assigned and never
 * derives one value from another.
 */
using System;

namespace TimeSystem.Model
{
    /*
	 * 工资基本项目表 相关业务实体类
	*/
	public class Salary_base
	{
		#region Model
		private int _id;
		/// <summary>
		/// empid and empno are stored separately and never compared, so a caller can set them to
		/// different employees without any error here.
		/// </summary>
		private int _empid;
		private string _empno;
		/// <summary>
		/// The fifteen amounts are decimal, so values such as 0.1 are held exactly. Each starts at
		/// 0 until set, so an unset amount cannot be told apart from one set to 0.
		/// </summary>
		private decimal _fixprogram1;
		private decimal _fixprogram2;
		private decimal _fixprogram3;
		private decimal _fixprogram4;
		private decimal _fixprogram5;
		private decimal _fixprogram6;
		private decimal _fixprogram7;
		private decimal _fixprogram8;
		private decimal _fixprogram9;
		private decimal _fixprogram10;
		private decimal _fixprogram11;
		private decimal _fixprogram12;
		private decimal _fixprogram13;
		private decimal _fixprogram14;
		private decimal _fixprogram15;
		/// <summary>
		/// The operator fields are not filled in automatically. operatorTime stays
		/// DateTime.MinValue unless a caller assigns it.
		/// </summary>
		private int _operatorid;
		private string _operatorempno;
		private string _operatorname;
		private DateTime _operatortime;

		public Salary_base()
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
		/// 人员ID
		/// </summary>
		public int empid
		{
			set { _empid = value; }
			get { return _empid; }
		}
		/// <summary>
		/// 工号
		/// </summary>
		public string empno
		{
			set { _empno = value; }
			get { return _empno; }
		}
		public decimal fixProgram1
		{
			set { _fixprogram1 = value; }
			get { return _fixprogram1; }
		}
		public decimal fixProgram2
		{
			set { _fixprogram2 = value; }
			get { return _fixprogram2; }
		}
		public decimal fixProgram3
		{
			set { _fixprogram3 = value; }
			get { return _fixprogram3; }
		}
		public decimal fixProgram4
		{
			set { _fixprogram4 = value; }
			get { return _fixprogram4; }
		}
		public decimal fixProgram5
		{
			set { _fixprogram5 = value; }
			get { return _fixprogram5; }
		}
		public decimal fixProgram6
		{
			set { _fixprogram6 = value; }
			get { return _fixprogram6; }
		}
		public decimal fixProgram7
		{
			set { _fixprogram7 = value; }
			get { return _fixprogram7; }
		}
		public decimal fixProgram8
		{
			set { _fixprogram8 = value; }
			get { return _fixprogram8; }
		}
		public decimal fixProgram9
		{
			set { _fixprogram9 = value; }
			get { return _fixprogram9; }
		}
		public decimal fixProgram10
		{
			set { _fixprogram10 = value; }
			get { return _fixprogram10; }
		}
		public decimal fixProgram11
		{
			set { _fixprogram11 = value; }
			get { return _fixprogram11; }
		}
		public decimal fixProgram12
		{
			set { _fixprogram12 = value; }
			get { return _fixprogram12; }
		}
		public decimal fixProgram13
		{
			set { _fixprogram13 = value; }
			get { return _fixprogram13; }
		}
		public decimal fixProgram14
		{
			set { _fixprogram14 = value; }
			get { return _fixprogram14; }
		}
		/// <summary>
		/// fixProgram15 is the last slot. A sixteenth amount would need its own field and property,
		/// since the amounts are separate fields and not an array.
		/// </summary>
		public decimal fixProgram15
		{
			set { _fixprogram15 = value; }
			get { return _fixprogram15; }
		}
		/// <summary>
		/// 操作员ID
		/// </summary>
		public int OperatorID
		{
			set { _operatorid = value; }
			get { return _operatorid; }
		}
		/// <summary>
		/// 操作员工号
		/// </summary>
		public string operatorEmpno
		{
			set { _operatorempno = value; }
			get { return _operatorempno; }
		}
		/// <summary>
		/// 操作员
		/// </summary>
		public string operatorName
		{
			set { _operatorname = value; }
			get { return _operatorname; }
		}
		/// <summary>
		/// 操作时间
		/// </summary>
		public DateTime operatorTime
		{
			set { _operatortime = value; }
			get { return _operatortime; }
		}
		#endregion Model
	}
}
