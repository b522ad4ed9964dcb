/*
 * Declares att_yearSchedule data operations keyed by an int named ID, plus a next-id query and a
 * where-filtered list returned as a DataSet.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_yearSchedule
	/// </summary>
	public interface Iatt_yearSchedule
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int ID);
		int Add(TimeSystem.Model.att_yearSchedule model);
		void Update(TimeSystem.Model.att_yearSchedule model);
		void Delete(int ID);
		TimeSystem.Model.att_yearSchedule GetModel(int ID);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
