/*
 * Operations a door_key data class provides; callers address one record by int id, or fetch many
 * through a filter string into a DataSet.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层door_key
	/// </summary>
	public interface Idoor_key
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.door_key model);
		void Update(TimeSystem.Model.door_key model);
		void Delete(int id);
		TimeSystem.Model.door_key GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
