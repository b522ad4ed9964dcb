/*
 * Holds one row of tax-rate settings as a mutable data object: an int key, a column-name string
 * and five decimal amounts. Each property stores and returns its own field unchanged, with no
 * checks between fields.
 */
namespace TimeSystem.Model
{
    /*
	 * 工资税率设置表 相关业务实体类
	*/
	public class Salary_TaxSet
	{
		#region Model
		private int _id;
		private string _colcumnname;
		private decimal _startprice;
		/// <summary>
		/// Nothing ties taxBegin to taxEnd. A setter accepts taxBegin 5000 with taxEnd 3000, so the
		/// order of any bracket is left to the code that fills or reads this object.
		/// </summary>
		private decimal _taxbegin;
		private decimal _taxend;
		private decimal _cess;
		private decimal _deductmoney;

		public Salary_TaxSet()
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
		/// 列明
		/// </summary>
		public string colCumnName
		{
			set { _colcumnname = value; }
			get { return _colcumnname; }
		}
		/// <summary>
		/// 免征金额
		/// </summary>
		public decimal startPrice
		{
			set { _startprice = value; }
			get { return _startprice; }
		}
		/// <summary>
		/// 开始
		/// </summary>
		public decimal taxBegin
		{
			set { _taxbegin = value; }
			get { return _taxbegin; }
		}
		/// <summary>
		/// 结束
		/// </summary>
		public decimal taxEnd
		{
			set { _taxend = value; }
			get { return _taxend; }
		}
		/// <summary>
		/// 税率
		/// </summary>
		public decimal cess
		{
			set { _cess = value; }
			get { return _cess; }
		}
		/// <summary>
		/// 速算扣除数
		/// </summary>
		public decimal deductmoney
		{
			set { _deductmoney = value; }
			get { return _deductmoney; }
		}
		#endregion Model
	}
}
