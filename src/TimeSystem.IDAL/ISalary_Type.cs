/*
 * Data-access contract for Salary_Type rows: single records by int id, a next-id lookup, and a
 * filtered DataSet list for callers.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层Salary_Type
	/// </summary>
	public interface ISalary_Type
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.Salary_Type model);
		void Update(TimeSystem.Model.Salary_Type model);
		void Delete(int id);
		TimeSystem.Model.Salary_Type GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
