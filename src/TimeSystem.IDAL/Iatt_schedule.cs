/*
 * Contract for att_schedule records: besides the int-keyed calls, it has a Delete that takes a
 * where string and a GetList overload with an extra int contion.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_schedule
	/// </summary>
	public interface Iatt_schedule
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.att_schedule model);
		void Update(TimeSystem.Model.att_schedule model);
		void Delete(int id);
		void Delete(string strWhere);
		TimeSystem.Model.att_schedule GetModel(int id);
		DataSet GetList(string strWhere);
		DataSet GetList(string strWhere, int contion);
		#endregion  成员方法
	}
}
