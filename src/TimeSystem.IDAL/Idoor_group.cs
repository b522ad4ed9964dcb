/*
 * Contract for door_group storage: int-keyed single records, a next-id lookup, and rows matching a
 * where string returned in a DataSet.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层door_group
	/// </summary>
	public interface Idoor_group
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.door_group model);
		void Update(TimeSystem.Model.door_group model);
		void Delete(int id);
		TimeSystem.Model.door_group GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
