/*
 * Contract for att_day records keyed by int id; GetList is overloaded, and its second form takes
 * an extra int contion beside the filter string.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_day
	/// </summary>
	public interface Iatt_day
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.att_day model);
		void Update(TimeSystem.Model.att_day model);
		void Delete(int id);
		TimeSystem.Model.att_day GetModel(int id);
		DataSet GetList(string strWhere);
		DataSet GetList(string strWhere, int contion);
		#endregion  成员方法
	}
}
