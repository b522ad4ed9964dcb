/*
 * Operations any Salary_UnFixed store provides, keyed by an int id; Add returns an int, and
 * GetList hands back rows matching a where string.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层Salary_UnFixed
	/// </summary>
	public interface ISalary_UnFixed
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.Salary_UnFixed model);
		void Update(TimeSystem.Model.Salary_UnFixed model);
		void Delete(int id);
		TimeSystem.Model.Salary_UnFixed GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
