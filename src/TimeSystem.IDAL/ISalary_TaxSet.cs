/*
 * Contract behind the Salary_TaxSet business class: its GetList call lands here, and
 * implementations also manage single records keyed by int id.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层Salary_TaxSet
	/// </summary>
	public interface ISalary_TaxSet
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.Salary_TaxSet model);
		void Update(TimeSystem.Model.Salary_TaxSet model);
		void Delete(int id);
		TimeSystem.Model.Salary_TaxSet GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
