/*
 * Declares the data-access contract for hum_employee records: id lookups, insert, update, delete
 * and DataSet queries, one of which takes a SQL string plus an int kind.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层hum_employee
	/// </summary>
	public interface Ihum_employee
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.hum_employee model);
		void Update(TimeSystem.Model.hum_employee model);
		void Delete(int id);
		TimeSystem.Model.hum_employee GetModel(int id);
		DataSet GetList(string strWhere);
		DataSet GetList(string sql, int kind);
		#endregion  成员方法
	}
}
