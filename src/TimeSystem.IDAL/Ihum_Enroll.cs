/*
 * Data-access contract for hum_Enroll records keyed by an int id, with GetList returning rows that
 * match a caller's where string.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层hum_Enroll
	/// </summary>
	public interface Ihum_Enroll
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.hum_Enroll model);
		void Update(TimeSystem.Model.hum_Enroll model);
		void Delete(int id);
		TimeSystem.Model.hum_Enroll GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
