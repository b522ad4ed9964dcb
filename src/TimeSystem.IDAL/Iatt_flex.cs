/*
 * Declares the att_flex data operations: records keyed by an int id, with a next-id query and a
 * where-filtered DataSet listing.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层att_flex
	/// </summary>
	public interface Iatt_flex
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.att_flex model);
		void Update(TimeSystem.Model.att_flex model);
		void Delete(int id);
		TimeSystem.Model.att_flex GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
