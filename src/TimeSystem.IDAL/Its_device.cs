/*
 * Declares the data-access contract for ts_device records keyed by dev_serial; besides the usual
 * insert, update, delete and fetch members it exposes raw SQL execution and a second GetList
 * overload taking an int.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层ts_device
	/// </summary>
	public interface Its_device
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int dev_serial);
		int Add(TimeSystem.Model.ts_device model);
		void Update(TimeSystem.Model.ts_device model);
		void Delete(int dev_serial);
		TimeSystem.Model.ts_device GetModel(int dev_serial);
		DataSet GetList(string strWhere);
		int ExecuteSql(string strSql);
		DataSet GetList(string strWhere, int contion);
		#endregion  成员方法
	}
}
