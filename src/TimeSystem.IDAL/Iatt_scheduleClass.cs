/*
 * Contract for att_scheduleClass records, whose single-record calls take a scheduleID rather than
 * an id; GetMaxId and the filtered GetList are also required.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_scheduleClass
	/// </summary>
	public interface Iatt_scheduleClass
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int scheduleID);
		int Add(TimeSystem.Model.att_scheduleClass model);
		void Update(TimeSystem.Model.att_scheduleClass model);
		void Delete(int scheduleID);
		TimeSystem.Model.att_scheduleClass GetModel(int scheduleID);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
