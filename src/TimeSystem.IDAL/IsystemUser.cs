/*
 * Declares the data-access contract for systemUser records keyed by int id, covering existence,
 * insert, update, delete, single fetch and filtered DataSet listing.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层systemUser
	/// </summary>
	public interface IsystemUser
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.systemUser model);
		void Update(TimeSystem.Model.systemUser model);
		void Delete(int id);
		TimeSystem.Model.systemUser GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
