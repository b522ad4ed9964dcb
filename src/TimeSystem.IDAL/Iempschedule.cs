/*
 * Declares the empschedule data operations, with each record reached by an int id and matching
 * rows listed into a DataSet by a filter.
 */
using System;
using System.Data;
using TimeSystem.Model;
namespace TimeSystem.IDAL
{
	/// <summary>
	/// 接口层empschedule
	/// </summary>
	public interface Iempschedule
	{
		#region  成员方法
		int GetMaxId();
		bool Exists(int id);
		int Add(TimeSystem.Model.empschedule model);
		void Update(TimeSystem.Model.empschedule model);
		void Delete(int id);
		TimeSystem.Model.empschedule GetModel(int id);
		DataSet GetList(string strWhere);
		#endregion  成员方法
	}
}
