/*
 * Sets the operations an SLog data class implements; each record is keyed by an int id, and
 * GetList returns matching rows as a DataSet.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层SLog
	/// </summary>
	public interface ISLog
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.SLog model);
		void Update(TimeSystem.Model.SLog model);
		void Delete(int id);
		TimeSystem.Model.SLog GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
