/*
 * Declares what any GLogData store must offer: records addressed by an int id, plus lists filtered
 * by a caller-supplied where string.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层GLogData
	/// </summary>
	public interface IGLogData
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.GLogData model);
		void Update(TimeSystem.Model.GLogData model);
		void Delete(int id);
		TimeSystem.Model.GLogData GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
