/*
 * Declares the data-access contract for r_device records: a max-id lookup, existence check,
 * insert, update, delete, single-record fetch by id and filtered DataSet query.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层r_device
	/// </summary>
	public interface Ir_device
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.r_device model);
		void Update(TimeSystem.Model.r_device model);
		void Delete(int id);
		TimeSystem.Model.r_device GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
