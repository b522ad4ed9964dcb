/*
 * Contract for att_overtime records by int id; its second GetList takes a string named sql and an
 * int condition, unlike the filter-only form.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_overtime
	/// </summary>
	public interface Iatt_overtime
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.att_overtime model);
		void Update(TimeSystem.Model.att_overtime model);
		void Delete(int id);
		TimeSystem.Model.att_overtime GetModel(int id);
		DataSet GetList(string strWhere);
		DataSet GetList(string sql, int condition);
		#endregion  成员方法
	}
}
