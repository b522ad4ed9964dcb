/*
 * Persistence contract for door_period models, where Exists, GetModel and Delete take an int id
 * and GetList takes a caller's where clause.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层door_period
	/// </summary>
	public interface Idoor_period
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.door_period model);
		void Update(TimeSystem.Model.door_period model);
		void Delete(int id);
		TimeSystem.Model.door_period GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
