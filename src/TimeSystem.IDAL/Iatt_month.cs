/*
 * Contract for att_month records by int id; besides the plain filtered list, a GetList overload
 * also takes an int contion.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_month
	/// </summary>
	public interface Iatt_month
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.att_month model);
		void Update(TimeSystem.Model.att_month model);
		void Delete(int id);
		TimeSystem.Model.att_month GetModel(int id);
		DataSet GetList(string strWhere);
		DataSet GetList(string strWhere, int contion);
		#endregion  成员方法
	}
}
