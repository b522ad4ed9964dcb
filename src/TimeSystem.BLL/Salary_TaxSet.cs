/*
 * Returns the tax-setting rows that match a where string, passing the string unchanged to the data
 * object that DataAccess creates.
 */
using System.Data;
using TimeSystem.DALFactory;
using TimeSystem.IDAL;
namespace TimeSystem.BLL
{
	/// <summary>
	/// 业务逻辑类Salary_TaxSet: 工资税率设置表
	/// </summary>
	public class Salary_TaxSet
	{
		private readonly ISalary_TaxSet dal = DataAccess.CreateSalary_TaxSet();

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
	}
}
