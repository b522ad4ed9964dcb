/*
 * Declares the data-access contract for salary records keyed by an int ID: existence check,
 * insert, update, delete, single fetch and filtered DataSet listing.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层salary
	/// </summary>
	public interface Isalary
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int ID);
		int Add(TimeSystem.Model.salary model);
		void Update(TimeSystem.Model.salary model);
		void Delete(int ID);
		TimeSystem.Model.salary GetModel(int ID);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
