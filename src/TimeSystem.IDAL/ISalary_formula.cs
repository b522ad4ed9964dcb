/*
 * Contract for persisting Salary_formula models; callers pass an int id to find or remove one, and
 * a filter string to list many.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层Salary_formula
	/// </summary>
	public interface ISalary_formula
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.Salary_formula model);
		void Update(TimeSystem.Model.Salary_formula model);
		void Delete(int id);
		TimeSystem.Model.Salary_formula GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
